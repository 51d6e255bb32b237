/*
 * Specializes VISITS_PLAN as the entity ISZL.LPU_VISITS_PLAN, adding five references:
 * StructureBed, F002Smo, V020StructureBed, F003Mo and V002Profile. Each is read and written
 * through the inherited Fields collection. New instances come from GetInstance via an Apartment or
 * BaseObject. Initialize fills F002Smo from LocalConfiguration.Smo after the VISITS_PLAN defaults
 * are applied, so a new plan starts with the configured value unless a caller replaces it.
 */
using System;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Description;
using PriteTra.Expression;
using System.Runtime.Serialization;

namespace ISZL.Entities
{
	/// <summary>Объект типа "План посещений по МО"</summary>
	[Serializable]
	public class LPU_VISITS_PLAN : VISITS_PLAN
	{
		/// <summary>
		/// These reference names must match the entity description, or the property lookups fail.
		/// </summary>
		public const string 
			pStructureBed = "StructureBed", // ссылка
			pF002Smo = "F002Smo", // ссылка
			pV020StructureBed = "V020StructureBed", // ссылка
			pF003Mo = "F003Mo", // ссылка
			pV002Profile = "V002Profile", // ссылка
			ObjectDescription = "План посещений по МО", // тип
			_Entity = "ISZL.LPU_VISITS_PLAN";

        /// <summary>
        /// The literal equals _Entity and is handed to the VISITS_PLAN constructor.
        /// </summary>
        public LPU_VISITS_PLAN() : base("ISZL.LPU_VISITS_PLAN") {}
        protected LPU_VISITS_PLAN(string DataName) : base(DataName) {  }
		protected LPU_VISITS_PLAN(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) {  }
        protected LPU_VISITS_PLAN(SerializationInfo info, StreamingContext context) : base(info, context) {  }
		/// <summary>
		/// Returns this type, so objects built by the base machinery are LPU_VISITS_PLAN and the
		/// GetInstance casts succeed.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new LPU_VISITS_PLAN(od, apartment, pkValue);
		}
		protected override BaseObject KernelGetObject()
		{
			return new LPU_VISITS_PLAN(DataName);
		}
		
		#region <Поля>

		#endregion
		#region <Дочерние списки>

		#endregion
		#region <Ссылки на объекты>

		/// <summary>
		/// Like the other four references, the getter casts the stored value; anything other than a
		/// STRUCTURE_BED or null throws InvalidCastException.
		/// </summary>
		public STRUCTURE_BED StructureBed
		{
			get { return (STRUCTURE_BED)Fields[pStructureBed].Value; }
			set { Fields[pStructureBed].Value = value; }
		}
		public F002_SMO F002Smo
		{
			get { return (F002_SMO)Fields[pF002Smo].Value; }
			set { Fields[pF002Smo].Value = value; }
		}
		public V020_STRUCTURE_BED V020StructureBed
		{
			get { return (V020_STRUCTURE_BED)Fields[pV020StructureBed].Value; }
			set { Fields[pV020StructureBed].Value = value; }
		}
		public F003_MO F003Mo
		{
			get { return (F003_MO)Fields[pF003Mo].Value; }
			set { Fields[pF003Mo].Value = value; }
		}
		public V002_PROFILE V002Profile
		{
			get { return (V002_PROFILE)Fields[pV002Profile].Value; }
			set { Fields[pV002Profile].Value = value; }
		}

		#endregion
		#region GetInstance

		/// <summary>Создает новый экземпляр объекта</summary>
		public static LPU_VISITS_PLAN GetInstance(bool isNew = true, Apartment apartment = null)
		{
			// A null apartment uses the static BaseObject factory instead.
			if (apartment == null)
				return (LPU_VISITS_PLAN)BaseObject.GetInstance(_Entity, isNew);
			return (LPU_VISITS_PLAN)apartment.GetInstance(_Entity, isNew); 
		}
		/// <summary>Загружает объект по значению первичного ключа</summary>
		public static LPU_VISITS_PLAN GetInstance(object primaryKey, Apartment apartment = null)
		{
			if (apartment == null)
				return (LPU_VISITS_PLAN)BaseObject.GetInstance(_Entity, primaryKey);
			return (LPU_VISITS_PLAN)apartment.GetInstance(_Entity, primaryKey); 
		}

		#endregion
		#region Поиск атрибутов

		/// <summary>
		/// Path steps with the same text as the reference names, for building expression queries.
		/// </summary>
		public static readonly StepString
			sipStructureBed = new StepString("StructureBed"), // ссылка
			sipF002Smo = new StepString("F002Smo"), // ссылка
			sipV020StructureBed = new StepString("V020StructureBed"), // ссылка
			sipF003Mo = new StepString("F003Mo"), // ссылка
			sipV002Profile = new StepString("V002Profile"); // ссылка

		#endregion

		#region Инициализация

		protected override void Initialize()
		{
			base.Initialize();
			// Runs after base.Initialize, so this assignment wins over any base default. The
			// setter stores whatever LocalConfiguration.Smo returns at that moment.
			this.F002Smo = LocalConfiguration.Smo;
		}
        #endregion
    }
}
