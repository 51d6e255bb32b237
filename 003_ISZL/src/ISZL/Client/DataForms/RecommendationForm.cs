using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ISZL.Client.DataForms.Access;

namespace ISZL.Client.DataForms
{
    /// <summary>
    /// The data form of a recommendation (ISZL.RECOMMENDATION). Its controls' access follows the
    /// RecommendationRule of their Access attributes; the form adds no functions of its own.
    /// </summary>
    public class RecommendationForm : ISZLDataForm, IControlsAccessProvider
    {
        private Dictionary<Control, Predicate<Control>> _accessFunctions;

        public RecommendationForm()
        {
            Text = "Рекомендация";
        }

        public Dictionary<Control, Predicate<Control>> AccessFunctions => _accessFunctions ??= new Dictionary<Control, Predicate<Control>>();
    }
}
