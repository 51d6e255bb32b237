namespace ISZL.Client
{
	using PriteTra.Common.UI;
	using PriteTra.Processes.UI;

	/// <summary>
	/// Список информирований о профмероприятиях (ISZL.DISP_DIRECT_INFO) по параметрам стандартного списка.
	/// </summary>
	public class DispDirectInfoListForm : ObjectListFormBase
	{
		public DispDirectInfoListForm(StandardListFormParameters parameters) : base(parameters)
		{
		}
	}
}
