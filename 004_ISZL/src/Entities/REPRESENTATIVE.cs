/*
 * Defines the representative entity as a data object that also exposes its name, birthday, sex and
 * policy data through the IProvidePersonInfo, IProvideOmsInfo and IProvideInsuredInfo interfaces.
 * Typed properties read attributes from Fields. The explicit interface members read either those
 * properties or attribute paths through GetAttribute, including a path into the related V005_SEX
 * object for the gender. GetRequiredAttributes lists last name, first name, birthday and policy
 * number as required in a validation context, and InternalValidate reports each of those four when
 * it is null.
 */
using System;
using System.Runtime.Serialization;
using VCLib.Common;
using VCLib.Common.Resources;
using VCLib.SDProcessing.Contexts;
using VCLib.CheckExtensions;
using e = PriteTra.Entities;
using s = PriteTra.Supports;
using com = PriteTra.Common;
using c = PriteTra.Common.Commands;
using d = PriteTra.Description;
using exc = PriteTra.Expression;
using f = PriteTra.Common.Fields;
using m = PriteTra.Metadata;
using PriteTra.Common;
using PriteTra.Expression;
using PriteTra.Metadata;
using VCLib.Common;
using Insured.Common;
using ISZL.Entities;

namespace ISZL.Entities {

	[Serializable]
	public class REPRESENTATIVE : ISZLDataObject, IProvideInsuredInfo, IProvideOmsInfo, IProvidePersonInfo {

		// Поля
		public const string aBirthday = "Birthday";
		public const string aPolicySeries = "PolicySeries";
		public const string aPolicyNumber = "PolicyNumber";
		public const string aFirstName = "FirstName";
		public const string aLastName = "LastName";
		public const string aPatronymic = "Patronymic";
		public const string aRepresentativeID = "RepresentativeID";
		// Подчиненные
		public const string pInsured = "Insured";
		/// <summary>
		/// V005Sex names the related V005_SEX object; the Gender member reads its IDPOL attribute
		/// through this field.
		/// </summary>
		public const string pV005Sex = "V005Sex";

		public const string ObjectDescription = "Представитель";
		public const string _Entity = "ISZL.REPRESENTATIVE";

		public REPRESENTATIVE() : base(_Entity) { }
		protected REPRESENTATIVE(string DataName) : base(DataName) { }
		protected REPRESENTATIVE(d.IObjectDescription od, com.Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
		protected REPRESENTATIVE(SerializationInfo info, StreamingContext context) : base(info, context) { }
		protected override BaseObject KernelGetObject(d.IObjectDescription od, com.Apartment apartment, object pkValue) { return new REPRESENTATIVE(od, apartment, pkValue); }
		/// <summary>
		/// Factory hooks the base class uses to build REPRESENTATIVE instances.
		/// </summary>
		protected override BaseObject KernelGetObject() { return new REPRESENTATIVE(DataName); }

		#region Поля
		public f::DateTimeField Birthday { get { return (f::DateTimeField)Fields[aBirthday]; } }
		public f::StringField PolicySeries { get { return (f::StringField)Fields[aPolicySeries]; } }
		public f::StringField PolicyNumber { get { return (f::StringField)Fields[aPolicyNumber]; } }
		public f::StringField FirstName { get { return (f::StringField)Fields[aFirstName]; } }
		public f::StringField LastName { get { return (f::StringField)Fields[aLastName]; } }
		public f::StringField Patronymic { get { return (f::StringField)Fields[aPatronymic]; } }
		public f::GuidField RepresentativeID { get { return (f::GuidField)Fields[aRepresentativeID]; } }
		/// <summary>
		/// Related-object properties: both reading and assigning go through the field's Value.
		/// </summary>
		public INSURED Insured { get { return (INSURED)Fields[pInsured].Value; } set { Fields[pInsured].Value = value; } }
		public V005_SEX V005Sex { get { return (V005_SEX)Fields[pV005Sex].Value; } set { Fields[pV005Sex].Value = value; } }
		#endregion


		/// <summary>Получить экземпляр объекта REPRESENTATIVE</summary>
		public static REPRESENTATIVE GetInstance(bool isNew = true, com.Apartment apartment = null) {
			// With apartment null, the call goes to BaseObject.GetInstance; otherwise it goes to
			// the apartment. isNew defaults to true.
			if (apartment == null) return (REPRESENTATIVE)com.BaseObject.GetInstance(_Entity, isNew);
			return (REPRESENTATIVE)apartment.GetInstance(_Entity, isNew);
		}
		/// <summary> Поиск объекта REPRESENTATIVE по первичному ключу</summary>
		public static REPRESENTATIVE GetInstance(object primaryKey, com.Apartment apartment = null) {
			// Loads an existing representative by primaryKey the same way.
			if (apartment == null) return (REPRESENTATIVE)com.BaseObject.GetInstance(_Entity, primaryKey);
			return (REPRESENTATIVE)apartment.GetInstance(_Entity, primaryKey);
		}

		public override PriteTra.Expression.PathsCollection GetRequiredAttributes(PriteTra.RequiredAttributeContext context) {
			PriteTra.Expression.PathsCollection result = base.GetRequiredAttributes(context);
			// The four attributes are added only for a ValidationContext; other contexts get the
			// base list as is.
			if (context is PriteTra.ValidationContext) {
				result.Add(siaLastName);
				result.Add(siaFirstName);
				result.Add(siaBirthday);
				result.Add(siaPolicyNumber);
			}
			return result;
		}

		protected override PriteTra.Common.ValidateErrorsCollection InternalValidate(PriteTra.ValidationContext context) {
			string mess = "Обязательное поле";
			// The result starts as a new, empty collection, so the errors returned come only from
			// the four checks below. Each check is keyed by the same path that
			// GetRequiredAttributes lists.
			PriteTra.Common.ValidateErrorsCollection result = new PriteTra.Common.ValidateErrorsCollection();
			// Each check tests IsNull only. For example, with LastName and Birthday null, two
			// errors come back, both carrying the message in mess.
			if (LastName.IsNull) result[this, siaLastName] = mess;
			if (FirstName.IsNull) result[this, siaFirstName] = mess;
			if (Birthday.IsNull) result[this, siaBirthday] = mess;
			if (PolicyNumber.IsNull) result[this, siaPolicyNumber] = mess;
			return result;
		}

		#region IProvideInsuredInfo

		/// <summary>
		/// LastName, FirstName and PolicyNumber are read through the typed field's Value.
		/// Patronymic, Birthday and PolicySeries are read by path through GetAttribute and then
		/// cast.
		/// </summary>
		string IProvidePersonInfo.LastName => LastName.Value;

		string IProvidePersonInfo.FirstName => FirstName.Value;

		string IProvidePersonInfo.Patronymic => (string)GetAttribute(siaPatronymic);

		/// <summary>
		/// The cast to DateTime? lets a null attribute come back as null.
		/// </summary>
		DateTime? IProvidePersonInfo.Birthday => (DateTime?)GetAttribute(siaBirthday);

		string IProvideOmsInfo.PolicySeries => (string)GetAttribute(siaPolicySeries);

		string IProvideOmsInfo.PolicyNumber => PolicyNumber.Value;

		Gender? IProvidePersonInfo.Gender
		{
			get
			{
				// The path joins sipV005Sex with V005_SEX.siaIDPOL, so the value is read from the
				// related sex object. A null value gives a null Gender; otherwise the integer is
				// cast to the Gender enum, so 2 becomes (Gender)2.
				int? idpol = (int?)GetAttribute(sipV005Sex + V005_SEX.siaIDPOL);
				return idpol.HasValue ? (Gender?)idpol.Value : null;
			}
		}

		/// <summary>
		/// Public rather than explicit members that always return null; no attribute of this entity
		/// feeds them.
		/// </summary>
		public int? PolicyType => null;

		public String SmoCode => null;

		#endregion

		#region Пути
		/// <summary>
		/// Paths with the same names as the attribute constants; they serve as required paths,
		/// error keys and GetAttribute arguments.
		/// </summary>
		public static readonly StepString siaBirthday = new StepString("Birthday");
		public static readonly StepString siaPolicySeries = new StepString("PolicySeries");
		public static readonly StepString siaPolicyNumber = new StepString("PolicyNumber");
		public static readonly StepString siaFirstName = new StepString("FirstName");
		public static readonly StepString siaLastName = new StepString("LastName");
		public static readonly StepString siaPatronymic = new StepString("Patronymic");
		public static readonly StepString siaRepresentativeID = new StepString("RepresentativeID");
		public static readonly StepString sipInsured = new StepString("Insured");
		public static readonly StepString sipV005Sex = new StepString("V005Sex");
		#endregion
	} // REPRESENTATIVE
}
