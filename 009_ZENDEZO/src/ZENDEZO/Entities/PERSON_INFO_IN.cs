/*
 * Specialises PERSON_INFO for the person an application concerns. It keeps all fields,
 * required-attribute rules and interface members, and changes only the entity name, to
 * ZENDEZO.PERSON_INFO_IN, and the creation paths.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using PriteTra;
using PriteTra.Data;
using PriteTra.Expression;
using PriteTra.Expression.Parsing;
using PriteTra.Common;
using PriteTra.Common.Reference;
using PriteTra.Common.Collections;
using PriteTra.Common.Fields;
using PriteTra.Common.Procedures;
using PriteTra.Description;

namespace ZENDEZO.Entities
{
	/// <summary>
	/// Информация о лице в отношении которого подано заявление
	/// </summary>
	[Serializable]
	public class PERSON_INFO_IN : PERSON_INFO
	{
		#region Описание сущности сущности
		new public const string ObjectDescription = @"Информация о лице в отношении которого подано заявление";
		/// <summary>
		/// Hiding _Entity makes the public constructor and both GetInstance overloads in this class
		/// use this name rather than PERSON_INFO's.
		/// </summary>
		new public const string _Entity = @"ZENDEZO.PERSON_INFO_IN";
		#endregion

		public new static PERSON_INFO_IN GetInstance(bool isNew = true, Apartment apartment = null)
		{
			if (apartment == null)
				return (PERSON_INFO_IN)PriteTra.Common.BaseObject.GetInstance(_Entity, isNew);
			else
				return (PERSON_INFO_IN)apartment.GetInstance(_Entity, isNew);
		}

		/// <summary>
		/// The cast to PERSON_INFO_IN throws if the key resolves to an object of the parent type.
		/// </summary>
		public new static PERSON_INFO_IN GetInstance(object primaryKey, Apartment apartment = null)
		{
			if (apartment == null)
				return (PERSON_INFO_IN)PriteTra.Common.BaseObject.GetInstance(_Entity, primaryKey);
			else
				return (PERSON_INFO_IN)apartment.GetInstance(_Entity, primaryKey);
		}

		#region Новая семья конструкторов
		/// <summary>
		/// Passes the subclass name up through PERSON_INFO's protected name constructor.
		/// </summary>
		public PERSON_INFO_IN() : base(_Entity) {}
		protected PERSON_INFO_IN(string DataName) : base(DataName) {}
		protected PERSON_INFO_IN(IObjectDescription od, Apartment apartment, object pkValue)
			: base(od, apartment, pkValue) { }

		#region Новый конструктор PriteTra 3.0
		protected PERSON_INFO_IN(SerializationInfo info, StreamingContext context) : base(info, context) { }
		/// <summary>
		/// Overriding both creation methods again keeps them from returning the plain PERSON_INFO
		/// built by the inherited overrides.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)	{return new PERSON_INFO_IN(od, apartment, pkValue);}
		protected override PriteTra.Common.BaseObject KernelGetObject(){return new PERSON_INFO_IN(base.DataName);}
		#endregion Новый конструктор PriteTra 3.0
		#endregion Новая семья конструкторов
	}
}
