/*
 * Binds the worker form's name, SNILS and posts controls to fields of the WORKER object the form
 * is showing, and refuses to add a post while that worker is still new. CustomInitControls gives
 * each control its data path and connects it; the OnAdd handler reads the worker through Worker,
 * which casts DataObjectAtPath.
 */
using ISZL.Entities;
using PriteTra.Common;
using PriteTra.Expression;
using PriteTra.UI.Common;
using PriteTra.Controls;

namespace ISZL.Client
{
	public partial class WorkerForm : ISZLDataForm
	{
		private WORKER Worker
		{
			get { return (WORKER)DataObjectAtPath; }
		}

		public WorkerForm()
		{
			InitializeComponent();
		}
		
		protected override void CustomInitControls()
		{
			this.FirstNameDbcTextBox.SetDataPath(WORKER.siaFirstName);
			this.Connect(this.FirstNameDbcTextBox);

			this.LastNameDbcTextBox.SetDataPath(WORKER.siaLastName);
			this.Connect(this.LastNameDbcTextBox);
			
			this.FatherNameDbcTextBox.SetDataPath(WORKER.siaFatherName);
			this.Connect(this.FatherNameDbcTextBox);

			this.PostsDbcListView2.SetDataPath(new Path(WORKER.sicPosts));
			this.Connect(this.PostsDbcListView2);

			this.SnilsTextBox.SetDataPath(WORKER.siaSnils);
			this.Connect(this.SnilsTextBox);

			// Attaches the two link labels as the posts list's add and delete buttons.
			PostsDbcListView2.SetDataPath(new Path(WORKER.sicPosts));
			PostsDbcListView2.SetAddButton(this.postAddLinkLabel);
			PostsDbcListView2.SetDelButton(this.postDelLinkLabel);
			Connect(this.PostsDbcListView2);

		}

		private void PostsDbcListView2_OnAdd(object sender, PriteTra.UI.DbcListViewCancelEventArgs e)
		{
			// Handled is reset to false, then set true only for a new worker; a null Worker leaves
			// it false.
			e.Handled = false;
			//Добавление должности до сохранения не допускается.
			if (Worker != null && Worker.IsNew)
			{
				System.Windows.Forms.MessageBox.Show("Перед добавлением новой должности необходимо сохранить форму.",
					"Ошибка",
					System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Information);
				e.Handled = true;
			}
		}
	}
}
