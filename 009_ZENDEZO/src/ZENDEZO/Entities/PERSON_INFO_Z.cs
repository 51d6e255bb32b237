/*
 * Specialises PERSON_INFO for the applicant, inheriting its fields, required-attribute rules and
 * person and OMS interface members. Only the entity name, ZENDEZO.PERSON_INFO_Z, and the creation
 * paths differ, so code written against PERSON_INFO can handle it unchanged.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

using Insured.Common;
using Insured.Common.Constants;
using Insured.Common.Helpers;
using Insured.Common.View;
using Insured.Common.ExtIntegration;

using PriteTra;
using PriteTra.Description;
using PriteTra.Expression;
using PriteTra.Expression.Parsing;
using PriteTra.Common;
using PriteTra.Common.Reference;
using PriteTra.Common.Collections;
using PriteTra.Common.Fields;
using PriteTra.Common.Procedures;
using PriteTra.Data;


using VCLib;
using VCLib.Common;
using VCLib.Data.Common;
using VCLib.View.Common;
using VCLib.Expressions;


namespace ZENDEZO.Entities
{
	/// <summary>
	/// Информация о заявителе
	/// </summary>
	[Serializable]
	public class PERSON_INFO_Z : PERSON_INFO
	{
		#region Описание сущности сущности
		new public const string ObjectDescription = @"Информация о заявителе";
		/// <summary>
		/// This hiding name is what the public constructor and the GetInstance overloads here
		/// resolve to.
		/// </summary>
		new public const string _Entity = @"ZENDEZO.PERSON_INFO_Z";
		#endregion

		/// <summary>
		/// A null apartment sends the request to the static BaseObject factory; otherwise the
		/// apartment serves it, and the result must be a PERSON_INFO_Z for the cast to succeed.
		/// </summary>
		public new static PERSON_INFO_Z GetInstance(bool isNew = true, Apartment apartment = null)
		{
			if (apartment == null)
				return (PERSON_INFO_Z)PriteTra.Common.BaseObject.GetInstance(_Entity, isNew);
			else
				return (PERSON_INFO_Z)apartment.GetInstance(_Entity, isNew);
		}

		public new static PERSON_INFO_Z GetInstance(object primaryKey, Apartment apartment = null)
		{
			if (apartment == null)
				return (PERSON_INFO_Z)PriteTra.Common.BaseObject.GetInstance(_Entity, primaryKey);
			else
				return (PERSON_INFO_Z)apartment.GetInstance(_Entity, primaryKey);
		}

		#region Новая семья конструкторов
		/// <summary>
		/// Feeds this entity name to PERSON_INFO's protected name constructor.
		/// </summary>
		public PERSON_INFO_Z() : base(_Entity) {}
		protected PERSON_INFO_Z(string DataName) : base(DataName) {}
		protected PERSON_INFO_Z(IObjectDescription od, Apartment apartment, object pkValue)
			: base(od, apartment, pkValue) { }

		#region Новый конструктор PriteTra 3.0
		protected PERSON_INFO_Z(SerializationInfo info, StreamingContext context) : base(info, context) { }
		/// <summary>
		/// Without these overrides the inherited PERSON_INFO versions would run and create
		/// parent-type objects.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)	{return new PERSON_INFO_Z(od, apartment, pkValue);}
		protected override PriteTra.Common.BaseObject KernelGetObject(){return new PERSON_INFO_Z(base.DataName);}
		#endregion Новый конструктор PriteTra 3.0
		#endregion Новая семья конструкторов
	}
}
