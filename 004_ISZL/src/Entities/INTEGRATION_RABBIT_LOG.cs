/*
 * Specializes INTEGRATION_MESSAGE_LOG as the entity ISZL.INTEGRATION_RABBIT_LOG, linking one
 * RABBIT_RECEIVE_OBJECT as InputMessage and one RABBIT_SEND_OBJECT as OutputMessage through the
 * inherited Fields collection. Its _Entity and sipInputMessage are the steps
 * INTEGRATION_MESSAGE_LOG uses to reach CODE_MO for MCOD, so changing either changes what that
 * path resolves. Creation and loading go through GetInstance, which hides the base overloads.
 */
using System;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Description;
using PriteTra.Expression;
using System.Runtime.Serialization;

namespace ISZL.Entities
{
	/// <summary>Объект типа "Лог сообщений раббит"</summary>
	[Serializable]
	public class INTEGRATION_RABBIT_LOG : INTEGRATION_MESSAGE_LOG
	{
		public const string 
			pInputMessage = "InputMessage", // ссылка
			pOutputMessage = "OutputMessage", // ссылка
			ObjectDescription = "Лог сообщений раббит", // тип
			_Entity = "ISZL.INTEGRATION_RABBIT_LOG";
		public static readonly DataType DataType = new DataType(_Entity);

        /// <summary>
        /// Passes this entity name up through INTEGRATION_MESSAGE_LOG(string).
        /// </summary>
        public INTEGRATION_RABBIT_LOG() : base("ISZL.INTEGRATION_RABBIT_LOG") {}
        protected INTEGRATION_RABBIT_LOG(string DataName) : base(DataName) {  }
		protected INTEGRATION_RABBIT_LOG(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) {  }
        protected INTEGRATION_RABBIT_LOG(SerializationInfo info, StreamingContext context) : base(info, context) {  }
		/// <summary>
		/// Needed so that objects built by the base come back as INTEGRATION_RABBIT_LOG; the
		/// inherited override would build the base log and the GetInstance casts would throw.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new INTEGRATION_RABBIT_LOG(od, apartment, pkValue);
		}
		protected override BaseObject KernelGetObject()
		{
			return new INTEGRATION_RABBIT_LOG(DataName);
		}
		
		#region <Поля>

		#endregion
		#region <Дочерние списки>

		#endregion
		#region <Ссылки на объекты>

		/// <summary>
		/// The getter casts the stored value, so anything other than a RABBIT_RECEIVE_OBJECT or
		/// null throws InvalidCastException.
		/// </summary>
		public RABBIT_RECEIVE_OBJECT InputMessage
		{
			get { return (RABBIT_RECEIVE_OBJECT)Fields[pInputMessage].Value; }
			set { Fields[pInputMessage].Value = value; }
		}
		/// <summary>
		/// Typed as RABBIT_SEND_OBJECT, unlike InputMessage; storing a receive object here would
		/// make the getter throw.
		/// </summary>
		public RABBIT_SEND_OBJECT OutputMessage
		{
			get { return (RABBIT_SEND_OBJECT)Fields[pOutputMessage].Value; }
			set { Fields[pOutputMessage].Value = value; }
		}

		#endregion
		#region GetInstance

		/// <summary>Создает новый экземпляр объекта</summary>
		public static INTEGRATION_RABBIT_LOG GetInstance(bool isNew = true, Apartment apartment = null)
		{
			// A null apartment falls back to BaseObject; _Entity resolves to this class's
			// constant.
			if (apartment == null)
				return (INTEGRATION_RABBIT_LOG)BaseObject.GetInstance(_Entity, isNew);
			return (INTEGRATION_RABBIT_LOG)apartment.GetInstance(_Entity, isNew); 
		}
		/// <summary>Загружает объект по значению первичного ключа</summary>
		public static INTEGRATION_RABBIT_LOG GetInstance(object primaryKey, Apartment apartment = null)
		{
			if (apartment == null)
				return (INTEGRATION_RABBIT_LOG)BaseObject.GetInstance(_Entity, primaryKey);
			return (INTEGRATION_RABBIT_LOG)apartment.GetInstance(_Entity, primaryKey); 
		}

		#endregion
		#region Поиск атрибутов

		/// <summary>
		/// sipInputMessage is also the middle step of the MCOD path in INTEGRATION_MESSAGE_LOG.
		/// </summary>
		public static readonly StepString
			sipInputMessage = new StepString("InputMessage"), // ссылка
			sipOutputMessage = new StepString("OutputMessage"); // ссылка
        #endregion
    }
}
