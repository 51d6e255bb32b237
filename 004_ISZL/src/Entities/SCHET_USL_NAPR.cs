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
	/// <summary>Направления по онкологии</summary>
	[Serializable]
	public class SCHET_USL_NAPR : ISZLDataObject
	{
		#region constants

		#region aSchetUslNaprID
		/// <summary>Идентификатор направления</summary>
		public	const string	aSchetUslNaprID = "SchetUslNaprID";
		#endregion
		#region aNAPR_DATE
		/// <summary>Дата выдачи направления</summary>
		public	const string	aNAPR_DATE = "NAPR_DATE";
		#endregion
		#region aNAPR_USL
		/// <summary>Код медицинской услуги, позволяющей исследовать биоматериал</summary>
		public	const string	aNAPR_USL = "NAPR_USL";
		#endregion
		#region pNAPR_MO
		/// <summary>МО выдавшее направление</summary>
		public	const string	pNAPR_MO	= "NAPR_MO";
		#endregion
		#region pNAPR_V
		/// <summary>Вид направления</summary>
		public	const string	pNAPR_V	= "NAPR_V";
		#endregion
		#region pMET_ISSL
		/// <summary>Метод исследования</summary>
		public	const string	pMET_ISSL	= "MET_ISSL";
		#endregion
		#region pV001Nomenclature
		/// <summary>Код медицинской услуги, позволяющей исследовать биоматериал (справочник v001.номенклатурный классификатор работ /услуг /исследований в нуклеарной медицине)</summary>
		public	const string	pV001Nomenclature	= "V001Nomenclature";
		#endregion
		#region pSchetSluch
		/// <summary>Сведения о случае оказания медицинской помощи по онкологическому заболеванию</summary>
		public	const string	pSchetSluch	= "SchetSluch";
		#endregion

		#endregion

		#region description

		/// <summary>
		/// Display text only. Renaming it does not change how the entity is resolved.
		/// </summary>
		public	const string	ObjectDescription = "Направления по онкологии";
		/// <summary>
		/// Key used by both GetInstance overloads. It must match the registered name, or the casts
		/// to SCHET_USL_NAPR will fail.
		/// </summary>
		public	const string	_Entity = "ISZL.SCHET_USL_NAPR";

		#endregion

		#region constructors

		/// <summary>Basic public constructor of the SCHET_USL_NAPR class</summary>
		public	SCHET_USL_NAPR() : base(_Entity){}
		/// <summary>Constructor meant to be used by derived classes (specific entities)</summary>
		protected	SCHET_USL_NAPR(string DataName) : base(DataName){}
		/// <summary>Special constructor for implementing 'Edit in another thread' architecture. Should not be used in further development.</summary>
		protected	SCHET_USL_NAPR(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue){}
		/// <summary>Deserialization/Remoting constructor</summary>
		protected	SCHET_USL_NAPR(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context){}

		/// <summary>
		/// Apartment-bound copy. The returned type must stay SCHET_USL_NAPR for the typed accessors
		/// to work.
		/// </summary>
		protected override BaseObject	KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue) => new SCHET_USL_NAPR(od, apartment, pkValue);
		/// <summary>
		/// Uses DataName so a subclass keeps its own entity name.
		/// </summary>
		protected override BaseObject	KernelGetObject() => new SCHET_USL_NAPR(DataName);

		#endregion

		#region public properties

		/// <summary>Идентификатор направления</summary>
		public GuidField	SchetUslNaprID {get => (GuidField)base.Fields[aSchetUslNaprID];}
		/// <summary>Дата выдачи направления</summary>
		public DateTimeField	NAPR_DATE {get => (DateTimeField)base.Fields[aNAPR_DATE];}
		/// <summary>Код медицинской услуги, позволяющей исследовать биоматериал</summary>
		public StringField	NAPR_USL {get => (StringField)base.Fields[aNAPR_USL];}
		/// <summary>МО выдавшее направление</summary>
		public F003_MO	NAPR_MO
								{
									// Link to the issuing organisation in the F003_MO reference
									// book. This is null when the link is unset and throws if
									// Value holds another type.
									get => (F003_MO)base.Fields[pNAPR_MO].Value;
									// Assigns through the field so that framework handling of the
									// link runs.
									set => base.Fields[pNAPR_MO].Value = value;
								}
		/// <summary>Вид направления</summary>
		public V028_REFERRAL_TYPE	NAPR_V
								{
									// Link to the referral type reference. The same null and cast
									// rules apply.
									get => (V028_REFERRAL_TYPE)base.Fields[pNAPR_V].Value;
									set => base.Fields[pNAPR_V].Value = value;
								}
		/// <summary>Метод исследования</summary>
		public V029_RESEARCH_METHOD	MET_ISSL
								{
									// Link to the research method reference. The same null and
									// cast rules apply.
									get => (V029_RESEARCH_METHOD)base.Fields[pMET_ISSL].Value;
									set => base.Fields[pMET_ISSL].Value = value;
								}
		/// <summary>Сведения о случае оказания медицинской помощи по онкологическому заболеванию</summary>
		public SCHET_SLUCH	SchetSluch
								{
									// Link back to the owning case record.
									get => (SCHET_SLUCH)base.Fields[pSchetSluch].Value;
									set => base.Fields[pSchetSluch].Value = value;
								}

		#endregion

		#region standard static access functions

		/// <summary>
		/// A null apartment falls back to the base static factory. With default arguments this
		/// creates a new record.
		/// </summary>
		public static new SCHET_USL_NAPR	GetInstance(bool isNew = true, Apartment apartment = null) {return apartment != null ? (SCHET_USL_NAPR)apartment.GetInstance(_Entity, isNew) : (SCHET_USL_NAPR)GetInstance(_Entity, isNew);}
		/// <summary>
		/// Loads an existing referral by key, in the apartment when one is given.
		/// </summary>
		public static new SCHET_USL_NAPR	GetInstance(object primaryKey, Apartment apartment = null) {return apartment != null ? (SCHET_USL_NAPR)apartment.GetInstance(_Entity, primaryKey) : (SCHET_USL_NAPR)GetInstance(_Entity, primaryKey);}

		#endregion

		#region StepAttributes

		/// <summary>
		/// Each step name must equal the matching attribute or link constant for step paths to
		/// resolve.
		/// </summary>
		public static readonly StepString	siaSchetUslNaprID		= new StepString("SchetUslNaprID");
		public static readonly StepString	siaNAPR_DATE			= new StepString("NAPR_DATE");
		public static readonly StepString	siaNAPR_USL				= new StepString("NAPR_USL");
		public static readonly StepString	sipNAPR_MO				= new StepString("NAPR_MO");
		public static readonly StepString	sipNAPR_V				= new StepString("NAPR_V");
		public static readonly StepString	sipMET_ISSL				= new StepString("MET_ISSL");
		/// <summary>
		/// Mirrors pV001Nomenclature. This class exposes no typed property for it, so the link is
		/// reachable only by name.
		/// </summary>
		public static readonly StepString	sipV001Nomenclature		= new StepString("V001Nomenclature");
		public static readonly StepString	sipSchetSluch			= new StepString("SchetSluch");
	
		#endregion
	}
}
