namespace ISZL.Client
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Linq;
	using System.Windows.Forms;
	using PriteTra.Common;
	using PriteTra.Common.UI;
	using PriteTra.Processes.UI;
	using PriteTra.Controls.ObjectList;
	using PriteTra.Expression;
	using PriteTra.UI;
	using PriteTra.UI.Common;

	/// <summary>
	/// Формирование направлений на профмероприятия: список застрахованных (параметры listParams) с выбором
	/// нескольких; форма показывает объект отбора (ISZL.SELECTION) - отдельно или вкладкой формы профмероприятий,
	/// к объекту которой привязана (SetDataPath). isTfoms - работа от имени фонда.
	/// </summary>
	public class DispDirectSelectionForm : UserControl, IForm, IDataControl
	{
		private readonly BaseObjectList insuredList = new BaseObjectList { Dock = DockStyle.Fill };
		private BaseObject data;

		public DispDirectSelectionForm()
		{
			Controls.Add(insuredList);
		}

		public DispDirectSelectionForm(StandardListFormParameters listParams, bool isTfoms) : this()
		{
			this.listParams = listParams;
			this.isTfoms = isTfoms;
			Dock = DockStyle.Fill;
		}

		/// <summary>
		/// Параметры списка застрахованных, из которых формируются направления
		/// </summary>
		public StandardListFormParameters listParams { get; set; }

		/// <summary>
		/// Формирование от имени фонда (ТФОМС)
		/// </summary>
		public bool isTfoms { get; set; }

		public PathsCollection DisplayAttributes { get; set; }
		public string DisplayFormat { get; set; }
		public bool InModalState { get; set; }
		public IsolationLevel IsolationLevel { get; set; }
		public bool ShowErrorsForm { get; set; } = true;

		/// <summary>
		/// Объект отбора (ISZL.SELECTION)
		/// </summary>
		public BaseObject Data
		{
			get { return data; }
			set { data = value; }
		}

		/// <summary>
		/// Объект формы, к которому привязан отбор (если задан отдельно)
		/// </summary>
		public BaseObject DataObject { get; set; }

		public object SchemaComponent { get; set; }
		public string Context { get; set; }

		/// <summary>
		/// Форма только показывает отбор
		/// </summary>
		public bool ForceReadOnly
		{
			get { return !Enabled; }
			set { Enabled = !value; }
		}

		/// <summary>
		/// Команды формы (выбранные застрахованные передаются процессам формирования)
		/// </summary>
		public CommandCollection ContextCommands => new CommandCollection();

		/// <summary>
		/// Выбранные в списке застрахованные
		/// </summary>
		public System.Collections.Generic.IList<BaseObject> SelectedInsured => insuredList.GetSelectedObjects(true);

		/// <summary>
		/// Заполняет список застрахованных по параметрам
		/// </summary>
		public void Initialize()
		{
			if (listParams != null)
				insuredList.Initialize(listParams, true, null);
		}

		/// <summary>
		/// Выполняет команду формы: процесс команды получает объект отбора
		/// </summary>
		public object ExecCommand(Command command)
		{
			var process = (command as ProcessCommand)?.Process;
			if (process == null)
				return null;
			if (process.Object == null)
				process.Object = data;
			return process.Run();
		}

		#region IDataControl

		public ILexem DataPath { get; private set; }

		public event EventHandler ValueChanged;

		public void SetDataPath(ILexem path) => DataPath = path;

		public void ReadValue(BaseObject obj)
		{
			var value = DataPath == null || DataPath == Step.CurrentObject ? obj : obj?.GetAttribute(DataPath) as BaseObject;
			if (!ReferenceEquals(value, data))
			{
				data = value;
				ValueChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		public void WriteValue(BaseObject obj)
		{
		}

		#endregion

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (!DesignMode && Parent is Form)
				Initialize();
		}
	}
}
