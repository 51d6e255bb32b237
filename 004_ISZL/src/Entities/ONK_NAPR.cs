using System;
using System.Security.Policy;
using PriteTra.Expression;
using PriteTra.Description;
using PriteTra.Common;
using PriteTra.Common.Fields;

namespace  ISZL.Entities
{
   /// <summary>
   /// Referral record attached to a treatment case. Scalar fields are typed field objects read
   /// through Fields by name, while reference-book links and the parent case are exposed as object
   /// references stored in the field's Value.
   /// </summary>
   [Serializable]
   public class ONK_NAPR : ISZLDataObject
   {
  /// <summary>Код записи</summary>
     public const string aOnkNaprID = "OnkNaprID";

  /// <summary>Дата направления</summary>
     public const string aNAPR_DATE = "NAPR_DATE";

  /// <summary>Код услуги</summary>
     public const string aNAPR_USL = "NAPR_USL";


  /// <summary>Наименование параметра: код МО</summary>
     public const string pNAPR_MO = "NAPR_MO";

  /// <summary>Наименование параметра: код вида направления</summary>
     public const string pNAPR_V = "NAPR_V";

  /// <summary>Наименование параметра: метод диагностического исследования</summary>
     public const string pMET_ISSL = "MET_ISSL";

  /// <summary>Наименование параметра: Справочник US001</summary>
     public const string pV001Nomenclature = "V001Nomenclature";

  /// <summary>Наименование параметра: Случай лечения заболевания</summary>
     public const string pOnkTreatmenCase = "OnkTreatmenCase";

  /// <summary>Описание объекта</summary>
     public const string ObjectDescription = "Сведения об оформлении направлений";

  /// <summary>Имя сущности</summary>
     public const string _Entity = "ISZL.ONK_NAPR";

  /// <summary>Конструктор объекта ONK_NAPR по умолчанию</summary>
     public ONK_NAPR()
        : base(_Entity)
     {
     }

  /// <summary>Конструктор объекта ONK_NAPR с указанием сущности</summary>
     protected ONK_NAPR(string DataName)
        : base(DataName)
     {
     }
  /// <summary>Конструктор объекта ONK_NAPR. Этот конструктор вызывается при обращении к методам BaseObject.GetInstance.
   /// <param name="od">Описание сущности</param>
   /// <param name="apartment">Прослойка в которую будет включен объект. Если значение не указано, объект создается в текущей прослойке</param>
   /// <param name="pkValue">Необязательный параметр, задающий значение первичного ключа создаваемой сущности. Если значение не указано и создается новый объект, первичный ключ нового объекта будет сгенерирован автоматически</param>
   ///</summary>
 protected ONK_NAPR(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue)
    {
    }

  /// <summary>Конструктор объекта ONK_NAPR. Используется при десериализации объекта ONK_NAPR
   /// <param name="info"></param>
   /// <param name="context"></param></summary>
    protected ONK_NAPR(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
   : base(info, context)
   {
   }
   /// <summary>
   /// Factory used by the base GetInstance machinery. It must construct this concrete type,
   /// otherwise the casts in the static GetInstance overloads would fail.
   /// </summary>
   protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object valuePK)
   {
   return new ONK_NAPR(od, apartment, valuePK);

   }
   /// <summary>
   /// Parameterless factory variant. It passes DataName through, so an instance built from a
   /// derived entity name keeps that name instead of falling back to _Entity.
   /// </summary>
   protected override BaseObject KernelGetObject()
   {
   return new ONK_NAPR(DataName);

   }
     /// <summary>Код записи</summary>
       public GuidField OnkNaprID { get { return (GuidField)Fields[aOnkNaprID]; } }

     /// <summary>Дата направления</summary>
       public DateTimeField NAPR_DATE { get { return (DateTimeField)Fields[aNAPR_DATE]; } }

     /// <summary>Код услуги</summary>
       public StringField NAPR_USL { get { return (StringField)Fields[aNAPR_USL]; } }

     /// <summary>Описание параметра: код МО. @type "Ссылка на dataObject F003_MO"></summary>
       public F003_MO NAPR_MO { get { return (F003_MO)Fields[pNAPR_MO].Value; } 
          // Assigning null here writes null into the field Value, and the getter then returns null
          // for the link.
          set { Fields[pNAPR_MO].Value = value; }}

     /// <summary>Описание параметра: код вида направления. @type "Ссылка на dataObject V028_REFERRAL_TYPE"></summary>
       public V028_REFERRAL_TYPE NAPR_V { get { return (V028_REFERRAL_TYPE)Fields[pNAPR_V].Value; } 
          set { Fields[pNAPR_V].Value = value; }}

     /// <summary>Описание параметра: метод диагностического исследования. @type "Ссылка на dataObject V029_RESEARCH_METHOD"></summary>
       public V029_RESEARCH_METHOD MET_ISSL { get { return (V029_RESEARCH_METHOD)Fields[pMET_ISSL].Value; } 
          set { Fields[pMET_ISSL].Value = value; }}


     /// <summary>Описание параметра: Случай лечения заболевания. @type "Ссылка на dataObject ONK_TREATMEN_CASE"></summary>
       public ONK_TREATMEN_CASE OnkTreatmenCase { get { return (ONK_TREATMEN_CASE)Fields[pOnkTreatmenCase].Value; } 
          set { Fields[pOnkTreatmenCase].Value = value; }}
  /// <summary>Создает экземпляр объекта описываемого dataObject ONK_NAPR</summary>
      /// <param name="isNew">Если true, то создает новый объект, иначе пытается найти имеющийся в текущей прослойке</param>
      /// <param name="apartment">
      /// Прослойка в которой будет создан объект. Значение по умолчанию = null. 
      /// null - объект будет создан в текущей прослойке
      /// </param>
      public static ONK_NAPR GetInstance(bool isNew = true, Apartment apartment = null)
      {
         // When apartment is null, the base static lookup is used; otherwise the given apartment
         // is asked to create or find the object.
         if (apartment == null)
            return (ONK_NAPR)GetInstance(_Entity, isNew);
         else
            return (ONK_NAPR)apartment.GetInstance(_Entity, isNew);
      }
      /// <summary>Создает экземпляр объекта описываемого dataObject ONK_NAPR</summary>
      /// <param name="primaryKey">Значение первичного ключа создаваемого объекта</param>
      /// <param name="apartment">
      /// Прослойка в которой будет создан объект. Значение по умолчанию = null. 
      /// null - объект будет создан в текущей прослойке
      /// </param>
      public static ONK_NAPR GetInstance(object primaryKey, Apartment apartment = null)
      {
         // The primary key is passed through unchanged. Its type has to match what the entity
         // expects, because no conversion happens here.
         if (apartment == null)
            return (ONK_NAPR)GetInstance(_Entity, primaryKey);
         else
            return (ONK_NAPR)apartment.GetInstance(_Entity, primaryKey);
      }
  /// <summary>
  /// Step strings repeat the attribute and parameter names as path steps for expressions. Each
  /// literal must stay equal to the matching constant above, or expression paths will no longer
  /// resolve.
  /// </summary>
  public static readonly StepString siaOnkNaprID = new StepString("OnkNaprID");
  public static readonly StepString siaNAPR_DATE = new StepString("NAPR_DATE");
  public static readonly StepString siaNAPR_USL = new StepString("NAPR_USL");
  public static readonly StepString sipNAPR_MO = new StepString("NAPR_MO");
  public static readonly StepString sipNAPR_V = new StepString("NAPR_V");
  public static readonly StepString sipMET_ISSL = new StepString("MET_ISSL");
  /// <summary>
  /// The V001Nomenclature step has a matching parameter name constant but no typed property, so it
  /// can only be reached by name.
  /// </summary>
  public static readonly StepString sipV001Nomenclature = new StepString("V001Nomenclature");
  public static readonly StepString sipOnkTreatmenCase = new StepString("OnkTreatmenCase");
   }
}
