using System.Collections.Generic;
using PriteTra.Expression;
using ISZL.Entities;

namespace ISZL.Client
{
    /// <summary>
    /// The data form of ISZL.PROPERTY_CUSTOM_FORM_BASE (the setting of a custom form (its entity, designer and access expression)); the client modules open it for the entity.
    /// </summary>
    public class PropertyCustomForm : ISZLEntityDataForm
    {
        protected override string FormCaption => "Настройка пользовательской формы";
    }
}
