/*
 * Represents one reason for not attending preventive measures, as ObjectDescription puts it, with
 * a Guid identifier, an integer Code and a string Name. The class adds no defaults and no
 * validation, so a new object's Code and Name stay as the base leaves them. Objects come from the
 * static GetInstance overloads, which route through the given Apartment or BaseObject and cast the
 * result. The StepString members expose the three field names for expressions.
 */
using System;
using VCLib.Entities;
using PriteTra.Common;
using PriteTra.Common.Collections;
using PriteTra.Common.Fields.AggregateFieldTypes;
using PriteTra.Common.Fields;
using PriteTra.Common.Results;
using PriteTra.Description;
using PriteTra.Description.TypeDescription.Parameters;
using PriteTra.Expression.ExpressionTree;
using PriteTra.Expression.Query;
using PriteTra.Expression;
using PriteTra.Folder;
using PriteTra.Generator.EntityManager.DataSource;
using PriteTra.Office;
using PriteTra.Reports.Base;
using ISZL.Interface;


namespace ISZL.Entities
{
	[Serializable]
	public class DISP_REASON_FOR_REFUSAL : ISZLDataObject
	{
		#region Поля
		/// <summary>
		/// Each name here is the only link between a typed getter below and its stored field. The
		/// getters cast without checking, so a field of another type throws InvalidCastException.
		/// </summary>
		public const string aDispReasonForRefusalID = "DispReasonForRefusalID";
		public const string aCode = "Code";
		public const string aName = "Name";
		#endregion
		#region Константы
		public const string ObjectDescription = "Причины неявки на профилактические мероприятия";
		public const string _Entity = "ISZL.DISP_REASON_FOR_REFUSAL";
		#endregion

		#region Конструкторы

		public DISP_REASON_FOR_REFUSAL() :
			base(_Entity)
		{

		}

		protected DISP_REASON_FOR_REFUSAL(string DataName) :
			base(DataName)
		{

		}

		protected DISP_REASON_FOR_REFUSAL(IObjectDescription od, Apartment apartment, object pkValue) :
            base(od, apartment, pkValue)
		{

		}

		protected DISP_REASON_FOR_REFUSAL(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
			base(info, context)
		{ }

		#endregion

		#region KernelGetObject
		/// <summary>
		/// Rebuilds an object for a given description, apartment and key as this concrete type
		/// rather than a plain BaseObject.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new DISP_REASON_FOR_REFUSAL(od, apartment, pkValue);
		}

		protected override BaseObject KernelGetObject()
		{
			return new DISP_REASON_FOR_REFUSAL(this.DataName);
		}
		#endregion

		#region Методы

		/// <summary>
		/// With the defaults, the call gets a new object from BaseObject. Passing an Apartment
		/// makes that apartment create it instead.
		/// </summary>
		public static DISP_REASON_FOR_REFUSAL GetInstance(bool isNew = true, Apartment apartment = null)
		{
			if (apartment == null)
				return (DISP_REASON_FOR_REFUSAL)BaseObject.GetInstance(_Entity, isNew);
			else return (DISP_REASON_FOR_REFUSAL)apartment.GetInstance(_Entity, isNew);
		}

		public static DISP_REASON_FOR_REFUSAL GetInstance(object primaryKey, Apartment apartment = null)
		{
			if (apartment == null)
				return (DISP_REASON_FOR_REFUSAL)BaseObject.GetInstance(_Entity, primaryKey);
			else return (DISP_REASON_FOR_REFUSAL)apartment.GetInstance(_Entity, primaryKey);
		}
		#endregion

		#region Поля
		public GuidField DispReasonForRefusalID
		{
			get
			{
				return (GuidField)(Fields[aDispReasonForRefusalID]);
			}
		}
		
		/// <summary>
		/// Code is an IntField, which keeps the numeric code separate from the display text held in
		/// Name.
		/// </summary>
		public IntField Code
		{
			get
			{
				return (IntField)(Fields[aCode]);
			}
		}
		
		public StringField Name
		{
			get
			{
				return (StringField)(Fields[aName]);
			}
		}
		#endregion

		#region Выражения

		public static readonly StepString siaDispReasonForRefusalID = new StepString(aDispReasonForRefusalID);
		public static readonly StepString siaCode = new StepString(aCode);
		public static readonly StepString siaName = new StepString(aName);
		#endregion

		#region Перечисления
		#region Проверка

		#endregion Проверка
		#endregion Перечисления
	}
}
