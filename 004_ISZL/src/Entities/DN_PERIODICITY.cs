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
    public partial class DN_PERIODICITY: ISZLDataObject
    {

		#region Получение экземпляра объекта

		/// <summary>
		/// Создание экземпляра объекта
		/// </summary>
		/// <param name="isNew">Признак добавления нового объекта. Используется для всех необходимых перекрываемых методов </param>
		/// /// <param name="apartment">приложение. Если значение null, то используется по-умолчанию текущее</param>
		public static DN_PERIODICITY GetInstance(bool isNew = true, PriteTra.Common.Apartment apartment = null)
		{
			// With no apartment given, the default current application creates the instance;
			// otherwise the given apartment does.
			if (apartment == null)
			    return (DN_PERIODICITY)PriteTra.Common.BaseObject.GetInstance(_Entity, isNew);
			else
				return (DN_PERIODICITY)apartment.GetInstance(_Entity, isNew);
		}

		/// <summary>
		/// Получение экземпляра объекта по заранее определенному значению первичного ключа
		/// </summary>
		/// <param name="primaryKey">Значение первичного ключа</param>
		/// <param name="apartment">приложение. Если значение null, то используется по-умолчанию текущее</param>
		public static DN_PERIODICITY GetInstance(object primaryKey, PriteTra.Common.Apartment apartment = null)
		{
			// Lookup by primary key, using the given apartment or the default current one when
			// null.
			if (apartment == null)
			    return (DN_PERIODICITY) PriteTra.Common.BaseObject.GetInstance(_Entity, primaryKey);
			else
			    return (DN_PERIODICITY)apartment.GetInstance(_Entity, primaryKey);
		}

        #endregion

		/// <inheritdoc/>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			// Framework factory that keeps the DN_PERIODICITY type for objects bound to a
			// description, apartment and key.
			return new DN_PERIODICITY(od, apartment, pkValue);
		}

		/// <inheritdoc/>
		protected override BaseObject KernelGetObject()
		{
			// Framework factory for an empty instance under the current DataName.
			return new DN_PERIODICITY(DataName);
		}

		#region Конструкторы класса

		/// <summary>
		/// Конструктор объекта
		/// </summary>
		public DN_PERIODICITY() : base(_Entity)
		{ }

		/// <summary>
		/// Конструктор объекта
		/// </summary>
		protected DN_PERIODICITY(string DataName) : base(DataName)
		{ }

		/// <summary>
		/// Конструктор объекта
		/// </summary>
		protected DN_PERIODICITY(IObjectDescription od, Apartment apartment, object pkValue)
			: base(od, apartment, pkValue)
		{ }

		/// <summary>
		/// Конструктор объекта.
		/// Необходим для реализации сериализации объекта
		/// </summary>
		/// <param name="info">Объект, содержащий сериализованные данные о типе объекта</param>
		/// <param name="context">Объект, содержащий контекстные сериализованные данные об источнике сериализованного объекта</param>
		protected DN_PERIODICITY(SerializationInfo info, StreamingContext context) : base(info, context)
		{ }

		#endregion

		#region Поля, скрипты, подписи и параметры для доступа к ним

		#region Скрипты для работы с фильтрами

		/// <summary>
		/// Описание класса,отображаемое в пользовательском интерфейсе
		/// </summary>
		public new const string ObjectDescription = "Периодичность диспансерных осмотров";

		/// <summary>
		/// Внутреннее имя класса
		/// </summary>
		public const string _Entity = "ISZL.DN_PERIODICITY";

		#endregion

		#region Поля объекта

		/// <summary>
		/// Свойство для доступа к полю "ID"
		/// </summary>
		public GuidField ID => (GuidField)Fields[aID];

		/// <summary>
		/// Свойство для доступа к полю "Periodicity"
		/// </summary>
		public StringField Periodicity => (StringField)Fields[aPeriodicity];

		/// <summary>
		/// Свойство для доступа к полю "Duration"
		/// </summary>
		public StringField Duration => (StringField)Fields[aDuration];

		#endregion



		#region Названия полей 

		/// <summary>
		/// Внутреннее имя поля "ID"
		/// </summary>
		public const string aID = "ID";
		
		/// <summary>
		/// Внутреннее имя поля "Periodicity"
		/// Переодичность в месяцах
		/// </summary>
		public const string aPeriodicity = "Periodicity";

		/// <summary>
		/// Внутреннее имя поля "Duration"
		/// Длительность осмотра в рабочих днях
		/// </summary>
		public const string aDuration = "Duration";
		
		#endregion




		#region Объявления StepAttribute

		/// <summary>
		/// Объявление для доступа к атрибуту "ID"
		/// </summary>
		public static readonly StepString siaID = new StepString(aID);

		/// <summary>
		/// Объявление для доступа к атрибуту "Periodicity"
		/// Переодичность в месяцах
		/// </summary>
		public static readonly StepString siaPeriodicity = new StepString(aPeriodicity);

		/// <summary>
		/// Объявление для доступа к атрибуту "Duration"
		/// Длительность осмотра в рабочих днях
		/// </summary>
		public static readonly StepString siaDuration = new StepString(aDuration);
		
		#endregion



        #endregion

    }
}
