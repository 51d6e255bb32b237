using System;
using PriteTra;
using PriteTra.Attributes;
using PriteTra.Common;
using PriteTra.Common.Collections;
using PriteTra.Common.Fields;
using PriteTra.Common.Types;
using PriteTra.Description;
using PriteTra.Expression;
using PriteTra.IntervalAttributes;
using PriteTra.Linq.Expression;
using PriteTra.Linq.Queryable;
using System.Runtime.Serialization;

namespace ISZL.Entities
{

    /// <summary>
    /// <%Description%>
    /// </summary>
    [Serializable]
    public class DN_PERIODICITY_MKB_RANGES: ISZLDataObject
    {

		#region Получение экземпляра объекта

		/// <summary>
		/// Создание экземпляра объекта
		/// </summary>
		/// <param name="isNew">Признак добавления нового объекта. Используется для всех необходимых перекрываемых методов </param>
		/// /// <param name="apartment">приложение. Если значение null, то используется по-умолчанию текущее</param>
		public static DN_PERIODICITY_MKB_RANGES GetInstance(bool isNew = true, PriteTra.Common.Apartment apartment = null)
		{
			// With no apartment given, the default current application creates the instance;
			// otherwise the given apartment does.
			if (apartment == null)
			    return (DN_PERIODICITY_MKB_RANGES)PriteTra.Common.BaseObject.GetInstance(_Entity, isNew);
			else
				return (DN_PERIODICITY_MKB_RANGES)apartment.GetInstance(_Entity, isNew);
		}

		/// <summary>
		/// Получение экземпляра объекта по заранее определенному значению первичного ключа
		/// </summary>
		/// <param name="primaryKey">Значение первичного ключа</param>
		/// <param name="apartment">приложение. Если значение null, то используется по-умолчанию текущее</param>
		public static DN_PERIODICITY_MKB_RANGES GetInstance(object primaryKey, PriteTra.Common.Apartment apartment = null)
		{
			// Lookup by primary key, using the given apartment or the default current one when
			// null.
			if (apartment == null)
			    return (DN_PERIODICITY_MKB_RANGES) PriteTra.Common.BaseObject.GetInstance(_Entity, primaryKey);
			else
			    return (DN_PERIODICITY_MKB_RANGES)apartment.GetInstance(_Entity, primaryKey);
		}

        #endregion

		/// <inheritdoc/>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			// Framework factory that keeps this link type for objects bound to a description,
			// apartment and key.
			return new DN_PERIODICITY_MKB_RANGES(od, apartment, pkValue);
		}

		/// <inheritdoc/>
		protected override BaseObject KernelGetObject()
		{
			// Framework factory for an empty instance under the current DataName.
			return new DN_PERIODICITY_MKB_RANGES(DataName);
		}

		#region Конструкторы класса

		/// <summary>
		/// Конструктор объекта
		/// </summary>
		public DN_PERIODICITY_MKB_RANGES() : base(_Entity)
		{ }

		/// <summary>
		/// Конструктор объекта
		/// </summary>
		protected DN_PERIODICITY_MKB_RANGES(string DataName) : base(DataName)
		{ }

		/// <summary>
		/// Конструктор объекта
		/// </summary>
		protected DN_PERIODICITY_MKB_RANGES(IObjectDescription od, Apartment apartment, object pkValue)
			: base(od, apartment, pkValue)
		{ }

		/// <summary>
		/// Конструктор объекта.
		/// Необходим для реализации сериализации объекта
		/// </summary>
		/// <param name="info">Объект, содержащий сериализованные данные о типе объекта</param>
		/// <param name="context">Объект, содержащий контекстные сериализованные данные об источнике сериализованного объекта</param>
		protected DN_PERIODICITY_MKB_RANGES(SerializationInfo info, StreamingContext context) : base(info, context)
		{ }

		#endregion

		#region Поля, скрипты, подписи и параметры для доступа к ним

		#region Скрипты для работы с фильтрами

		/// <summary>
		/// Описание класса,отображаемое в пользовательском интерфейсе
		/// </summary>
		public new const string ObjectDescription = "Периодичность осмотров по диапазонам МКБ";

		/// <summary>
		/// Внутреннее имя класса
		/// </summary>
		public const string _Entity = "ISZL.DN_PERIODICITY_MKB_RANGES";

		#endregion

		#region Поля объекта

		/// <summary>
		/// Свойство для доступа к полю "DnPeriodicityMkbRangesID"
		/// </summary>
		public GuidField DnPeriodicityMkbRangesID => (GuidField)Fields[aDnPeriodicityMkbRangesID];

		/// <summary>
		/// Свойство для доступа к полю "DnPeriodicity". 
		/// </summary>
		public DN_PERIODICITY DnPeriodicity
		{
			// Each link row ties one periodicity record to one named diagnosis range; the cast
			// throws if the pointer holds another type.
			get => (DN_PERIODICITY)Fields[pDnPeriodicity].Value;
			set => Fields[pDnPeriodicity].Value = value;
		}

		/// <summary>
		/// Свойство для доступа к полю "MkbNamedRange". 
		/// </summary>
		public MKB_NAMED_RANGE MkbNamedRange
		{
			// Named MKB range that the linked periodicity applies to; null when the pointer is
			// unset.
			get => (MKB_NAMED_RANGE)Fields[pMkbNamedRange].Value;
			set => Fields[pMkbNamedRange].Value = value;
		}

		#endregion



		#region Названия полей 

		/// <summary>
		/// Внутреннее имя поля "DnPeriodicityMkbRangesID"
		/// </summary>
		public const string aDnPeriodicityMkbRangesID = "DnPeriodicityMkbRangesID";
		
		#endregion


		#region Названия указателей 

		/// <summary>
		/// Внутреннее имя указателя "DnPeriodicity"
		/// </summary>
		public const string pDnPeriodicity = "DnPeriodicity";

		/// <summary>
		/// Внутреннее имя указателя "MkbNamedRange"
		/// </summary>
		public const string pMkbNamedRange = "MkbNamedRange";
		
		#endregion

		
		#region Объявления StepAttribute

		/// <summary>
		/// Объявление для доступа к атрибуту "DnPeriodicityMkbRangesID"
		/// </summary>
		public static readonly StepString siaDnPeriodicityMkbRangesID = new StepString(aDnPeriodicityMkbRangesID);

		#endregion

		#region Объявления StepPointer

		/// <summary>
		/// Объявление для доступа к указателю "DnPeriodicity"
		/// </summary>
		public static readonly StepString sipDnPeriodicity = new StepString(pDnPeriodicity);

		/// <summary>
		/// Объявление для доступа к указателю "MkbNamedRange"
		/// </summary>
		public static readonly StepString sipMkbNamedRange = new StepString(pMkbNamedRange);
		
		#endregion


        #endregion

    }
}
