/*
 * Defines a stored link object that ties one KSG record to one V024_DoprKr record under the entity
 * name ISZL.KSG_V024_LINK, with a Guid primary key. Instances come from the static GetInstance
 * overloads, which go through either BaseObject or a given Apartment, and the KernelGetObject
 * overrides return this concrete type. Both references are read and written through the shared
 * Fields collection. Its keys are the constant names that the static StepString symbols also wrap.
 */
using System;

using PriteTra;
using PriteTra.Common;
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
  #region Объект: Сопоставление КСГ со схемами лечения

  #region KSG_V024_LINK

  /// <summary>
  /// Сопоставление КСГ со схемами лечения
  /// </summary>
  [Serializable]
  public partial class KSG_V024_LINK : ISZLDataObject
  {
            
    /// <summary>
    /// Конструктор
    /// </summary>
    public KSG_V024_LINK():
      base(_Entity)
    {
    }            

    /// <summary>
    /// Конструктор 
    /// </summary>
    protected KSG_V024_LINK(String DataName):
      base(DataName)
    {
    }

    /// <summary>
    /// Конструктор (IObjectDescription[] od, Apartment apartment[], Object pkValue)
    /// </summary>
    protected KSG_V024_LINK(IObjectDescription od, Apartment apartment, object pkValue) :
      base(od, apartment, pkValue)
    {
    }

    /// <summary>
    /// Конструктор (SerializationInfo info, StreamingContext context)
    /// </summary>
    protected KSG_V024_LINK(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) :
       base(info, context) { }

    protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
    {
      // Builds the object over the given description, apartment and key, so this override yields a
      // KSG_V024_LINK and not the base type.
      return new KSG_V024_LINK(od, apartment, pkValue);
    }

    protected override BaseObject KernelGetObject()
    {
      return new KSG_V024_LINK(DataName);
    }      

    #region Псевдонимы полей

    #region AddProperties

    /// <summary>
    /// Псевдоним для поля KsgV024LinkID
    /// </summary>
    public const string aKsgV024LinkID = "KsgV024LinkID";

    #endregion

    #endregion      

    #region Свойства экземпляра

    #region AddProperties

    /// <summary>
    /// Поле: Первичный ключ
    /// </summary>
    public GuidField KsgV024LinkID
    {
      get
      {
        return (GuidField) Fields[aKsgV024LinkID];
      }
    }

    #endregion

    #region AddProperties
                                  
    #endregion

    #region AddProperties

    #region Related

    #region KSG

    /// <summary>
    /// The same string keys the field in Fields and seeds sipKsg, so changing it changes both.
    /// </summary>
    public const string pKsg = "Ksg";

    public KSG Ksg
    {
      get
      {
        // A stored value of another type makes this cast throw InvalidCastException. A null value
        // comes back as null because KSG is a class.
        return (KSG) Fields[pKsg].Value;
      }
      set
      {
        Fields[pKsg].Value = value;
      }
    }

    #endregion

    #region V024_DoprKr

    public const string pV024DoprKr = "V024DoprKr";

    public V024_DoprKr V024DoprKr
    {
      get
      {
        return (V024_DoprKr) Fields[pV024DoprKr].Value;
      }
      set
      {
        Fields[pV024DoprKr].Value = value;
      }
    }

    #endregion
    #endregion
    #endregion

    #endregion

    #region ИнициализацияОбъекта

    /// <summary>
    /// With no apartment, the new or blank instance comes from BaseObject's static factory, and
    /// otherwise the given apartment supplies it. Either way the result is cast, so a factory that
    /// returns another type throws.
    /// </summary>
    public static KSG_V024_LINK GetInstance(bool isNew = true, Apartment apartment = null)
    {
      if (apartment == null)
        return (KSG_V024_LINK) BaseObject.GetInstance(_Entity, isNew);
      else
        return (KSG_V024_LINK) apartment.GetInstance(_Entity, isNew);

    }

    /// <summary>
    /// Routes the same way as the overload above but looks the record up by primaryKey. Passing a
    /// bool selects the other overload instead.
    /// </summary>
    public static KSG_V024_LINK GetInstance(object primaryKey, Apartment apartment = null)
    {
      if (apartment == null)
        return (KSG_V024_LINK) BaseObject.GetInstance(_Entity, primaryKey);
      else
        return (KSG_V024_LINK) apartment.GetInstance(_Entity, primaryKey);
    }

    #endregion

    #region AddProperties

    #region Static

    public const String ObjectDescription = "Сопоставление КСГ со схемами лечения";
    /// <summary>
    /// Passed as the entity name to the parameterless constructor's base call and to both
    /// GetInstance overloads.
    /// </summary>
    public const String _Entity = "ISZL.KSG_V024_LINK";

    #endregion

    #region Символы

    /// <summary>
    /// Символ поля KsgV024LinkID
    /// Заметка: Первичный ключ
    /// </summary>
    public static readonly StepString siaKsgV024LinkID = new StepString(aKsgV024LinkID);

    public static readonly StepString sipKsg = new StepString(pKsg);

    public static readonly StepString sipV024DoprKr = new StepString(pV024DoprKr);

    #region AddProperties

    #endregion

    #endregion
    #endregion
  }
  #endregion    
  #endregion
}
