// Stand-in for the platform (not in the repository): the base schema's entity classes that the schemas
// derive from, with the attributes their callers use.
using System;
using System.Linq;
using System.Runtime.Serialization;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Description;
using PriteTra.Expression;

namespace VCLib.Entities
{
    [Serializable]
    public partial class VCLibDataObject : BaseObject
    {
        protected VCLibDataObject(string DataName) : base(DataName) { }
        protected VCLibDataObject(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected VCLibDataObject(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>A user of the system.</summary>
    [Serializable]
    public partial class BASE_USERS : VCLibDataObject
    {
        public const string aUserID = "UserID";
        public static readonly StepString siaUserID = new StepString(aUserID);
        public GuidField UserID { get { return (GuidField)Fields[aUserID]; } }
        /// <summary>The same field as UserID, as some callers spell it.</summary>
        public GuidField UserId { get { return UserID; } }

        /// <summary>The names of the user's roles, separated by ';'.</summary>
        public const string aRoleNames = "RoleNames";
        public StringField RoleNames { get { return (StringField)Fields[aRoleNames]; } }

        /// <summary>The user's roles (the stand-in keeps them as RoleNames).</summary>
        public static readonly StepString sicUSER_ROLES = new StepString("USER_ROLES");

        /// <summary>The user's identity (the account it signs in with: IDENTITY.IdentityName).</summary>
        public static readonly StepString sipIdentity = new StepString("Identity");
        public IDENTITY Identity { get { return (IDENTITY)Fields["Identity"].Value; } set { Fields["Identity"].Value = value; } }

        /// <summary>The name the user signs in with.</summary>
        public const string aLogin = "Login";
        public static readonly StepString siaLogin = new StepString(aLogin);
        public StringField Login { get { return (StringField)Fields[aLogin]; } }

        /// <summary>The stored user of any registered user entity with this login, null when there is none.</summary>
        public static BASE_USERS FindByLogin(string login)
        {
            var users = PriteTra.Description.Realization.ObjectDescription.ForType(typeof(BASE_USERS));
            if (users == null || string.IsNullOrEmpty(login))
                return null;
            return new Query(users.Name, new Criterion(siaLogin, new ConstOperand(login))).Run().OfType<BASE_USERS>().FirstOrDefault();
        }

        public bool IsInRole(string roleName)
        {
            return (RoleNames.Value ?? "").Split(';').Any(r => string.Equals(r.Trim(), roleName, StringComparison.OrdinalIgnoreCase));
        }

        protected BASE_USERS(string DataName) : base(DataName) { }
        protected BASE_USERS(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected BASE_USERS(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>The user's division (DIVISIONS).</summary>
        public static readonly StepString sipDivisionID = new StepString("DivisionID");
        /// <summary>The user's flags (a set of choice bits).</summary>
        public static readonly StepString sichFlags = new StepString("Flags");
    }

    /// <summary>An identity (account) of a user: its name.</summary>
    [Serializable]
    public class IDENTITY : VCLibDataObject
    {
        public const string aIdentityName = "IdentityName";
        public static readonly StepString siaIdentityName = new StepString(aIdentityName);
        public StringField IdentityName { get { return (StringField)Fields[aIdentityName]; } }

        protected IDENTITY(string DataName) : base(DataName) { }
        protected IDENTITY(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected IDENTITY(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>A stored file: its name and content.</summary>
    [Serializable]
    public class FILE : VCLibDataObject
    {
        public const string aFileID = "FileID";
        public const string aName = "Name";
        public const string aContent = "Content";
        public static readonly StepString siaFileID = new StepString(aFileID);
        public static readonly StepString siaName = new StepString(aName);
        public static readonly StepString siaContent = new StepString(aContent);
        public GuidField FileID { get { return (GuidField)Fields[aFileID]; } }
        public StringField Name { get { return (StringField)Fields[aName]; } }
        public const string aFileDescription = "FileDescription";
        /// <summary>The description of the file (its file name, as callers set it).</summary>
        public StringField FileDescription { get { return (StringField)Fields[aFileDescription]; } }
        public ImageField Content { get { return (ImageField)Fields[aContent]; } }
        public const string aCreateDateTime = "CreateDateTime";
        public static readonly StepString siaCreateDateTime = new StepString(aCreateDateTime);
        public DateTimeField CreateDateTime { get { return (DateTimeField)Fields[aCreateDateTime]; } }

        protected FILE(string DataName) : base(DataName) { }
        protected FILE(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected FILE(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>A setting of a module feature.</summary>
    [Serializable]
    public class BASE_FEATURE_SETTINGS : VCLibDataObject
    {
        /// <summary>The client module (its key, "SCHEMA.Module") and the name under which it reads the setting.</summary>
        public const string aModule = "Module";
        public const string aFeatureName = "FeatureName";
        public static readonly StepString siaModule = new StepString(aModule);
        public static readonly StepString siaFeatureName = new StepString(aFeatureName);
        public StringField Module { get { return (StringField)Fields[aModule]; } }
        public StringField FeatureName { get { return (StringField)Fields[aFeatureName]; } }

        /// <summary>The stored settings of the module (of every registered setting entity), by feature name.</summary>
        public static System.Collections.Hashtable FeaturesOf(string module)
        {
            var features = new System.Collections.Hashtable();
            foreach (var od in PriteTra.Description.Realization.ObjectDescription.All.Where(d => typeof(BASE_FEATURE_SETTINGS).IsAssignableFrom(d.ObjectType) && !d.ObjectType.IsAbstract))
                foreach (BASE_FEATURE_SETTINGS feature in new Query(od.Name, new Criterion(siaModule, new ConstOperand(module))).Run())
                    features[feature.FeatureName.Value] = feature;
            return features;
        }

        protected BASE_FEATURE_SETTINGS(string DataName) : base(DataName) { }
        protected BASE_FEATURE_SETTINGS(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected BASE_FEATURE_SETTINGS(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
