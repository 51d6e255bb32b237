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
	/// <summary>Сведения о введенном противоопухолевом лекарственном препарате</summary>
	[Serializable]
	public class SCHET_USL_ONK_LEK_PR : ISZLDataObject
	{
		#region constants

		#region aSchetUslOnkLekPrID
		/// <summary>Идентификатор позиции со сведениями о введенном препарате</summary>
		public	const string	aSchetUslOnkLekPrID = "SchetUslOnkLekPrID";
		#endregion
		#region aDATE_INJ
		/// <summary>Дата введения лекарственного препарата</summary>
		public	const string	aDATE_INJ = "DATE_INJ";
		#endregion
		#region aREGNUM
		/// <summary>Номер регистрационного удостоверения</summary>
		public	const string	aREGNUM = "REGNUM";
		#endregion
		#region aCODE_SH
		/// <summary>Код лекарственного препарата из региональной системы лекарственного обеспечения</summary>
		public	const string	aCODE_SH = "CODE_SH";
		#endregion
		#region pN020OnkLekp
		/// <summary>Препарат лекарственной терапии проведенной (локальной из регионального справочника НСИ (федеральной из федерального справочника НСИ))</summary>
		public	const string	pN020OnkLekp	= "N020OnkLekp";
		#endregion
		#region pV024DoprKr
		/// <summary>Классификатор дополнительных критериев для оплаты случаев лечения онкологических заболеваний за счет межбюджетных трансфертов ФФОМС</summary>
		public	const string	pV024DoprKr	= "V024DoprKr";
		#endregion
		#region pSchetUslOnk
		/// <summary>Сведения об услуге при лечении онкологического заболевания</summary>
		public	const string	pSchetUslOnk	= "SchetUslOnk";
		#endregion
		#region cSchetUslOnkLekPrDates
		/// <summary>Даты введения лекарственного препарата</summary>
		public	const string	cSchetUslOnkLekPrDates = "SchetUslOnkLekPrDates";
		#endregion

		#endregion

		#region description

		/// <summary>
		/// Display text only.
		/// </summary>
		public	const string	ObjectDescription = "Сведения о введенном противоопухолевом лекарственном препарате";
		/// <summary>
		/// Registry key. Both GetInstance overloads cast on the assumption that it resolves to
		/// SCHET_USL_ONK_LEK_PR.
		/// </summary>
		public	const string	_Entity = "ISZL.SCHET_USL_ONK_LEK_PR";

		#endregion

		#region constructors

		/// <summary>Basic public constructor of the SCHET_USL_ONK_LEK_PR class</summary>
		public	SCHET_USL_ONK_LEK_PR() : base(_Entity){}
		/// <summary>Constructor meant to be used by derived classes (specific entities)</summary>
		protected	SCHET_USL_ONK_LEK_PR(string DataName) : base(DataName){}
		/// <summary>Special constructor for implementing 'Edit in another thread' architecture. Should not be used in further development.</summary>
		protected	SCHET_USL_ONK_LEK_PR(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue){}
		/// <summary>Deserialization/Remoting constructor</summary>
		protected	SCHET_USL_ONK_LEK_PR(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context){}

		/// <summary>
		/// The apartment copy must be this type for the typed casts to hold.
		/// </summary>
		protected override BaseObject	KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue) => new SCHET_USL_ONK_LEK_PR(od, apartment, pkValue);
		/// <summary>
		/// Preserves DataName for derived entities.
		/// </summary>
		protected override BaseObject	KernelGetObject() => new SCHET_USL_ONK_LEK_PR(DataName);

		#endregion

		#region public properties

		/// <summary>Идентификатор позиции со сведениями о введенном препарате</summary>
		public GuidField	SchetUslOnkLekPrID {get => (GuidField)base.Fields[aSchetUslOnkLekPrID];}
		/// <summary>Дата введения лекарственного препарата</summary>
		public DateTimeField	DATE_INJ {get => (DateTimeField)base.Fields[aDATE_INJ];}
		/// <summary>Номер регистрационного удостоверения</summary>
		public StringField	REGNUM {get => (StringField)base.Fields[aREGNUM];}
		/// <summary>Код лекарственного препарата из региональной системы лекарственного обеспечения</summary>
		public StringField	CODE_SH {get => (StringField)base.Fields[aCODE_SH];}
		/// <summary>Сведения об услуге при лечении онкологического заболевания</summary>
		public SCHET_USL_ONK	SchetUslOnk
								{
									// Parent service record that owns this drug entry. A null
									// Value gives null; a wrong type throws.
									get => (SCHET_USL_ONK)base.Fields[pSchetUslOnk].Value;
									// Assigning the parent goes through the field's Value.
									set => base.Fields[pSchetUslOnk].Value = value;
								}
		/// <summary>Даты введения лекарственного препарата</summary>
		public ChildList	SchetUslOnkLekPrDates {get => (ChildList)base.Fields[cSchetUslOnkLekPrDates];}

		#endregion

		#region standard static access functions

		/// <summary>
		/// A null apartment uses the base static factory. Defaults create a new record.
		/// </summary>
		public static new SCHET_USL_ONK_LEK_PR	GetInstance(bool isNew = true, Apartment apartment = null) {return apartment != null ? (SCHET_USL_ONK_LEK_PR)apartment.GetInstance(_Entity, isNew) : (SCHET_USL_ONK_LEK_PR)GetInstance(_Entity, isNew);}
		/// <summary>
		/// Loads by key, inside the apartment when one is given.
		/// </summary>
		public static new SCHET_USL_ONK_LEK_PR	GetInstance(object primaryKey, Apartment apartment = null) {return apartment != null ? (SCHET_USL_ONK_LEK_PR)apartment.GetInstance(_Entity, primaryKey) : (SCHET_USL_ONK_LEK_PR)GetInstance(_Entity, primaryKey);}

		#endregion

		#region StepAttributes

		/// <summary>
		/// Step names must equal the matching constants.
		/// </summary>
		public static readonly StepString	siaSchetUslOnkLekPrID			= new StepString("SchetUslOnkLekPrID");
		public static readonly StepString	siaDATE_INJ				= new StepString("DATE_INJ");
		public static readonly StepString	siaREGNUM				= new StepString("REGNUM");
		public static readonly StepString	siaCODE_SH				= new StepString("CODE_SH");
		/// <summary>
		/// The N020 and V024 reference links exist only as names. There are no typed properties for
		/// them in this class.
		/// </summary>
		public static readonly StepString	sipN020OnkLekp			= new StepString("N020OnkLekp");
		public static readonly StepString	sipV024DoprKr			= new StepString("V024DoprKr");
		public static readonly StepString	sipSchetUslOnk			= new StepString("SchetUslOnk");
		/// <summary>
		/// Must match cSchetUslOnkLekPrDates, the child list of injection date records.
		/// </summary>
		public static readonly StepString	sicSchetUslOnkLekPrDates			= new StepString("SchetUslOnkLekPrDates");
	
		#endregion
	}
}
