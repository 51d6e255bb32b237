using System;
using System.Runtime.Serialization;
using PriteTra;
using PriteTra.Common;
using PriteTra.Common.Collections;
using PriteTra.Common.Fields;
using PriteTra.Expression;
using PriteTra.Description;
using ISZL.Description.Server;
using VCLib.Entities;
using PriteTra.RDatabase;
using ISZL.Processes;
namespace ISZL.Entities
{
  /// <summary>
  /// Контроль выполнения плана проф. мероприятий
  /// </summary>
  [Serializable]
  public partial class SELECTION_CONTROL : ISZLDataObject
  {
    /// <summary>
    /// Имя атрибута SelectionControlID 
    /// </summary>
    public const string aSelectionControlID = "SelectionControlID";
    /// <summary>
    /// Имя атрибута DictPlanPm 
    /// </summary>
    public const string pDictPlanPm = "DictPlanPm";
    /// <summary>
    /// Имя атрибута Selections 
    /// </summary>
    public const string cSelections = "Selections";
    /// <summary>
    /// Имя атрибута CountOfDispDirects 
    /// </summary>
    public const string aCountOfDispDirects = "CountOfDispDirects";

    /// <summary>
    /// Описание сущности Контроль выполнения плана проф. мероприятий
    /// </summary>
    public const string ObjectDescription = "Контроль выполнения плана проф. мероприятий";
    /// <summary>
    /// Имя сущности Контроль выполнения плана проф. мероприятий
    /// </summary>
    public const string _Entity = "ISZL.SELECTION_CONTROL";

    /// <summary>
    /// Создать экземпляр класса SELECTION_CONTROL
    /// </summary>
    public SELECTION_CONTROL()
      : base("ISZL.SELECTION_CONTROL")
    {
    }

    /// <summary>
    /// Создать экземпляр класса SELECTION_CONTROL
    /// </summary>
    protected SELECTION_CONTROL(string DataName)
      : base(DataName)
    {
    }

    /// <summary>
    /// Конструктор для создания объекта из сериализации
    /// </summary>
    protected SELECTION_CONTROL(IObjectDescription od, Apartment apartment, object pkValue)
      : base(od, apartment, pkValue)
    {
    }

    /// <summary>
    /// Конструктор для создания объекта из сериализации
    /// </summary>
    protected SELECTION_CONTROL(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }

    /// <summary>
    /// Вызов конструктора с нужными параметрами
    /// </summary>
    protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
    {
      // Used by the kernel to build an instance bound to an apartment and key.
      return new SELECTION_CONTROL(od, apartment, pkValue);
    }

    /// <summary>
    /// Вызов конструктора с нужными параметрами
    /// </summary>
    protected override BaseObject KernelGetObject()
    {
      // Used by the kernel to build a blank instance of the same data name.
      return new SELECTION_CONTROL(DataName);
    }



    /// <summary>
    /// Описание атрибута: Описание атрибута
    /// </summary>
    public GuidField SelectionControlID
    {
      get
      {
        return (GuidField)Fields[aSelectionControlID];
      }
    }
    /// <summary>
    /// Описание атрибута: Описание атрибута
    /// </summary>
    public static readonly StepString siaSelectionControlID = new StepString(aSelectionControlID);
    
    /// <summary>
    /// Описание атрибута: Описание атрибута
    /// </summary>
    public DICT_PLAN_PM DictPlanPm
    {
      get
      {
        // A reference parameter: the field holds the related object itself, so the getter returns
        // its Value rather than the field.
        return (DICT_PLAN_PM)Fields[pDictPlanPm].Value;
      }
      set
      {
        Fields[pDictPlanPm].Value = value;
      }
    }
    /// <summary>
    /// Описание параметра: Описание параметра
    /// </summary>
    public static readonly StepString sipDictPlanPm = new StepString(pDictPlanPm);

    /// <summary>
    /// Описание атрибута: Описание атрибута
    /// </summary>
    public ChildList Selections
    {
      get
      {
        // Child collection of SELECTION objects; CountOfDispDirects is derived from it.
        return (ChildList)Fields[cSelections];
      }
    }
    /// <summary>
    /// Описание параметра: Описание параметра
    /// </summary>
    public static readonly StepString sicSelections = new StepString(cSelections);

    /// <summary>
    /// Описание атрибута: Описание атрибута
    /// </summary>
    public static readonly StepString siaCountOfDispDirects = new StepString(aCountOfDispDirects);




    /// <summary>
    /// Находит в БД или создает новый экземпляр класса SELECTION_CONTROL
    /// </summary>
    public static SELECTION_CONTROL GetInstance(bool isNew=true,Apartment apartment=null)
    {
      // Without an apartment the global instance lookup is used; otherwise the object belongs to
      // the given apartment.
      if (apartment == null)
        return (SELECTION_CONTROL)BaseObject.GetInstance(_Entity, isNew);
      else
        return (SELECTION_CONTROL)(apartment.GetInstance(_Entity, isNew));
    }

    /// <summary>
    /// Возвращает объект по первичному ключу. Если объект не найден в БД, то делает попытку найти его в ObjectHolder по Local-id.
    /// Кроме того, выполняется попытка найти объект по первичному ключу в ObjectHolder.
    /// </summary>
    public static SELECTION_CONTROL GetInstance(object primaryKey,Apartment apartment=null)
    {
      // Same apartment rule as the overload above, but looks up by primary key.
      if (apartment == null)
        return (SELECTION_CONTROL)BaseObject.GetInstance(_Entity, primaryKey);
      else
        return (SELECTION_CONTROL)(apartment.GetInstance(_Entity, primaryKey));
    }


    /// <summary>
    /// Fills the computed CountOfDispDirects field; every other field is left to the base
    /// implementation, which is also called for this one.
    /// </summary>
    protected override void CalculateAttribute(IObjectField of, StepString step)
    {
        if (of.Description.Name == aCountOfDispDirects) {
          // Sum of link counts over all child selections, e.g. two selections with 3 and 0 links
          // give 3; with no selections the value is 0.
          int result = 0;
          foreach (SELECTION elem in this.Selections){
            result =  result + elem.DispDirectLinks.Count;
          }
          of.Value = result;
        }
        base.CalculateAttribute(of,step);
    }
  }
}
