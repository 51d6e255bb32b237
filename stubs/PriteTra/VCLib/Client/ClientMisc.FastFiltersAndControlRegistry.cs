// Stand-in for the platform (not in the repository): the fast filters of the standard lists, the data form as
// the main window and the access rules see it, the registry of the controls an entity attribute may be edited
// with, the helpers the client handlers import, and namespaces the client files import with no member used yet.
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using PriteTra.Common;
using PriteTra.Description;
using PriteTra.Expression;

namespace VCLib.Common.UI
{
    public delegate void FilterChangedEventHandler(object sender);

    /// <summary>A control above a standard list whose settings add conditions to the list (by its name).</summary>
    public interface IFastFilterControl
    {
        string Name { get; set; }
        event FilterChangedEventHandler FilterChanged;
        /// <summary>A new control of the same settings (the list makes its own).</summary>
        IFastFilterControl CreateControl();
        /// <summary>Adds the control's condition to the list's conditions, keyed by the control's name.</summary>
        void SetFilters(Dictionary<string, ILexem> filters);
        void DisposeControl();
    }
}

namespace PriteTra.Common.UI
{
    public partial class StandardListFormParameters
    {
        /// <summary>The fast filters shown above the list.</summary>
        public List<VCLib.Common.UI.IFastFilterControl> FilterControls { get; set; }
    }
}

namespace VCLib.Client
{
    public partial class VCLibDataForm : VCLib.Client.Interfaces.IDataForm
    {
        BaseObject VCLib.Client.Interfaces.IDataForm.DataObject => DataObject;

        /// <summary>The form shows its object itself, unless it is embedded at a path.</summary>
        Path VCLib.Client.Interfaces.IDataForm.DataPath => DataPath == null ? new Path(Step.CurrentObject) : Path.From(DataPath);
    }

    /// <summary>The form is the data control of its object to a control that borrows the object (a code link box).</summary>
    public partial class VCLibDataForm : PriteTra.UI.IDataControl
    {
        void PriteTra.UI.IDataControl.SetDataPath(ILexem path) => DataPath = path;
        void PriteTra.UI.IDataControl.ReadValue(BaseObject obj) { }
        void PriteTra.UI.IDataControl.WriteValue(BaseObject obj) { }
        event EventHandler PriteTra.UI.IDataControl.ValueChanged { add { } remove { } }
    }
}

namespace PriteTra.Description
{
    /// <summary>The kinds of entity attributes a control may be registered for.</summary>
    public enum EntAttributeType { Int, Decimal, String, UserString, Date, DateTime, Bool, Guid, Enum, Link, ChildList }
}

namespace VCLib.Client.Holders
{
    /// <summary>
    /// The controls an attribute of an entity may be edited with in the generated forms: each registered by its
    /// type, the attribute kind and storage type it fits, its name and description.
    /// </summary>
    public class ComponentRegistrationHolder : HolderBase
    {
        public class Registration
        {
            public Type ControlType { get; set; }
            public EntAttributeType AttributeType { get; set; }
            public DbType? UserType { get; set; }
            public string TypeName { get; set; }
            public string Description { get; set; }
        }

        private readonly List<Registration> registrations = new List<Registration>();

        public IReadOnlyList<Registration> Registrations
        {
            get
            {
                if (registrations.Count == 0)
                    RegisterComponents();
                return registrations;
            }
        }

        /// <summary>Registers the platform's controls (the stand-in has none of its own); schemas add theirs.</summary>
        protected virtual void RegisterComponents()
        {
        }

        protected void InnerRegisterComponent<T>(EntAttributeType type, DbType? userType, string typename, string description) where T : Control
        {
            registrations.RemoveAll(r => r.TypeName == typename);
            registrations.Add(new Registration { ControlType = typeof(T), AttributeType = type, UserType = userType, TypeName = typename, Description = description });
        }
    }
}

namespace VCLib.Common
{
    /// <summary>The platform's process helpers (imported statically by the client handlers; no member called yet).</summary>
    public static class Proc
    {
    }

    /// <summary>The platform's variable helpers (imported statically by the client handlers; no member called yet).</summary>
    public static class Var
    {
    }
}

namespace PriteTra.Enum { internal static class NamespaceMarker { } }
namespace PriteTra.UI.Controls { internal static class NamespaceMarker { } }
namespace PriteTra.Common.DB { internal static class NamespaceMarker { } }
