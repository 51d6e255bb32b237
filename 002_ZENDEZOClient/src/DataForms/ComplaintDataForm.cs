/*
 * Shows complaint details for an APPEAL_TO_CALL_CENTER record in a fixed-height panel titled
 * "Сведения о жалобе". The constructor builds the designer controls and names the validation
 * context; CustomInitControls then binds each editor to its field, pairing every SetDataPath with
 * Connect, and ends with the base initialization.
 */
using PriteTra.Expression;
using PriteTra.UI;
using PriteTra.UI.Common;
using System.Windows.Forms;
using VCLib.Client;
using VCLib.Expressions;

using ZENDEZO.Entities;
using ZENDEZO.Client.DataForms;

namespace ZENDEZO.Client.DataForms
{
  /// <summary>
  /// Форма для показа сведений о жалобе
  /// </summary>
  public partial class ComplaintDataForm : ZENDEZODataForm
  {
    /// <summary>
    /// Конструктор
    /// </summary>
    public ComplaintDataForm() : base() 
    {
      InitializeComponent();
      ValidationContext.Context = "ComplaintDataForm";  
    }

    /// <inheritdoc />
    public override string Caption => "Сведения о жалобе";

    /// <inheritdoc />
    protected override void CustomInitControls()
    {
      InitiatorDbcComboBoxTbl.SetDataPath(APPEAL_TO_CALL_CENTER.sichInitiator);
      Connect(InitiatorDbcComboBoxTbl);
      Zh_dDbcComboBoxTbl.SetDataPath(APPEAL_TO_CALL_CENTER.sichZh_d);
      Connect(Zh_dDbcComboBoxTbl);      
      SolutionDbcComboBoxTbl.SetDataPath(APPEAL_TO_CALL_CENTER.sichSolution);
      Connect(SolutionDbcComboBoxTbl);
      DateReturnVcLibDateBox.SetDataPath(APPEAL_TO_CALL_CENTER.siaDateReturn);
      Connect(DateReturnVcLibDateBox);
      // The designer limits this box to values from 0 to 100, so the bound sum uses that range.
      SumReturnIszlNumBox.SetDataPath(APPEAL_TO_CALL_CENTER.siaSumReturn);
      Connect(SumReturnIszlNumBox);
      ReturningOrganizationDbcComboBoxTbl.SetDataPath(APPEAL_TO_CALL_CENTER.sichReturningOrganization);
      Connect(ReturningOrganizationDbcComboBoxTbl);
      
      // Called only after all six editors are bound and connected.
      base.CustomInitControls();
    }


  }
}
