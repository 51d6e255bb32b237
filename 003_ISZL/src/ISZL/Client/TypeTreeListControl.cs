using PriteTra.Common;
using PriteTra.Controls;
using PriteTra.UI;
using PriteTra.Expression;
using PriteTra.UI.Common;
using PriteTra.Processes.UI;
using ISZL.Entities;
using PriteTra.Common.DB;


namespace ISZL.Client
{
    /// <summary>
    /// Расширенное дерево с дополнительным функционалом
    /// </summary>
    class TypeTreeListControl : VCLibTreeListControl
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public TypeTreeListControl()
        {

        }

        /// <summary>
        /// Конструктор для заданной сущности в заданном режиме
        /// </summary>
        /// <param name="entityName"></param>
        /// <param name="modal"></param>
        public TypeTreeListControl(string entityName, bool modal) : base(entityName, modal)
        {
            PriteTra.Description.IObjectDescription description = BaseObject.GetObjectDescription(entityName);
            if (description.Name == "ISZL.F002_SMO")
            {
                // Lists for F002_SMO are additionally ordered by the insurer region name. The
                // check uses the resolved description name rather than the raw entityName
                // argument.
                AddLexemToOrderBy(INSURER_REGION.siaName, false);
            }

            ObjectList.RunProcesses += new ObjectList.RunProcessesEventHandler(ObjectList_RunProcesses);
        }

        /// <summary>
        /// Метод проводит указанную инициализацию
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();
            // The top panel is hidden after base initialization has built it, so this line must
            // follow the base call.
            TopPanel.Visible = false;
        }

        /// <summary>
        /// Обработчик события Открытие формы для редактирования 
        /// объекта с указанным Ид
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ObjectList_RunProcesses(object sender, ObjectList.RunProcessesEventArgs e)
        {
        }

        public override object ExecCommand(Command command)
        {
            if (command.Name == "Add")
            {
                // "Add" creates an object of the leaf entity through ListCreateProcess and skips
                // the base handling. Every other command goes to the base class.
                ListCreateProcess.Create(LeafEntityName, InModalState, null, this).Run();
                return null;
            }
            return base.ExecCommand(command);
        }

        protected override void SetupChildrenListType()
        {
            base.SetupChildrenListType();
            // Index 3 is the fourth list type. It is chosen only when at least four exist;
            // otherwise the base selection stays. The field is set together with SelectedIndex so
            // both agree.
            if (ChildrenListType.Items.Count > 3)
            {
                ChildrenListType.SelectedIndex = 3;
                _childrenListType = 3;
            }
        }

        protected override bool LoadNodesOnDemand
        {
            // The whole tree is loaded at once instead of when nodes are expanded.
            get { return false; }
        }
    }
}
