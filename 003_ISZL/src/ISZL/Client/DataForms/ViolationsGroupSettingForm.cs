using System.Collections.Generic;
using PriteTra.Expression;
using ISZL.Entities;

namespace ISZL.Client
{
    /// <summary>
    /// The data form of ISZL.VIOLATIONS_GROUP_SETTING (a group of violation settings: its name, the entities it checks and its settings); the main window registers it for the entity.
    /// </summary>
    public class ViolationsGroupSettingForm : ISZLEntityDataForm
    {
        protected override string FormCaption => "Группа настроек нарушений";

        protected override IEnumerable<KeyValuePair<string, StepString>> ChildLists => new[]
        {
            Tab("Настройки нарушений", VIOLATIONS_GROUP_SETTING.sicViolationSettings),
        };
    }
}
