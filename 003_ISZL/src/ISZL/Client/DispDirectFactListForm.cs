namespace ISZL.Client
{
	using PriteTra.Common.UI;
	using PriteTra.Processes.UI;

	/// <summary>
	/// Список фактов проведения профмероприятий (ISZL.DISP_DIRECT_FACT) по параметрам стандартного списка.
	/// </summary>
	public class DispDirectFactListForm : ObjectListFormBase
	{
		public DispDirectFactListForm(StandardListFormParameters parameters) : base(parameters)
		{
		}
	}
}
