/*
 * Edit form for one APPEAL_TYPE object. CustomInitControls binds each of the five designer-created
 * controls to one attribute of that object and then passes it to Connect, always in that order,
 * path before connection.
 */
using System.Windows.Forms;

using PriteTra.Common;
using PriteTra.Expression;
using PriteTra.UI;

using VCLib;
using VCLib.Client;

using ZENDEZO.Entities;

namespace ZENDEZO.Client
{
	public partial class AppealTypeForm : ZENDEZODataForm
	{
		public AppealTypeForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// A direct cast, so it throws InvalidCastException if the object at the data path is not
		/// an APPEAL_TYPE.
		/// </summary>
		private APPEAL_TYPE AppealType
		{
			get { return (APPEAL_TYPE)DataObjectAtPath; }
		}

		protected override void CustomInitControls()
		{
			NameDbcTextBox.SetDataPath(APPEAL_TYPE.siaName);
			Connect(NameDbcTextBox);
			IsActiveDbcCheckBox.SetDataPath(APPEAL_TYPE.siaIsActive);
			Connect(IsActiveDbcCheckBox);
			RoleVisabilityDbcBitCheckedListBox.SetDataPath(APPEAL_TYPE.sichRoleVisability);
			Connect(RoleVisabilityDbcBitCheckedListBox);
			IrpTypeZENDEZONumBox.SetDataPath(APPEAL_TYPE.siaIrpType);
			Connect(IrpTypeZENDEZONumBox);
			ThemeBitChoiceDbcBitCheckedListBox.SetDataPath(APPEAL_TYPE.sichThemeBitChoice);
			Connect(ThemeBitChoiceDbcBitCheckedListBox);
		}
	}
}
