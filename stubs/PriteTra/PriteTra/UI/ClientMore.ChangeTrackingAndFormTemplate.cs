// Stand-in for the platform (not in the repository): more of the client that the ISZL client's files (A-D) name:
// a command, the objects a kernel step changed and the forms told of them, the window contract, the embedded
// object list (a standard list inside a form) and the base schema's form templates.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Common.UI;
using PriteTra.Description;
using PriteTra.Expression;
using PriteTra.UI;
using VCLib.Common;

namespace PriteTra.Common
{
}

namespace VCLib.Common
{
    /// <summary>The objects a kernel step wrote, by kernel process name, then by entity name: their primary keys.</summary>
    [Serializable]
    public partial class KernelProcess : Dictionary<string, KernelObjects>
    {
    }
}

namespace PriteTra.UI.Interfaces
{
    /// <summary>A form that is told when stored objects of the entities it tracks change.</summary>
    public interface IObjectChangeNotificationTracker
    {
        List<string> GetEntitiesToTrack();
        void TrackChanges(KernelProcess changedObjects);
    }
}

namespace PriteTra.Processes.UI.Abstract
{
    /// <summary>A window of the client shell.</summary>
    public interface IWindow
    {
        string Caption { get; }
    }
}

namespace PriteTra.Controls.ObjectList
{
}

namespace VCLib.Entities
{
    /// <summary>A saved template of a data form: its name and category, for an entity, a form context and a user (or all).</summary>
    [Serializable]
    public class DATAFORM_TEMPLATE : VCLibDataObject
    {
        public const string aName = "Name";
        public static readonly StepString siaName = new StepString(aName);
        public StringField Name { get { return (StringField)Fields[aName]; } }
        public const string aCategory = "Category";
        public static readonly StepString siaCategory = new StepString(aCategory);
        public StringField Category { get { return (StringField)Fields[aCategory]; } }
        public const string aFormContext = "FormContext";
        public static readonly StepString siaFormContext = new StepString(aFormContext);
        public StringField FormContext { get { return (StringField)Fields[aFormContext]; } }
        public static readonly StepString sipEntities = new StepString("Entities");
        public ENTITIES Entities { get { return (ENTITIES)Fields["Entities"].Value; } set { Fields["Entities"].Value = value; } }
        public static readonly StepString sipUsers = new StepString("Users");
        public BASE_USERS Users { get { return (BASE_USERS)Fields["Users"].Value; } set { Fields["Users"].Value = value; } }
        protected DATAFORM_TEMPLATE(string DataName) : base(DataName) { }
        protected DATAFORM_TEMPLATE(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected DATAFORM_TEMPLATE(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
