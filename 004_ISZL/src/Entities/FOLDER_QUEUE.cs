/*
 * Extends the integration queue with settings for folder-based processing: CreateSubfolders,
 * FileFilter, FailPath, IsUnloadOriginal, FlkPath and an OrderingType choice. It inherits every
 * INTEGRATION_QUEUE field. Its Initialize first runs the parent's, which sets State to 0 and
 * ThreadCount to 1, and then sets OrderingType to 0. Its constructors pass ISZL.FOLDER_QUEUE up
 * through INTEGRATION_QUEUE. Its own GetInstance overloads hide the parent's, so this entity is
 * requested through FOLDER_QUEUE.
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
	public partial class FOLDER_QUEUE : INTEGRATION_QUEUE
	{
		#region Поля
		public const string aCreateSubfolders = "CreateSubfolders";
		public const string aFileFilter = "FileFilter";
		public const string aFailPath = "FailPath";
		public const string aIsUnloadOriginal = "IsUnloadOriginal";
		public const string aFlkPath = "FlkPath";
		public const string chOrderingType = "OrderingType";
		#endregion
		#region Константы
		public const string ObjectDescription = "Интеграционная очередь на основе директорий";
		public const string _Entity = "ISZL.FOLDER_QUEUE";
		#endregion

		#region Конструкторы

		/// <summary>
		/// Passing this class's _Entity up the chain means INTEGRATION_QUEUE's string constructor
		/// receives ISZL.FOLDER_QUEUE rather than its own name.
		/// </summary>
		public FOLDER_QUEUE() :
			base(_Entity)
		{

		}

		protected FOLDER_QUEUE(string DataName) :
			base(DataName)
		{

		}

		protected FOLDER_QUEUE(IObjectDescription od, Apartment apartment, object pkValue) :
            base(od, apartment, pkValue)
		{

		}

		protected FOLDER_QUEUE(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
			base(info, context)
		{ }

		#endregion

		#region KernelGetObject
		/// <summary>
		/// Overriding both hooks again is needed so that the factory produces FOLDER_QUEUE objects,
		/// not the INTEGRATION_QUEUE instances the parent's overrides return.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new FOLDER_QUEUE(od, apartment, pkValue);
		}

		protected override BaseObject KernelGetObject()
		{
			return new FOLDER_QUEUE(this.DataName);
		}
		#endregion

		#region Методы

		/// <summary>
		/// These static methods have the same signatures as INTEGRATION_QUEUE's and hide them.
		/// Calling INTEGRATION_QUEUE.GetInstance still asks for ISZL.INTEGRATION_QUEUE.
		/// </summary>
		public static FOLDER_QUEUE GetInstance(bool isNew = true, Apartment apartment = null)
		{
			if (apartment == null)
				return (FOLDER_QUEUE)BaseObject.GetInstance(_Entity, isNew);
			else return (FOLDER_QUEUE)apartment.GetInstance(_Entity, isNew);
		}

		public static FOLDER_QUEUE GetInstance(object primaryKey, Apartment apartment = null)
		{
			if (apartment == null)
				return (FOLDER_QUEUE)BaseObject.GetInstance(_Entity, primaryKey);
			else return (FOLDER_QUEUE)apartment.GetInstance(_Entity, primaryKey);
		}
		/// <summary>
		/// For a new folder queue, the base sets State to _State._0 and ThreadCount to 1, and this
		/// line then sets OrderingType to _OrderingType._0. All three are set before a caller
		/// touches the object.
		/// </summary>
		protected override void Initialize()
		{
			base.Initialize();
			OrderingType.Value = _OrderingType._0;
		}
		#endregion

		#region Поля
		public BoolField CreateSubfolders
		{
			get
			{
				return (BoolField)(Fields[aCreateSubfolders]);
			}
		}
		
		public StringField FileFilter
		{
			get
			{
				return (StringField)(Fields[aFileFilter]);
			}
		}
		
		public StringField FailPath
		{
			get
			{
				return (StringField)(Fields[aFailPath]);
			}
		}
		
		public BoolField IsUnloadOriginal
		{
			get
			{
				return (BoolField)(Fields[aIsUnloadOriginal]);
			}
		}
		
		public StringField FlkPath
		{
			get
			{
				return (StringField)(Fields[aFlkPath]);
			}
		}
		
		/// <summary>
		/// OrderingType is a ChoiceField whose codes are the _OrderingType constants. It has no
		/// setter of its own; its Value is assigned directly.
		/// </summary>
		public ChoiceField OrderingType
		{
			get
			{
				return (ChoiceField)(Fields[chOrderingType]);
			}
		}
		#endregion

		#region Выражения

		public static readonly StepString siaCreateSubfolders = new StepString(aCreateSubfolders);
		public static readonly StepString siaFileFilter = new StepString(aFileFilter);
		public static readonly StepString siaFailPath = new StepString(aFailPath);
		public static readonly StepString siaIsUnloadOriginal = new StepString(aIsUnloadOriginal);
		public static readonly StepString siaFlkPath = new StepString(aFlkPath);
		#region Cхема значений полей типа выбор
		public static readonly StepString sichOrderingType = new StepString(chOrderingType);
		// Код - Имя - Код для печати
		#region OrderingType
		#region Значения OrderingType
		public static class _OrderingType
		{
			/// <summary>
			/// The ordering codes run from 0 through 5, and Initialize picks _0 as the default.
			/// </summary>
			public const int _0 = 0;
			public const int _1 = 1;
			public const int _2 = 2;
			public const int _3 = 3;
			public const int _4 = 4;
			public const int _5 = 5;
		}
		#endregion Значения OrderingType
		#endregion OrderingType
		#endregion Cхема значений полей типа выбор
		#endregion

		#region Перечисления
		#region Проверка

		#endregion Проверка
		#endregion Перечисления
	}
}
