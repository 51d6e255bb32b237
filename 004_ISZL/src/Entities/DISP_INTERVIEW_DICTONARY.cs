/*
 * Describes one entry of a survey-topic classifier: an integer IDI and a string INAME. It has no
 * references, no collections, no Initialize override and no validation of its own, so a new entry
 * gets only what the base sets up. The GetInstance pair creates or loads entries through an
 * Apartment or BaseObject and casts the result. siaIDI and siaINAME carry the two field names for
 * expressions.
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
	public class DISP_INTERVIEW_DICTONARY : ISZLDataObject
	{
		#region Поля
		/// <summary>
		/// IDI is read as an IntField, unlike the Guid identifiers of the other entities here, and
		/// nothing in this class marks which field is the key.
		/// </summary>
		public const string aIDI = "IDI";
		public const string aINAME = "INAME";
		#endregion
		#region Константы
		public const string ObjectDescription = "Классификатор тем опроса";
		public const string _Entity = "ISZL.DISP_INTERVIEW_DICTONARY";
		#endregion

		#region Конструкторы

		public DISP_INTERVIEW_DICTONARY() :
			base(_Entity)
		{

		}

		protected DISP_INTERVIEW_DICTONARY(string DataName) :
			base(DataName)
		{

		}

		protected DISP_INTERVIEW_DICTONARY(IObjectDescription od, Apartment apartment, object pkValue) :
            base(od, apartment, pkValue)
		{

		}

		protected DISP_INTERVIEW_DICTONARY(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
			base(info, context)
		{ }

		#endregion

		#region KernelGetObject
		/// <summary>
		/// Both hooks return this concrete type. The parameterless one copies this object's
		/// DataName rather than using _Entity.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new DISP_INTERVIEW_DICTONARY(od, apartment, pkValue);
		}

		protected override BaseObject KernelGetObject()
		{
			return new DISP_INTERVIEW_DICTONARY(this.DataName);
		}
		#endregion

		#region Методы

		public static DISP_INTERVIEW_DICTONARY GetInstance(bool isNew = true, Apartment apartment = null)
		{
			if (apartment == null)
				return (DISP_INTERVIEW_DICTONARY)BaseObject.GetInstance(_Entity, isNew);
			else return (DISP_INTERVIEW_DICTONARY)apartment.GetInstance(_Entity, isNew);
		}

		/// <summary>
		/// primaryKey is an untyped object that is only forwarded and cast, so its type has to suit
		/// whatever key the entity actually uses.
		/// </summary>
		public static DISP_INTERVIEW_DICTONARY GetInstance(object primaryKey, Apartment apartment = null)
		{
			if (apartment == null)
				return (DISP_INTERVIEW_DICTONARY)BaseObject.GetInstance(_Entity, primaryKey);
			else return (DISP_INTERVIEW_DICTONARY)apartment.GetInstance(_Entity, primaryKey);
		}
		#endregion

		#region Поля
		public IntField IDI
		{
			get
			{
				return (IntField)(Fields[aIDI]);
			}
		}
		
		public StringField INAME
		{
			get
			{
				return (StringField)(Fields[aINAME]);
			}
		}
		#endregion

		#region Выражения

		public static readonly StepString siaIDI = new StepString(aIDI);
		public static readonly StepString siaINAME = new StepString(aINAME);
		#endregion

		#region Перечисления
		#region Проверка

		#endregion Проверка
		#endregion Перечисления
	}
}
