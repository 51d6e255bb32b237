/*
 * Specializes INTEGRATION_MESSAGE_LOG as the entity ISZL.INTEGRATION_FOLDER_LOG, adding references
 * to an input INTEGRATION_FILE and an output INTEGRATION_FILE, both stored in the inherited Fields
 * collection. Its own _Entity constant and GetInstance overloads hide the base ones, so calls made
 * through this class create or load the folder entity rather than the base log. Everything else,
 * including the LoggedAt and MessageState defaults from the inherited Initialize, comes from the
 * base.
 */
using System;
using PriteTra.Common;
using PriteTra.Common.Collections;
using PriteTra.Common.Fields;
using PriteTra.Description;
using PriteTra.Expression;
using System.Runtime.Serialization;

namespace ISZL.Entities
{
	/// <summary>Объект типа "Лог сообщений из папки"</summary>
	[Serializable]
	public class INTEGRATION_FOLDER_LOG : INTEGRATION_MESSAGE_LOG
	{
		public const string 
			pInputFile = "InputFile", // ссылка
			pOutputFile = "OutputFile", // ссылка
			ObjectDescription = "Лог сообщений из папки", // тип
			_Entity = "ISZL.INTEGRATION_FOLDER_LOG";
		public static readonly DataType DataType = new DataType(_Entity);

        /// <summary>
        /// Reaches INTEGRATION_MESSAGE_LOG(string), so the base log is built under this entity name
        /// instead of its own.
        /// </summary>
        public INTEGRATION_FOLDER_LOG() : base("ISZL.INTEGRATION_FOLDER_LOG") {}
        protected INTEGRATION_FOLDER_LOG(string DataName) : base(DataName) {  }
		protected INTEGRATION_FOLDER_LOG(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) {  }
        protected INTEGRATION_FOLDER_LOG(SerializationInfo info, StreamingContext context) : base(info, context) {  }
		/// <summary>
		/// The inherited override would build an INTEGRATION_MESSAGE_LOG, which would make the
		/// casts in GetInstance fail; this override builds the folder log instead.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new INTEGRATION_FOLDER_LOG(od, apartment, pkValue);
		}
		protected override BaseObject KernelGetObject()
		{
			return new INTEGRATION_FOLDER_LOG(DataName);
		}
		
		#region <Поля>

		#endregion
		#region <Дочерние списки>

		#endregion
		#region <Ссылки на объекты>

		/// <summary>
		/// The getter casts the stored value, so anything other than an INTEGRATION_FILE or null
		/// throws InvalidCastException.
		/// </summary>
		public INTEGRATION_FILE InputFile
		{
			get { return (INTEGRATION_FILE)Fields[pInputFile].Value; }
			set { Fields[pInputFile].Value = value; }
		}
		public INTEGRATION_FILE OutputFile
		{
			get { return (INTEGRATION_FILE)Fields[pOutputFile].Value; }
			set { Fields[pOutputFile].Value = value; }
		}

		#endregion
		#region GetInstance

		/// <summary>Создает новый экземпляр объекта</summary>
		public static INTEGRATION_FOLDER_LOG GetInstance(bool isNew = true, Apartment apartment = null)
		{
			// _Entity here resolves to this class's constant, not the one on
			// INTEGRATION_MESSAGE_LOG.
			if (apartment == null)
				return (INTEGRATION_FOLDER_LOG)BaseObject.GetInstance(_Entity, isNew);
			return (INTEGRATION_FOLDER_LOG)apartment.GetInstance(_Entity, isNew); 
		}
		/// <summary>Загружает объект по значению первичного ключа</summary>
		public static INTEGRATION_FOLDER_LOG GetInstance(object primaryKey, Apartment apartment = null)
		{
			if (apartment == null)
				return (INTEGRATION_FOLDER_LOG)BaseObject.GetInstance(_Entity, primaryKey);
			return (INTEGRATION_FOLDER_LOG)apartment.GetInstance(_Entity, primaryKey); 
		}

		#endregion
		#region Поиск атрибутов

		/// <summary>
		/// Path steps for the two file references.
		/// </summary>
		public static readonly StepString
			sipInputFile = new StepString("InputFile"), // ссылка
			sipOutputFile = new StepString("OutputFile"); // ссылка

		#endregion
	}
}
