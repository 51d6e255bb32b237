/*
 * Extends VCLib.Entities.FILE as the entity ISZL.INTEGRATION_FILE, adding only a PackageType
 * string field that is read from the inherited Fields collection. INTEGRATION_FOLDER_LOG refers to
 * instances of it through its InputFile and OutputFile references. Instances are created, or
 * loaded by key, through GetInstance, via the given Apartment or, if none is passed, via
 * BaseObject.
 */
using System;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Description;
using PriteTra.Expression;
using System.Runtime.Serialization;

namespace ISZL.Entities
{
	/// <summary>Объект типа "Файл интеграции"</summary>
	[Serializable]
	public class INTEGRATION_FILE : VCLib.Entities.FILE
	{
		public const string 
			aPackageType = "PackageType", // атрибут
			ObjectDescription = "Файл интеграции", // тип
			_Entity = "ISZL.INTEGRATION_FILE";

        /// <summary>
        /// Passes this entity name to the FILE base constructor; the literal must equal _Entity.
        /// </summary>
        public INTEGRATION_FILE() : base("ISZL.INTEGRATION_FILE") {}
        protected INTEGRATION_FILE(string DataName) : base(DataName) {  }
		protected INTEGRATION_FILE(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) {  }
        protected INTEGRATION_FILE(SerializationInfo info, StreamingContext context) : base(info, context) {  }
		/// <summary>
		/// Overrides the FILE factory so that objects built by the base are INTEGRATION_FILE and
		/// the casts in GetInstance succeed.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new INTEGRATION_FILE(od, apartment, pkValue);
		}
		protected override BaseObject KernelGetObject()
		{
			return new INTEGRATION_FILE(DataName);
		}
		
		#region <Поля>

        /// <summary>
        /// The cast throws InvalidCastException if the entry stored under PackageType is not a
        /// StringField.
        /// </summary>
        public StringField PackageType { get { return (StringField)Fields[aPackageType]; } }
		#endregion
		#region <Дочерние списки>

		#endregion
		#region <Ссылки на объекты>

		#endregion
		#region GetInstance

		/// <summary>Создает новый экземпляр объекта</summary>
		public static INTEGRATION_FILE GetInstance(bool isNew = true, Apartment apartment = null)
		{
			// Without an apartment the static BaseObject factory is used; the result is cast
			// directly to INTEGRATION_FILE.
			if (apartment == null)
				return (INTEGRATION_FILE)BaseObject.GetInstance(_Entity, isNew);
			return (INTEGRATION_FILE)apartment.GetInstance(_Entity, isNew); 
		}
		/// <summary>Загружает объект по значению первичного ключа</summary>
		public static INTEGRATION_FILE GetInstance(object primaryKey, Apartment apartment = null)
		{
			if (apartment == null)
				return (INTEGRATION_FILE)BaseObject.GetInstance(_Entity, primaryKey);
			return (INTEGRATION_FILE)apartment.GetInstance(_Entity, primaryKey); 
		}

		#endregion
		#region Поиск атрибутов

		/// <summary>
		/// Path step that matches aPackageType, for use in expression queries.
		/// </summary>
		public static readonly StepString
			siaPackageType = new StepString("PackageType"); // атрибут

		#endregion
	}
}
