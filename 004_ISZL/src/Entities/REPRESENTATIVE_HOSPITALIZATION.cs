/*
 * Links a representative (the REPRESENTATIVE base) to a HOSPITALIZATION held in the
 * "Hospitalization" field, under the entity name "ISZL.REPRESENTATIVE_HOSPITALIZATION". Callers
 * get instances through the static GetInstance overloads, which pass that name to BaseObject or to
 * a supplied Apartment. The two KernelGetObject overrides let the base class build objects of this
 * exact subclass.
 */
using System;
using PriteTra.Common;
using VCLib.Entities;
using PriteTra.Expression;
using PriteTra.Description;

namespace ISZL.Entities
{
	/// <summary>
	/// Представитель госпитализированного пациента
	/// </summary>
	[Serializable]
	public class REPRESENTATIVE_HOSPITALIZATION : REPRESENTATIVE
	{
		/// <summary>
		/// Hospitalization
		/// </summary>
		public const string pHospitalization = "Hospitalization";

		/// <summary>
		/// Описание объекта
		/// </summary>
		public const string ObjectDescription = "Представитель госпитализированного пациента";

		/// <summary>
		/// Имя объекта в конфигурации
		/// </summary>
		public const string _Entity = "ISZL.REPRESENTATIVE_HOSPITALIZATION";

		/// <summary>
		/// Конструктор
		/// </summary>
		public REPRESENTATIVE_HOSPITALIZATION()
			: base("ISZL.REPRESENTATIVE_HOSPITALIZATION")
		{

		}

		/// <summary>
		/// Конструктор
		/// </summary>
		protected REPRESENTATIVE_HOSPITALIZATION(string DataName)
			: base(DataName)
		{

		}

		/// <summary>
		/// Конструктор
		/// </summary>
		protected REPRESENTATIVE_HOSPITALIZATION(IObjectDescription od, Apartment apartment, Object pkValue)
			: base(od, apartment, pkValue)
		{

		}

		/// <summary>
		/// Конструктор
		/// </summary>        
		protected REPRESENTATIVE_HOSPITALIZATION(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}

		/// <summary>
		/// Base-class factory hook: binds a new object to a description, apartment and primary key,
		/// and returns this subclass so objects built through the hook keep its type.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, Object pkValue)
		{
			return new REPRESENTATIVE_HOSPITALIZATION(od, apartment, pkValue);
		}

		/// <summary>
		/// Passes the current DataName on, so a copy keeps the same configuration name even when it
		/// differs from _Entity.
		/// </summary>
		protected override BaseObject KernelGetObject()
		{
			return new REPRESENTATIVE_HOSPITALIZATION(this.DataName);
		}

		/// <summary>
		/// Hospitalization
		/// </summary>
		public HOSPITALIZATION Hospitalization
		{
			// The value lives in the Fields collection. The getter casts it: null passes through,
			// and any other type throws InvalidCastException.
			set { Fields[pHospitalization].Value = value; }
			get { return (HOSPITALIZATION)Fields[pHospitalization].Value; }
		}

		public static REPRESENTATIVE_HOSPITALIZATION GetInstance(bool isNew = true, Apartment apartment = null)
        {
			// With no apartment, the static BaseObject factory is used; otherwise the given
			// Apartment creates the object under the same entity name.
			if (apartment == null)
				return (REPRESENTATIVE_HOSPITALIZATION)BaseObject.GetInstance(REPRESENTATIVE_HOSPITALIZATION._Entity, isNew);
            else
				return (REPRESENTATIVE_HOSPITALIZATION)apartment.GetInstance(REPRESENTATIVE_HOSPITALIZATION._Entity, isNew);
        }

		/// <summary>
		/// Looks up an existing object by primary key instead of creating one, with the same
		/// apartment choice; the cast fails if the factory returns another type.
		/// </summary>
		public static REPRESENTATIVE_HOSPITALIZATION GetInstance(object primaryKey, Apartment apartment = null)
        {
			if (apartment == null)
				return (REPRESENTATIVE_HOSPITALIZATION)BaseObject.GetInstance(REPRESENTATIVE_HOSPITALIZATION._Entity, primaryKey);
            else
				return (REPRESENTATIVE_HOSPITALIZATION)apartment.GetInstance(REPRESENTATIVE_HOSPITALIZATION._Entity, primaryKey);
        }

		/// <summary>
		/// Hospitalization
		/// </summary>
		public static readonly StepString sipHospitalization = new StepString(pHospitalization);

	}
}
