using System;
using System.Security.Policy;
using PriteTra.Expression;
using PriteTra.Description;
using PriteTra.Common;
using PriteTra.Common.Fields;

namespace  ISZL.Entities
{
   /// <summary>
   /// Record of a contraindication or refusal within a treatment case. PROT holds the information
   /// code as an integer, and the N001 classifier link is reachable only by its parameter name.
   /// </summary>
   [Serializable]
   public partial class ONK_PROT : ISZLDataObject
   {
  /// <summary>Код записи</summary>
     public const string aOnkProtID = "OnkProtID";

  /// <summary>Дата получения информации</summary>
     public const string aD_PROT = "D_PROT";

  /// <summary>Код информации</summary>
     public const string aPROT = "PROT";


  /// <summary>Наименование параметра: Справочник N001. Классификатор кодов, используемых при регистрации данных о типе информации (противопоказание, отказ от дополнительных методов диагностики или лечения) по онкологии</summary>
     public const string pN001OnkPrOt = "N001OnkPrOt";

  /// <summary>Наименование параметра: Случай лечения заболевания</summary>
     public const string pOnkTreatmenCase = "OnkTreatmenCase";

  /// <summary>Описание объекта</summary>
     public const string ObjectDescription = "Сведения об имеющихся противопоказаниях и отказах";

  /// <summary>Имя сущности</summary>
     public const string _Entity = "ISZL.ONK_PROT";

  /// <summary>Конструктор объекта ONK_PROT по умолчанию</summary>
     public ONK_PROT()
        : base(_Entity)
     {
     }

  /// <summary>Конструктор объекта ONK_PROT с указанием сущности</summary>
     protected ONK_PROT(string DataName)
        : base(DataName)
     {
     }
  /// <summary>Конструктор объекта ONK_PROT. Этот конструктор вызывается при обращении к методам BaseObject.GetInstance.
   /// <param name="od">Описание сущности</param>
   /// <param name="apartment">Прослойка в которую будет включен объект. Если значение не указано, объект создается в текущей прослойке</param>
   /// <param name="pkValue">Необязательный параметр, задающий значение первичного ключа создаваемой сущности. Если значение не указано и создается новый объект, первичный ключ нового объекта будет сгенерирован автоматически</param>
   ///</summary>
 protected ONK_PROT(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue)
    {
    }

  /// <summary>Конструктор объекта ONK_PROT. Используется при десериализации объекта ONK_PROT
   /// <param name="info"></param>
   /// <param name="context"></param></summary>
    protected ONK_PROT(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
   : base(info, context)
   {
   }
   /// <summary>
   /// Must return an ONK_PROT, because GetInstance casts the base result to this type.
   /// </summary>
   protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object valuePK)
   {
   return new ONK_PROT(od, apartment, valuePK);

   }
   /// <summary>
   /// Reuses the current DataName rather than _Entity, so a subtype's entity name is preserved when
   /// it creates copies.
   /// </summary>
   protected override BaseObject KernelGetObject()
   {
   return new ONK_PROT(DataName);

   }
     /// <summary>Код записи</summary>
       public GuidField OnkProtID { get { return (GuidField)Fields[aOnkProtID]; } }

     /// <summary>Дата получения информации</summary>
       public DateTimeField D_PROT { get { return (DateTimeField)Fields[aD_PROT]; } }

     /// <summary>Код информации</summary>
       public IntField PROT { get { return (IntField)Fields[aPROT]; } }


     /// <summary>Описание параметра: Случай лечения заболевания. @type "Ссылка на dataObject ONK_TREATMEN_CASE"></summary>
       public ONK_TREATMEN_CASE OnkTreatmenCase { get { return (ONK_TREATMEN_CASE)Fields[pOnkTreatmenCase].Value; } 
          set { Fields[pOnkTreatmenCase].Value = value; }}
  /// <summary>Создает экземпляр объекта описываемого dataObject ONK_PROT</summary>
      /// <param name="isNew">Если true, то создает новый объект, иначе пытается найти имеющийся в текущей прослойке</param>
      /// <param name="apartment">
      /// Прослойка в которой будет создан объект. Значение по умолчанию = null. 
      /// null - объект будет создан в текущей прослойке
      /// </param>
      public static ONK_PROT GetInstance(bool isNew = true, Apartment apartment = null)
      {
         // A null apartment means the current apartment. isNew=false tries to find an existing
         // object instead of creating one.
         if (apartment == null)
            return (ONK_PROT)GetInstance(_Entity, isNew);
         else
            return (ONK_PROT)apartment.GetInstance(_Entity, isNew);
      }
      /// <summary>Создает экземпляр объекта описываемого dataObject ONK_PROT</summary>
      /// <param name="primaryKey">Значение первичного ключа создаваемого объекта</param>
      /// <param name="apartment">
      /// Прослойка в которой будет создан объект. Значение по умолчанию = null. 
      /// null - объект будет создан в текущей прослойке
      /// </param>
      public static ONK_PROT GetInstance(object primaryKey, Apartment apartment = null)
      {
         // Lookup by primary key. The value goes to the apartment unchanged.
         if (apartment == null)
            return (ONK_PROT)GetInstance(_Entity, primaryKey);
         else
            return (ONK_PROT)apartment.GetInstance(_Entity, primaryKey);
      }
  public static readonly StepString siaOnkProtID = new StepString("OnkProtID");
  public static readonly StepString siaD_PROT = new StepString("D_PROT");
  public static readonly StepString siaPROT = new StepString("PROT");
  /// <summary>
  /// The N001OnkPrOt step has no typed property on this class. Keep its string equal to
  /// pN001OnkPrOt.
  /// </summary>
  public static readonly StepString sipN001OnkPrOt = new StepString("N001OnkPrOt");
  public static readonly StepString sipOnkTreatmenCase = new StepString("OnkTreatmenCase");
   }
}
