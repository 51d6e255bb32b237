/*
 * Edits one consultation-purpose record through a single multiline text box bound to its PURPOSE
 * field. CustomInitControls binds that box to the field and connects it to the form. IsValid runs
 * the base validation first, then queries the entity for another record with the same name. The
 * record itself is read through the ConsultationPurposes cast of DataObjectAtPath.
 */
using ISZL.Entities;
using PriteTra.Common;
using PriteTra.Expression;
using PriteTra.UI;
using PriteTra.UI.Common;

namespace ISZL.Client;

/// <summary>
/// Форма создания и редактирования для целей медицинских консультаций
/// </summary>
public class ConsultationPurposesForm : ISZLDataForm
{
    #region Свойства
    /// <summary>
    /// A bound object of any other type makes this cast throw.
    /// </summary>
    CONSULTATION_PURPOSES ConsultationPurposes { get { return (CONSULTATION_PURPOSES)DataObjectAtPath; } }
    #endregion

    #region Конструкторы

    public ConsultationPurposesForm() : base()
    {
        InitializeComponent();
    }
    #endregion Конструкторы

    #region Методы

    protected override void CustomInitControls()
    {
        PURPOSEDbcTextBox.SetDataPath(CONSULTATION_PURPOSES.siaPURPOSE);
        Connect(PURPOSEDbcTextBox);
    }

    public override bool IsValid()
    {
        bool isvalid = base.IsValid();
        // The duplicate query runs only after base validation passes, so a base failure returns
        // false without touching the database.
        if (isvalid)
        {
            // Проверка уникальности наименование элемента справочника
            QueryValue QV = new QueryValue
            {
                Top = 1,
                EntityName = "ISZL.CONSULTATION_PURPOSES",
                Condition = new Criteria { new Criterion(new Path(CONSULTATION_PURPOSES.siaPURPOSE), new ConstOperand(ConsultationPurposes.PURPOSE.Value)),
                    new Criterion(new Path(CONSULTATION_PURPOSES.siaID), new ConstOperand(ConsultationPurposes.ID.Value), true) }
            };
            // Only the ID is selected and Top is 1, so at most one row comes back and its count
            // alone decides the result.
            QV.Value = new Path(CONSULTATION_PURPOSES.siaID);
            QueryValueResult QR = QV.Run();
            // Any other record of the name blocks the save: the user sees the error and false is returned.
            if (QR.Count > 0)
            {
                System.Windows.Forms.MessageBox.Show("Медицинская консультация с таким наименованием уже существует.", "Ошибка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
        }
        return isvalid;
    }

    protected override void Dispose(bool disposing)
    {
        // Dispose checks components for null because the designer code never assigns it.
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        PURPOSELabel = new System.Windows.Forms.Label();
        PURPOSEDbcTextBox = new PriteTra.UI.DbcTextBox();
        ((System.ComponentModel.ISupportInitialize)errorProvider).BeginInit();
        SuspendLayout();
        // 
        // PURPOSELabel
        // 
        PURPOSELabel.AutoSize = true;
        PURPOSELabel.Location = new System.Drawing.Point(6, 9);
        PURPOSELabel.Name = "PURPOSELabel";
        PURPOSELabel.Size = new System.Drawing.Size(86, 13);
        PURPOSELabel.TabIndex = 0;
        PURPOSELabel.Text = "Наименование:";
        // 
        // PURPOSEDbcTextBox
        // 
        PURPOSEDbcTextBox.Location = new System.Drawing.Point(98, 6);
        PURPOSEDbcTextBox.Multiline = true;
        PURPOSEDbcTextBox.Name = "PURPOSEDbcTextBox";
        PURPOSEDbcTextBox.Size = new System.Drawing.Size(383, 81);
        PURPOSEDbcTextBox.TabIndex = 1;
        // 
        // ConsultationPurposesForm
        // 
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        Controls.Add(PURPOSELabel);
        Controls.Add(PURPOSEDbcTextBox);
        FetchMode = PriteTra.UI.FetchMode.Chain;
        Name = "ConsultationPurposesForm";
        Size = new System.Drawing.Size(487, 92);
        ((System.ComponentModel.ISupportInitialize)errorProvider).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion Методы

    #region Поля

    private System.ComponentModel.IContainer components = null;

    private PriteTra.UI.DbcTextBox PURPOSEDbcTextBox;
    private System.Windows.Forms.Label PURPOSELabel;
    #endregion
}
