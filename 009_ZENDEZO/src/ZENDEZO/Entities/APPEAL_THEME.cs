/*
 * Defines the APPEAL_THEME entity, a reference record with a GUID key, a code, a previous code, a
 * theme text, a boolean InfoBox flag and a choice-valued Type. Each field has a string key
 * constant, a typed property that casts Fields[key], and a static StepString for the same key.
 * Objects are obtained through GetInstance, with or without an apartment, or through the
 * KernelGetObject overrides.
 */
using System;
using System.Runtime.Serialization;
using PriteTra.Description;
using PriteTra.Common;
using PriteTra.Common.Fields;

namespace ZENDEZO.Entities
{
    [Serializable]
    public partial class APPEAL_THEME : ZENDEZODataObject
    {
        public APPEAL_THEME() : base(_Entity) { }
        protected APPEAL_THEME(string DataName) : base(DataName) { }
        protected APPEAL_THEME(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected APPEAL_THEME(SerializationInfo info, StreamingContext context) : base(info, context) { }

        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
        {
            return new APPEAL_THEME(od, apartment, pkValue);
        }

        /// <summary>
        /// This parameterless factory override copies the current DataName into a new APPEAL_THEME
        /// through the protected string constructor.
        /// </summary>
        protected override BaseObject KernelGetObject()
        {
            return new APPEAL_THEME(DataName);
        }

        public const string aAppealThemeID = "AppealThemeID";
        /// <summary>
        ///Поле UID (ИД)
        /// </summary>
        public GuidField AppealThemeID { get { return (GuidField)Fields[aAppealThemeID]; } }
        public static readonly PriteTra.Expression.StepString siaAppealThemeID = new PriteTra.Expression.StepString(aAppealThemeID);

        public const string aCode = "Code";
        /// <summary>
        ///Код
        /// </summary>
        public StringField Code { get { return (StringField)Fields[aCode]; } }
        public static readonly PriteTra.Expression.StepString siaCode = new PriteTra.Expression.StepString(aCode);

        public const string aTheme = "Theme";
        /// <summary>
        ///Тема
        /// </summary>
        public StringField Theme { get { return (StringField)Fields[aTheme]; } }
        public static readonly PriteTra.Expression.StepString siaTheme = new PriteTra.Expression.StepString(aTheme);

        public const string aCodeOld = "CodeOld";
        /// <summary>
        ///Код (старый)
        /// </summary>
        public StringField CodeOld { get { return (StringField)Fields[aCodeOld]; } }
        public static readonly PriteTra.Expression.StepString siaCodeOld = new PriteTra.Expression.StepString(aCodeOld);

        public const string aInfoBox = "InfoBox";
        /// <summary>
        ///Кол- во обращений за последний месяц
        /// </summary>
        public BoolField InfoBox { get { return (BoolField)Fields[aInfoBox]; } }
        public static readonly PriteTra.Expression.StepString siaInfoBox = new PriteTra.Expression.StepString(aInfoBox);

        public const string chType = "Type";
        /// <summary>
        ///Тип
        /// </summary>
        public ChoiceField Type { get { return (ChoiceField)Fields[chType]; } }
        public static readonly PriteTra.Expression.StepString sichType = new PriteTra.Expression.StepString(chType);

        /// <summary>
        /// The Type values are seven distinct powers of two, from 1 to 64. A bitwise OR of several
        /// of them, such as _2 | _8 = 10, never equals another single value or another combination.
        /// </summary>
        public static class _Type
        {
            public const int _1 = 1;
            public const int _2 = 2;
            public const int _4 = 4;
            public const int _8 = 8;
            public const int _16 = 16;
            public const int _32 = 32;
            public const int _64 = 64;
        }

        public new const string ObjectDescription = "Справочник тем обращений граждан";

        public new const string _Entity = "ZENDEZO.APPEAL_THEME";
        /// <summary>
        /// GetInstance() or GetInstance(false) binds to this overload, while a key passed as object
        /// binds to the next one. The result is cast to APPEAL_THEME, and that cast holds only if
        /// the entity name yields this class.
        /// </summary>
        public static APPEAL_THEME GetInstance(bool isNew = true, Apartment apartment = null)
        {
            if (apartment == null)
                return (APPEAL_THEME)GetInstance(_Entity, isNew);
            else
                return (APPEAL_THEME)apartment.GetInstance(_Entity, isNew);
        }

        public static APPEAL_THEME GetInstance(object primaryKey, Apartment apartment = null)
        {
            if (apartment == null)
                return (APPEAL_THEME)GetInstance(_Entity, primaryKey);
            else
                return (APPEAL_THEME)apartment.GetInstance(_Entity, primaryKey);
        }
    }
}
