using System;

using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Common.Collections;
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
	/// <summary>Сведения об услуге при лечении онкологического заболевания</summary>
	[Serializable]
	public class SCHET_USL_ONK : ISZLDataObject
	{
		#region constants

		#region aSchetUslOnkID
		/// <summary>Идентификатор онкологической услуги в рамках случая</summary>
		public	const string	aSchetUslOnkID = "SchetUslOnkID";
		#endregion
		#region aUSL_TIP
		/// <summary>Код вида комбинированного лечения</summary>
		public	const string	aUSL_TIP = "USL_TIP";
		#endregion
		#region aHIR_TIP
		/// <summary>Код вида хирургического лечения</summary>
		public	const string	aHIR_TIP = "HIR_TIP";
		#endregion
		#region aLEK_TIP_L
		/// <summary>Код линии лекарственной терапии</summary>
		public	const string	aLEK_TIP_L = "LEK_TIP_L";
		#endregion
		#region aLEK_TIP_V
		/// <summary>Код вида лекарственной терапии</summary>
		public	const string	aLEK_TIP_V = "LEK_TIP_V";
		#endregion
		#region aPPTR
		/// <summary>Признак проведения паллиативной помощи</summary>
		public	const string	aPPTR = "PPTR";
		#endregion
		#region aLUCH_TIP
		/// <summary>Код вида лучевой терапии</summary>
		public	const string	aLUCH_TIP = "LUCH_TIP";
		#endregion
		#region pN013OnkLech
		/// <summary>Комбинированное или комплексное лечение</summary>
		public	const string	pN013OnkLech	= "N013OnkLech";
		#endregion
		#region pN014OnkHir
		/// <summary>Хирургическое лечение противоопухолевое</summary>
		public	const string	pN014OnkHir	= "N014OnkHir";
		#endregion
		#region pN015OnkLekL
		/// <summary>Лекарственное лечение линии противоопухолевой (без учета услуг диспансерного наблюдения)</summary>
		public	const string	pN015OnkLekL	= "N015OnkLekL";
		#endregion
		#region pN016OnkLekV
		/// <summary>Лекарственное лечение вида противоопухолевое (без учета услуг диспансерного наблюдения)</summary>
		public	const string	pN016OnkLekV	= "N016OnkLekV";
		#endregion
		#region pSchetSluchOnk
		/// <summary>Сведения о случае оказания медицинской помощи по онкологическому заболеванию</summary>
		public	const string	pSchetSluchOnk	= "SchetSluchOnk";
		#endregion
		#region pN017OnkLuch
		/// <summary>Лучевое лечение противоопухолевое</summary>
		public	const string	pN017OnkLuch	= "N017OnkLuch";
		#endregion
		#region cSchetUslOnkLekPrs
		/// <summary>Сведения о введенном противоопухолевом лекарственном препарате</summary>
		public	const string	cSchetUslOnkLekPrs = "SchetUslOnkLekPrs";
		#endregion

		#endregion

		#region description

		/// <summary>
		/// Display text only. Renaming it does not change resolution.
		/// </summary>
		public	const string	ObjectDescription = "Сведения об услуге при лечении онкологического заболевания";
		/// <summary>
		/// Registry key for this entity. The casts in GetInstance rely on it resolving to
		/// SCHET_USL_ONK.
		/// </summary>
		public	const string	_Entity = "ISZL.SCHET_USL_ONK";

		#endregion

		#region constructors

		/// <summary>Basic public constructor of the SCHET_USL_ONK class</summary>
		public	SCHET_USL_ONK() : base(_Entity){}
		/// <summary>Constructor meant to be used by derived classes (specific entities)</summary>
		protected	SCHET_USL_ONK(string DataName) : base(DataName){}
		/// <summary>Special constructor for implementing 'Edit in another thread' architecture. Should not be used in further development.</summary>
		protected	SCHET_USL_ONK(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue){}
		/// <summary>Deserialization/Remoting constructor</summary>
		protected	SCHET_USL_ONK(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context){}

		/// <summary>
		/// Must return SCHET_USL_ONK, since callers cast the framework's copies to this type.
		/// </summary>
		protected override BaseObject	KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue) => new SCHET_USL_ONK(od, apartment, pkValue);
		/// <summary>
		/// Keeps DataName so derived entities survive copying under their own name.
		/// </summary>
		protected override BaseObject	KernelGetObject() => new SCHET_USL_ONK(DataName);

		#endregion

		#region public properties

		/// <summary>Идентификатор онкологической услуги в рамках случая</summary>
		public GuidField	SchetUslOnkID {get => (GuidField)base.Fields[aSchetUslOnkID];}
		/// <summary>Код вида комбинированного лечения</summary>
		public IntField	USL_TIP {get => (IntField)base.Fields[aUSL_TIP];}
		/// <summary>Код вида хирургического лечения</summary>
		public IntField	HIR_TIP {get => (IntField)base.Fields[aHIR_TIP];}
		/// <summary>Код линии лекарственной терапии</summary>
		public IntField	LEK_TIP_L {get => (IntField)base.Fields[aLEK_TIP_L];}
		/// <summary>Код вида лекарственной терапии</summary>
		public IntField	LEK_TIP_V {get => (IntField)base.Fields[aLEK_TIP_V];}
		/// <summary>Признак проведения паллиативной помощи</summary>
		public BoolField	PPTR {get => (BoolField)base.Fields[aPPTR];}
		/// <summary>Код вида лучевой терапии</summary>
		public IntField	LUCH_TIP {get => (IntField)base.Fields[aLUCH_TIP];}
		/// <summary>Сведения о случае оказания медицинской помощи по онкологическому заболеванию</summary>
		public SCHET_SLUCH_ONK	SchetSluchOnk
								{
									// Parent oncology case. A null Value yields null; a wrong type
									// throws InvalidCastException.
									get => (SCHET_SLUCH_ONK)base.Fields[pSchetSluchOnk].Value;
									// Setting the parent goes through the field, so framework link
									// handling applies.
									set => base.Fields[pSchetSluchOnk].Value = value;
								}
		/// <summary>Сведения о введенном противоопухолевом лекарственном препарате</summary>
		public ChildList	SchetUslOnkLekPrs {get => (ChildList)base.Fields[cSchetUslOnkLekPrs];}

		#endregion

		#region standard static access functions

		/// <summary>
		/// Without an apartment, this uses the base static factory. isNew defaults to true.
		/// </summary>
		public static new SCHET_USL_ONK	GetInstance(bool isNew = true, Apartment apartment = null) {return apartment != null ? (SCHET_USL_ONK)apartment.GetInstance(_Entity, isNew) : (SCHET_USL_ONK)GetInstance(_Entity, isNew);}
		/// <summary>
		/// Loads by key, inside the apartment when one is supplied.
		/// </summary>
		public static new SCHET_USL_ONK	GetInstance(object primaryKey, Apartment apartment = null) {return apartment != null ? (SCHET_USL_ONK)apartment.GetInstance(_Entity, primaryKey) : (SCHET_USL_ONK)GetInstance(_Entity, primaryKey);}

		#endregion

		#region StepAttributes

		/// <summary>
		/// Step names must stay equal to the constants they mirror.
		/// </summary>
		public static readonly StepString	siaSchetUslOnkID			= new StepString("SchetUslOnkID");
		public static readonly StepString	siaUSL_TIP				= new StepString("USL_TIP");
		public static readonly StepString	siaHIR_TIP				= new StepString("HIR_TIP");
		public static readonly StepString	siaLEK_TIP_L				= new StepString("LEK_TIP_L");
		public static readonly StepString	siaLEK_TIP_V				= new StepString("LEK_TIP_V");
		public static readonly StepString	siaPPTR				= new StepString("PPTR");
		public static readonly StepString	siaLUCH_TIP				= new StepString("LUCH_TIP");
		/// <summary>
		/// The reference links N013 to N017 have constants and step names but no typed properties
		/// here. Access them by name.
		/// </summary>
		public static readonly StepString	sipN013OnkLech			= new StepString("N013OnkLech");
		public static readonly StepString	sipN014OnkHir			= new StepString("N014OnkHir");
		public static readonly StepString	sipN015OnkLekL			= new StepString("N015OnkLekL");
		public static readonly StepString	sipN016OnkLekV			= new StepString("N016OnkLekV");
		public static readonly StepString	sipSchetSluchOnk			= new StepString("SchetSluchOnk");
		public static readonly StepString	sipN017OnkLuch			= new StepString("N017OnkLuch");
		/// <summary>
		/// The sic prefix marks a child list. It must match cSchetUslOnkLekPrs, the field that
		/// backs the SchetUslOnkLekPrs ChildList.
		/// </summary>
		public static readonly StepString	sicSchetUslOnkLekPrs			= new StepString("SchetUslOnkLekPrs");
	
		#endregion
	}
}
