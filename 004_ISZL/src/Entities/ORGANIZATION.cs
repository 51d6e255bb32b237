/*
 * Models a generic organisation entity with a key, a name and a code. It serves as the base for
 * SMO and OTHER_ORGANIZATION, which pass their own entity names through the protected DataName
 * constructor. GetInstance picks the platform or an apartment to create or load the object, and
 * KernelGetObject keeps platform-made instances of this class. DefineCommands checks DataName, so
 * the same override adds an add-organisation command only for objects whose entity name is
 * OTHER_ORGANIZATION's.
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
    /// Организация
    /// </summary>
    [Serializable]
    public class ORGANIZATION : ISZLDataObject
    {
        public const string aOrganizationID = "OrganizationID";
        public const string aName = "Name";
        /// <summary>
        /// Code is a string here, whereas SUB_ORGANIZATION declares its own Code as an IntField
        /// under the same column name.
        /// </summary>
        public const string aCode = "Code";

        public const string ObjectDescription = "Организация";
        public const string _Entity = "ISZL.ORGANIZATION";

        public static readonly Expression.StepString siaOrganizationID = new Expression.StepString(aOrganizationID);
        public static readonly Expression.StepString siaName = new Expression.StepString(aName);
        public static readonly Expression.StepString siaCode = new Expression.StepString(aCode);

        public ORGANIZATION() : base(_Entity) { }
        /// <summary>
        /// Derived entities call this with their own _Entity, and that value is what DataName is
        /// later compared against in DefineCommands.
        /// </summary>
        protected ORGANIZATION(string DataName) : base(DataName) { }
        protected ORGANIZATION(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected ORGANIZATION(SerializationInfo info, StreamingContext context) : base(info, context) { }

        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
        {
            return new ORGANIZATION(od, apartment, pkValue);
        }

        protected override BaseObject KernelGetObject()
        {
            return new ORGANIZATION(DataName);
        }

        // Поля

        public GuidField OrganizationID { get { return (GuidField)Fields[aOrganizationID]; } }

        public StringField Name { get { return (StringField)Fields[aName]; } }

        public StringField Code { get { return (StringField)Fields[aCode]; } }

        /// <summary>
        /// Chooses BaseObject.GetInstance when no apartment is given and the apartment's
        /// GetInstance otherwise. The result is cast, so a different returned type raises
        /// InvalidCastException.
        /// </summary>
        public static ORGANIZATION GetInstance(bool isNew = true, Apartment apartment = null)
        {
            if (apartment == null)
            {
                return (ORGANIZATION)BaseObject.GetInstance(_Entity, isNew);
            }
            else
            {
                return (ORGANIZATION)apartment.GetInstance(_Entity, isNew);
            }
        }
        /// <summary>
        /// Follows the same apartment rule, but loads by primary key.
        /// </summary>
        public static ORGANIZATION GetInstance(object primaryKey, Apartment apartment = null)
        {
            if (apartment == null)
            {
                return (ORGANIZATION)BaseObject.GetInstance(_Entity, primaryKey);
            }
            else
            {
                return (ORGANIZATION)apartment.GetInstance(_Entity, primaryKey);
            }
        }

        /// <summary>
        /// The base implementation is not called. For an ORGANIZATION or an SMO, DataName differs
        /// from OTHER_ORGANIZATION._Entity and nothing is added. For an OTHER_ORGANIZATION, the
        /// list-create process for that entity is added to all collections with isEditForm false.
        /// </summary>
        public override void DefineCommands(CommandCollection collection, BaseObject bo, string context, CommandsRequestType requestType)
        {
            if (DataName == OTHER_ORGANIZATION._Entity)
            {
                collection.AddToAll(ProcessCommand.CreateForEntity("Добавить организацию", PriteTra.Processes.UI.ListCreateProcess.Create(DataName, isEditForm: false, context: context)), "VCLib.Client", "VCLib.Client.DbControls.Icons.Add.ico");
            }
        }
    }

}
