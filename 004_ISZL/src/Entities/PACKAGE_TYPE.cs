/*
 * Describes a load package type with these members: string PackageType, ProcessName,
 * ProcessDescription and UIPath fields, an integer LoadMode, a reference to an ENTITIES record,
 * and a child list named PackageTypeRoless. It declares no identifier field and adds no Initialize
 * or validation, so all defaults come from the base. Instances come from the GetInstance pair,
 * which use a supplied Apartment or fall back to BaseObject and cast the result. The
 * KernelGetObject overrides let those factories produce this type. The StepString members expose
 * the field, reference and collection names for queries.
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
    /// <summary>
    /// Пакет загрузки
    /// </summary>
    [Serializable]
    public class PACKAGE_TYPE : ISZLDataObject
    {
        #region Поля
        /// <summary>
        /// Each constant is the Fields key for the getter of the same name. The getters cast
        /// without checking, so a key that names a field of another type throws
        /// InvalidCastException.
        /// </summary>
        public const string aPackageType = "PackageType";
        public const string aProcessName = "ProcessName";
        public const string aProcessDescription = "ProcessDescription";
        public const string aLoadMode = "LoadMode";
        public const string aUIPath = "UIPath";
        #endregion
        #region Ссылки
        public const string pEntities = "Entities";
        #endregion
        #region Коллекции
        /// <summary>
        /// PackageTypeRoless is read as a ChildList through this key, and sicPackageTypeRoless
        /// wraps the same string.
        /// </summary>
        public const string cPackageTypeRoless = "PackageTypeRoless";
        #endregion
        #region Цепочка обьекта

        #endregion
        #region Константы
        public const string ObjectDescription = "Пакет загрузки";
        public const string _Entity = "ISZL.PACKAGE_TYPE";
        #endregion

        #region Конструкторы

        /// <summary>
        /// The public constructor hands _Entity to the base. The protected string constructor lets
        /// a derived type or KernelGetObject supply another name.
        /// </summary>
        public PACKAGE_TYPE() :
            base(_Entity)
        {

        }

        protected PACKAGE_TYPE(string DataName) :
            base(DataName)
        {

        }

        protected PACKAGE_TYPE(IObjectDescription od, Apartment apartment, object pkValue) :
            base(od, apartment, pkValue)
        {

        }

        protected PACKAGE_TYPE(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
            base(info, context)
        { }

        #endregion

        #region KernelGetObject
        /// <summary>
        /// Rebuilds an object for a given description, apartment and key. The parameterless hook
        /// makes a blank object under this instance's DataName.
        /// </summary>
        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
        {
            return new PACKAGE_TYPE(od, apartment, pkValue);
        }

        protected override BaseObject KernelGetObject()
        {
            return new PACKAGE_TYPE(this.DataName);
        }
        #endregion

        #region Методы

        /// <summary>
        /// A null apartment routes to BaseObject, otherwise to the apartment. isNew defaults to
        /// true.
        /// </summary>
        public static PACKAGE_TYPE GetInstance(bool isNew = true, Apartment apartment = null)
        {
            if (apartment == null)
                return (PACKAGE_TYPE)BaseObject.GetInstance(_Entity, isNew);
            else return (PACKAGE_TYPE)apartment.GetInstance(_Entity, isNew);
        }

        /// <summary>
        /// Loads an existing package type by key, with the same routing and the same cast as for a
        /// new one.
        /// </summary>
        public static PACKAGE_TYPE GetInstance(object primaryKey, Apartment apartment = null)
        {
            if (apartment == null)
                return (PACKAGE_TYPE)BaseObject.GetInstance(_Entity, primaryKey);
            else return (PACKAGE_TYPE)apartment.GetInstance(_Entity, primaryKey);
        }
        #endregion

        #region Поля
        public StringField PackageType
        {
            get
            {
                return (StringField)(Fields[aPackageType]);
            }
        }

        public StringField ProcessName
        {
            get
            {
                return (StringField)(Fields[aProcessName]);
            }
        }

        public StringField ProcessDescription
        {
            get
            {
                return (StringField)(Fields[aProcessDescription]);
            }
        }

        /// <summary>
        /// Режим загрузки
        /// </summary>
        public IntField LoadMode
        {
            get
            {
                return (IntField)(Fields[aLoadMode]);
            }
        }

        public StringField UIPath
        {
            get
            {
                return (StringField)(Fields[aUIPath]);
            }
        }
        #endregion

        #region Ссылки
        /// <summary>
        /// The setter writes the object straight into the reference field's Value, and the getter
        /// casts that Value back to ENTITIES.
        /// </summary>
        public ENTITIES Entities
        {
            get
            {
                return (ENTITIES)(Fields[pEntities].Value);
            }
            set
            {
                Fields[pEntities].Value = value;
            }
        }
        #endregion

        #region Коллекции
        /// <summary>
        /// Without a setter, the ChildList from Fields can be read but cannot be swapped for
        /// another list through this property.
        /// </summary>
        public ChildList PackageTypeRoless
        {
            get
            {
                return (ChildList)(Fields[cPackageTypeRoless]);
            }
        }
        #endregion

        #region Выражения

        /// <summary>
        /// These StepStrings wrap the same keys for use in expressions. sipEntities and
        /// sicPackageTypeRoless are the steps for the reference and for the collection.
        /// </summary>
        public static readonly StepString siaPackageType = new StepString(aPackageType);
        public static readonly StepString siaProcessName = new StepString(aProcessName);
        public static readonly StepString siaProcessDescription = new StepString(aProcessDescription);
        public static readonly StepString siaLoadMode = new StepString(aLoadMode);
        public static readonly StepString siaUIPath = new StepString(aUIPath);
        #region Выражения ссылок
        public static readonly StepString sipEntities = new StepString(pEntities);
        #endregion Выражения ссылок
        #region Выражения коллекций
        public static readonly StepString sicPackageTypeRoless = new StepString(cPackageTypeRoless);
        #endregion Выражения коллекций
        #endregion

        #region Перечисления
        #region Проверка

        #endregion Проверка
        #endregion Перечисления
    }
}
