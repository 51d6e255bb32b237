using ISZL.Entities;

namespace ISZL.Client
{
    /// <summary>
    /// The form of a custom entity (derived from ISZL.CUSTOM_FORM_BASE): the main window registers it under the
    /// property name of each custom form setting (ISZL.PROPERTY_CUSTOM_FORM_BASE). Its layout (the setting's
    /// Designer) is given when the form is opened (CustomFormInitialize); the form keeps it and shows the object's
    /// attributes plainly.
    /// </summary>
    public class CustomForm : ISZLEntityDataForm
    {
        /// <summary>The layout the form was initialized with (the setting's Designer text).</summary>
        public string Designer { get; private set; }

        /// <summary>The property name of the form's setting.</summary>
        public string PropertyName { get; private set; }

        protected override string FormCaption => PropertyName;

        /// <summary>
        /// Takes the form's layout: the given designer text, or (null) the one of the object's custom form
        /// setting, then shows the object.
        /// </summary>
        public void CustomFormInitialize(string designer)
        {
            var setting = (DataObjectAtPath as CUSTOM_FORM_BASE)?.PropertyCustomFormBase;
            if (designer == null && setting != null && !setting.Designer.IsNull)
                designer = setting.Designer.Value;
            if (setting != null && !setting.PropertyName.IsNull)
                PropertyName = setting.PropertyName.Value;
            Designer = designer;
            RefreshData();
        }
    }
}
