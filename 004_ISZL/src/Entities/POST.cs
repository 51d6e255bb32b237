/*
 * Entity ISZL.POST with a Guid key PostID, a string Code, a DateBegin/DateEnd pair and references
 * to a WORKER, a DIVISION, a V002_PROFILE and a V021_SPECIALITY. All of these are kept in the
 * inherited Fields collection and exposed through casting properties. GetInstance creates, or
 * loads by key, through an Apartment or BaseObject, and an InternalValidate override sits in the
 * validation path.
 */
using System;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Description;
using PriteTra.Expression;
using System.Runtime.Serialization;

namespace ISZL.Entities
{
	/// <summary>Объект типа "Должность"</summary>
	[Serializable]
	public class POST : ISZLDataObject
	{
		/// <summary>
		/// These are keys into Fields; each must match the entity description or the matching
		/// property lookup fails.
		/// </summary>
		public const string 
			aPostID = "PostID", // атрибут
			aCode = "Code", // атрибут
			aDateBegin = "DateBegin", // атрибут
			aDateEnd = "DateEnd", // атрибут
			pWorker = "Worker", // ссылка
			pDivision = "Division", // ссылка
			pV002Profile = "V002Profile", // ссылка
			pV021Speciality = "V021Speciality", // ссылка
			ObjectDescription = "Должность", // тип
			_Entity = "ISZL.POST";

        /// <summary>
        /// The literal must equal _Entity, which GetInstance uses.
        /// </summary>
        public POST() : base("ISZL.POST") {}
        protected POST(string DataName) : base(DataName) {  }
		protected POST(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) {  }
        protected POST(SerializationInfo info, StreamingContext context) : base(info, context) {  }
		/// <summary>
		/// Builds POST itself, so the direct casts in GetInstance succeed for objects the base
		/// creates.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new POST(od, apartment, pkValue);
		}
		protected override BaseObject KernelGetObject()
		{
			return new POST(DataName);
		}
		
		#region <Поля>

		public GuidField PostID { get { return (GuidField)Fields[aPostID]; } }
		/// <summary>
		/// Code is a StringField here, unlike the IntField Code of INTEGRATION_ERROR; each class
		/// casts to its own field type.
		/// </summary>
		public StringField Code { get { return (StringField)Fields[aCode]; } }
		/// <summary>
		/// DateBegin and DateEnd are independent DateTime fields; nothing in this class orders
		/// them.
		/// </summary>
		public DateTimeField DateBegin { get { return (DateTimeField)Fields[aDateBegin]; } }
		public DateTimeField DateEnd { get { return (DateTimeField)Fields[aDateEnd]; } }
		#endregion
		#region <Дочерние списки>

		#endregion
		#region <Ссылки на объекты>

		/// <summary>
		/// The getter casts the stored value, so anything other than a WORKER or null throws
		/// InvalidCastException; the other three references behave the same way.
		/// </summary>
		public WORKER Worker
		{
			get { return (WORKER)Fields[pWorker].Value; }
			set { Fields[pWorker].Value = value; }
		}
		public DIVISION Division
		{
			get { return (DIVISION)Fields[pDivision].Value; }
			set { Fields[pDivision].Value = value; }
		}
		public V002_PROFILE V002Profile
		{
			get { return (V002_PROFILE)Fields[pV002Profile].Value; }
			set { Fields[pV002Profile].Value = value; }
		}
		public V021_SPECIALITY V021Speciality
		{
			get { return (V021_SPECIALITY)Fields[pV021Speciality].Value; }
			set { Fields[pV021Speciality].Value = value; }
		}

		#endregion
		#region GetInstance

		/// <summary>Создает новый экземпляр объекта</summary>
		public static POST GetInstance(bool isNew = true, Apartment apartment = null)
		{
			// A null apartment falls back to the static BaseObject factory.
			if (apartment == null)
				return (POST)BaseObject.GetInstance(_Entity, isNew);
			return (POST)apartment.GetInstance(_Entity, isNew); 
		}
		/// <summary>Загружает объект по значению первичного ключа</summary>
		public static POST GetInstance(object primaryKey, Apartment apartment = null)
		{
			if (apartment == null)
				return (POST)BaseObject.GetInstance(_Entity, primaryKey);
			return (POST)apartment.GetInstance(_Entity, primaryKey); 
		}

		#endregion
		#region Поиск атрибутов

		/// <summary>
		/// Path steps matching the attribute and reference names.
		/// </summary>
		public static readonly StepString
			siaPostID = new StepString("PostID"), // атрибут
			siaCode = new StepString("Code"), // атрибут
			siaDateBegin = new StepString("DateBegin"), // атрибут
			siaDateEnd = new StepString("DateEnd"), // атрибут
			sipWorker = new StepString("Worker"), // ссылка
			sipDivision = new StepString("Division"), // ссылка
			sipV002Profile = new StepString("V002Profile"), // ссылка
			sipV021Speciality = new StepString("V021Speciality"); // ссылка

		#endregion
		#region Валидация

		/// <summary>
		/// Passes the context to base.InternalValidate and returns its collection without adding
		/// entries, so POST validates exactly as its base does.
		/// </summary>
		protected override PriteTra.Common.ValidateErrorsCollection InternalValidate(PriteTra.ValidationContext context)
		{
			var res = base.InternalValidate(context);
			return res;
		}

        #endregion
    }
}
