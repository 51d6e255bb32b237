using System.Collections.Generic;
using System.Windows.Forms;
using PriteTra.Expression;
using VCLib.Client.Interfaces;

namespace ISZL.Client.DataForms.Access
{
    /// <summary>
    /// An access rule of a form's control (made by ISZLDataForm for each [Access] with a RuleType): what it
    /// needs fetched and whether it locks the control now.
    /// </summary>
    public interface IApplyAccess
    {
        /// <summary>The attributes the rule reads from the form's object.</summary>
        PathsCollection GetRequiredAttributes();

        /// <summary>True when the rule makes the control read-only.</summary>
        bool AcceptAccess();
    }

    /// <summary>
    /// A form that gives, per control, a function telling whether the control is locked (ISZLDataForm asks it
    /// besides the control's rule).
    /// </summary>
    public interface IProvideAccessFunctions
    {
        Dictionary<Control, System.Predicate<Control>> AccessFunctions { get; }
    }

    /// <summary>A data form whose controls are given access by rules and access functions.</summary>
    public interface IControlsAccessProvider : IDataForm, IProvideAccessFunctions
    {
    }
}
