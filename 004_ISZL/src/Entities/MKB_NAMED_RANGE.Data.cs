/*
 * Defines the named MKB-10 range entity, with a Guid key, a name and From/To code strings, stored
 * under ISZL.MKB_NAMED_RANGE. In validation, GetRequiredAttributes marks Name, MkbFrom and MkbTo
 * as required, and InternalValidate then drops the error for an empty MkbTo, so an empty MkbTo
 * alone does not fail validation. The command-name constants equal the literals that
 * MKB.DefineCommands uses in the ISZL.MKB_NAMED_RANGE context. DefineCommands here adds the
 * toolbar entry that starts the first of them.
 */
using System;

using PriteTra;
using PriteTra.Common;
using PriteTra.Common.Commands;
using PriteTra.Common.Fields;
using PriteTra.Cont;
using PriteTra.Description;
using PriteTra.Expression;
using PriteTra.Filtering;
using PriteTra.Site;

using VCLib.Common.Fields;
using VCLib.Entities;

namespace ISZL.Entities
{ 
  #region Объект: Именованный диапазон МКБ-10

  #region MKB_NAMED_RANGE

  /// <summary>
  /// Именованный диапазон МКБ-10
  /// </summary>
  [Serializable]
  public partial class MKB_NAMED_RANGE : ISZLDataObject
  {
            
    /// <summary>
    /// Конструктор
    /// </summary>
    public MKB_NAMED_RANGE():
      base(_Entity)
    {
    }            

    /// <summary>
    /// Конструктор 
    /// </summary>
    protected MKB_NAMED_RANGE(String DataName):
      base(DataName)
    {
    }

    /// <summary>
    /// Конструктор (IObjectDescription[] od, Apartment apartment[], Object pkValue)
    /// </summary>
    protected MKB_NAMED_RANGE(IObjectDescription od, Apartment apartment, object pkValue) :
      base(od, apartment, pkValue)
    {
    }

    /// <summary>
    /// Конструктор (SerializationInfo info, StreamingContext context)
    /// </summary>
    protected MKB_NAMED_RANGE(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) :
       base(info, context) { }

    protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
    {
      // Returns this concrete type, built from the description, apartment and key.
      return new MKB_NAMED_RANGE(od, apartment, pkValue);
    }

    protected override BaseObject KernelGetObject()
    {
      return new MKB_NAMED_RANGE(DataName);
    }      

    #region Псевдонимы полей

    #region AddProperties

    /// <summary>
    /// Псевдоним для поля MkbNamedRangeID
    /// </summary>
    public const string aMkbNamedRangeID = "MkbNamedRangeID";

    /// <summary>
    /// Псевдоним для поля Name
    /// </summary>
    public const string aName = "Name";

    /// <summary>
    /// Псевдоним для поля MkbFrom
    /// </summary>
    public const string aMkbFrom = "MkbFrom";

    /// <summary>
    /// Псевдоним для поля MkbTo
    /// </summary>
    public const string aMkbTo = "MkbTo";

    #endregion

    #endregion      

    #region Свойства экземпляра

    #region AddProperties

    /// <summary>
    /// Поле: Первичный ключ
    /// </summary>
    public GuidField MkbNamedRangeID
    {
      get
      {
        return (GuidField) Fields[aMkbNamedRangeID];
      }
    }

    /// <summary>
    /// Поле: Наименование
    /// </summary>
    public StringField Name
    {
      get
      {
        return (StringField) Fields[aName];
      }
    }

    /// <summary>
    /// Поле: От
    /// </summary>
    public StringField MkbFrom
    {
      get
      {
        // The code is held as plain text, not as a reference to an MKB record, so the value is
        // whatever string was entered.
        return (StringField) Fields[aMkbFrom];
      }
    }

    /// <summary>
    /// Поле: До
    /// </summary>
    public StringField MkbTo
    {
      get
      {
        return (StringField) Fields[aMkbTo];
      }
    }

    #endregion

    #region AddProperties
                                  
    #endregion

    #region AddProperties
                                  
    #endregion

    #region AddProperties
                                  
    #endregion

    #region AddProperties
                                  
    #endregion

    #region AddProperties
                                  
    #endregion

    #region AddProperties
                                  
    #endregion

    #region AddProperties
                                  
    #endregion

    #endregion

    #region ИнициализацияОбъекта

    public static MKB_NAMED_RANGE GetInstance(bool isNew = true, Apartment apartment = null)
    {
      // Without an apartment the instance comes from BaseObject's static factory, and otherwise
      // from the apartment. The cast throws if the factory yields another type.
      if (apartment == null)
        return (MKB_NAMED_RANGE) BaseObject.GetInstance(_Entity, isNew);
      else
        return (MKB_NAMED_RANGE) apartment.GetInstance(_Entity, isNew);

    }

    public static MKB_NAMED_RANGE GetInstance(object primaryKey, Apartment apartment = null)
    {
      if (apartment == null)
        return (MKB_NAMED_RANGE) BaseObject.GetInstance(_Entity, primaryKey);
      else
        return (MKB_NAMED_RANGE) apartment.GetInstance(_Entity, primaryKey);
    }

    #endregion

    #region AddProperties

    #region Static

    public const String ObjectDescription = "Именованный диапазон МКБ-10";
    public const String _Entity = "ISZL.MKB_NAMED_RANGE";

    #endregion

    #region Символы

    /// <summary>
    /// Символ поля MkbNamedRangeID
    /// Заметка: Первичный ключ
    /// </summary>
    public static readonly StepString siaMkbNamedRangeID = new StepString(aMkbNamedRangeID);

    /// <summary>
    /// Символ поля Name
    /// Заметка: Наименование
    /// </summary>
    public static readonly StepString siaName = new StepString(aName);

    /// <summary>
    /// Символ поля MkbFrom
    /// Заметка: От
    /// </summary>
    public static readonly StepString siaMkbFrom = new StepString(aMkbFrom);

    /// <summary>
    /// Символ поля MkbTo
    /// Заметка: До
    /// </summary>
    public static readonly StepString siaMkbTo = new StepString(aMkbTo);

    #region AddProperties

    #endregion

    #endregion
    #region AddProperties

    #region Commands

    /// <summary>
    /// Must stay equal to the literal command name passed in MKB.DefineCommands under the
    /// ISZL.MKB_NAMED_RANGE context. It is also the command that the toolbar entry in
    /// DefineCommands below starts.
    /// </summary>
    public const String CreateFromMKB10 = "CreateFromMKB10";

    /// <summary>
    /// Matches the second command name that MKB.DefineCommands adds in that context. No code in
    /// this class uses this constant itself.
    /// </summary>
    public const String CreateRangeFromMKB10 = "CreateRangeFromMKB10";

    #endregion

    #endregion
    #region AddProperties

    public override PathsCollection GetRequiredAttributes(RequiredAttributeContext context)
    {
      // Starts from the base set and only adds to it, so the base requirements stay in force.
      var result = base.GetRequiredAttributes(context);

      // The three fields are required only when the context is a ValidationContext. Any other
      // RequiredAttributeContext gets the base set unchanged.
      if (context is ValidationContext)
      {
        result.Add(siaName);
        result.Add(siaMkbFrom);
        result.Add(siaMkbTo);
      }

      return result;
    }

    #endregion
    #region AddProperties

    protected override ValidateErrorsCollection InternalValidate(ValidationContext context)
    {
      // Base validation runs first because an error for an empty MkbTo, which
      // GetRequiredAttributes above marks as required, would be recorded there before the next
      // step removes it.
      ValidateErrorsCollection errors = base.InternalValidate(context);

      // For example, with MkbFrom filled and MkbTo empty, the MkbTo error is dropped and the
      // record passes on that field. With MkbTo filled there is nothing to remove, and any other
      // errors stay.
      if (MkbTo.IsEmpty)
        errors.RemoveErrorMessage(this, aMkbTo);

      return errors;
    }

    #endregion
    #region AddProperties

    public override void DefineCommands(CommandCollection collection, BaseObject bo, string context, CommandsRequestType requestType)
    {
      // Base commands are defined first, and then the toolbar entry is added for the entity as a
      // whole rather than for a single object.
      base.DefineCommands(collection, bo, context, requestType);

      // The entry starts the CreateFromMKB10 command, the same name MKB offers in its menu for the
      // named-range context, and is shown with the Group display style.
      collection.AddToToolBar(ProcessCommand.CreateForEntity("Добавить из МКБ-10", CreateFromMKB10), null, null, PriteTra.Common.UI.CommandDisplayStyle.Group);
    }

    #endregion

    #endregion
  }
  #endregion    
  #endregion
}
