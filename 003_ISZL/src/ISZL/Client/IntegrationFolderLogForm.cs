/*
 * Shows one folder-integration log record as a read-only form. CustomInitControls binds the date,
 * state, file id and package type controls to data paths, sets up an embedded list of integration
 * errors filtered to this record, and stores a path step in each file button's Tag. RefreshData
 * then enables each button only when its file attribute is set. Both buttons share one click
 * handler, which reads the Tag to pick the input or output file and open it.
 */
using ISZL.Entities;
using System;
using System.Windows.Forms;
using VCLib.Entities;

namespace ISZL.Client
{
    public partial class IntegrationFolderLogForm : ISZLDataForm
    {
        public IntegrationFolderLogForm()
        {
            InitializeComponent();
        }

        INTEGRATION_FOLDER_LOG IntegrationFolderLog => (INTEGRATION_FOLDER_LOG)DataObjectAtPath;

        protected override void CustomInitControls()
        {
            this.LoggedAtVCLibDateBox.SetDataPath(INTEGRATION_MESSAGE_LOG.siaLoggedAt);
            this.Connect(this.LoggedAtVCLibDateBox);

            this.MessageProcessedDbcComboBoxTbl.SetDataPath(INTEGRATION_MESSAGE_LOG.sichMessageState);
            this.Connect(this.MessageProcessedDbcComboBoxTbl);

            this.messageIdDbcTextBox.SetDataPath(new PriteTra.Expression.Path(INTEGRATION_FOLDER_LOG.sipInputFile, VCLib.Entities.FILE.siaFileID));
            this.Connect(this.messageIdDbcTextBox);
            this.packageTypeDbcTextBox.SetDataPath(new PriteTra.Expression.Path(INTEGRATION_FOLDER_LOG.sipInputFile, INTEGRATION_FILE.siaPackageType));
            this.Connect(this.packageTypeDbcTextBox);

            PriteTra.Common.UI.StandardListFormParameters standardListFormParameters = new PriteTra.Common.UI.StandardListFormParameters();
            // The hidden filter keeps only errors whose message log matches this record's
            // IntegrationMessageLogID, so the list never shows other records' errors.
            standardListFormParameters.HiddenFilterLexem = new PriteTra.Expression.Criterion(INTEGRATION_ERROR.sipIntegrationMessageLog, new PriteTra.Expression.ConstOperand(this.IntegrationFolderLog.IntegrationMessageLogID.Value));
            standardListFormParameters.Entity = "ISZL.INTEGRATION_ERROR";
            standardListFormParameters.Context = "Filter UI";
            standardListFormParameters.ShowFilterBar = false;
            standardListFormParameters.SaveListState = false;
            standardListFormParameters.CloseOnSelect = true;
            standardListFormParameters.PreviewForm = typeof(IntegrationErrorViewForm);
            this.errorsStandardList.Initialize(standardListFormParameters, true, null);
            // These Tags must be set here, before RefreshData or a click casts them back to a Step
            // to fetch the input or output file.
            this.inputFileButton.Tag = INTEGRATION_FOLDER_LOG.sipInputFile;
            this.outputFileButton.Tag = INTEGRATION_FOLDER_LOG.sipOutputFile;
            ForceReadOnly = true;
        }

        public override PriteTra.Expression.PathsCollection GetRequiredAttributes(PriteTra.RequiredAttributeContext context)
        {
            PriteTra.Expression.PathsCollection pathsCollection = base.GetRequiredAttributes(context);
            // Requests the name of both linked files along with the record, because the click
            // handler passes fILE.Name to OpenFileSimple.
            pathsCollection.Add(new PriteTra.Expression.Path(INTEGRATION_FOLDER_LOG.sipInputFile, FILE.siaName));
            pathsCollection.Add(new PriteTra.Expression.Path(INTEGRATION_FOLDER_LOG.sipOutputFile, FILE.siaName));
            return pathsCollection;
        }

        public override void RefreshData()
        {
            errorsStandardList.RefreshList(true, false);
            // A button stays disabled when its file attribute is null, for example a log with no
            // output file yet.
            inputFileButton.Enabled = IntegrationFolderLog.GetAttribute((PriteTra.Expression.Step)inputFileButton.Tag) != null;
            outputFileButton.Enabled = IntegrationFolderLog.GetAttribute((PriteTra.Expression.Step)outputFileButton.Tag) != null;

            base.RefreshData();
        }

        private void inputFileButton_Click(object sender, EventArgs e)
        {            
            // The type checks let one handler serve both buttons. If the sender's Tag is not a
            // Step, or the attribute is not a FILE, the click does nothing.
            if (sender is Button && ((Button)sender).Tag is PriteTra.Expression.Step && IntegrationFolderLog.GetAttribute((PriteTra.Expression.Step)((Button)sender).Tag) is FILE)
            {
                FILE fILE = (FILE)IntegrationFolderLog.GetAttribute((PriteTra.Expression.Step)((Button)sender).Tag);
                // An empty content field shows an error message and stops before trying to open
                // the file.
                if(fILE.Content.IsNull)
                {
                    MessageBox.Show("Содержимое пакета пусто!", "Ошибка обработки фaйла", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                PriteTra.Client.ClientFile.OpenFileSimple(fILE.Name.Value, (byte[])(object)fILE.Content.Value, fILE.FileID.Value, true);
            }
        }
    }
}
