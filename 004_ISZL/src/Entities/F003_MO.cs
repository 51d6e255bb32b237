/*
 * Typed wrapper over a generic data object for the ISZL.F003_MO entity: each property casts an
 * entry of the inherited Fields collection, looked up by one of the name constants, to its field
 * type, and reference properties read and write that entry's Value. Instances come from the static
 * GetInstance overloads, which go through an Apartment when one is given, and the two
 * KernelGetObject overrides make the base create further objects of this same type. Initialize
 * fills defaults after the base setup, InternalValidate filters the base validation result, and
 * DefineCommands adds a create command and an open-form command. The StepString statics and the
 * _Holidays codes give callers ready-made values for the same attributes.
 */
using System;
using System.Runtime.Serialization;
using PriteTra.Common;
using PriteTra.Comm;
using PriteTra.Expression;
using PriteTra.Common.Fields;
using PriteTra.Common.Collections;
using PriteTra.Parsing;
using PriteTra.Description;
using PriteTra.TypeClass;
using PriteTra.Rule.Validation;

namespace ISZL.Entities
{
/// <summary>
/// Единый реестр медицинских организаций ОМС
/// </summary>
	[Serializable]
	public partial class F003_MO: ISZLDataObject
	{
		#region Имена атрибутов
		
		/// <summary>
		/// These attribute names are the keys into Fields, and the prefix shows how each one is
		/// exposed below: a for plain typed fields, ch for the choice field, p for reference
		/// properties that go through Value, and c for child lists.
		/// </summary>
		public const string aTF_OKATO = "TF_OKATO";
		public const string aMCOD = "MCOD";
		public const string aNAM_MOP = "NAM_MOP";
		public const string aNAM_MOK = "NAM_MOK";
		public const string aINN = "INN";
		public const string aOGRN = "OGRN";
		public const string aKPP = "KPP";
		public const string aINDEX_J = "INDEX_J";
		public const string aADDR_J = "ADDR_J";
		public const string aFAM_RUK = "FAM_RUK";
		public const string aIM_RUK = "IM_RUK";
		public const string aOT_RUK = "OT_RUK";
		public const string aPHONE = "PHONE";
		public const string aFAX = "FAX";
		public const string aE_MAIL = "E_MAIL";
		public const string aMP = "MP";
		public const string aWWW = "WWW";
		public const string aD_BEGIN = "D_BEGIN";
		public const string aD_END = "D_END";
		public const string aNAME_E = "NAME_E";
		public const string aDUVED = "DUVED";
		public const string aD_EDIT = "D_EDIT";
		public const string aIsActive = "IsActive";
		public const string aShortFIODative = "ShortFIODative";
		public const string aMO_NUMBER = "MO_NUMBER";
		public const string aORG = "ORG";
		public const string aFAM_BUX = "FAM_BUX";
		public const string aIM_BUX = "IM_BUX";
		public const string aOT_BUX = "OT_BUX";
		public const string aLocal = "Local";
		public const string aMoCode = "MoCode";
		public const string aManualAddition = "ManualAddition";
		public const string chHolidays = "Holidays";
		public const string pOKOPF = "OKOPF";
		public const string pVEDPRI = "VEDPRI";
		public const string pRegion = "Region";
		public const string cBranchs = "Branchs";
		public const string cLpuVisitsPlans = "LpuVisitsPlans";
		public const string cDivisions = "Divisions";
		#endregion

		#region ObjectDescription + _Entity

		/// <summary>
		/// Both constants hide the base ones with new. _Entity is the entity key that the
		/// GetInstance overloads pass on, and it matches the literal given to the public
		/// constructor, so the two have to be changed together.
		/// </summary>
		public new const string ObjectDescription = "Единый реестр медицинских организаций ОМС";
		public new const string _Entity = "ISZL.F003_MO";

		#endregion
		/// <summary>
		/// Builds a blank object bound to the ISZL.F003_MO entity description.
		/// </summary>
		public F003_MO(): base("ISZL.F003_MO")
										 {
											
										 }

		/// <summary>
		/// Lets KernelGetObject() create another object with the current object's DataName instead
		/// of the fixed entity key.
		/// </summary>
		protected F003_MO(string DataName): base(DataName)
														{
														}

		

		/// <summary>
		/// The KernelGetObject overload that receives a description, an apartment and a primary key
		/// value uses this constructor, so objects loaded by key come back as this type.
		/// </summary>
		protected F003_MO(IObjectDescription od, Apartment apartment, object pkValue):
		 base(od, apartment, pkValue)
		 {
		 }

		/// <summary>
		/// Deserialization constructor that matches the Serializable attribute; restoring state is
		/// left entirely to the base.
		/// </summary>
		protected F003_MO(SerializationInfo info, StreamingContext context):
			base(info, context) 
		{}

		/// <summary>
		/// Overrides the base creation hook, so objects it builds from a description, an apartment
		/// and a key are F003_MO instances rather than the base type.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue) 
		{ 
			return new F003_MO(od, apartment, pkValue); 
		}
		/// <summary>
		/// Parameterless creation hook; it passes only this object's DataName to the new instance
		/// and copies no field values.
		/// </summary>
		protected override BaseObject KernelGetObject() 
		{ 
			return new F003_MO(this.DataName); 
		}
		

		#region Поля
		
		/// <summary>
		/// Each field getter casts the Fields entry for its name constant on every access, so an
		/// entry of a different field type throws InvalidCastException.
		/// </summary>
		public StringField TF_OKATO		
		{
			get{return (StringField)this.Fields[aTF_OKATO];}
		}
		
		public StringField MCOD		
		{
			get{return (StringField)this.Fields[aMCOD];}
		}
		
		public StringField NAM_MOP		
		{
			get{return (StringField)this.Fields[aNAM_MOP];}
		}
		
		public StringField NAM_MOK		
		{
			get{return (StringField)this.Fields[aNAM_MOK];}
		}
		
		public StringField INN		
		{
			get{return (StringField)this.Fields[aINN];}
		}
		
		public StringField OGRN		
		{
			get{return (StringField)this.Fields[aOGRN];}
		}
		
		public StringField KPP		
		{
			get{return (StringField)this.Fields[aKPP];}
		}
		
		public StringField INDEX_J		
		{
			get{return (StringField)this.Fields[aINDEX_J];}
		}
		
		public StringField ADDR_J		
		{
			get{return (StringField)this.Fields[aADDR_J];}
		}
		
		public StringField FAM_RUK		
		{
			get{return (StringField)this.Fields[aFAM_RUK];}
		}
		
		public StringField IM_RUK		
		{
			get{return (StringField)this.Fields[aIM_RUK];}
		}
		
		public StringField OT_RUK		
		{
			get{return (StringField)this.Fields[aOT_RUK];}
		}
		
		public StringField PHONE		
		{
			get{return (StringField)this.Fields[aPHONE];}
		}
		
		public StringField FAX		
		{
			get{return (StringField)this.Fields[aFAX];}
		}
		
		public StringField E_MAIL		
		{
			get{return (StringField)this.Fields[aE_MAIL];}
		}
		
		public StringField MP		
		{
			get{return (StringField)this.Fields[aMP];}
		}
		
		public StringField WWW		
		{
			get{return (StringField)this.Fields[aWWW];}
		}
		
		public DateTimeField D_BEGIN		
		{
			get{return (DateTimeField)this.Fields[aD_BEGIN];}
		}
		
		public DateTimeField D_END		
		{
			get{return (DateTimeField)this.Fields[aD_END];}
		}
		
		public StringField NAME_E		
		{
			get{return (StringField)this.Fields[aNAME_E];}
		}
		
		public DateTimeField DUVED		
		{
			get{return (DateTimeField)this.Fields[aDUVED];}
		}
		
		public DateTimeField D_EDIT		
		{
			get{return (DateTimeField)this.Fields[aD_EDIT];}
		}
		
		/// <summary>
		/// IsActive, Local and ManualAddition are the boolean fields that Initialize gives
		/// defaults.
		/// </summary>
		public BoolField IsActive		
		{
			get{return (BoolField)this.Fields[aIsActive];}
		}
		
		public StringField ShortFIODative		
		{
			get{return (StringField)this.Fields[aShortFIODative];}
		}
		
		public StringField MO_NUMBER		
		{
			get{return (StringField)this.Fields[aMO_NUMBER];}
		}
		
		public StringField ORG		
		{
			get{return (StringField)this.Fields[aORG];}
		}
		
		public StringField FAM_BUX		
		{
			get{return (StringField)this.Fields[aFAM_BUX];}
		}
		
		public StringField IM_BUX		
		{
			get{return (StringField)this.Fields[aIM_BUX];}
		}
		
		public StringField OT_BUX		
		{
			get{return (StringField)this.Fields[aOT_BUX];}
		}
		
		public BoolField Local		
		{
			get{return (BoolField)this.Fields[aLocal];}
		}
		
		public StringField MoCode		
		{
			get{return (StringField)this.Fields[aMoCode];}
		}
		
		public BoolField ManualAddition		
		{
			get{return (BoolField)this.Fields[aManualAddition];}
		}
		
		/// <summary>
		/// The day codes for Holidays are listed in _Holidays below. They are distinct powers of
		/// two from 1 to 64, so several days fit in one number: for example, Saturday 32 | Sunday
		/// 64 = 96.
		/// </summary>
		public ChoiceField Holidays		
		{
			get{return (ChoiceField)this.Fields[chHolidays];}
		}
		
		#endregion

		#region Свойства ссылочных полей
		
		/// <summary>
		/// The reference getters cast the field's Value, so a null Value comes back as null, and a
		/// stored object of another type throws InvalidCastException; the setters write the object
		/// straight into Value.
		/// </summary>
		public O005_OKOPF OKOPF
			{ 
				get { return (O005_OKOPF)this.Fields[pOKOPF].Value ; }
				set { this.Fields[pOKOPF].Value = value; }
			}
		
		public F007_DEPARTMENT VEDPRI
			{ 
				get { return (F007_DEPARTMENT)this.Fields[pVEDPRI].Value ; }
				set { this.Fields[pVEDPRI].Value = value; }
			}
		
		public REGION Region
			{ 
				get { return (REGION)this.Fields[pRegion].Value ; }
				set { this.Fields[pRegion].Value = value; }
			}

		#endregion

		#region Свойства дочерних списков
		
		/// <summary>
		/// A child list returns the field object itself, not its Value, so callers work on the same
		/// collection that Fields holds.
		/// </summary>
		public ChildList Branchs
		{ get { return (ChildList)this.Fields[cBranchs];}}
		
		public ChildList LpuVisitsPlans
		{ get { return (ChildList)this.Fields[cLpuVisitsPlans];}}
		
		public ChildList Divisions
		{ get { return (ChildList)this.Fields[cDivisions];}}

		#endregion

	#region GetInstance

	/// <summary>
	/// Passes isNew through under the _Entity key. With no apartment it calls the inherited static
	/// GetInstance, and otherwise the apartment's own GetInstance; the result is cast, so a result
	/// that is not an F003_MO throws InvalidCastException.
	/// </summary>
	public static new F003_MO GetInstance(bool isNew = true, Apartment apartment = null)
			{
				if (apartment == null)
				{ return (F003_MO) GetInstance(_Entity, isNew);}
				else return (F003_MO) apartment.GetInstance(_Entity, isNew);
			}

	/// <summary>
	/// Looks up an object by primary key along the same two paths, handing the key on unchanged.
	/// </summary>
	public static new F003_MO GetInstance(object primaryKey, Apartment apartment = null)
			{
				if (apartment == null)
				{ return (F003_MO) GetInstance(_Entity, primaryKey);}
				else return (F003_MO) apartment.GetInstance(_Entity, primaryKey);
			}

	#endregion

	#region  Создание объекта

	/// <summary>
	/// base.Initialize runs first, so the defaults below are applied afterwards and override
	/// anything the base sets on the same fields.
	/// </summary>
	protected override void Initialize()
	{
	base.Initialize();
	 
		#region Значения по умолчанию
		
		// New objects start active, local and not manually added. Holidays starts at 0, which
		// matches none of the day codes.
		IsActive.Value=true;		
		Local.Value=true;		
		ManualAddition.Value=false;		
		Holidays.Value=0;		
		#endregion // Значения по умолчанию
		
		#region Инициализация ссылочных полей
		#endregion

	} // Initialize()


	/// <summary>
	/// Public entry point to Initialize; calling it on an existing object sets the four defaulted
	/// fields back to their starting values.
	/// </summary>
	public void Init()
	{ 		
		Initialize(); 
	}


	#endregion //  Создание объекта

	#region Проверки
	
	/// <summary>
	/// Takes the base validation result and removes the messages recorded against this object's MP
	/// attribute; errors on other attributes are left alone here.
	/// </summary>
	protected override PriteTra.Common.ValidateErrorsCollection InternalValidate(PriteTra.ValidationContext context)
	{
		ValidateErrorsCollection result = base.InternalValidate(context);
		// удаление псевдо ошибок к обязательным совдарществам
		result.RemoveErrorMessage(this, aMP);
		return result;

	}
	
	#endregion // Проверки

	#region Методы

	/// <summary>
	/// Adds two commands through AddToAll. The first is a create command for this entity type,
	/// built on ListCreateProcess with the current context. The second opens this object's form.
	/// The two trailing strings on each call give its icon as a library name and a resource path.
	/// </summary>
	public override void DefineCommands(CommandCollection collection, BaseObject bo, string context, PriteTra.CommandsRequestType requestType)
	{
		collection.AddToAll(ProcessCommand.CreateForEntity(
		NewObjectCommandName,
		PriteTra.Processes.UI.ListCreateProcess.Create(
				this.DataName,
				false,
				context)),
		"VCLib.Client",
		"VCLib.Client.DbControls.Icons.Add.ico");
		
		// With CreateForObjectDefault and purpose View, this object itself is passed to
		// OpenFormProcess.
		collection.AddToAll(ProcessCommand.CreateForObjectDefault(
		OpenFormCommandName,
		VCLib.Processes.UI.OpenFormProcess.Create(this, false, context),
		ProcessCommandPurpose.View ),
	"VCLib.Client",
        "VCLib.Client.DbControls.Icons.Properties.ico");
	}

	#endregion // Методы

	#region Формирователи StepString

	/// <summary>
	/// Prebuilt StepString values, one for each name constant above, so callers can reuse them
	/// instead of building a new one from the name.
	/// </summary>
	public static readonly StepString siaTF_OKATO = new StepString(aTF_OKATO);
	public static readonly StepString siaMCOD = new StepString(aMCOD);
	public static readonly StepString siaNAM_MOP = new StepString(aNAM_MOP);
	public static readonly StepString siaNAM_MOK = new StepString(aNAM_MOK);
	public static readonly StepString siaINN = new StepString(aINN);
	public static readonly StepString siaOGRN = new StepString(aOGRN);
	public static readonly StepString siaKPP = new StepString(aKPP);
	public static readonly StepString siaINDEX_J = new StepString(aINDEX_J);
	public static readonly StepString siaADDR_J = new StepString(aADDR_J);
	public static readonly StepString siaFAM_RUK = new StepString(aFAM_RUK);
	public static readonly StepString siaIM_RUK = new StepString(aIM_RUK);
	public static readonly StepString siaOT_RUK = new StepString(aOT_RUK);
	public static readonly StepString siaPHONE = new StepString(aPHONE);
	public static readonly StepString siaFAX = new StepString(aFAX);
	public static readonly StepString siaE_MAIL = new StepString(aE_MAIL);
	public static readonly StepString siaMP = new StepString(aMP);
	public static readonly StepString siaWWW = new StepString(aWWW);
	public static readonly StepString siaD_BEGIN = new StepString(aD_BEGIN);
	public static readonly StepString siaD_END = new StepString(aD_END);
	public static readonly StepString siaNAME_E = new StepString(aNAME_E);
	public static readonly StepString siaDUVED = new StepString(aDUVED);
	public static readonly StepString siaD_EDIT = new StepString(aD_EDIT);
	public static readonly StepString siaIsActive = new StepString(aIsActive);
	public static readonly StepString siaShortFIODative = new StepString(aShortFIODative);
	public static readonly StepString siaMO_NUMBER = new StepString(aMO_NUMBER);
	public static readonly StepString siaORG = new StepString(aORG);
	public static readonly StepString siaFAM_BUX = new StepString(aFAM_BUX);
	public static readonly StepString siaIM_BUX = new StepString(aIM_BUX);
	public static readonly StepString siaOT_BUX = new StepString(aOT_BUX);
	public static readonly StepString siaLocal = new StepString(aLocal);
	public static readonly StepString siaMoCode = new StepString(aMoCode);
	public static readonly StepString siaManualAddition = new StepString(aManualAddition);
	public static readonly StepString sichHolidays = new StepString(chHolidays);
	public static readonly StepString sipOKOPF = new StepString(pOKOPF);
	public static readonly StepString sipVEDPRI = new StepString(pVEDPRI);
	public static readonly StepString sipRegion = new StepString(pRegion);
	public static readonly StepString sicBranchs = new StepString(cBranchs);
	public static readonly StepString sicLpuVisitsPlans = new StepString(cLpuVisitsPlans);
	public static readonly StepString sicDivisions = new StepString(cDivisions);

	#endregion // Формирователи StepString
	
	#region Перечисление Holidays
/// <summary>
///  Перечисление: День недели
/// </summary>
	public static class _Holidays
	{
		/// <summary>
		/// Понедельник				
		/// </summary>
		public const int _1 = 1;
		/// <summary>
		/// Вторник				
		/// </summary>
		public const int _2 = 2;
		/// <summary>
		/// Среда				
		/// </summary>
		public const int _4 = 4;
		/// <summary>
		/// Четверг				
		/// </summary>
		public const int _8 = 8;
		/// <summary>
		/// Пятница				
		/// </summary>
		public const int _16 = 16;
		/// <summary>
		/// Суббота				
		/// </summary>
		public const int _32 = 32;
		/// <summary>
		/// Воскресенье				
		/// </summary>
		public const int _64 = 64;
	} // _Holidays
	#endregion //  Perечисления Holidays
	
	} // F003_MO
} // ISZL.Entities
