using System;

using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Description;
using PriteTra.Multilogic;
using PriteTra.Interpreter;
using PriteTra.Expression;
using PriteTra.Expression.CalculatedField;
using PriteTra.Multilogic.Handler;
using PriteTra.Multilogic.Check;

using ZENDEZO.Entities;

namespace ISZL.Entities
{
	/// <summary>Базовый счет-реестр услуг</summary>
	[Serializable]
	public partial class SCHET_USL : ISZLDataObject
	{
		#region constants

		#region aSchetUslID
		/// <summary>Идентификатор записи об услуге</summary>
		public	const string	aSchetUslID = "SchetUslID";
		#endregion
		#region aIDSERV
		/// <summary>Уникальный идентификатор записи об услуге (порядковый номер записи об услуге в реестре)</summary>
		public	const string	aIDSERV = "IDSERV";
		#endregion
		#region aLPU
		/// <summary>Код МО, которой оказана услуга (реквизит F003.MCOD) в соответствии с Приложением А</summary>
		public	const string	aLPU = "LPU";
		#endregion
		#region aDATE_IN
		/// <summary>Дата начала оказания услуги</summary>
		public	const string	aDATE_IN = "DATE_IN";
		#endregion
		#region aDATE_OUT
		/// <summary>Дата окончания оказания услуги</summary>
		public	const string	aDATE_OUT = "DATE_OUT";
		#endregion
		#region aDS
		/// <summary>Диагноз при оказании услуги</summary>
		public	const string	aDS = "DS";
		#endregion
		#region aKOL_USL
		/// <summary>Количество услуг</summary>
		public	const string	aKOL_USL = "KOL_USL";
		#endregion
		#region aUSL
		/// <summary>Тариф на оплату впервые выявленной ЗНО или подозрения на ЗНО</summary>
		public	const string	aUSL = "USL";
		#endregion
		#region aVID_VME
		/// <summary>Вид оказанной медицинской помощи</summary>
		public	const string	aVID_VME = "VID_VME";
		#endregion
		#region aCODE_USL
		/// <summary>Код услуги  в соответствии с Классификатором услуг, разработанным в рамках системы ОМС</summary>
		public	const string	aCODE_USL = "CODE_USL";
		#endregion
		#region aP_OTK
		/// <summary>Признак отказа от оплаты услуги</summary>
		public	const string	aP_OTK = "P_OTK";
		#endregion
		#region aCODE_MD
		/// <summary>СНИЛС (уникальный номер), медицинского работника, выполнившего услугу</summary>
		public	const string	aCODE_MD = "CODE_MD";
		#endregion
		#region pSchetSluch
		/// <summary>Сведения о случае оказания медицинской помощи по онкологическому заболеванию</summary>
		public	const string	pSchetSluch	= "SchetSluch";
		#endregion

		#endregion

		#region description

		/// <summary>
		/// Display name for this entity. It is separate from _Entity, so changing the text does not
		/// affect lookup.
		/// </summary>
		public	const string	ObjectDescription = "Базовый счет-реестр услуг";
		/// <summary>
		/// Registry key that both GetInstance overloads pass to the factory. It must match the
		/// registered entity name exactly, or the casts to SCHET_USL will not receive this type.
		/// </summary>
		public	const string	_Entity = "ISZL.SCHET_USL";

		#endregion

		#region constructors

		/// <summary>Basic public constructor of the SCHET_USL class</summary>
		public	SCHET_USL() : base(_Entity){}
		/// <summary>Constructor meant to be used by derived classes (specific entities)</summary>
		protected	SCHET_USL(string DataName) : base(DataName){}
		/// <summary>Special constructor for implementing 'Edit in another thread' architecture. Should not be used in further development.</summary>
		protected	SCHET_USL(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue){}
		/// <summary>Deserialization/Remoting constructor</summary>
		protected	SCHET_USL(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context){}

		/// <summary>
		/// The framework calls this to create a copy bound to a given apartment and primary key. It
		/// must return SCHET_USL, because the typed GetInstance methods cast the result to it.
		/// </summary>
		protected override BaseObject	KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue) => new SCHET_USL(od, apartment, pkValue);
		/// <summary>
		/// Passes DataName on rather than _Entity, so a derived entity built through the protected
		/// string constructor keeps its own name when copied.
		/// </summary>
		protected override BaseObject	KernelGetObject() => new SCHET_USL(DataName);

		#endregion

		#region public properties

		/// <summary>Идентификатор записи об услуге</summary>
		public GuidField	SchetUslID {get => (GuidField)base.Fields[aSchetUslID];}
		/// <summary>Уникальный идентификатор записи об услуге (порядковый номер записи об услуге в реестре)</summary>
		public StringField	IDSERV {get => (StringField)base.Fields[aIDSERV];}
		/// <summary>Код МО, которой оказана услуга (реквизит F003.MCOD) в соответствии с Приложением А</summary>
		public StringField	LPU {get => (StringField)base.Fields[aLPU];}
		/// <summary>Дата начала оказания услуги</summary>
		public DateTimeField	DATE_IN {get => (DateTimeField)base.Fields[aDATE_IN];}
		/// <summary>Дата окончания оказания услуги</summary>
		public DateTimeField	DATE_OUT {get => (DateTimeField)base.Fields[aDATE_OUT];}
		/// <summary>Диагноз при оказании услуги</summary>
		public StringField	DS {get => (StringField)base.Fields[aDS];}
		/// <summary>Количество услуг</summary>
		public DecimalField	KOL_USL {get => (DecimalField)base.Fields[aKOL_USL];}
		/// <summary>Тариф на оплату впервые выявленной ЗНО или подозрения на ЗНО</summary>
		public StringField	USL {get => (StringField)base.Fields[aUSL];}
		/// <summary>Вид оказанной медицинской помощи</summary>
		public StringField	VID_VME {get => (StringField)base.Fields[aVID_VME];}
		/// <summary>Код услуги  в соответствии с Классификатором услуг, разработанным в рамках системы ОМС</summary>
		public StringField	CODE_USL {get => (StringField)base.Fields[aCODE_USL];}
		/// <summary>Признак отказа от оплаты услуги</summary>
		public BoolField	P_OTK {get => (BoolField)base.Fields[aP_OTK];}
		/// <summary>СНИЛС (уникальный номер), медицинского работника, выполнившего услугу</summary>
		public StringField	CODE_MD {get => (StringField)base.Fields[aCODE_MD];}
		/// <summary>Сведения о случае оказания медицинской помощи по онкологическому заболеванию</summary>
		public SCHET_SLUCH	SchetSluch
								{
									// Returns the linked case object stored in the field's Value.
									// A null Value gives null; a Value of another type throws
									// InvalidCastException.
									get => (SCHET_SLUCH)base.Fields[pSchetSluch].Value;
									// Writes the link through the field, so the framework's field
									// handling applies instead of a plain assignment.
									set => base.Fields[pSchetSluch].Value = value;
								}

		#endregion

		#region standard static access functions

		/// <summary>
		/// With an apartment, the instance is created inside that apartment; with null, the base
		/// static GetInstance is used. isNew defaults to true, so a call with no arguments creates
		/// a new record rather than loading one.
		/// </summary>
		public static new SCHET_USL	GetInstance(bool isNew = true, Apartment apartment = null) {return apartment != null ? (SCHET_USL)apartment.GetInstance(_Entity, isNew) : (SCHET_USL)GetInstance(_Entity, isNew);}
		/// <summary>
		/// Loads by primary key, choosing the apartment in the same way as the overload above. The
		/// cast assumes the registry returns SCHET_USL for _Entity.
		/// </summary>
		public static new SCHET_USL	GetInstance(object primaryKey, Apartment apartment = null) {return apartment != null ? (SCHET_USL)apartment.GetInstance(_Entity, primaryKey) : (SCHET_USL)GetInstance(_Entity, primaryKey);}

		#endregion

		#region StepAttributes

		/// <summary>
		/// Step names reuse the attribute strings above. Each text must equal its matching
		/// constant, or a step path built from it will not resolve.
		/// </summary>
		public static readonly StepString	siaSchetUslID			= new StepString("SchetUslID");
		public static readonly StepString	siaIDSERV				= new StepString("IDSERV");
		public static readonly StepString	siaLPU				= new StepString("LPU");
		public static readonly StepString	siaDATE_IN				= new StepString("DATE_IN");
		public static readonly StepString	siaDATE_OUT				= new StepString("DATE_OUT");
		public static readonly StepString	siaDS					= new StepString("DS");
		public static readonly StepString	siaKOL_USL				= new StepString("KOL_USL");
		/// <summary>
		/// Same rule as the other step names: the text must stay equal to aUSL.
		/// </summary>
		public static readonly StepString	siaUSL				= new StepString("USL");
		public static readonly StepString	siaVID_VME				= new StepString("VID_VME");
		public static readonly StepString	siaCODE_USL				= new StepString("CODE_USL");
		public static readonly StepString	siaP_OTK				= new StepString("P_OTK");
		public static readonly StepString	siaCODE_MD				= new StepString("CODE_MD");
		/// <summary>
		/// The sip prefix marks a link to a parent or reference, matching the p-prefixed constant
		/// pSchetSluch.
		/// </summary>
		public static readonly StepString	sipSchetSluch			= new StepString("SchetSluch");
	
		#endregion
	}
}
