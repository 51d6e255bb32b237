/*
 * Models a feature setting that stores a default appeal type; it derives from the VCLib
 * feature-settings base and is bound to ZENDEZO.DEFAULT_APPEAL_TYPE_FEATURE. Its own field is a
 * reference to an APPEAL_TYPE, read and written through the Fields collection. In a module feature
 * settings context, GetRequiredAttributes asks for two paths through that reference: the appeal
 * type's display name and its theme choice field. APPEAL_TYPE also lists its attributes for the
 * same context type.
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
using VCLib.Entities;
using VCLib.Common;
using VCLib.Data.Common;
using VCLib.View.Common;
using VCLib.Expressions;


namespace ZENDEZO.Entities
{
	/// <summary>
	/// Опция_вид_обращения_по_умолчанию
	/// </summary>
	[Serializable]
	public partial class DEFAULT_APPEAL_TYPE_FEATURE : VCLib.Entities.BASE_FEATURE_SETTINGS
	{

		
		#region Списки коллекций объектов под которых имеются связи в классе
		/// <summary>
		/// Prefix p marks a single referenced object, unlike the a and ch names that hold scalar or
		/// choice data.
		/// </summary>
		public const string pAppealType = "AppealType";
		#endregion
		#region Шаги для доступа к коллекциям классов, под которыми имеются связи в классе и объектов, под которыми имеются связиво один класс
		public static readonly StepString sipAppealType = new StepString(pAppealType);
		#endregion
		#region Описание класса
		new public const string ObjectDescription = @"Опция значение вида обращения по умолчанию";
		#endregion
		#region Описание таблицы

		public const string _Entity = @"ZENDEZO.DEFAULT_APPEAL_TYPE_FEATURE";
		#endregion

		#region Коллекции объектов класса
		/// <summary>
		/// Вид_обращения
		/// </summary>
		
		public APPEAL_TYPE AppealType
		{
			// The stored value is cast to APPEAL_TYPE: an empty reference yields null, while a
			// value of another type throws InvalidCastException.
			get { return (APPEAL_TYPE)this.Fields[pAppealType].Value; }
			set { this.Fields[pAppealType].Value = value; }
		}
		#endregion

		/// <summary>
		/// A null apartment means the static BaseObject factory; otherwise the apartment supplies
		/// the instance.
		/// </summary>
		public new static DEFAULT_APPEAL_TYPE_FEATURE GetInstance(bool isNew = true, Apartment apartment = null)
		{
			if (apartment == null)
				return (DEFAULT_APPEAL_TYPE_FEATURE)PriteTra.Common.BaseObject.GetInstance(_Entity, isNew);
			else
				return (DEFAULT_APPEAL_TYPE_FEATURE)apartment.GetInstance(_Entity, isNew);
		}

		public new static DEFAULT_APPEAL_TYPE_FEATURE GetInstance(object primaryKey, Apartment apartment = null)
		{
			if (apartment == null)
				return (DEFAULT_APPEAL_TYPE_FEATURE)PriteTra.Common.BaseObject.GetInstance(_Entity, primaryKey);
			else
				return (DEFAULT_APPEAL_TYPE_FEATURE)apartment.GetInstance(_Entity, primaryKey);
		}

		#region Новая семья конструкторов
		public DEFAULT_APPEAL_TYPE_FEATURE() : base(_Entity) {}
		protected DEFAULT_APPEAL_TYPE_FEATURE(string DataName) : base(DataName) {}
		protected DEFAULT_APPEAL_TYPE_FEATURE(IObjectDescription od, Apartment apartment, object pkValue)
			: base(od, apartment, pkValue) { }

		#region Новый конструктор PriteTra 3.0
		protected DEFAULT_APPEAL_TYPE_FEATURE(SerializationInfo info, StreamingContext context) : base(info, context) { }
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)	{return new DEFAULT_APPEAL_TYPE_FEATURE(od, apartment, pkValue);}
		protected override PriteTra.Common.BaseObject KernelGetObject(){return new DEFAULT_APPEAL_TYPE_FEATURE(base.DataName);}
		#endregion Новый конструктор PriteTra 3.0
		#endregion Новая семья конструкторов
	
		#region Переопределения
		/// <summary>
		/// Получение списка необходимых атрибутов
		/// </summary>
		public override PriteTra.Expression.PathsCollection GetRequiredAttributes(PriteTra.RequiredAttributeContext context)
		{
			var result = base.GetRequiredAttributes(context);

			if (context is VCLib.ModuleFeatureSettingsContext)
			{
				// These are two-step paths: first the AppealType reference, then the named
				// attribute of the referenced record, so the linked type's display name and theme
				// bits are requested together with the setting itself.
				result.Add(new Path(sipAppealType, BaseObject.SSDisplayName));
				result.Add(new Path(sipAppealType, APPEAL_TYPE.sichThemeBitChoice));
			}
			

			// Contexts other than module feature settings receive the base list untouched.
			return result;
		}

		#endregion
	}
}
