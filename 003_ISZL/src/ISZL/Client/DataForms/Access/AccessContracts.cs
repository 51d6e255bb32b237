using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PriteTra.Expression;
using VCLib.Client.Interfaces;

namespace ISZL.Client.DataForms.Access
{
    /// <summary>
    /// A rule a control's Access attribute names: whether it grants the control (AcceptAccess) and the
    /// attributes its form must fetch to decide.
    /// </summary>
    public interface IApplyAccess
    {
        bool AcceptAccess();
        PathsCollection GetRequiredAttributes();
    }

    /// <summary>A form that decides itself, per control, whether the user may edit it.</summary>
    public interface IProvideAccessFunctions
    {
        Dictionary<Control, Predicate<Control>> AccessFunctions { get; }
    }

    /// <summary>A data form whose controls' access is decided by rules and its own functions.</summary>
    public interface IControlsAccessProvider : IDataForm, IProvideAccessFunctions
    {
    }
}
