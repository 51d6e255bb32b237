/*
 * Shows the services of the bound record in a details list view, linked by data path, and saves
 * the bound object if it was modified whenever the data is replaced or the window handle is
 * destroyed.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

using PriteTra;
using PriteTra.Common;
using PriteTra.Expression;
using PriteTra.UI;
using PriteTra.UI.Common;
using PriteTra.UI.Mediators;

using ISZL.Entities;

namespace ISZL.Client {
	public partial class SszSchetUslPreviewForm : ISZLDataForm {

		public SszSchetUslPreviewForm() {
			InitializeComponent();
		}

		public override object Data {
			get {
				return base.Data;
			}
			set {
				// Saves the outgoing object first, so its edits are not lost when the new value
				// takes its place.
				save();
				base.Data = value;					
			}
		}

		protected override void OnHandleDestroyed(EventArgs e) {
			base.OnHandleDestroyed(e);
			save();
		}

		private void save() {
			// Data that is not a BaseObject is never saved.
			BaseObject o = Data as BaseObject;
			if(o != null && o.IsModified()) {
				o.Save();
			}
		}

		public override void RefreshData() {
			base.RefreshData();
		}

		protected override void CustomInitControls() {
			schetUslDbcListView2.SetDataPath(new Path(SCHET_SLUCH.sicSchetUsls));
			Connect(schetUslDbcListView2);
		}
	}
}
