/*
 * Declares a contract whose implementers hand back a map from each control to the predicate used
 * to validate it; a dictionary holds at most one predicate per control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace App.Contracts {
    public interface IValidationSource {
        Dictionary<Control, Predicate<Control>> ValidatorMap();
    }
}
