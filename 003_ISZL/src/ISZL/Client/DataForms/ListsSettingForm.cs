using System.Collections.Generic;
using PriteTra.Expression;
using ISZL.Entities;

namespace ISZL.Client
{
    /// <summary>
    /// The data form of ISZL.LISTS_ENTITY (the setting of a list of the lists module); the client modules open it for the entity.
    /// </summary>
    public class ListsSettingForm : ISZLEntityDataForm
    {
        protected override string FormCaption => "Настройка списка";
    }
}
