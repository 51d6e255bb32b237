using PriteTra.Common.UI;
using PriteTra.Processes.UI;

namespace ISZL.Client.DataForms.DispDirect
{
    public partial class DispDirectListForm
    {
        /// <summary>
        /// Форма, открытая командой списка профмероприятий: заголовок - из параметров команды (списки формы
        /// задают свои параметры сами)
        /// </summary>
        public DispDirectListForm(StandardListFormParameters parameters) : this()
        {
            if (!string.IsNullOrEmpty(parameters?.Caption))
                Text = parameters.Caption;
        }
    }
}
