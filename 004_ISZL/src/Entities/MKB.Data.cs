using System;

using PriteTra;
using PriteTra.Common;
using PriteTra.Common.Collections;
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
  #region Объект: Классификатор МКБ

  #region MKB

  /// <summary>
  /// Классификатор МКБ
  /// </summary>
  [Serializable]
  public partial class MKB : ISZLDataObject
  {
            
    /// <summary>
    /// Конструктор
    /// </summary>
    public MKB():
      base(_Entity)
    {
    }            

    /// <summary>
    /// Конструктор 
    /// </summary>
    protected MKB(String DataName):
      base(DataName)
    {
    }

    /// <summary>
    /// Конструктор (IObjectDescription[] od, Apartment apartment[], Object pkValue)
    /// </summary>
    protected MKB(IObjectDescription od, Apartment apartment, object pkValue) :
      base(od, apartment, pkValue)
    {
    }

    /// <summary>
    /// Конструктор (SerializationInfo info, StreamingContext context)
    /// </summary>
    protected MKB(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) :
       base(info, context) { }

    /// <summary>
    /// Factory hook used by the framework to materialise a persisted MKB row; it must return this
    /// exact type.
    /// </summary>
    protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
    {
      return new MKB(od, apartment, pkValue);
    }

    protected override BaseObject KernelGetObject()
    {
      return new MKB(DataName);
    }      

    #region Псевдонимы полей

    #region AddProperties

    /// <summary>
    /// Псевдоним для поля MkbID
    /// </summary>
    public const string aMkbID = "MkbID";

    /// <summary>
    /// Псевдоним для поля MCBCode
    /// </summary>
    public const string aMCBCode = "MCBCode";

    /// <summary>
    /// Псевдоним для поля Name
    /// </summary>
    public const string aName = "Name";

    /// <summary>
    /// Псевдоним для поля Descr
    /// </summary>
    public const string aDescr = "Descr";

    /// <summary>
    /// Псевдоним для поля EndCode
    /// </summary>
    public const string aEndCode = "EndCode";

    /// <summary>
    /// Псевдоним для поля LeftIndex
    /// </summary>
    public const string aLeftIndex = "LeftIndex";

    /// <summary>
    /// Псевдоним для поля RightIndex
    /// </summary>
    public const string aRightIndex = "RightIndex";

    /// <summary>
    /// Псевдоним для поля TreeLevel
    /// </summary>
    public const string aTreeLevel = "TreeLevel";

    /// <summary>
    /// Псевдоним для поля ExcludeDate
    /// </summary>
    public const string aExcludeDate = "ExcludeDate";

    #endregion

    #endregion      

    #region Свойства экземпляра

    #region AddProperties

    /// <summary>
    /// Поле: Первичный ключ
    /// </summary>
    public GuidField MkbID
    {
      get
      {
        return (GuidField) Fields[aMkbID];
      }
    }

    /// <summary>
    /// Поле: Код МКБ
    /// </summary>
    public StringField MCBCode
    {
      get
      {
        return (StringField) Fields[aMCBCode];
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
    /// Поле: Описание
    /// </summary>
    public StringField Descr
    {
      get
      {
        return (StringField) Fields[aDescr];
      }
    }

    /// <summary>
    /// Поле: Конечный код МКБ
    /// </summary>
    public StringField EndCode
    {
      get
      {
        // When filled, the row is a code range from MCBCode to EndCode rather than a single code;
        // FullCode and CodeWithName change shape on this.
        return (StringField) Fields[aEndCode];
      }
    }

    /// <summary>
    /// Поле: Левый индекс
    /// </summary>
    public IntField LeftIndex
    {
      get
      {
        // Left and right indexes with TreeLevel store the classification tree as nested intervals
        // next to ParentID; they are only mapped here.
        return (IntField) Fields[aLeftIndex];
      }
    }

    /// <summary>
    /// Поле: Правый индекс
    /// </summary>
    public IntField RightIndex
    {
      get
      {
        return (IntField) Fields[aRightIndex];
      }
    }

    /// <summary>
    /// Поле: Уровень
    /// </summary>
    public IntField TreeLevel
    {
      get
      {
        return (IntField) Fields[aTreeLevel];
      }
    }

    /// <summary>
    /// Поле: Дата исключения
    /// </summary>
    public DateTimeField ExcludeDate
    {
      get
      {
        // Date the code was withdrawn; rows are kept rather than deleted.
        return (DateTimeField) Fields[aExcludeDate];
      }
    }

    #endregion

    #region AddProperties
                                  
    #endregion

    #region AddProperties

    #region Related

    #region MKB

    /// <summary>
    /// Link to another disease entry of the same classification, separate from the parent link.
    /// </summary>
    public const string pLinkedDisease = "LinkedDisease";

    public MKB LinkedDisease
    {
      get
      {
        return (MKB) Fields[pLinkedDisease].Value;
      }
      set
      {
        Fields[pLinkedDisease].Value = value;
      }
    }

    #endregion

    #region MKB

    /// <summary>
    /// Self-reference to the parent node; null at a root; Children is its inverse.
    /// </summary>
    public const string pParentID = "ParentID";

    public MKB ParentID
    {
      get
      {
        return (MKB) Fields[pParentID].Value;
      }
      set
      {
        Fields[pParentID].Value = value;
      }
    }

    #endregion

    #region MKB

    /// <summary>
    /// Only a path name is declared for this relation; no typed property exists, so it is reached
    /// through the sipMkbSelf symbol.
    /// </summary>
    public const string pMkbSelf = "MkbSelf";

    #endregion
    #endregion

    #region AddProperties

    #region Children

    public const string cChildren = "Children";

    public ChildList Children
    {
      get
      {
        return (ChildList) Fields[cChildren];
      }
    }

    #endregion
    #endregion

    #region AddProperties

    #region Calculated

    /// <summary>
    /// Calculated attribute, not stored; its value comes from CalculateAttribute below.
    /// </summary>
    public const string aFullCode = "FullCode";

    public const string aCodeWithName = "CodeWithName";

    #endregion
    #endregion
    #endregion

    #endregion

    #region ИнициализацияОбъекта

    public static MKB GetInstance(bool isNew = true, Apartment apartment = null)
    {
      if (apartment == null)
        return (MKB) BaseObject.GetInstance(_Entity, isNew);
      else
        return (MKB) apartment.GetInstance(_Entity, isNew);

    }

    public static MKB GetInstance(object primaryKey, Apartment apartment = null)
    {
      if (apartment == null)
        return (MKB) BaseObject.GetInstance(_Entity, primaryKey);
      else
        return (MKB) apartment.GetInstance(_Entity, primaryKey);
    }

    #endregion

    #region AddProperties

    #region Static

    public const String ObjectDescription = "Классификатор МКБ";
    public const String _Entity = "ISZL.MKB";

    #endregion

    #region Символы

    /// <summary>
    /// Символ поля MkbID
    /// Заметка: Первичный ключ
    /// </summary>
    public static readonly StepString siaMkbID = new StepString(aMkbID);

    /// <summary>
    /// Символ поля MCBCode
    /// Заметка: Код МКБ
    /// </summary>
    public static readonly StepString siaMCBCode = new StepString(aMCBCode);

    /// <summary>
    /// Символ поля Name
    /// Заметка: Наименование
    /// </summary>
    public static readonly StepString siaName = new StepString(aName);

    /// <summary>
    /// Символ поля Descr
    /// Заметка: Описание
    /// </summary>
    public static readonly StepString siaDescr = new StepString(aDescr);

    /// <summary>
    /// Символ поля EndCode
    /// Заметка: Конечный код МКБ
    /// </summary>
    public static readonly StepString siaEndCode = new StepString(aEndCode);

    /// <summary>
    /// Символ поля LeftIndex
    /// Заметка: Левый индекс
    /// </summary>
    public static readonly StepString siaLeftIndex = new StepString(aLeftIndex);

    /// <summary>
    /// Символ поля RightIndex
    /// Заметка: Правый индекс
    /// </summary>
    public static readonly StepString siaRightIndex = new StepString(aRightIndex);

    /// <summary>
    /// Символ поля TreeLevel
    /// Заметка: Уровень
    /// </summary>
    public static readonly StepString siaTreeLevel = new StepString(aTreeLevel);

    /// <summary>
    /// Символ поля ExcludeDate
    /// Заметка: Дата исключения
    /// </summary>
    public static readonly StepString siaExcludeDate = new StepString(aExcludeDate);

    public static readonly StepString sipLinkedDisease = new StepString(pLinkedDisease);

    public static readonly StepString sipParentID = new StepString(pParentID);

    public static readonly StepString sipMkbSelf = new StepString(pMkbSelf);

    public static readonly StepString sicChildren = new StepString(cChildren);

    public static readonly StepString siaFullCode = new StepString(aFullCode);

    public static readonly StepString siaCodeWithName = new StepString(aCodeWithName);

    #region AddProperties

    #endregion

    #endregion
    #region AddProperties

    /// <summary>
    /// Fills the two calculated captions; any other calculated attribute goes to the base class.
    /// </summary>
    protected override void CalculateAttribute(IObjectField of, StepString step)
    {
      if (of.Description.Name == aFullCode)
      {
        // A range is shown with a hyphen: MCBCode "A00" and EndCode "A09" give "A00-A09"; with no
        // EndCode the code alone.
        if (!EndCode.IsEmpty)
          of.Value = $@"{MCBCode.Value}-{EndCode.Value}";
        else
          of.Value = MCBCode.Value;
      }
      else if (of.Description.Name == aCodeWithName)
      {
        // Same rule with the name after a space: "A00-A09 Name" for a range, "A00 Name" for a
        // single code. A null Name leaves a trailing space.
        if (!EndCode.IsEmpty)
          of.Value = $@"{MCBCode.Value}-{EndCode.Value} {Name.Value}";
        else
          of.Value = $@"{MCBCode.Value} {Name.Value}";
      }
      else
        base.CalculateAttribute(of, step);
    }

    #endregion
    #region AddProperties

    /// <summary>
    /// The base DefineCommands is not called, so only commands added here are offered.
    /// </summary>
    public override void DefineCommands(CommandCollection collection, BaseObject bo, string context, CommandsRequestType requestType)
    {
      // The edit-form command is added in every context and uses the properties icon from the
      // VCLib client assembly.
      collection.AddToAll(ProcessCommand.CreateForObjectDefault(OpenFormCommandName, VCLib.Processes.UI.OpenFormProcess.Create(this, true, context), ProcessCommandPurpose.EditPurpose), "VCLib.Client", @"VCLib.Client.DbControls.Icons.Properties.ico");

      switch (context)
      {
        // These menu items appear only when MKB is browsed from the named-range entity; the
        // command names must match the MKB_NAMED_RANGE constants.
        case "ISZL.MKB_NAMED_RANGE":
          // The true argument sets this item apart from the second one, which takes the default.
          collection.AddToMenu(ProcessCommand.CreateForObject("Включить запись в именованный диапазон", "CreateFromMKB10"), true);
          collection.AddToMenu(ProcessCommand.CreateForObject("Назначить имя диапазону МКБ", "CreateRangeFromMKB10"));
          break;
      }
    }

    #endregion

    #endregion
  }
  #endregion    
  #endregion
}
