// Stand-in for the platform (not in the repository): the base schema's dictionary entities that the
// ISZL entities link to, with the attributes their callers use.
using System;
using System.Linq;
using System.Runtime.Serialization;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Description;
using PriteTra.Expression;

namespace VCLib.Entities
{
    /// <summary>A division of the organisation tree.</summary>
    [Serializable]
    public class DIVISIONS : VCLibDataObject
    {
        public const string aDivisionID = "DivisionID";
        public static readonly StepString siaDivisionID = new StepString(aDivisionID);
        public GuidField DivisionID { get { return (GuidField)Fields[aDivisionID]; } }
        public static readonly StepString sipParentID = new StepString("ParentID");
        public DIVISIONS ParentID { get { return (DIVISIONS)Fields["ParentID"].Value; } set { Fields["ParentID"].Value = value; } }
        protected DIVISIONS(string DataName) : base(DataName) { }
        protected DIVISIONS(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected DIVISIONS(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>A registered entity of a schema.</summary>
    [Serializable]
    public class ENTITIES : VCLibDataObject
    {
        public const string aEntName = "EntName";
        public static readonly StepString siaEntName = new StepString(aEntName);
        public StringField EntName { get { return (StringField)Fields[aEntName]; } }
        public const string aEntityID = "EntityID";
        public static readonly StepString siaEntityID = new StepString(aEntityID);
        /// <summary>The entity's number (the index of its description).</summary>
        public IntField EntityID { get { return (IntField)Fields[aEntityID]; } }

        /// <summary>
        /// The full name (schema and entity) of the entity: the registered entity of its name (short or full) when
        /// set, else by its number (the stand-in's numbers follow the order of registration, so rows name it).
        /// </summary>
        public string FullName
        {
            get
            {
                if (EntName.IsNull && !EntityID.IsNull)
                    return PriteTra.Description.Realization.ObjectDescription.Get(EntityID.Value).Name;
                var name = EntName.Value;
                var od = PriteTra.Description.Realization.ObjectDescription.All
                    .FirstOrDefault(d => string.Equals(d.ShortName, name, StringComparison.OrdinalIgnoreCase) || string.Equals(d.Name, name, StringComparison.OrdinalIgnoreCase));
                return od != null ? od.Name : name;
            }
        }
        public const string aIsAdditional = "IsAdditional";
        public static readonly StepString siaIsAdditional = new StepString(aIsAdditional);
        public BoolField IsAdditional { get { return (BoolField)Fields[aIsAdditional]; } }
        public static readonly StepString sipSchema = new StepString("Schema");
        public static readonly StepString sipBaseEntity = new StepString("BaseEntity");
        public ENTITIES BaseEntity { get { return (ENTITIES)Fields["BaseEntity"].Value; } set { Fields["BaseEntity"].Value = value; } }
        protected ENTITIES(string DataName) : base(DataName) { }
        protected ENTITIES(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected ENTITIES(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>A value of a platform enumeration.</summary>
    [Serializable]
    public class ENUMS : VCLibDataObject
    {
        protected ENUMS(string DataName) : base(DataName) { }
        protected ENUMS(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected ENUMS(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>A set of changes saved together.</summary>
    [Serializable]
    public class CHANGESET : VCLibDataObject
    {
        protected CHANGESET(string DataName) : base(DataName) { }
        protected CHANGESET(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected CHANGESET(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>A group of users.</summary>
    [Serializable]
    public class USERS_GROUP : VCLibDataObject
    {
        public const string aFilter = "Filter";
        public static readonly StepString siaFilter = new StepString(aFilter);
        public StringField Filter { get { return (StringField)Fields[aFilter]; } }
        protected USERS_GROUP(string DataName) : base(DataName) { }
        protected USERS_GROUP(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected USERS_GROUP(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>A role of users.</summary>
    [Serializable]
    public class ROLES : VCLibDataObject
    {
        public const string aRoleName = "RoleName";
        public static readonly StepString siaRoleName = new StepString(aRoleName);
        public StringField RoleName { get { return (StringField)Fields[aRoleName]; } }
        public const string aRoleDesc = "RoleDesc";
        public static readonly StepString siaRoleDesc = new StepString(aRoleDesc);
        public StringField RoleDesc { get { return (StringField)Fields[aRoleDesc]; } }
        public static readonly StepString sicROLE_MODULES = new StepString("ROLE_MODULES");
        protected ROLES(string DataName) : base(DataName) { }
        protected ROLES(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected ROLES(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>A role of a user (BASE_USERS.USER_ROLES).</summary>
    [Serializable]
    public class USERS_ROLES : VCLibDataObject
    {
        public static readonly StepString sipRoleID = new StepString("RoleID");
        protected USERS_ROLES(string DataName) : base(DataName) { }
        protected USERS_ROLES(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected USERS_ROLES(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>A client module of a role (ROLES.ROLE_MODULES).</summary>
    [Serializable]
    public class ROLE_CLIENT_MODULES : VCLibDataObject
    {
        public static readonly StepString sipClientModuleID = new StepString("ClientModuleID");
        protected ROLE_CLIENT_MODULES(string DataName) : base(DataName) { }
        protected ROLE_CLIENT_MODULES(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected ROLE_CLIENT_MODULES(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>A client module.</summary>
    [Serializable]
    public class CLIENT_MODULES : VCLibDataObject
    {
        public static readonly StepString siaModuleType = new StepString("ModuleType");
        protected CLIENT_MODULES(string DataName) : base(DataName) { }
        protected CLIENT_MODULES(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected CLIENT_MODULES(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>Number sequences by entity and prefix.</summary>
    [Serializable]
    public class COMMON_GEN_NUMBERS : VCLibDataObject
    {
        /// <summary>The next number of the entity's sequence under the prefix (1, 2, ...).</summary>
        public static long GenerateNumber(string entity, string prefix)
        {
            return PriteTra.Data.DataStore.NextNumber(entity, "#" + prefix);
        }

        protected COMMON_GEN_NUMBERS(string DataName) : base(DataName) { }
        protected COMMON_GEN_NUMBERS(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected COMMON_GEN_NUMBERS(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
