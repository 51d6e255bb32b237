/*
 * Typed access to the entity "ISZL.V028_REFERRAL_TYPE", with an integer IDVN, a string N_VN and
 * two dates. Instances come from the static GetInstance overloads. When apartment is null, these
 * call the inherited static GetInstance; otherwise they call apartment.GetInstance. The result is
 * cast to V028_REFERRAL_TYPE. GetInstance(null) binds to the key overload, since null cannot
 * convert to bool, and so looks up a null key.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Web;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Description;
using PriteTra.Host;
using PriteTra.IO;
using PriteTra.Expression;
using ISZL.Entities;

namespace ISZL.Entities
{
	// ------------------------------------------------------------------
	/// <summary>
	/// Объект класса V028_REFERRAL_TYPE.
	/// </summary>
	// ------------------------------------------------------------------
	[System.SerializableAttribute()]
	public class V028_REFERRAL_TYPE : ISZLDataObject
	{
		/// <summary>
		/// Binds a new object to _Entity; the protected constructors pass their arguments to the
		/// base as they are.
		/// </summary>
		public V028_REFERRAL_TYPE() : base(_Entity) { }
		protected V028_REFERRAL_TYPE(string DataName) : base(DataName) { }
		protected V028_REFERRAL_TYPE(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
		/// <summary>
		/// This constructor's signature is what .NET deserialization invokes on ISerializable
		/// types.
		/// </summary>
		protected V028_REFERRAL_TYPE(SerializationInfo info, StreamingContext context) : base(info, context) { }
		
		/// <summary>
		/// Returns V028_REFERRAL_TYPE, so objects made through this hook pass the casts in
		/// GetInstance.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{ return new V028_REFERRAL_TYPE(od, apartment, pkValue); }
		/// <summary>
		/// The copy keeps this object's DataName.
		/// </summary>
		protected override BaseObject KernelGetObject() { return new V028_REFERRAL_TYPE(DataName); }

		#region Поля и константы

		/// <summary>
		/// Each constant names one field for the Fields indexer and for its StepString, so the two
		/// cannot drift apart.
		/// </summary>
		public const string aIDVN		= "IDVN";
		public const string aN_VN		= "N_VN";
		public const string aDATEBEG	= "DATEBEG";
		public const string aDATEEND	= "DATEEND";
		
		/// <summary>
		/// IDVN must be stored as an IntField, and N_VN as a StringField, or the cast throws
		/// InvalidCastException.
		/// </summary>
		public IntField IDVN		{ get { return (IntField)Fields[aIDVN]; } }
		/// <summary>
		/// There is no caching here: each read repeats the lookup.
		/// </summary>
		public StringField N_VN	{ get { return (StringField)Fields[aN_VN]; } }
		public DateTimeField DATEBEG	{ get { return (DateTimeField)Fields[aDATEBEG]; } }
		public DateTimeField DATEEND	{ get { return (DateTimeField)Fields[aDATEEND]; } }

		#endregion
		#region Переопределение

		/// <summary>
		/// Label text only. It is a const, so it is copied into callers at compile time.
		/// </summary>
		public const string ObjectDescription = "Вид направления";
		/// <summary>
		/// Evaluates at compile time to "ISZL.V028_REFERRAL_TYPE", the entity name used for
		/// creation and lookup.
		/// </summary>
		public const string _Entity = "ISZL" + "." + "V028_REFERRAL_TYPE";

		#endregion

		#region Методы

		/// <summary>
		/// Создание нового или получение объекта активной среды выполнения V028_REFERRAL_TYPE по соглашению.
		/// apartment - среда выполнения; если не задана, то выбирается автоматически - активная.
		/// </summary>
		public static V028_REFERRAL_TYPE GetInstance(bool isNew = true, Apartment apartment = null)
		{ return	(	apartment == null
					?	(V028_REFERRAL_TYPE)GetInstance(_Entity, isNew)
					:	(V028_REFERRAL_TYPE)apartment.GetInstance(_Entity, isNew)
					);
		}
		/// <summary>
		/// Получение объекта активной среды выполнения V028_REFERRAL_TYPE по соглашению.
		/// apartment - среда выполнения; если не задана, то выбирается автоматически - активная.
		/// </summary>
		public static V028_REFERRAL_TYPE GetInstance(object primaryKey, Apartment apartment = null)
		{ return	(	apartment == null
					?	(V028_REFERRAL_TYPE)GetInstance(_Entity, primaryKey)
					:	(V028_REFERRAL_TYPE)apartment.GetInstance(_Entity, primaryKey)
					);
		}

		#endregion

		#region Сингелтоны полей

		/// <summary>
		/// One shared StepString per field constant, each created once.
		/// </summary>
		public static readonly StepString siaIDVN		= new StepString(aIDVN);
		public static readonly StepString siaN_VN		= new StepString(aN_VN);
		public static readonly StepString siaDATEBEG	= new StepString(aDATEBEG);
		public static readonly StepString siaDATEEND	= new StepString(aDATEEND);

		#endregion
	}
}
