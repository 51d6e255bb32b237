using System;
using System.Security.Policy;
using PriteTra.Expression;
using PriteTra.Description;
using PriteTra.Common;
using PriteTra.Common.Fields;

namespace  ISZL.Entities
{
   /// <summary>
   /// Sanction record from an expert review. Unlike the other types here, its parent is
   /// ONK_COMPLETE_TREATMEN_CASE rather than ONK_TREATMEN_CASE.
   /// </summary>
   [Serializable]
   public class ONK_SANK : ISZLDataObject
   {
  /// <summary>Код записи</summary>
     public const string aOnkSankID = "OnkSankID";

  /// <summary>Код санкции</summary>
     public const string aS_CODE = "S_CODE";

  /// <summary>Код типа санкции</summary>
     public const string aS_TIP = "S_TIP";

  /// <summary>Дата акта экспертизы</summary>
     public const string aDATE_ACT = "DATE_ACT";

  /// <summary>Номер акта экспертизы</summary>
     public const string aNUM_ACT = "NUM_ACT";

  /// <summary>Источник санкций</summary>
     public const string aS_IST = "S_IST";

  /// <summary>Вид взаимодействия</summary>
     public const string chS_VID = "S_VID";

   /// <summary>Коды значений свойства Вид взаимодействия</summary>
   public static class _S_VID
   {
  /// <summary>1 - случай не оплачен</summary>
    public const int _1 = 1;
  /// <summary>2 - сумма санкций рассчитана с применением повышающих коэффициентов</summary>
    public const int _2 = 2;
  /// <summary>3 - случай лечения по заболеванию оплачен в полном размере</summary>
    public const int _3 = 3;
   }

  /// <summary>Наименование параметра: Справочник F006OnkCtrl. Классификатор причин отказа медицинской помощи (видов ответственности) по онкологии</summary>
     public const string pF006ControlType = "F006ControlType";

  /// <summary>Наименование параметра: Случай лечения заболевания</summary>
     public const string pOnkCompleteTreatmenCase = "OnkCompleteTreatmenCase";

  /// <summary>Описание объекта</summary>
     public const string ObjectDescription = "Сведения о санкциях";

  /// <summary>Имя сущности</summary>
     public const string _Entity = "ISZL.ONK_SANK";

  /// <summary>Конструктор объекта ONK_SANK по умолчанию</summary>
     public ONK_SANK()
        : base(_Entity)
     {
     }

  /// <summary>Конструктор объекта ONK_SANK с указанием сущности</summary>
     protected ONK_SANK(string DataName)
        : base(DataName)
     {
     }
  /// <summary>Конструктор объекта ONK_SANK. Этот конструктор вызывается при обращении к методам BaseObject.GetInstance.
   /// <param name="od">Описание сущности</param>
   /// <param name="apartment">Прослойка в которую будет включен объект. Если значение не указано, объект создается в текущей прослойке</param>
   /// <param name="pkValue">Необязательный параметр, задающий значение первичного ключа создаваемой сущности. Если значение не указано и создается новый объект, первичный ключ нового объекта будет сгенерирован автоматически</param>
   ///</summary>
 protected ONK_SANK(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue)
    {
    }

  /// <summary>Конструктор объекта ONK_SANK. Используется при десериализации объекта ONK_SANK
   /// <param name="info"></param>
   /// <param name="context"></param></summary>
    protected ONK_SANK(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
   : base(info, context)
   {
   }
   /// <summary>
   /// Creates the concrete ONK_SANK for the base GetInstance path. Returning any other type would
   /// break the casts in the static overloads.
   /// </summary>
   protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object valuePK)
   {
   return new ONK_SANK(od, apartment, valuePK);

   }
   /// <summary>
   /// Keeps DataName so derived entity names survive this creation path.
   /// </summary>
   protected override BaseObject KernelGetObject()
   {
   return new ONK_SANK(DataName);

   }
     /// <summary>Код записи</summary>
       public GuidField OnkSankID { get { return (GuidField)Fields[aOnkSankID]; } }

     /// <summary>Код санкции</summary>
       public StringField S_CODE { get { return (StringField)Fields[aS_CODE]; } }

     /// <summary>Код типа санкции</summary>
       public IntField S_TIP { get { return (IntField)Fields[aS_TIP]; } }

     /// <summary>Дата акта экспертизы</summary>
       public DateTimeField DATE_ACT { get { return (DateTimeField)Fields[aDATE_ACT]; } }

     /// <summary>Номер акта экспертизы</summary>
       public StringField NUM_ACT { get { return (StringField)Fields[aNUM_ACT]; } }

     /// <summary>Источник санкций</summary>
       public IntField S_IST { get { return (IntField)Fields[aS_IST]; } }

     /// <summary>Вид взаимодействия</summary>
       public ChoiceField S_VID { get { return (ChoiceField)Fields[chS_VID]; } }


     /// <summary>Описание параметра: Случай лечения заболевания. @type "Ссылка на dataObject ONK_COMPLETE_TREATMEN_CASE"></summary>
       public ONK_COMPLETE_TREATMEN_CASE OnkCompleteTreatmenCase { get { return (ONK_COMPLETE_TREATMEN_CASE)Fields[pOnkCompleteTreatmenCase].Value; } 
          // The parent link is stored through pOnkCompleteTreatmenCase. Code that navigates by
          // OnkTreatmenCase will not find a parent on this type.
          set { Fields[pOnkCompleteTreatmenCase].Value = value; }}
  /// <summary>Создает экземпляр объекта описываемого dataObject ONK_SANK</summary>
      /// <param name="isNew">Если true, то создает новый объект, иначе пытается найти имеющийся в текущей прослойке</param>
      /// <param name="apartment">
      /// Прослойка в которой будет создан объект. Значение по умолчанию = null. 
      /// null - объект будет создан в текущей прослойке
      /// </param>
      public static ONK_SANK GetInstance(bool isNew = true, Apartment apartment = null)
      {
         // The apartment is optional. With null, the base static GetInstance is used for the
         // current apartment.
         if (apartment == null)
            return (ONK_SANK)GetInstance(_Entity, isNew);
         else
            return (ONK_SANK)apartment.GetInstance(_Entity, isNew);
      }
      /// <summary>Создает экземпляр объекта описываемого dataObject ONK_SANK</summary>
      /// <param name="primaryKey">Значение первичного ключа создаваемого объекта</param>
      /// <param name="apartment">
      /// Прослойка в которой будет создан объект. Значение по умолчанию = null. 
      /// null - объект будет создан в текущей прослойке
      /// </param>
      public static ONK_SANK GetInstance(object primaryKey, Apartment apartment = null)
      {
         // Fetches by primary key from either the current apartment or the given one, then casts
         // to ONK_SANK.
         if (apartment == null)
            return (ONK_SANK)GetInstance(_Entity, primaryKey);
         else
            return (ONK_SANK)apartment.GetInstance(_Entity, primaryKey);
      }
  public static readonly StepString siaOnkSankID = new StepString("OnkSankID");
  public static readonly StepString siaS_CODE = new StepString("S_CODE");
  public static readonly StepString siaS_TIP = new StepString("S_TIP");
  public static readonly StepString siaDATE_ACT = new StepString("DATE_ACT");
  public static readonly StepString siaNUM_ACT = new StepString("NUM_ACT");
  public static readonly StepString siaS_IST = new StepString("S_IST");
  /// <summary>
  /// The "ch" prefix marks the choice field S_VID, whose allowed codes are the _S_VID constants 1,
  /// 2 and 3. The step string must still equal "S_VID".
  /// </summary>
  public static readonly StepString sichS_VID = new StepString("S_VID");
  /// <summary>
  /// F006ControlType has a parameter constant but no typed property, so it is reached only by name.
  /// </summary>
  public static readonly StepString sipF006ControlType = new StepString("F006ControlType");
  public static readonly StepString sipOnkCompleteTreatmenCase = new StepString("OnkCompleteTreatmenCase");
   }
}
