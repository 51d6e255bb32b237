/*
 * Holds one saved set of custom-form settings: designer and lexeme strings, the settings file
 * name, an edit date, and references to a file, an entity and a user. Scalar columns are read
 * through typed field wrappers. References go through the field's Value, are cast to the related
 * entity class on get and are stored as given on set. Initialize stamps the current user and date
 * over the base setup, and GetEntitiesName is a virtual hook that returns null unless a subclass
 * overrides it.
 */
using System;
using System.Runtime.Serialization;

using VCLib.Entities;
using PriteTra;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Description;

namespace ISZL.Entities
{
    using Expression = PriteTra.Expression; // the platform's, not ISZL.Expression
    /// <summary>
    /// Базовые настройки кастомной формы
    /// </summary>
    [Serializable]
    public partial class PROPERTY_CUSTOM_FORM_BASE : ISZLDataObject
    {
        /// <summary>
        /// The a-constants name scalar columns read through typed field objects. The p-constants
        /// name reference columns whose values are whole entity objects.
        /// </summary>
        public const string aPropertyCustomFormBaseID = "PropertyCustomFormBaseID"; // Пк
        public const string aDesigner = "Designer"; // Дизайнер
        public const string aLexem = "Lexem"; // Лексема
        public const string aEditingDate = "EditingDate"; // Дата редактирования
        public const string aPropertyName = "PropertyName"; // Имя файла настройки
        public const string pFile = "File"; // Файл
        public const string pEntities = "Entities"; // Сущность
        public const string pUsers = "Users"; // Пользователь

        public const string ObjectDescription = "Базовые настройки кастомной формы";
        public const string _Entity = "ISZL.PROPERTY_CUSTOM_FORM_BASE";

        public static readonly Expression.StepString siaPropertyCustomFormBaseID = new Expression.StepString(aPropertyCustomFormBaseID);
        public static readonly Expression.StepString siaDesigner = new Expression.StepString(aDesigner);
        public static readonly Expression.StepString siaLexem = new Expression.StepString(aLexem);
        public static readonly Expression.StepString siaEditingDate = new Expression.StepString(aEditingDate);
        public static readonly Expression.StepString siaPropertyName = new Expression.StepString(aPropertyName);
        public static readonly Expression.StepString sipFile = new Expression.StepString(pFile);
        public static readonly Expression.StepString sipEntities = new Expression.StepString(pEntities);
        public static readonly Expression.StepString sipUsers = new Expression.StepString(pUsers);

        public PROPERTY_CUSTOM_FORM_BASE() : base(_Entity) { }
        protected PROPERTY_CUSTOM_FORM_BASE(string DataName) : base(DataName) { }
        protected PROPERTY_CUSTOM_FORM_BASE(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected PROPERTY_CUSTOM_FORM_BASE(SerializationInfo info, StreamingContext context) : base(info, context) { }

        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
        {
            return new PROPERTY_CUSTOM_FORM_BASE(od, apartment, pkValue);
        }

        protected override BaseObject KernelGetObject()
        {
            return new PROPERTY_CUSTOM_FORM_BASE(DataName);
        }

        // Поля

        /// <summary>
        /// Пк
        /// </summary>
        public GuidField PropertyCustomFormBaseID { get { return (GuidField)Fields[aPropertyCustomFormBaseID]; } }

        /// <summary>
        /// Дизайнер
        /// </summary>
        public StringField Designer { get { return (StringField)Fields[aDesigner]; } }

        /// <summary>
        /// Лексема
        /// </summary>
        public StringField Lexem { get { return (StringField)Fields[aLexem]; } }

        /// <summary>
        /// Дата редактирования
        /// </summary>
        public DateTimeField EditingDate { get { return (DateTimeField)Fields[aEditingDate]; } }

        /// <summary>
        /// Имя файла настройки
        /// </summary>
        public StringField PropertyName { get { return (StringField)Fields[aPropertyName]; } }

        /// <summary>
        /// Файл
        /// </summary>
        public FILE File { get { return (FILE)Fields[pFile].Value; } set { Fields[pFile].Value = value; } }

        /// <summary>
        /// Сущность
        /// </summary>
        public ENTITIES Entities { get { return (ENTITIES)Fields[pEntities].Value; } set { Fields[pEntities].Value = value; } }

        /// <summary>
        /// Пользователь
        /// </summary>
        public USERS Users { get { return (USERS)Fields[pUsers].Value; } set { Fields[pUsers].Value = value; } }

        /// <summary>
        /// No apartment means the platform-wide factory is used; otherwise the apartment supplies
        /// the object. The result is cast to this class, so another returned type raises
        /// InvalidCastException.
        /// </summary>
        public static PROPERTY_CUSTOM_FORM_BASE GetInstance(bool isNew = true, Apartment apartment = null)
        {
            if (apartment == null)
            {
                return (PROPERTY_CUSTOM_FORM_BASE)BaseObject.GetInstance(_Entity, isNew);
            }
            else
            {
                return (PROPERTY_CUSTOM_FORM_BASE)apartment.GetInstance(_Entity, isNew);
            }
        }
        /// <summary>
        /// Loads by primary key, using the same apartment rule as the isNew overload.
        /// </summary>
        public static PROPERTY_CUSTOM_FORM_BASE GetInstance(object primaryKey, Apartment apartment = null)
        {
            if (apartment == null)
            {
                return (PROPERTY_CUSTOM_FORM_BASE)BaseObject.GetInstance(_Entity, primaryKey);
            }
            else
            {
                return (PROPERTY_CUSTOM_FORM_BASE)apartment.GetInstance(_Entity, primaryKey);
            }
        }

        /// <summary>
        /// Returns null here, so callers must handle a null name unless a derived form overrides
        /// this method.
        /// </summary>
        public virtual string GetEntitiesName()
        {
            return null;
        }

        /// <summary>
        /// base.Initialize runs first, so the user and date below are set after any defaults the
        /// base applies.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();
            // Users receives LocalConfiguration.CurrentUser and EditingDate receives
            // LocalConfiguration.GetDateTime, so the record starts out stamped with who edited it
            // and when.
            Users = LocalConfiguration.CurrentUser;
            EditingDate.Value = LocalConfiguration.GetDateTime();
        }
    }

}
