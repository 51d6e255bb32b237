/*
 * Defines the abstract system user entity for ZENDEZO.USERS. It extends the VCLib base user with a
 * reference to the insurance-agent record and with three abstract organisation members that
 * concrete subclasses must supply. The GetInstance overloads fetch new or keyed users through
 * BaseObject or a given Apartment and cast the result to USERS.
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
using ZENDEZO.Entities.Interfaces;

namespace ZENDEZO.Entities
{
    /// <summary>
    /// Пользователи системы
    /// </summary>
    [Serializable]
    public abstract partial class USERS : VCLib.Entities.BASE_USERS, ICallCenterUser
    {
        #region Списки коллекций объектов под которых имеются связи в классе
        public const string pDictInsuranceAgent = "DictInsuranceAgent";
        #endregion
        #region Шаги для доступа к коллекциям классов, под которыми имеются связи в классе и объектов, под которыми имеются связиво один класс
        public static readonly StepString sipDictInsuranceAgent = new StepString(pDictInsuranceAgent);
        #endregion
        #region Описание класса
        new public const string ObjectDescription = @"Пользователи системы";
        #endregion
        #region Описание таблицы

        new public const string _Entity = @"ZENDEZO.USERS";
        #endregion

        #region Методы класса

        /// <summary>
        /// Because USERS is abstract, a successful cast means the factory returned some concrete
        /// subclass; any other type throws InvalidCastException.
        /// </summary>
        public new static USERS GetInstance(bool isNew = true, Apartment apartment = null)
        {
            if (apartment == null)
                return (USERS)PriteTra.Common.BaseObject.GetInstance(_Entity, isNew);
            else
                return (USERS)apartment.GetInstance(_Entity, isNew);
        }

        public new static USERS GetInstance(object primaryKey, Apartment apartment = null)
        {
            if (apartment == null)
                return (USERS)PriteTra.Common.BaseObject.GetInstance(_Entity, primaryKey);
            else
                return (USERS)apartment.GetInstance(_Entity, primaryKey);
        }
        #endregion

		/// <summary>
		/// Abstract: every concrete subclass must implement the organisation identifier, code and
		/// type.
		/// </summary>
		public abstract Guid? OrganizationID { get; }
		public abstract string OrganizationCode { get; }
		public abstract OrganizationType OrganizationType { get; }

		#region Новая семья конструкторов
		/// <summary>
		/// Public on an abstract class, so only subclass constructors can call it; subclasses that
		/// chain to it take the ZENDEZO.USERS name, and the protected overload lets them pass
		/// another.
		/// </summary>
		public USERS() : base(_Entity) { }
        protected USERS(string DataName) : base(DataName) { }
        protected USERS(IObjectDescription od, Apartment apartment, object pkValue)
            : base(od, apartment, pkValue)
        {

        }

        #region Новый конструктор PriteTra 3.0
        protected USERS(SerializationInfo info, StreamingContext context) : base(info, context) { }

        #endregion Новый конструктор PriteTra 3.0
        #endregion Новая семья конструкторов

        #region Коллекция HOV

        /// <summary>
        /// Данные инспектора
        /// </summary>

        public DICT_INSURANCE_AGENT DictInsuranceAgent
        {
            // An empty reference reads as null; a stored value that is not a DICT_INSURANCE_AGENT
            // throws InvalidCastException.
            get { return (DICT_INSURANCE_AGENT)this.Fields[pDictInsuranceAgent].Value; }
            set { this.Fields[pDictInsuranceAgent].Value = value; }
        }
		#endregion
	}
}
