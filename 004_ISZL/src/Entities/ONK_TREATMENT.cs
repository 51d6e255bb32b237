using System;
using System.Security.Policy;
using PriteTra.Expression;
using PriteTra.Description;
using PriteTra.Common;
using PriteTra.Common.Collections;
using PriteTra.Common.Fields;

namespace  ISZL.Entities
{
   /// <summary>
   /// Service record for malignant-neoplasm treatment. It owns the child collection OnkLekPrs of
   /// drugs and doses, and Initialize sets PPTR to false on each new instance.
   /// </summary>
   [Serializable]
   public class ONK_TREATMENT : ISZLDataObject
   {
  /// <summary>Код записи</summary>
     public const string aOnkTreatmentID = "OnkTreatmentID";

  /// <summary>Тип услуги</summary>
     public const string aUSL_TIP = "USL_TIP";

  /// <summary>Тип хирургического лечения</summary>
     public const string aHIR_TIP = "HIR_TIP";

  /// <summary>Тип назначенного лекарственного лечения</summary>
     public const string aLEK_TIP_L = "LEK_TIP_L";

  /// <summary>Схема назначенного лекарственного лечения</summary>
     public const string aLEK_TIP_V = "LEK_TIP_V";

  /// <summary>Противорвотная терапия</summary>
     public const string aPPTR = "PPTR";

  /// <summary>Тип назначенного лучевого лечения</summary>
     public const string aLUCH_TIP = "LUCH_TIP";


  /// <summary>Наименование параметра: Справочник N013OnkLech. Классификатор кодов типов проведенного лечения по поводу ЗНО</summary>
     public const string pN013OnkLech = "N013OnkLech";

  /// <summary>Наименование параметра: Справочник N014OnkHir. Классификатор кодов типов хирургического лечения по поводу ЗНО</summary>
     public const string pN014OnkHir = "N014OnkHir";

  /// <summary>Наименование параметра: Справочник N015OnkLekL. Классификатор кодов типов лекарственного противоопухолевого лечения по поводу ЗНО</summary>
     public const string pN015OnkLekL = "N015OnkLekL";

  /// <summary>Наименование параметра: Справочник N016OnkLekV. Классификатор кодов схем  лекарственного противоопухолевого лечения по поводу ЗНО</summary>
     public const string pN016OnkLekV = "N016OnkLekV";

  /// <summary>Наименование параметра: Случай лечения заболевания</summary>
     public const string pOnkTreatmenCase = "OnkTreatmenCase";

  /// <summary>Наименование параметра: Справочник N017OnkLuch. Классификатор кодов типов лучевого лечения по поводу ЗНО</summary>
     public const string pN017OnkLuch = "N017OnkLuch";

  /// <summary>Имя дочерней коллекции: препарат и доза лечения</summary>
     public const string cOnkLekPrs = "OnkLekPrs";

  /// <summary>Описание объекта</summary>
     public const string ObjectDescription = "Сведения об услугах при лечении ЗНО";

  /// <summary>Имя сущности</summary>
     public const string _Entity = "ISZL.ONK_TREATMENT";

  /// <summary>Конструктор объекта ONK_TREATMENT по умолчанию</summary>
     public ONK_TREATMENT()
        : base(_Entity)
     {
     }

  /// <summary>Конструктор объекта ONK_TREATMENT с указанием сущности</summary>
     protected ONK_TREATMENT(string DataName)
        : base(DataName)
     {
     }
  /// <summary>Конструктор объекта ONK_TREATMENT. Этот конструктор вызывается при обращении к методам BaseObject.GetInstance.
   /// <param name="od">Описание сущности</param>
   /// <param name="apartment">Прослойка в которую будет включен объект. Если значение не указано, объект создается в текущей прослойке</param>
   /// <param name="pkValue">Необязательный параметр, задающий значение первичного ключа создаваемой сущности. Если значение не указано и создается новый объект, первичный ключ нового объекта будет сгенерирован автоматически</param>
   ///</summary>
 protected ONK_TREATMENT(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue)
    {
    }

  /// <summary>Конструктор объекта ONK_TREATMENT. Используется при десериализации объекта ONK_TREATMENT
   /// <param name="info"></param>
   /// <param name="context"></param></summary>
    protected ONK_TREATMENT(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
   : base(info, context)
   {
   }
   /// <summary>
   /// Must return ONK_TREATMENT, because the static GetInstance overloads cast the result to it.
   /// </summary>
   protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object valuePK)
   {
   return new ONK_TREATMENT(od, apartment, valuePK);

   }
   /// <summary>
   /// Passes the current DataName so that derived entity names are kept.
   /// </summary>
   protected override BaseObject KernelGetObject()
   {
   return new ONK_TREATMENT(DataName);

   }
     /// <summary>Код записи</summary>
       public GuidField OnkTreatmentID { get { return (GuidField)Fields[aOnkTreatmentID]; } }

     /// <summary>Тип услуги</summary>
       public IntField USL_TIP { get { return (IntField)Fields[aUSL_TIP]; } }

     /// <summary>Тип хирургического лечения</summary>
       public IntField HIR_TIP { get { return (IntField)Fields[aHIR_TIP]; } }

     /// <summary>Тип назначенного лекарственного лечения</summary>
       public IntField LEK_TIP_L { get { return (IntField)Fields[aLEK_TIP_L]; } }

     /// <summary>Схема назначенного лекарственного лечения</summary>
       public IntField LEK_TIP_V { get { return (IntField)Fields[aLEK_TIP_V]; } }

     /// <summary>Противорвотная терапия</summary>
       public BoolField PPTR { get { return (BoolField)Fields[aPPTR]; } }

     /// <summary>Тип назначенного лучевого лечения</summary>
       public IntField LUCH_TIP { get { return (IntField)Fields[aLUCH_TIP]; } }


     /// <summary>Описание параметра: Случай лечения заболевания. @type "Ссылка на dataObject ONK_TREATMEN_CASE"></summary>
       public ONK_TREATMEN_CASE OnkTreatmenCase { get { return (ONK_TREATMEN_CASE)Fields[pOnkTreatmenCase].Value; } 
          // Setting the parent case only writes the field Value. Adding this object to the
          // parent's collections is not done here.
          set { Fields[pOnkTreatmenCase].Value = value; }}

     /// <summary>Коллекция - описания параметров: препарат и доза лечения</summary>    
       public ChildList OnkLekPrs { get { return (ChildList)Fields[cOnkLekPrs]; } } 
  /// <summary>Создает экземпляр объекта описываемого dataObject ONK_TREATMENT</summary>
      /// <param name="isNew">Если true, то создает новый объект, иначе пытается найти имеющийся в текущей прослойке</param>
      /// <param name="apartment">
      /// Прослойка в которой будет создан объект. Значение по умолчанию = null. 
      /// null - объект будет создан в текущей прослойке
      /// </param>
      public static ONK_TREATMENT GetInstance(bool isNew = true, Apartment apartment = null)
      {
         // A null apartment means the current one. isNew=false tries to find an existing instance.
         if (apartment == null)
            return (ONK_TREATMENT)GetInstance(_Entity, isNew);
         else
            return (ONK_TREATMENT)apartment.GetInstance(_Entity, isNew);
      }
      /// <summary>Создает экземпляр объекта описываемого dataObject ONK_TREATMENT</summary>
      /// <param name="primaryKey">Значение первичного ключа создаваемого объекта</param>
      /// <param name="apartment">
      /// Прослойка в которой будет создан объект. Значение по умолчанию = null. 
      /// null - объект будет создан в текущей прослойке
      /// </param>
      public static ONK_TREATMENT GetInstance(object primaryKey, Apartment apartment = null)
      {
         // The primary key is forwarded unchanged, and the result is cast to ONK_TREATMENT.
         if (apartment == null)
            return (ONK_TREATMENT)GetInstance(_Entity, primaryKey);
         else
            return (ONK_TREATMENT)apartment.GetInstance(_Entity, primaryKey);
      }
  public static readonly StepString siaOnkTreatmentID = new StepString("OnkTreatmentID");
  public static readonly StepString siaUSL_TIP = new StepString("USL_TIP");
  public static readonly StepString siaHIR_TIP = new StepString("HIR_TIP");
  public static readonly StepString siaLEK_TIP_L = new StepString("LEK_TIP_L");
  public static readonly StepString siaLEK_TIP_V = new StepString("LEK_TIP_V");
  public static readonly StepString siaPPTR = new StepString("PPTR");
  public static readonly StepString siaLUCH_TIP = new StepString("LUCH_TIP");
  /// <summary>
  /// The N013–N017 classifier links have only parameter constants and step strings, with no typed
  /// properties. Keep each string equal to its constant.
  /// </summary>
  public static readonly StepString sipN013OnkLech = new StepString("N013OnkLech");
  public static readonly StepString sipN014OnkHir = new StepString("N014OnkHir");
  public static readonly StepString sipN015OnkLekL = new StepString("N015OnkLekL");
  public static readonly StepString sipN016OnkLekV = new StepString("N016OnkLekV");
  public static readonly StepString sipOnkTreatmenCase = new StepString("OnkTreatmenCase");
  public static readonly StepString sipN017OnkLuch = new StepString("N017OnkLuch");
  /// <summary>
  /// The step for the child collection OnkLekPrs must stay equal to cOnkLekPrs, because the
  /// ChildList is looked up by that name.
  /// </summary>
  public static readonly StepString sicOnkLekPrs = new StepString("OnkLekPrs");
      /// <summary>
      /// Runs base initialization first so the field set exists. It then gives PPTR an explicit
      /// false, which means a new record reports false rather than an unset value for antiemetic
      /// therapy.
      /// </summary>
      protected override void Initialize() {
         base.Initialize();
         PPTR.Value = false;
      }
   }
}
