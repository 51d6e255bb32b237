/*
 * Defines the appeal source record bound to ZENDEZO.APPEAL_WAY, with an integer identifier, a
 * code, a name and a vendor choice field. Name constants feed both the typed property lookups in
 * Fields and the StepString path steps. GetInstance fetches new or keyed instances from BaseObject
 * or from a supplied Apartment, and the KernelGetObject overrides make creation return this class.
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
	/// Источники обращений
	/// </summary>
	[Serializable]
	public partial class APPEAL_WAY : ZENDEZODataObject
	{
		#region Имена полей сущности

		/// <summary>
		/// Unlike APPEAL_TYPE, whose identifier is read as a GuidField, this identifier field is
		/// cast to IntField.
		/// </summary>
		public const string aAppealWayID = "AppealWayID";
		public const string aCode = "Code";
		public const string aName = "Name";
		#endregion
		#region Имена коллекций и объектов сущности
		public const string chVendorID = "VendorID";
		#endregion
		#region Имена шагов для доступа к полям

		public static readonly StepString siaAppealWayID = new StepString(aAppealWayID);
		public static readonly StepString siaCode = new StepString(aCode);
		public static readonly StepString siaName = new StepString(aName);
		#endregion

		#region Имена шагов для доступа к коллекциям
		public static readonly StepString sichVendorID = new StepString(chVendorID);
		#endregion

		#region Описание сущности
		new public const string ObjectDescription = @"Источник поступления";
		#endregion
		#region Описание таблицы

		public const string _Entity = @"ZENDEZO.APPEAL_WAY";
		#endregion

		#region Поля

		/// <summary>
		/// Идентификатор
		/// </summary>
		public IntField AppealWayID { get{ return (IntField)this.Fields[aAppealWayID];}}
		/// <summary>
		/// Код
		/// </summary>
		public StringField Code { get{ return (StringField)this.Fields[aCode];}}
		/// <summary>
		/// Наименование
		/// </summary>
		public StringField Name { get{ return (StringField)this.Fields[aName];}}
		#endregion

		#region коллекции объектов класса
		/// <summary>
		/// A choice field; its allowed numbers are listed in _VendorID below.
		/// </summary>
		public ChoiceField VendorID { get{ return (ChoiceField)this.Fields[chVendorID]; }}
		#endregion

		public new static APPEAL_WAY GetInstance(bool isNew = true, Apartment apartment = null)
		{
			if (apartment == null)
				return (APPEAL_WAY)PriteTra.Common.BaseObject.GetInstance(_Entity, isNew);
			else
				return (APPEAL_WAY)apartment.GetInstance(_Entity, isNew);
		}

		/// <summary>
		/// With no apartment the key lookup goes to BaseObject; otherwise the apartment resolves
		/// it, and a result of another type fails the cast with InvalidCastException.
		/// </summary>
		public new static APPEAL_WAY GetInstance(object primaryKey, Apartment apartment = null)
		{
			if (apartment == null)
				return (APPEAL_WAY)PriteTra.Common.BaseObject.GetInstance(_Entity, primaryKey);
			else
				return (APPEAL_WAY)apartment.GetInstance(_Entity, primaryKey);
		}

		#region Новая семья конструкторов
		public APPEAL_WAY() : base(_Entity) {}
		protected APPEAL_WAY(string DataName) : base(DataName) {}
		protected APPEAL_WAY(IObjectDescription od, Apartment apartment, object pkValue)
			: base(od, apartment, pkValue) { }

		#region Новый конструктор PriteTra 3.0
		protected APPEAL_WAY(SerializationInfo info, StreamingContext context) : base(info, context) { }
		/// <summary>
		/// Builds APPEAL_WAY objects from a description, apartment and key; the parameterless
		/// overload reuses the current DataName.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)	{return new APPEAL_WAY(od, apartment, pkValue);}
		protected override PriteTra.Common.BaseObject KernelGetObject(){return new APPEAL_WAY(base.DataName);}
		#endregion Новый конструктор PriteTra 3.0
		#endregion Новая семья конструкторов

		#region Перечисления
		/// <summary>
		/// Values run consecutively from 0 to 5 rather than as powers of two, so each names a
		/// single choice; OR-ing them would collide, e.g. 1 | 2 = 3, which equals _3.
		/// </summary>
		public static class _VendorID
		{
			public const int _0 = 0;
			public const int _1 = 1;
			public const int _2 = 2;
			public const int _3 = 3;
			public const int _4 = 4;
			public const int _5 = 5;
		}
		#endregion
	}
}
