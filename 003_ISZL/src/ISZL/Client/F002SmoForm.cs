/*
 * Provides the edit form for one F002_SMO record: the designer part creates and lays out the
 * labels, inputs and three group boxes, and CustomInitControls binds each input to an F002_SMO
 * member. Binding is done field by field with SetDataPath followed by Connect, so every input
 * shown on the form is paired with exactly one member constant. The fields stay null until
 * InitializeComponent runs in the constructor, so CustomInitControls depends on the constructor
 * having finished. F002Smo gives a typed view of the record the base form currently holds.
 */
using System;
using System.Windows.Forms;
using PriteTra.UI;
using ISZL.Entities;
using PriteTra.Expression;
using PriteTra.UI.Common;

namespace ISZL.Client
{
    /// <summary>
    /// Форма данных регионального или головного СМО.
    /// </summary>
    public partial class F002SmoForm : ISZLDataForm
    {
        /// <summary>
        /// Input controls, one for each bound member of F002_SMO. Each is assigned in
        /// InitializeComponent and bound in CustomInitControls, so adding a field means touching
        /// both places.
        /// </summary>
        private PriteTra.UI.DbcTextBox TF_OKATODbcTextBox;
        private PriteTra.UI.DbcTextBox NAM_SMOPDbcTextBox;
        private PriteTra.UI.DbcTextBox NAM_SMOKDbcTextBox;
        private PriteTra.UI.DbcTextBox INNDbcTextBox;
        private PriteTra.UI.DbcTextBox OGRNDbcTextBox;
        private PriteTra.UI.DbcTextBox KPPDbcTextBox;
        private PriteTra.UI.DbcTextBox INDEX_JDbcTextBox;
        private PriteTra.UI.DbcTextBox ADDR_JDbcTextBox;
        private PriteTra.UI.ISZLLinkBox OKOPFISZLLinkBox;
        private PriteTra.UI.DbcComboBoxTbl ORGDbcComboBoxTbl;
        private PriteTra.UI.DbcTextBox FAM_RUKDbcTextBox;
        private PriteTra.UI.DbcTextBox IM_RUKDbcTextBox;
        private PriteTra.UI.DbcTextBox OT_RUKDbcTextBox;
        private PriteTra.UI.DbcTextBox PHONEDbcTextBox;
        private PriteTra.UI.DbcTextBox FAXDbcTextBox;
        private PriteTra.UI.DbcTextBox E_MAILDbcTextBox;
        private PriteTra.UI.DbcTextBox N_DOCDbcTextBox;
        private PriteTra.UI.ISZLDateBox3 D_STARTISZLDateBox3;
        private PriteTra.UI.ISZLDateBox3 DATA_EISZLDateBox3;
        private PriteTra.UI.DbcTextBox WWWDbcTextBox;
        private PriteTra.UI.ISZLDateBox3 D_BEGINISZLDateBox3;
        private PriteTra.UI.ISZLDateBox3 D_ENDISZLDateBox3;
        private PriteTra.UI.DbcTextBox NAME_EDbcTextBox;
        private PriteTra.UI.ISZLDateBox3 DUVEDISZLDateBox3;
        private PriteTra.UI.ISZLDateBox3 D_EDITISZLDateBox3;
        private PriteTra.UI.DbcTextBox INDEX_FDbcTextBox;
        private PriteTra.UI.DbcTextBox ADDR_FDbcTextBox;
        private PriteTra.UI.DbcTextBox NAL_PDbcTextBox;
        private PriteTra.UI.ISZLNumBox KOL_ZLISZLNumBox;
        /// <summary>
        /// Captions only. None of these labels is bound; their text is fixed in the designer part.
        /// </summary>
        private System.Windows.Forms.Label TF_OKATOLabel;
        private System.Windows.Forms.Label NAM_SMOPLabel;
        private System.Windows.Forms.Label NAM_SMOKLabel;
        private System.Windows.Forms.Label INNLabel;
        private System.Windows.Forms.Label OGRNLabel;
        private System.Windows.Forms.Label KPPLabel;
        private System.Windows.Forms.Label INDEX_JLabel;
        private System.Windows.Forms.Label ADDR_JLabel;
        private System.Windows.Forms.Label OKOPFLabel;
        private System.Windows.Forms.Label ORGLabel;
        private System.Windows.Forms.Label FAM_RUKLabel;
        private System.Windows.Forms.Label IM_RUKLabel;
        private System.Windows.Forms.Label OT_RUKLabel;
        private System.Windows.Forms.Label PHONELabel;
        private System.Windows.Forms.Label FAXLabel;
        private System.Windows.Forms.Label E_MAILLabel;
        private System.Windows.Forms.Label N_DOCLabel;
        private System.Windows.Forms.Label D_STARTLabel;
        private System.Windows.Forms.Label DATA_ELabel;
        private System.Windows.Forms.Label WWWLabel;
        private System.Windows.Forms.Label D_BEGINLabel;
        private System.Windows.Forms.Label D_ENDLabel;
        private System.Windows.Forms.Label NAME_ELabel;
        private System.Windows.Forms.Label DUVEDLabel;
        private System.Windows.Forms.Label D_EDITLabel;
        private System.Windows.Forms.Label INDEX_FLabel;
        private System.Windows.Forms.Label ADDR_FLabel;
        private System.Windows.Forms.Label NAL_PLabel;
        private System.Windows.Forms.Label KOL_ZLLabel;
        /// <summary>
        /// Containers: groupBox1 holds the manager's name and contact inputs, groupBox2 the legal
        /// address, and groupBox3 the actual address.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label1;
        private PriteTra.UI.DbcTextBox ShortFIODativeDbcTextBox;
        private PriteTra.UI.DbcCheckBox IsActivedbcCheckBox;
        private System.Windows.Forms.Label SMOCode_label;
        /// <summary>
        /// Marked ForceReadOnly in the designer, so the bound SMO code is shown but not typed into
        /// here.
        /// </summary>
        private PriteTra.UI.DbcTextBox SMOCodeDbcTextBox;
        private PriteTra.UI.DbcCheckBox LocalDbcCheckBox;

        /// <summary>
        /// Casts the base form's DataObjectAtPath to F002_SMO. A null object comes back as null,
        /// while an object of another type throws InvalidCastException when the getter is read.
        /// </summary>
        private F002_SMO F002Smo
            {
            get { return (F002_SMO)DataObjectAtPath; }
            }

        /// <summary>
        /// Конструктор.
        /// </summary>
        public F002SmoForm()
            {
            // Creates every control and assigns all the fields above; until this returns, each
            // control field is still null.
            InitializeComponent();
            }

        /// <summary>
        /// Инцициализация элементов управления, не определенных непосредственно
        /// в дизайнере формы.
        /// </summary>
        protected override void CustomInitControls()
            {
            // Each control first receives its member constant through SetDataPath and is then
            // handed to Connect, so the path is already set when the base form takes over the
            // control.
            TF_OKATODbcTextBox.SetDataPath(F002_SMO.siaTF_OKATO);
            Connect(TF_OKATODbcTextBox);

            // Both check boxes bind like the text boxes; the designer gives them only their
            // captions.
            IsActivedbcCheckBox.SetDataPath(F002_SMO.siaIsActive);
            Connect(IsActivedbcCheckBox);

            LocalDbcCheckBox.SetDataPath(F002_SMO.siaLocal);
            Connect(LocalDbcCheckBox);

            NAM_SMOPDbcTextBox.SetDataPath(F002_SMO.siaNAM_SMOP);
            Connect(NAM_SMOPDbcTextBox);

            NAM_SMOKDbcTextBox.SetDataPath(F002_SMO.siaNAM_SMOK);
            Connect(NAM_SMOKDbcTextBox);

            INNDbcTextBox.SetDataPath(F002_SMO.siaINN);
            Connect(INNDbcTextBox);

            OGRNDbcTextBox.SetDataPath(F002_SMO.siaOGRN);
            Connect(OGRNDbcTextBox);

            KPPDbcTextBox.SetDataPath(F002_SMO.siaKPP);
            Connect(KPPDbcTextBox);

            INDEX_JDbcTextBox.SetDataPath(F002_SMO.siaINDEX_J);
            Connect(INDEX_JDbcTextBox);

            ADDR_JDbcTextBox.SetDataPath(F002_SMO.siaADDR_J);
            Connect(ADDR_JDbcTextBox);

            // Unlike the members around it, this one uses a sip-prefixed constant and a link box
            // rather than a plain text box.
            OKOPFISZLLinkBox.SetDataPath(F002_SMO.sipOKOPF);
            Connect(OKOPFISZLLinkBox);

            // Uses a sich-prefixed constant; the designer sets this combo box to DropDownList with
            // ChoiceAttributeMode on, so only listed choices can be picked.
            ORGDbcComboBoxTbl.SetDataPath(F002_SMO.sichORG);
            Connect(ORGDbcComboBoxTbl);

            FAM_RUKDbcTextBox.SetDataPath(F002_SMO.siaFAM_RUK);
            Connect(FAM_RUKDbcTextBox);

            IM_RUKDbcTextBox.SetDataPath(F002_SMO.siaIM_RUK);
            Connect(IM_RUKDbcTextBox);

            OT_RUKDbcTextBox.SetDataPath(F002_SMO.siaOT_RUK);
            Connect(OT_RUKDbcTextBox);

            // Bound like the others even though the control is read-only, so the value still loads
            // into the form.
            SMOCodeDbcTextBox.SetDataPath(F002_SMO.siaSMOCOD);
            Connect(SMOCodeDbcTextBox);

            ShortFIODativeDbcTextBox.SetDataPath(F002_SMO.siaShortFIODative);
            Connect(ShortFIODativeDbcTextBox);

            PHONEDbcTextBox.SetDataPath(F002_SMO.siaPHONE);
            Connect(PHONEDbcTextBox);

            FAXDbcTextBox.SetDataPath(F002_SMO.siaFAX);
            Connect(FAXDbcTextBox);

            E_MAILDbcTextBox.SetDataPath(F002_SMO.siaE_MAIL);
            Connect(E_MAILDbcTextBox);

            N_DOCDbcTextBox.SetDataPath(F002_SMO.siaN_DOC);
            Connect(N_DOCDbcTextBox);

            // The five date boxes are all ISZLDateBox3 controls; in the designer each has
            // EditTextInShortDateFromat enabled and DataObject and ParentControl set to null, and
            // they receive their binding here.
            D_STARTISZLDateBox3.SetDataPath(F002_SMO.siaD_START);
            Connect(D_STARTISZLDateBox3);

            DATA_EISZLDateBox3.SetDataPath(F002_SMO.siaDATA_E);
            Connect(DATA_EISZLDateBox3);

            WWWDbcTextBox.SetDataPath(F002_SMO.siaWWW);
            Connect(WWWDbcTextBox);

            D_BEGINISZLDateBox3.SetDataPath(F002_SMO.siaD_BEGIN);
            Connect(D_BEGINISZLDateBox3);

            D_ENDISZLDateBox3.SetDataPath(F002_SMO.siaD_END);
            Connect(D_ENDISZLDateBox3);

            NAME_EDbcTextBox.SetDataPath(F002_SMO.siaNAME_E);
            Connect(NAME_EDbcTextBox);

            DUVEDISZLDateBox3.SetDataPath(F002_SMO.siaDUVED);
            Connect(DUVEDISZLDateBox3);

            D_EDITISZLDateBox3.SetDataPath(F002_SMO.siaD_EDIT);
            Connect(D_EDITISZLDateBox3);

            INDEX_FDbcTextBox.SetDataPath(F002_SMO.siaINDEX_F);
            Connect(INDEX_FDbcTextBox);

            ADDR_FDbcTextBox.SetDataPath(F002_SMO.siaADDR_F);
            Connect(ADDR_FDbcTextBox);

            NAL_PDbcTextBox.SetDataPath(F002_SMO.siaNAL_P);
            Connect(NAL_PDbcTextBox);

            // The designer limits this number box to MinValue 0 and MaxValue int.MaxValue, which
            // is 2147483647.
            KOL_ZLISZLNumBox.SetDataPath(F002_SMO.siaKOL_ZL);
            Connect(KOL_ZLISZLNumBox);
            }

        /// <summary>
        /// Subscribed to DATA_EISZLDateBox3.Load in InitializeComponent and has an empty body;
        /// deleting it also requires removing that subscription, otherwise the designer part will
        /// not compile.
        /// </summary>
        private void DATA_EISZLDateBox3_Load(object sender, EventArgs e)
            {

            }

        /// <summary>
        /// Subscribed to D_STARTISZLDateBox3.Load in the designer part in the same way, with an
        /// empty body.
        /// </summary>
        private void D_STARTISZLDateBox3_Load(object sender, EventArgs e)
            {

            }
        }
}
