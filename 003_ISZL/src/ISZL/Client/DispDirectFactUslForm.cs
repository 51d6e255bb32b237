/*
 * Shows one record read-only: designer controls are bound to its attributes, and the data refresh
 * and required-attribute lookup are left entirely to the base form. CustomInitControls is where
 * the bindings are set up; after it runs, every field on this form is locked for viewing.
 */
using System.Windows.Forms;

using VCLib.SDProcessing.Common;
using VCLib;

using PriteTra;
using PriteTra.UI.Common;
using PriteTra.UI;
using PriteTra.Entities;
using ISZL.Entities;
using PriteTra.Expression;

namespace ISZL.Client
{
    public partial class DispDirectFactUslForm : ISZLDataForm
    {
        private bool firstRefresh = true;

        /// <summary>
        /// A direct cast, so it throws InvalidCastException if the object at the current path is
        /// not this record type.
        /// </summary>
        private DISP_DIRECT_FACT_USL DispDirectFactUsl => (DISP_DIRECT_FACT_USL)DataObjectAtPath;
        #region Controls
        #endregion Controls

        public DispDirectFactUslForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each control gets its attribute path and is then connected to the form; the form is made
        /// read-only last.
        /// </summary>
        protected override void CustomInitControls()
        {
            CODE_MDDbcTextBox.SetDataPath(DISP_DIRECT_FACT_USL.siaCODE_MD);
            Connect(CODE_MDDbcTextBox);
            USLDbcTextBox.SetDataPath(DISP_DIRECT_FACT_USL.siaUSL);
            Connect(USLDbcTextBox);
            CODE_USLDbcTextBox.SetDataPath(DISP_DIRECT_FACT_USL.siaCODE_USL);
            Connect(CODE_USLDbcTextBox);
            DateBeginVCLibDateBox.SetDataPath(DISP_DIRECT_FACT_USL.siaDATE_IN);
            Connect(DateBeginVCLibDateBox);
            DateEndVCLibDateBox.SetDataPath(DISP_DIRECT_FACT_USL.siaDATE_OUT);
            Connect(DateEndVCLibDateBox);
            P_OTKdbcCheckBox.SetDataPath(DISP_DIRECT_FACT_USL.siaP_OTK);
            Connect(P_OTKdbcCheckBox);
            PRVSRdsLinkBox.SetDataPath(DISP_DIRECT_FACT_USL.sipPRVS);
            Connect(PRVSRdsLinkBox);
            ForceReadOnly = true;
        }

        public override void RefreshData()
        {
            base.RefreshData();
        }
        public override PathsCollection GetRequiredAttributes(RequiredAttributeContext context)
        {
            // Returned unchanged, so this form adds no required attributes of its own.
            PathsCollection paths = base.GetRequiredAttributes(context);
            return paths;
        }

    }
}
