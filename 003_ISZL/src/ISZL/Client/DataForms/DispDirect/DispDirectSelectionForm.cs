using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PriteTra;
using PriteTra.Common;
using PriteTra.Controls.ObjectList;
using PriteTra.Expression;
using PriteTra.Common.UI;
using PriteTra.Processes.UI;
using PriteTra.UI;
using ISZL.Entities;
using ISZL.Processes;
using VCLib.Common;
using VCLib.Exceptions;

namespace ISZL.Client
{
    /// <summary>
    /// The "Формирование" tab of the dispensary referrals: the insured people the referrals may be made for
    /// (listParams, set by the list form) and the command that makes the referrals of the selection the form
    /// is bound to (DispDirectGenerationProcess with the selection and its plan). A fund user works in its
    /// fund mode (isTfoms). The tab is bound to the parent form's object like a control (SetDataPath, Connect).
    /// </summary>
    public class DispDirectSelectionForm : ISZLDataForm, IDataControl
    {
        public const string GenerateCommandName = "Сформировать направления";
        public const string RefreshCommandName = "Обновить";

        /// <summary>The list of the insured people the referrals are made for.</summary>
        public StandardListFormParameters listParams;
        /// <summary>The user works for the fund (all organisations' people are offered).</summary>
        public bool isTfoms;

        private readonly BaseObjectList insuredList = new BaseObjectList { Dock = DockStyle.Fill };
        private ILexem dataPath;
        private BaseObject dataObject;
        private EventHandler valueChanged;

        public DispDirectSelectionForm()
        {
            TopLevel = false;
            FormBorderStyle = FormBorderStyle.None;
            Controls.Add(insuredList);
        }

        /// <summary>The tab opened on its own, as a form, with the list of the insured people.</summary>
        public DispDirectSelectionForm(StandardListFormParameters listParams, bool isTfoms) : this()
        {
            this.listParams = listParams;
            this.isTfoms = isTfoms;
            TopLevel = true;
            FormBorderStyle = FormBorderStyle.Sizable;
        }

        /// <summary>The selection the referrals are made for (the object the tab is bound to).</summary>
        public SELECTION Selection => (dataPath == null ? dataObject : dataObject?.GetAttribute(dataPath) as BaseObject) as SELECTION;

        /// <summary>Shows the insured people of the list parameters again.</summary>
        public void Initialize()
        {
            if (listParams == null)
                return;
            insuredList.Initialize(listParams, true);
        }

        public override CommandCollection ContextCommands
        {
            get
            {
                var commands = new CommandCollection();
                commands.AddToToolBar(new ProcessCommand(GenerateCommandName, "DispDirectGenerationProcess"));
                commands.AddToToolBar(new ProcessCommand(RefreshCommandName, null));
                return commands;
            }
        }

        /// <summary>Makes the referrals of the selection by its plan, or shows the list again.</summary>
        public override object ExecCommand(Command command)
        {
            if (command == null)
                return null;
            if (command.Name == GenerateCommandName)
            {
                var selection = Selection;
                if (selection == null)
                    throw new ClientInformationException("Не выбран отбор для формирования направлений", "Создание направления");
                var process = new Process("DispDirectGenerationProcess", selection);
                process.SetParameterValue("SelectionParameter", selection);
                process.SetParameterValue("DictPlanPmParameter", GetDictPlanProcess.Run(selection));
                var output = process.Run();
                insuredList.RefreshList();
                return output[process];
            }
            insuredList.RefreshList();
            return null;
        }

        ILexem IDataControl.DataPath => dataPath;

        public void SetDataPath(ILexem path)
        {
            dataPath = path;
        }

        BaseObject IDataControl.DataObject
        {
            get { return dataObject; }
            set { dataObject = value; }
        }

        void IDataControl.ReadValue(BaseObject obj)
        {
            dataObject = obj;
            DataObjectAtPath = Selection;
            Initialize();
            valueChanged?.Invoke(this, EventArgs.Empty);
        }

        void IDataControl.WriteValue(BaseObject obj)
        {
        }

        event EventHandler IDataControl.ValueChanged
        {
            add { valueChanged += value; }
            remove { valueChanged -= value; }
        }
    }
}
