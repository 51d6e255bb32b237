/*
 * Maps one ISZL.DISP_DIRECT_QUESTIONING record, described by ObjectDescription as a questionnaire,
 * onto typed accessors over the base object's Fields collection. Scalar fields come back as field
 * objects. References to SMO, MO, V016_DISPT, DISP_DIRECT and INSURED records are read and written
 * through the Value of the matching field. New or stored instances come from the static
 * GetInstance pair, which go to a supplied Apartment or, without one, to BaseObject. The
 * StepString members carry the same field names for building expressions.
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
	public class DISP_DIRECT_QUESTIONING : ISZLDataObject
	{
		#region Поля
		/// <summary>
		/// Each constant here is the key that a property below passes to Fields, and each is also
		/// wrapped by a StepString, so a property getter and its expression step depend on the same
		/// string.
		/// </summary>
		public const string aDiapDirectQuestioningID = "DiapDirectQuestioningID";
		public const string aENP = "ENP";
		public const string aDate = "Date";
		public const string aCreationDate = "CreationDate";
		#endregion
		#region Ссылки
		public const string pSmo = "Smo";
		public const string pMo = "Mo";
		public const string pV016Dispt = "V016Dispt";
		public const string pDispDirect = "DispDirect";
		public const string pInsured = "Insured";
		#endregion
		#region Коллекции
		#endregion
		#region Константы
		public const string ObjectDescription = "Анкетирование";
		/// <summary>
		/// The public constructor hands _Entity to the base, and both GetInstance overloads pass it
		/// when they ask for an object.
		/// </summary>
		public const string _Entity = "ISZL.DISP_DIRECT_QUESTIONING";
		#endregion

		#region Конструкторы

		public DISP_DIRECT_QUESTIONING() :
			base(_Entity)
		{

		}

		/// <summary>
		/// This constructor lets KernelGetObject, or a derived type, build an instance under a data
		/// name other than _Entity.
		/// </summary>
		protected DISP_DIRECT_QUESTIONING(string DataName) :
			base(DataName)
		{

		}

		/// <summary>
		/// KernelGetObject uses this constructor to build an instance bound to a description, an
		/// apartment and a primary key value.
		/// </summary>
		protected DISP_DIRECT_QUESTIONING(IObjectDescription od, Apartment apartment, object pkValue) :
            base(od, apartment, pkValue)
		{

		}

		protected DISP_DIRECT_QUESTIONING(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
			base(info, context)
		{ }

		#endregion

		#region KernelGetObject
		/// <summary>
		/// These overrides make the factory hooks produce this concrete type. The parameterless
		/// hook reuses this object's DataName instead of _Entity.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new DISP_DIRECT_QUESTIONING(od, apartment, pkValue);
		}

		protected override BaseObject KernelGetObject()
		{
			return new DISP_DIRECT_QUESTIONING(this.DataName);
		}
		#endregion

		#region Методы

		/// <summary>
		/// A null apartment sends the request to BaseObject; otherwise the given apartment creates
		/// the object. With isNew left at true the call asks for a new object. The cast throws
		/// InvalidCastException if the returned object is of another type.
		/// </summary>
		public static DISP_DIRECT_QUESTIONING GetInstance(bool isNew = true, Apartment apartment = null)
		{
			if (apartment == null)
				return (DISP_DIRECT_QUESTIONING)BaseObject.GetInstance(_Entity, isNew);
			else return (DISP_DIRECT_QUESTIONING)apartment.GetInstance(_Entity, isNew);
		}

		/// <summary>
		/// Loads by primary key, routing to the apartment or to BaseObject exactly as the overload
		/// above does, and casting the result the same way.
		/// </summary>
		public static DISP_DIRECT_QUESTIONING GetInstance(object primaryKey, Apartment apartment = null)
		{
			if (apartment == null)
				return (DISP_DIRECT_QUESTIONING)BaseObject.GetInstance(_Entity, primaryKey);
			else return (DISP_DIRECT_QUESTIONING)apartment.GetInstance(_Entity, primaryKey);
		}
		#endregion

		#region Поля
		public GuidField DiapDirectQuestioningID
		{
			get
			{
				return (GuidField)(Fields[aDiapDirectQuestioningID]);
			}
		}
		
		public StringField ENP
		{
			get
			{
				return (StringField)(Fields[aENP]);
			}
		}
		
		public DateTimeField Date
		{
			get
			{
				return (DateTimeField)(Fields[aDate]);
			}
		}
		
		public DateTimeField CreationDate
		{
			get
			{
				return (DateTimeField)(Fields[aCreationDate]);
			}
		}
		#endregion

		#region Ссылки
		/// <summary>
		/// Each reference getter casts Fields[...].Value to the referenced entity type, and each
		/// setter stores the object straight into that field's Value.
		/// </summary>
		public SMO Smo
		{
			get
			{
				return (SMO)(Fields[pSmo].Value);
			}
			set
			{
				Fields[pSmo].Value = value;
			}
		}
		public MO Mo
		{
			get
			{
				return (MO)(Fields[pMo].Value);
			}
			set
			{
				Fields[pMo].Value = value;
			}
		}
		public V016_DISPT V016Dispt
		{
			get
			{
				return (V016_DISPT)(Fields[pV016Dispt].Value);
			}
			set
			{
				Fields[pV016Dispt].Value = value;
			}
		}
		public DISP_DIRECT DispDirect
		{
			get
			{
				return (DISP_DIRECT)(Fields[pDispDirect].Value);
			}
			set
			{
				Fields[pDispDirect].Value = value;
			}
		}
		public INSURED Insured
		{
			get
			{
				return (INSURED)(Fields[pInsured].Value);
			}
			set
			{
				Fields[pInsured].Value = value;
			}
		}
		#endregion

		#region Коллекции
		#endregion

		#region Выражения

		/// <summary>
		/// These wrap the same names as the constants above. They serve as expression steps in
		/// queries and, as DISP_DIRECT_STATUS shows, as keys in validation results.
		/// </summary>
		public static readonly StepString siaDiapDirectQuestioningID = new StepString(aDiapDirectQuestioningID);
		public static readonly StepString siaENP = new StepString(aENP);
		public static readonly StepString siaDate = new StepString(aDate);
		public static readonly StepString siaCreationDate = new StepString(aCreationDate);
		#region Выражения ссылок
		public static readonly StepString sipSmo = new StepString(pSmo);
		public static readonly StepString sipMo = new StepString(pMo);
		public static readonly StepString sipV016Dispt = new StepString(pV016Dispt);
		public static readonly StepString sipDispDirect = new StepString(pDispDirect);
		public static readonly StepString sipInsured = new StepString(pInsured);
		#endregion Выражения ссылок
		#endregion

		#region Перечисления
		#region Проверка

		#endregion Проверка
		#endregion Перечисления
	}
}
