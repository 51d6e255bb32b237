/*
 * Shows one SCHET_USL record in a fixed-size panel. The designer part creates and places the
 * labels and editors, and CustomInitControls binds editors to SCHET_USL field paths and connects
 * them to the form. Once all bindings are set, the form is forced read-only.
 */
using System.Windows.Forms;

using Insured.Common;

using PriteTra.UI;
using PriteTra.Expression;
using PriteTra.UI.Common;
using PriteTra.UI.Standard;
using PriteTra.DataAccess.SDP;
using PriteTra.UI.UIObjectAdapter;


namespace ISZL.Client
{
    public partial class SchetUslForm : ISZLDataForm
    {

        #region public properties

        /// <summary>
        /// Casts the form's current data object to SCHET_USL, so it throws InvalidCastException if
        /// the form is bound to any other type.
        /// </summary>
        private ISZL.Entities.SCHET_USL SchetUsl { get { return (ISZL.Entities.SCHET_USL)DataObjectAtPath; } }

        #endregion public properties

  
        #region constructor

        public SchetUslForm()
            : base()
        {
            InitializeComponent();
        }

        #endregion constructor


        #region protected methods
        /// <summary>
        /// For each control, the field path is set first and the control is then passed to Connect.
        /// </summary>
        protected override void CustomInitControls()
        {
            IDSERVIESNumBox.SetDataPath(ISZL.Entities.SCHET_USL.siaIDSERV);
            this.Connect(IDSERVIESNumBox);

            LPUDbcTextBox.SetDataPath(ISZL.Entities.SCHET_USL.siaLPU);
            this.Connect(LPUDbcTextBox);

    
            DATE_INIESDateBox3.SetDataPath(ISZL.Entities.SCHET_USL.siaDATE_IN);
            this.Connect(DATE_INIESDateBox3);

            DATE_OUTIESDateBox3.SetDataPath(ISZL.Entities.SCHET_USL.siaDATE_OUT);
            this.Connect(DATE_OUTIESDateBox3);

            DSDbcTextBox.SetDataPath(ISZL.Entities.SCHET_USL.siaDS);
            this.Connect(DSDbcTextBox);

            // Unlike the other bindings, this field identifier is wrapped in a Path object before
            // it is set.
            CodeUsldbcTextBox.SetDataPath(new Path(ISZL.Entities.SCHET_USL.siaCODE_USL));
            this.Connect(CodeUsldbcTextBox);

            KOL_USLIESNumBox.SetDataPath(ISZL.Entities.SCHET_USL.siaKOL_USL);
            this.Connect(KOL_USLIESNumBox);

            UslNameDbcTextBox.SetDataPath(ISZL.Entities.SCHET_USL.siaUSL);
            this.Connect(UslNameDbcTextBox);

            Vid_VmeDbcTextBox.SetDataPath(ISZL.Entities.SCHET_USL.siaVID_VME);
            this.Connect(Vid_VmeDbcTextBox);

            // This is set after every binding is made.
            ForceReadOnly = true;
        }

        /// <summary>
        /// Deallocate objects.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components and stays null when there are none.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion protected methods
    }
}
