/*
 * Extends ORGANIZATION with a required choice field for the kind of organisation. The new _Entity
 * hides the base one and the constructors pass it down, so the inherited DefineCommands sees this
 * entity name and offers the add command. InternalValidate builds on the base validation result
 * and adds an error when the choice is empty. The hiding GetInstance overloads request this entity
 * name and cast the result to this class.
 */
using System;
using System.Runtime.Serialization;

using PriteTra;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Description;

namespace ISZL.Entities
{
    using Expression = PriteTra.Expression; // the platform's, not ISZL.Expression
    /// <summary>
    /// Иные организации
    /// </summary>
    [Serializable]
    public partial class OTHER_ORGANIZATION : ORGANIZATION
    {
        /// <summary>
        /// The prefix is ch rather than a, matching the ChoiceField property that reads this
        /// column.
        /// </summary>
        public const string chType = "Type"; // Выбор: Вид организации

        public new const string ObjectDescription = "Иные организации";
        public new const string _Entity = "ISZL.OTHER_ORGANIZATION";

        public static readonly Expression.StepString sichType = new Expression.StepString(chType);

        /// <summary>
        /// Integer values for the Type choice, grouped so that callers can compare against named
        /// constants instead of bare numbers.
        /// </summary>
        public static class _Type
        {
            public const int _0 = 0; // Страховая медицинская организация
            public const int _1 = 1; // Страховая организация
            public const int _2 = 2; // Медицинская организация
        }

        public OTHER_ORGANIZATION() : base(_Entity) { }
        protected OTHER_ORGANIZATION(string DataName) : base(DataName) { }
        protected OTHER_ORGANIZATION(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected OTHER_ORGANIZATION(SerializationInfo info, StreamingContext context) : base(info, context) { }

        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
        {
            return new OTHER_ORGANIZATION(od, apartment, pkValue);
        }

        protected override BaseObject KernelGetObject()
        {
            return new OTHER_ORGANIZATION(DataName);
        }

        // Поля

        /// <summary>
        /// Выбор: Вид организации
        /// </summary>
        public ChoiceField Type { get { return (ChoiceField)Fields[chType]; } }

        /// <summary>
        /// Adds nothing to the base initialisation; it only forwards the call.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();
        }

        /// <summary>
        /// Errors from ORGANIZATION are collected first. A missing Type then adds a required-field
        /// message keyed by this object and sichType, so an object with a name but no kind still
        /// fails validation.
        /// </summary>
        protected override ValidateErrorsCollection InternalValidate(ValidationContext context)
        {
            ValidateErrorsCollection collection = base.InternalValidate(context);

            if (Type.IsNull)
            {
                collection[this, sichType] = "Обязательное поле";
            }

            return collection;
        }

        public new static OTHER_ORGANIZATION GetInstance(bool isNew = true, Apartment apartment = null)
        {
            if (apartment == null)
            {
                return (OTHER_ORGANIZATION)BaseObject.GetInstance(_Entity, isNew);
            }
            else
            {
                return (OTHER_ORGANIZATION)apartment.GetInstance(_Entity, isNew);
            }
        }
        public new static OTHER_ORGANIZATION GetInstance(object primaryKey, Apartment apartment = null)
        {
            if (apartment == null)
            {
                return (OTHER_ORGANIZATION)BaseObject.GetInstance(_Entity, primaryKey);
            }
            else
            {
                return (OTHER_ORGANIZATION)apartment.GetInstance(_Entity, primaryKey);
            }
        }
    }

}
