using System;
using PriteTra.Common;
using GInt.Entities;
using PriteTra.Description;
using PriteTra.Expression;
using PriteTra;

namespace ISZL.Entities
{
	/// <summary>
	/// Информация о движении в отделении
	/// </summary>
	[Serializable]
	public partial class MOTION_IN_HOSPITAL : ISZLDataObject
	{
		/// <summary>
		/// Идентификатор
		/// </summary>
		public const string aMotionInHospitalID = "MotionInHospitalID";

		/// <summary>
		/// Дата госпитализации
		/// </summary>
		public const string aHOSPITALIZATION_DATE = "HOSPITALIZATION_DATE";

		/// <summary>
		/// Номер медкарты
		/// </summary>
		public const string aMED_CARD_NUMBER = "MED_CARD_NUMBER";

		/// <summary>
		/// МО
		/// </summary>
		public const string aMO = "MO";

		/// <summary>
		/// Код филиала
		/// </summary>
		public const string aBRANCH = "BRANCH";

		/// <summary>
		/// Код подразделения
		/// </summary>
		public const string aDIVISION = "DIVISION";

		/// <summary>
		/// Вид медицинской помощи
		/// </summary>
		public const string aV020_STRUCTURE_BED = "V020_STRUCTURE_BED";

		/// <summary>
		/// Дата поступления
		/// </summary>
		public const string aDATE_IN = "DATE_IN";

		/// <summary>
		/// Дата выбытия
		/// </summary>
		public const string aDATE_OUT = "DATE_OUT";

		/// <summary>
		/// Условие оказания медицинской помощи
		/// </summary>
		public const string aUSL_OK = "USL_OK";

		/// <summary>
		/// Вид движения
		/// </summary>
		public const string chTYPE_MOT = "TYPE_MOT";

		/// <summary>
		/// Исход госпитализации
		/// </summary>
		public const string chOUTCOME = "OUTCOME";

		/// <summary>
		/// Фидиал
		/// </summary>
		public const string pBranchObj = "BranchObj";

		/// <summary>
		/// Подразделение
		/// </summary>
		public const string pDivisionObj = "DivisionObj";

		/// <summary>
		/// Вид медицинской помощи
		/// </summary>
		public const string pV020StructureBed = "V020StructureBed";

		/// <summary>
		/// Условия оказания медицинской помощи
		/// </summary>
		public const string pV006MedicalTerms = "V006MedicalTerms";

		/// <summary>
		/// Госпитализация
		/// </summary>
		public const string pHospitalization = "Hospitalization";

		/// <summary>
		/// Пользователь
		/// </summary>
		public const string pUsers = "Users";

		/// <summary>
		/// Описание объекта
		/// </summary>
		public const string ObjectDescription = "Информация о движении в отделении";

		/// <summary>
		/// Имя объекта в конфигурации
		/// </summary>
		public const string _Entity = "ISZL.MOTION_IN_HOSPITAL";

		/// <summary>
		/// Конструктор
		/// </summary>
		public MOTION_IN_HOSPITAL()
			: base("ISZL.MOTION_IN_HOSPITAL")
		{

		}

		/// <summary>
		/// Конструктор
		/// </summary>
		protected MOTION_IN_HOSPITAL(string DataName)
			: base(DataName)
		{

		}

		/// <summary>
		/// Конструктор
		/// </summary>
		protected MOTION_IN_HOSPITAL(IObjectDescription od, Apartment apartment, Object pkValue)
			: base(od, apartment, pkValue)
		{

		}

		/// <summary>
		/// Конструктор
		/// </summary>        
		protected MOTION_IN_HOSPITAL(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}

		/// <summary>
		/// Framework hook; it must return MOTION_IN_HOSPITAL, since the factory methods cast the
		/// result to this type.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, Object pkValue)
		{
			return new MOTION_IN_HOSPITAL(od, apartment, pkValue);
		}

		/// <summary>
		/// Keeps the configured data name rather than the default, so derived configurations
		/// survive re-creation.
		/// </summary>
		protected override BaseObject KernelGetObject()
		{
			return new MOTION_IN_HOSPITAL(this.DataName);
		}

		/// <summary>
		/// Идентификатор
		/// </summary>
        public PriteTra.Common.Fields.GuidField MotionInHospitalID { get { return (PriteTra.Common.Fields.GuidField)this.Fields[aMotionInHospitalID]; } }

		/// <summary>
		/// Дата госпитализации
		/// </summary>
        public PriteTra.Common.Fields.DateTimeField HOSPITALIZATION_DATE { get { return (PriteTra.Common.Fields.DateTimeField)this.Fields[aHOSPITALIZATION_DATE]; } }

		/// <summary>
		/// Номер медкарты
		/// </summary>
        public PriteTra.Common.Fields.StringField MED_CARD_NUMBER { get { return (PriteTra.Common.Fields.StringField)this.Fields[aMED_CARD_NUMBER]; } }

		/// <summary>
		/// МО
		/// </summary>
        public PriteTra.Common.Fields.StringField MO { get { return (PriteTra.Common.Fields.StringField)this.Fields[aMO]; } }

		/// <summary>
		/// Код филиала
		/// </summary>
        public PriteTra.Common.Fields.StringField BRANCH { get { return (PriteTra.Common.Fields.StringField)this.Fields[aBRANCH]; } }

		/// <summary>
		/// Код подразделения
		/// </summary>
        public PriteTra.Common.Fields.StringField DIVISION { get { return (PriteTra.Common.Fields.StringField)this.Fields[aDIVISION]; } }

		/// <summary>
		/// Вид медицинской помощи
		/// </summary>
        public PriteTra.Common.Fields.IntField V020_STRUCTURE_BED { get { return (PriteTra.Common.Fields.IntField)this.Fields[aV020_STRUCTURE_BED]; } }

		/// <summary>
		/// Дата поступления
		/// </summary>
        public PriteTra.Common.Fields.DateTimeField DATE_IN { get { return (PriteTra.Common.Fields.DateTimeField)this.Fields[aDATE_IN]; } }

		/// <summary>
		/// Дата выбытия
		/// </summary>
        public PriteTra.Common.Fields.DateTimeField DATE_OUT { get { return (PriteTra.Common.Fields.DateTimeField)this.Fields[aDATE_OUT]; } }

		/// <summary>
		/// Условие оказания медицинской помощи
		/// </summary>
        public PriteTra.Common.Fields.IntField USL_OK { get { return (PriteTra.Common.Fields.IntField)this.Fields[aUSL_OK]; } }

		/// <summary>
		/// Вид движения
		/// </summary>
        public PriteTra.Common.Fields.ChoiceField TYPE_MOT { get { return (PriteTra.Common.Fields.ChoiceField)this.Fields[chTYPE_MOT]; } }

		/// <summary>
		/// Исход госпитализации
		/// </summary>
        public PriteTra.Common.Fields.ChoiceField OUTCOME { get { return (PriteTra.Common.Fields.ChoiceField)this.Fields[chOUTCOME]; } }

		/// <summary>
		/// Госпитализация
		/// </summary>
		public HOSPITALIZATION Hospitalization
		{
			// Required for validation through the Hospitalization path; when it is null the date
			// checks against the hospitalization date are skipped.
			set { Fields[pHospitalization].Value = value; }
			get { return (HOSPITALIZATION)Fields[pHospitalization].Value; }
		}
		/// <summary>
		/// Пользователь
		/// </summary>
		public USERS Users
		{
			// Filled with the current user on initialization.
			set { Fields[pUsers].Value = value; }
			get { return (USERS)Fields[pUsers].Value; }
		}

		/// <summary>
		/// A null apartment uses the global BaseObject factory; otherwise the object belongs to
		/// that apartment.
		/// </summary>
		public static MOTION_IN_HOSPITAL GetInstance(bool isNew = true, Apartment apartment = null)
        {
			if (apartment == null)
				return (MOTION_IN_HOSPITAL)BaseObject.GetInstance(MOTION_IN_HOSPITAL._Entity, isNew);
            else
				return (MOTION_IN_HOSPITAL)apartment.GetInstance(MOTION_IN_HOSPITAL._Entity, isNew);
        }

		/// <summary>
		/// Loads an existing movement by primary key through the same factory choice.
		/// </summary>
		public static MOTION_IN_HOSPITAL GetInstance(object primaryKey, Apartment apartment = null)
        {
			if (apartment == null)
				return (MOTION_IN_HOSPITAL)BaseObject.GetInstance(MOTION_IN_HOSPITAL._Entity, primaryKey);
            else
				return (MOTION_IN_HOSPITAL)apartment.GetInstance(MOTION_IN_HOSPITAL._Entity, primaryKey);
        }

		/// <summary>
		/// The base must run first so that the fields exist before the defaults are written.
		/// </summary>
		protected override void Initialize()
        {
			base.Initialize();
            // A new movement records the current user and today's date without time, so DATE_IN
            // starts as midnight of the current day.
            Users = LocalConfiguration.CurrentUser;
			DATE_IN.Value = LocalConfiguration.GetDateTime().Date;
        }

		/// <summary>
		/// Required paths are added only for validation contexts; other contexts get the base set
		/// unchanged.
		/// </summary>
		public override PriteTra.Expression.PathsCollection GetRequiredAttributes(RequiredAttributeContext context)
        {
			PriteTra.Expression.PathsCollection collection = base.GetRequiredAttributes(context);
			if (context is PriteTra.ValidationContext)
			{
				// DATE_OUT is listed as required even though InternalValidate accepts an empty
				// DATE_OUT.
				collection.Add(siaDATE_IN);
				collection.Add(siaDATE_OUT);
				collection.Add(sipDivisionObj);
				collection.Add(sipV020StructureBed);

				// Requires the hospitalization date of the linked hospitalization, since both date
				// checks compare against it.
				collection.Add(new Path(sipHospitalization, HOSPITALIZATION.siaHOSPITALIZATION_DATE));
			}
			return collection;
		}

		/// <summary>
		/// Errors are keyed by attribute path, so a later error on the same path replaces an
		/// earlier one.
		/// </summary>
		protected override PriteTra.Common.ValidateErrorsCollection InternalValidate(ValidationContext context)
		{
			var errors = base.InternalValidate(context);

			if (Hospitalization != null)
			{
				// Admission earlier than the hospitalization date is rejected; equal dates pass.
				// Example: hospitalization on the 10th and admission on the 9th gives an error on
				// DATE_IN.
				if (Hospitalization.HOSPITALIZATION_DATE.Value > DATE_IN.Value)
				{
					errors[this, siaDATE_IN] = $"Дата поступления не может быть меньше даты госпитализации!";
				}

				// Checked only when DATE_OUT is filled, so an open movement with no discharge date
				// passes.
				if (!DATE_OUT.IsNull && Hospitalization.HOSPITALIZATION_DATE.Value > DATE_OUT.Value )
				{
					errors[this, siaDATE_OUT] = $"Дата выбытия не может быть меньше даты госпитализации!";
				}
			}

			// Department and bed type are checked here as well as listed as required, so the
			// message also appears on the object paths.
			if (DivisionObj == null)
			{
				errors[this, sipDivisionObj] = "Обязательное поле";
			}

			if (V020StructureBed == null)
			{
				errors[this, sipV020StructureBed] = "Обязательное поле";
			}

			return errors;
		}

		/// <summary>
		/// Reads the cached object, but the setter also writes the MO and BRANCH codes so the
		/// stored codes match the chosen branch.
		/// </summary>
		public BRANCH BranchObj
		{
			get
			{
				return this.GetAttribute(sipBranchObj) as BRANCH;
			}
			set
			{
				// MO is kept as it was when the branch or its medical-organization code is
				// missing; BRANCH is cleared to null when the branch is null.
				SetAttribute(siaMO, value?.F003Mo?.MCOD?.Value ?? MO.Value);
				SetAttribute(siaBRANCH, value?.BR_CODE?.Value);
				SetAttribute(sipBranchObj, value);
			}
		}

		public DIVISION DivisionObj
		{
			get
			{
				return this.GetAttribute(sipDivisionObj) as DIVISION;
			}
			set
			{
				// MO is taken from the division's branch first, then from the division itself,
				// then left unchanged. BRANCH and DIVISION become null when the value is null,
				// while MO remains.
				SetAttribute(siaMO, value?.Branch?.F003Mo?.MCOD?.Value ?? value?.F003Mo?.MCOD?.Value ?? MO.Value);
				SetAttribute(siaBRANCH, value?.Branch?.BR_CODE?.Value);
				SetAttribute(siaDIVISION, value?.CODE?.Value);
				// The object is stored last, after all code fields have been written from it.
				SetAttribute(sipDivisionObj, value);
			}
		}

		public V020_STRUCTURE_BED V020StructureBed
		{
			get
			{
				return this.GetAttribute(sipV020StructureBed) as V020_STRUCTURE_BED;
			}
			set
			{
				// The stored integer code is the reference's primary key; a null reference clears
				// it.
				SetAttribute(siaV020_STRUCTURE_BED, value?.PrimaryKey);
				SetAttribute(sipV020StructureBed, value);
			}
		}

		public V006_MEDICAL_TERMS V006MedicalTerms
		{
			get
			{
				return this.GetAttribute(sipV006MedicalTerms) as V006_MEDICAL_TERMS;
			}
			set
			{
				// USL_OK holds the primary key of the chosen terms record, and null clears it.
				SetAttribute(siaUSL_OK, value?.PrimaryKey);
				SetAttribute(sipV006MedicalTerms, value);
			}
		}

		/// <summary>
		/// Идентификатор
		/// </summary>
		public static readonly StepString siaMotionInHospitalID = new StepString(aMotionInHospitalID);

		/// <summary>
		/// Дата госпитализации
		/// </summary>
		public static readonly StepString siaHOSPITALIZATION_DATE = new StepString(aHOSPITALIZATION_DATE);

		/// <summary>
		/// Номер медкарты
		/// </summary>
		public static readonly StepString siaMED_CARD_NUMBER = new StepString(aMED_CARD_NUMBER);

		/// <summary>
		/// МО
		/// </summary>
		public static readonly StepString siaMO = new StepString(aMO);

		/// <summary>
		/// Код филиала
		/// </summary>
		public static readonly StepString siaBRANCH = new StepString(aBRANCH);

		/// <summary>
		/// Код подразделения
		/// </summary>
		public static readonly StepString siaDIVISION = new StepString(aDIVISION);

		/// <summary>
		/// Вид медицинской помощи
		/// </summary>
		public static readonly StepString siaV020_STRUCTURE_BED = new StepString(aV020_STRUCTURE_BED);

		/// <summary>
		/// Дата поступления
		/// </summary>
		public static readonly StepString siaDATE_IN = new StepString(aDATE_IN);

		/// <summary>
		/// Дата выбытия
		/// </summary>
		public static readonly StepString siaDATE_OUT = new StepString(aDATE_OUT);

		/// <summary>
		/// Условие оказания медицинской помощи
		/// </summary>
		public static readonly StepString siaUSL_OK = new StepString(aUSL_OK);

		/// <summary>
		/// Вид движения
		/// </summary>
		public static readonly StepString sichTYPE_MOT = new StepString(chTYPE_MOT);

		/// <summary>
		/// Исход госпитализации
		/// </summary>
		public static readonly StepString sichOUTCOME = new StepString(chOUTCOME);

		/// <summary>
		/// Фидиал
		/// </summary>
		public static readonly StepString sipBranchObj = new StepString(pBranchObj);

		/// <summary>
		/// Подразделение
		/// </summary>
		public static readonly StepString sipDivisionObj = new StepString(pDivisionObj);

		/// <summary>
		/// Вид медицинской помощи
		/// </summary>
		public static readonly StepString sipV020StructureBed = new StepString(pV020StructureBed);

		/// <summary>
		/// Условия оказания медицинской помощи
		/// </summary>
		public static readonly StepString sipV006MedicalTerms = new StepString(pV006MedicalTerms);

		/// <summary>
		/// Госпитализация
		/// </summary>
		public static readonly StepString sipHospitalization = new StepString(pHospitalization);

		/// <summary>
		/// Пользователь
		/// </summary>
		public static readonly StepString sipUsers = new StepString(pUsers);

		/// <summary>
		/// Codes for the OUTCOME choice field: 1 discharged, 2 moved to a round-the-clock inpatient
		/// unit, 3 died.
		/// </summary>
		public static class _OUTCOME
		{
			public const int _1 = 1; // Выписан
			public const int _2 = 2; // Переведен в круглосуточный стационар
			public const int _3 = 3; // Умер
		}

		/// <summary>
		/// Codes for TYPE_MOT: 1 is hospitalization, 2 is a move between departments.
		/// </summary>
		public static class _TYPE_MOT
		{
			public const int _1 = 1; // Госпитализация
			public const int _2 = 2; // Перевод между отделениями
		}
	}
}
