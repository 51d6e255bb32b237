using PriteTra;
using PriteTra.Common;
using PriteTra.Common.Collections;
using PriteTra.Common.Fields;
using PriteTra.Description;
using PriteTra.Expression;
using VCLib.Entities;
using VCLib.Processes.UI;
using OpenFormProcess = VCLib.Processes.UI.OpenFormProcess; // not the client's PriteTra.Processes.UI.OpenFormProcess

namespace ISZL.Entities
{
	/// <summary>
	/// Подразделение
	/// </summary>
	[System.Serializable]
	public partial class BRANCH : ISZLDataObject
	{
		#region consts

		/// <summary>Имя атрибута Код филиала</summary>
		public const string aBranchID = "BranchID";
		/// <summary>Имя атрибута Код филиала</summary>
		public const string aBR_CODE = "BR_CODE";
		/// <summary>Имя атрибута Подразделение</summary>
		public const string aNAME = "NAME";
		/// <summary>Имя атрибута Расположение</summary>
		public const string aADDRESS = "ADDRESS";
		/// <summary>Имя атрибута Телефон гл.бухгалтера</summary>
		public const string aPHONE = "PHONE";
		/// <summary>Имя атрибута Номер филиала</summary>
		public const string aRUCV = "RUCV";
		/// <summary>Имя атрибута Актив</summary>
		public const string aACTIVE = "ACTIVE";
		/// <summary>Имя поля-объекта Код МО</summary>
		public const string pF003Mo = "F003Mo";
		/// <summary>Имя поля-объекта[ VCLibL_DIVISION ]</summary>
		public const string pVCLibDivisions = "VCLibDivisions";
		/// <summary>Имя поля-коллекции Отделения</summary>
		public const string cDivisions = "Divisions";
		/// <summary>Объект-описание.</summary>
		public const string ObjectDescription = "Подразделение";
		/// <summary>Имя сущности.</summary>
		public new const string _Entity = "ISZL.BRANCH";

		#endregion

		#region .ctors

		/// <summary>
		/// Public constructor binds the object to the ISZL.BRANCH entity description.
		/// </summary>
		public BRANCH() : base(_Entity)
		{ }

		protected BRANCH(string DataName) : base(DataName)
		{ }

		protected BRANCH(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue)
		{ }

		protected BRANCH(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{ }

		/// <summary>
		/// Lets the kernel build a typed BRANCH when it loads or copies objects.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new BRANCH(od, apartment, pkValue);
		}

		protected override BaseObject KernelGetObject()
		{
			return new BRANCH(DataName);
		}

		#endregion

		#region Fields
		/// <summary>Код филиала</summary>
		public GuidField BranchID
		{
			get { return (GuidField)this.Fields[aBranchID]; }
		}
		/// <summary>Код филиала</summary>
		public StringField BR_CODE
		{
			get { return (StringField)this.Fields[aBR_CODE]; }
		}

		/// <summary>Подразделение</summary>
		public StringField NAME
		{
			get { return (StringField)this.Fields[aNAME]; }
		}

		/// <summary>Расположение</summary>
		public StringField ADDRESS
		{
			get { return (StringField)this.Fields[aADDRESS]; }
		}

		/// <summary>Телефон гл.бухгалтера</summary>
		public StringField PHONE
		{
			get { return (StringField)this.Fields[aPHONE]; }
		}

		/// <summary>Номер филиала</summary>
		public StringField RUCV
		{
			get { return (StringField)this.Fields[aRUCV]; }
		}

		/// <summary>Актив</summary>
		public BoolField ACTIVE
		{
			get
			{
				// Defaults to true through Initialize, so a new branch starts active.
				return (BoolField)this.Fields[aACTIVE];
			}
		}

		/// <summary>Код МО</summary>
		public F003_MO F003Mo
		{
			get { return (F003_MO)Fields[pF003Mo].Value; }
			set { Fields[pF003Mo].Value = value; }
		}

		/// <summary>[ VCLibL_DIVISION ]</summary>
		public DIVISIONS VCLibDivisions
		{
			// Object link of the DIVISIONS type, kept separate from the Divisions child collection
			// below.
			get { return (DIVISIONS)Fields[pVCLibDivisions].Value; }
			set { Fields[pVCLibDivisions].Value = value; }
		}

		/// <summary>Отделения</summary>
		public ChildList Divisions
		{
			get { return (ChildList)Fields[cDivisions]; }
		}

		#endregion

		/// <summary>
		/// Создает новый объект, подгружает в него определение из словаря  атрибутов
		/// и применяет начальные значения.
		/// </summary>
		public new static BRANCH GetInstance(bool isNew = true, Apartment apartment = null)
		{
			// Without an apartment the global factory is used; otherwise the instance lives in
			// that apartment.
			if (apartment == null)
				return (BRANCH)BaseObject.GetInstance(BRANCH._Entity, isNew);
			else
				return (BRANCH)apartment.GetInstance(BRANCH._Entity, isNew);
		}

		/// <summary>
		/// Создает новый объект, подгружает в него определение из словаря  атрибутов
		/// и загружает в него One-значение по первичному ключу. Новым не будет.
		/// </summary>
		public new static BRANCH GetInstance(object primaryKey, Apartment apartment = null)
		{
			// Loads an existing branch by primary key; the object is not new.
			if (apartment == null)
				return (BRANCH)BaseObject.GetInstance(BRANCH._Entity, primaryKey);
			else
				return (BRANCH)apartment.GetInstance(BRANCH._Entity, primaryKey);
		}

		#region Attributes
		/// <summary>Код филиала</summary>
		public static readonly StepString siaBranchID = new StepString(nameof(BranchID));
		/// <summary>Код филиала</summary>
		public static readonly StepString siaBR_CODE = new StepString(aBR_CODE);

		/// <summary>Подразделение</summary>
		public static readonly StepString siaNAME = new StepString(aNAME);

		/// <summary>Расположение</summary>
		public static readonly StepString siaADDRESS = new StepString(aADDRESS);

		/// <summary>Телефон гл.бухгалтера</summary>
		public static readonly StepString siaPHONE = new StepString(aPHONE);

		/// <summary>Номер филиала</summary>
		public static readonly StepString siaRUCV = new StepString(aRUCV);

		/// <summary>Актив</summary>
		public static readonly StepString siaACTIVE = new StepString(aACTIVE);

		/// <summary>Код МО</summary>
		public static readonly StepString sipF003Mo = new StepString(pF003Mo);

		/// <summary>[ VCLibL_DIVISION ]</summary>
		public static readonly StepString sipVCLibDivisions = new StepString(pVCLibDivisions);

		/// <summary>Отделения</summary>
		public static readonly StepString sicDivisions = new StepString(cDivisions);

		#endregion
		/// <summary>
		/// Runs when a new object gets its initial values; base defaults are applied first so this
		/// assignment wins.
		/// </summary>
		protected override void Initialize()
		{
			base.Initialize();
			ACTIVE.Value = true;
		}

		/// <summary>
		/// Adds the default open-form command to every command set, ignoring bo and requestType;
		/// the icon is looked up by resource name in the VCLib.Client assembly.
		/// </summary>
		public override void DefineCommands(CommandCollection collection, BaseObject bo, string context, CommandsRequestType requestType)
		{
			collection.AddToAll(ProcessCommand.CreateForObjectDefault(BaseObject.OpenFormCommandName,
					OpenFormProcess.Create(this, context: context), 
					purpose: ProcessCommandPurpose.ObjectOperations),
				"VCLib.Client", "VCLib.Client.DbControls.Icons.Properties.ico");
		}

	}
}
