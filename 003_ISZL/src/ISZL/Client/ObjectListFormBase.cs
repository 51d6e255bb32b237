namespace ISZL.Client
{
	using System.Linq;
	using System.Windows.Forms;
	using PriteTra.Common;
	using PriteTra.Common.UI;
	using PriteTra.Processes.UI;
	using PriteTra.Controls.ObjectList;
	using PriteTra.UI.Common;
	using VCLib.Client;

	/// <summary>
	/// Основа форм-списков клиента: список объектов сущности (по параметрам стандартного списка) на всю форму.
	/// Двойной щелчок открывает объект; форма поиска (Selecting) вместо этого возвращает выбранный объект (Result).
	/// </summary>
	public abstract class ObjectListFormBase : VCLibDataForm, IResultForm
	{
		protected readonly BaseObjectList objectList = new BaseObjectList { Dock = DockStyle.Fill };
		private readonly StandardListFormParameters parameters;

		protected ObjectListFormBase(StandardListFormParameters parameters)
		{
			this.parameters = parameters;
			Width = 800;
			Height = 500;
			StartPosition = FormStartPosition.CenterParent;
			Controls.Add(objectList);
			if (Selecting)
			{
				var choose = new Button { Text = "Выбрать", Dock = DockStyle.Bottom };
				choose.Click += (sender, e) => Choose();
				Controls.Add(choose);
			}
		}

		/// <summary>
		/// Форма выбирает объект (поиск), а не открывает его
		/// </summary>
		protected virtual bool Selecting => false;

		/// <summary>
		/// Выбранный объект открывается (в контексте формы) до того, как форма вернет его
		/// </summary>
		protected virtual bool OpensChosen => false;

		public override string Caption => parameters?.Caption ?? base.Caption;

		/// <summary>
		/// Выбранный объект формы поиска
		/// </summary>
		public object Result { get; private set; }

		private void Choose()
		{
			Result = objectList.GetSelectedObjects(false).FirstOrDefault();
			if (Result != null)
			{
				if (OpensChosen)
					OpenFormProcess.Create(Result, true, Context).Run();
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad(e);
			if (parameters.Context == null)
				parameters.Context = Context;
			objectList.Initialize(parameters, true, null);
		}
	}
}
