/*
 * Models one date on which an anticancer drug was given, as a record that points back to its
 * parent SCHET_USL_ONK_LEK_PR through a reference field; the parent type has a child list,
 * SchetUslOnkLekPrDates, described with the same text. Every property looks up its field in
 * base.Fields by one of the name constants, so each constant, its property and its StepString must
 * carry the same text.
 */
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
	/// <summary>Даты введения лекарственного препарата</summary>
	[Serializable]
	public class SCHET_USL_ONK_LEK_PR_DATE : ISZLDataObject
	{
		#region constants

		#region aSchetUslOnkLekPrDateID
		/// <summary>Идентификатор позиции за дату введения</summary>
		public	const string	aSchetUslOnkLekPrDateID = "SchetUslOnkLekPrDateID";
		#endregion
		#region aDATE_INJ
		/// <summary>Дата введения лекарственного препарата</summary>
		public	const string	aDATE_INJ = "DATE_INJ";
		#endregion
		#region pSchetUslOnkLekPr
		/// <summary>Сведения о введенном противоопухолевом лекарственном препарате</summary>
		public	const string	pSchetUslOnkLekPr	= "SchetUslOnkLekPr";
		#endregion

		#endregion

		#region description

		public	const string	ObjectDescription = "Даты введения лекарственного препарата";
		/// <summary>
		/// This name is passed to the base constructor and to every GetInstance lookup, so changing
		/// it changes which entity description all of them resolve.
		/// </summary>
		public	const string	_Entity = "ISZL.SCHET_USL_ONK_LEK_PR_DATE";

		#endregion

		#region constructors

		/// <summary>Basic public constructor of the SCHET_USL_ONK_LEK_PR_DATE class</summary>
		public	SCHET_USL_ONK_LEK_PR_DATE() : base(_Entity){}
		/// <summary>Constructor meant to be used by derived classes (specific entities)</summary>
		protected	SCHET_USL_ONK_LEK_PR_DATE(string DataName) : base(DataName){}
		/// <summary>Special constructor for implementing 'Edit in another thread' architecture. Should not be used in further development.</summary>
		protected	SCHET_USL_ONK_LEK_PR_DATE(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue){}
		/// <summary>Deserialization/Remoting constructor</summary>
		protected	SCHET_USL_ONK_LEK_PR_DATE(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context){}

		/// <summary>
		/// Both overrides return this concrete class, so objects the base class creates through
		/// them are SCHET_USL_ONK_LEK_PR_DATE. The parameterless one passes on the current
		/// DataName, so a derived entity name carries over to the new object.
		/// </summary>
		protected override BaseObject	KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue) => new SCHET_USL_ONK_LEK_PR_DATE(od, apartment, pkValue);
		protected override BaseObject	KernelGetObject() => new SCHET_USL_ONK_LEK_PR_DATE(DataName);

		#endregion

		#region public properties

		/// <summary>Идентификатор позиции за дату введения</summary>
		public GuidField	SchetUslOnkLekPrDateID {get => (GuidField)base.Fields[aSchetUslOnkLekPrDateID];}
		/// <summary>Дата введения лекарственного препарата</summary>
		public DateTimeField	DATE_INJ {get => (DateTimeField)base.Fields[aDATE_INJ];}
		/// <summary>Сведения о введенном противоопухолевом лекарственном препарате</summary>
		public SCHET_USL_ONK_LEK_PR	SchetUslOnkLekPr
								{
									// The cast throws InvalidCastException if the field holds an
									// object of another type; a null value passes through as null.
									get => (SCHET_USL_ONK_LEK_PR)base.Fields[pSchetUslOnkLekPr].Value;
									set => base.Fields[pSchetUslOnkLekPr].Value = value;
								}

		#endregion

		#region standard static access functions

		/// <summary>
		/// With an apartment the object is created through that apartment; without one, the
		/// inherited static lookup by _Entity is used. Either way the result is cast to this class.
		/// </summary>
		public static new SCHET_USL_ONK_LEK_PR_DATE	GetInstance(bool isNew = true, Apartment apartment = null) {return apartment != null ? (SCHET_USL_ONK_LEK_PR_DATE)apartment.GetInstance(_Entity, isNew) : (SCHET_USL_ONK_LEK_PR_DATE)GetInstance(_Entity, isNew);}
		/// <summary>
		/// Same choice as above, but the lookup goes by primary key instead of creating a new
		/// object.
		/// </summary>
		public static new SCHET_USL_ONK_LEK_PR_DATE	GetInstance(object primaryKey, Apartment apartment = null) {return apartment != null ? (SCHET_USL_ONK_LEK_PR_DATE)apartment.GetInstance(_Entity, primaryKey) : (SCHET_USL_ONK_LEK_PR_DATE)GetInstance(_Entity, primaryKey);}

		#endregion

		#region StepAttributes

		/// <summary>
		/// These StepStrings repeat the field name constants above and must stay equal to them.
		/// </summary>
		public static readonly StepString	siaSchetUslOnkLekPrDateID		= new StepString("SchetUslOnkLekPrDateID");
		public static readonly StepString	siaDATE_INJ				= new StepString("DATE_INJ");
		public static readonly StepString	sipSchetUslOnkLekPr		= new StepString("SchetUslOnkLekPr");
	
		#endregion
	}
}
