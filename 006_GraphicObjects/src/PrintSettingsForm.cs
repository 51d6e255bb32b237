/*
 * Runs a dialog that edits the margins, the scaled drawing size and the printer of a
 * PrintDocument. The constructor stores the document and the scaled size, records the page bounds,
 * and fills the text boxes through RefreshData. Every button first runs ValidateData, which parses
 * the boxes into the left, top, scaledWidth and scaledHeight fields. SetData then writes the
 * margins back to the document before the page setup or printer dialog opens, and RefreshData
 * reloads the boxes afterwards. Margins are shown in millimetres, converted from the document's
 * hundredths of an inch.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace GraphicObjects
{
	public class PrintSettingsForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Margins in millimetres, parsed by ValidateData; SetData reads them, so it is only
		/// meaningful right after a successful ValidateData.
		/// </summary>
		private double left, top;
		/// <summary>
		/// Page bounds last seen, in hundredths of an inch; RefreshData compares against them to
		/// notice an orientation change.
		/// </summary>
		private int width, height;
		public System.Drawing.Printing.PrintDocument designSurfacePrintDocument;
		/// <summary>
		/// Public so the caller can read the size after the dialog closes; ValidateData overwrites
		/// both from the text boxes.
		/// </summary>
		public float scaledWidth, scaledHeight;

		#region WinForms Controls
		private System.Windows.Forms.Button settingsButton;
		private System.Windows.Forms.TextBox topMarginTextBox;
		private System.Windows.Forms.TextBox leftMarginTextBox;
		private System.Windows.Forms.Label topMarginLabel;
		private System.Windows.Forms.Label leftMarginLabel;
		private System.Windows.Forms.TextBox heightTextBox;
		private System.Windows.Forms.TextBox widthTextBox;
		private System.Windows.Forms.Label heightLabel;
		private System.Windows.Forms.Label widthLabel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button defaultsButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.TextBox printerNameTextBox;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button selectPrinterButton;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion
        
		
		public PrintSettingsForm(System.Drawing.Printing.PrintDocument document, float sw, float sh)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.designSurfacePrintDocument = document;
			this.scaledWidth = sw;
			this.scaledHeight = sh;
			// Recorded before any dialog runs, so a later RefreshData can tell whether the page
			// was rotated.
			this.width = designSurfacePrintDocument.DefaultPageSettings.Bounds.Width;
			this.height = designSurfacePrintDocument.DefaultPageSettings.Bounds.Height;
            RefreshData();
		}

		private void RefreshData()
		{

			// A left margin of 100 (one inch) converts to 2540 hundredths of a millimetre, which
			// is shown as 25.4.
			leftMarginTextBox.Text = 
				(System.Drawing.Printing.PrinterUnitConvert.Convert(
				designSurfacePrintDocument.DefaultPageSettings.Margins.Left,
				System.Drawing.Printing.PrinterUnit.Display,
				System.Drawing.Printing.PrinterUnit.HundredthsOfAMillimeter) / 100.0f).ToString();

			topMarginTextBox.Text = 
				(System.Drawing.Printing.PrinterUnitConvert.Convert(
				designSurfacePrintDocument.DefaultPageSettings.Margins.Top,
				System.Drawing.Printing.PrinterUnit.Display,
				System.Drawing.Printing.PrinterUnit.HundredthsOfAMillimeter) / 100.0f).ToString();
			
			printerNameTextBox.Text = 
				designSurfacePrintDocument.PrinterSettings.PrinterName;

			// Only a swap of both dimensions counts as a rotation. For example, 850x1100 becoming
			// 1100x850 turns a scaled size of 200x150 into 150x200. Any other size change leaves
			// the scaled values as they were.
			if (
				designSurfacePrintDocument.DefaultPageSettings.Bounds.Width	!= width &&
				designSurfacePrintDocument.DefaultPageSettings.Bounds.Height != height)
				{
					if (
						designSurfacePrintDocument.DefaultPageSettings.Bounds.Width == height &&
						designSurfacePrintDocument.DefaultPageSettings.Bounds.Height == width)
					{
						float tmp = scaledHeight;
						scaledHeight = scaledWidth;
						scaledWidth = tmp;
						width = designSurfacePrintDocument.DefaultPageSettings.Bounds.Width;
						height = designSurfacePrintDocument.DefaultPageSettings.Bounds.Height;
					}
				}

			widthTextBox.Text = scaledWidth.ToString();
			heightTextBox.Text = scaledHeight.ToString();
		}

		#region WinForms Event Handlers
		private void okButton_Click(object sender, System.EventArgs e)
		{
			if (ValidateData())
			{
				SetData();
			}
			else
			{
				// The OK button carries DialogResult.OK, so resetting it to None keeps the form
				// open while input is invalid.
				DialogResult = DialogResult.None;
			}
		}

		private void settingsButton_Click(object sender, System.EventArgs e)
		{
			if (ValidateData())
			{
				// Commits the typed margins first, so the page setup dialog starts from them
				// rather than from stale document values.
				SetData();
				System.Windows.Forms.PageSetupDialog dlg = new PageSetupDialog();
				dlg.Document = designSurfacePrintDocument;
				dlg.EnableMetric = true;
				dlg.ShowDialog();
				// Reloads the boxes because the user may have changed margins, orientation or
				// paper in the dialog.
				RefreshData();
			}
		}

		private void selectPrinterButton_Click(object sender, System.EventArgs e)
		{
			if (ValidateData())
			{
				SetData();
				System.Windows.Forms.PrintDialog dlg = new PrintDialog();
				dlg.Document = designSurfacePrintDocument;
				dlg.ShowDialog();
				RefreshData();
			}
		}
		#endregion
		


		/// <summary>
		/// Resets every box to white, then marks in red each one that fails to parse. Width and
		/// height are also rejected at exactly zero, and all failures are collected before
		/// returning.
		/// </summary>
		private bool ValidateData()
		{
			bool ret = true;

			leftMarginTextBox.BackColor = System.Drawing.Color.White;
			topMarginTextBox.BackColor = System.Drawing.Color.White;
			widthTextBox.BackColor = System.Drawing.Color.White;
			heightTextBox.BackColor = System.Drawing.Color.White;
			// TryParse writes straight into the fields, so a failed parse leaves the field at 0
			// even though validation fails.
			if (! double.TryParse(leftMarginTextBox.Text, out left))
			{
				leftMarginTextBox.BackColor = System.Drawing.Color.Red;
				ret = false;
			}
			if (! double.TryParse(topMarginTextBox.Text, out top))
			{
				topMarginTextBox.BackColor = System.Drawing.Color.Red;
				DialogResult = DialogResult.None;
				ret = false;
			}
			if (! float.TryParse(widthTextBox.Text, out scaledWidth))
			{
				widthTextBox.BackColor = System.Drawing.Color.Red;
				DialogResult = DialogResult.None;
				ret = false;
			}
			else
			{
				if (scaledWidth == 0)
				{
					widthTextBox.BackColor = System.Drawing.Color.Red;
					ret = false;
				}
			}
			if (! float.TryParse(heightTextBox.Text, out scaledHeight))
			{
				heightTextBox.BackColor = System.Drawing.Color.Red;
				DialogResult = DialogResult.None;
				ret = false;
			}
			else
			{
				if (scaledHeight == 0)
				{
					heightTextBox.BackColor = System.Drawing.Color.Red;
					ret = false;
				}
			}
			return ret;
		}

		private void SetData()
		{
			// Millimetres are multiplied by 100 and truncated to whole hundredths of a millimetre,
			// then converted back; 25.4 becomes 2540 and then 100.
			designSurfacePrintDocument.DefaultPageSettings.Margins.Left =
				System.Drawing.Printing.PrinterUnitConvert.Convert((int)(left * 100.0), 
				System.Drawing.Printing.PrinterUnit.HundredthsOfAMillimeter, 
				System.Drawing.Printing.PrinterUnit.Display);
			designSurfacePrintDocument.DefaultPageSettings.Margins.Top=
				System.Drawing.Printing.PrinterUnitConvert.Convert((int)(top * 100.0), 
				System.Drawing.Printing.PrinterUnit.HundredthsOfAMillimeter, 
				System.Drawing.Printing.PrinterUnit.Display);
		}

		private void defaultsButton_Click(object sender, System.EventArgs e)
		{
			// The margin boxes take the page bounds' origin, while width and height take the full
			// page size in millimetres.
			leftMarginTextBox.Text = designSurfacePrintDocument.DefaultPageSettings.Bounds.X.ToString();
			topMarginTextBox.Text = designSurfacePrintDocument.DefaultPageSettings.Bounds.Y.ToString();
			widthTextBox.Text = (System.Drawing.Printing.PrinterUnitConvert.Convert(
				designSurfacePrintDocument.DefaultPageSettings.Bounds.Width,
				System.Drawing.Printing.PrinterUnit.Display,
				System.Drawing.Printing.PrinterUnit.HundredthsOfAMillimeter) / 100.0f).ToString();
			heightTextBox.Text = (System.Drawing.Printing.PrinterUnitConvert.Convert(
				designSurfacePrintDocument.DefaultPageSettings.Bounds.Height,
				System.Drawing.Printing.PrinterUnit.Display,
				System.Drawing.Printing.PrinterUnit.HundredthsOfAMillimeter) / 100.0f).ToString();
			// Zeroes the document's margins immediately, before OK is pressed, so Cancel does not
			// undo this.
			designSurfacePrintDocument.DefaultPageSettings.Margins = new System.Drawing.Printing.Margins(0,0,0,0);
			printerNameTextBox.Text = designSurfacePrintDocument.PrinterSettings.PrinterName;
			// Re-parses the new box contents into the fields and recolours the boxes.
			ValidateData();
		}

		private void PrintSettingsForm_Load(object sender, System.EventArgs e)
		{
			// Restores the position saved by FormClosing, which runs on both OK and Cancel.
			this.DesktopLocation =
				new System.Drawing.Point(
				Properties.RoamingPrintSettings.Default.SettingsFormX,
				Properties.RoamingPrintSettings.Default.SettingsFormY);
		}

		private void PrintSettingsForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			Properties.RoamingPrintSettings.Default.SettingsFormX = this.DesktopLocation.X;
			Properties.RoamingPrintSettings.Default.SettingsFormY = this.DesktopLocation.Y;
		}

		#region WinForms Generated Code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are disposed, and only on an explicit Dispose call.
			if(disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
        
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.settingsButton = new System.Windows.Forms.Button();
			this.topMarginTextBox = new System.Windows.Forms.TextBox();
			this.leftMarginTextBox = new System.Windows.Forms.TextBox();
			this.topMarginLabel = new System.Windows.Forms.Label();
			this.leftMarginLabel = new System.Windows.Forms.Label();
			this.heightTextBox = new System.Windows.Forms.TextBox();
			this.widthTextBox = new System.Windows.Forms.TextBox();
			this.heightLabel = new System.Windows.Forms.Label();
			this.widthLabel = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.okButton = new System.Windows.Forms.Button();
			this.defaultsButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.printerNameTextBox = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.selectPrinterButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// settingsButton
			// 
			this.settingsButton.Location = new System.Drawing.Point(12, 118);
			this.settingsButton.Name = "settingsButton";
			this.settingsButton.Size = new System.Drawing.Size(149, 23);
			this.settingsButton.TabIndex = 0;
			this.settingsButton.Text = "Настройки печати";
			this.settingsButton.UseVisualStyleBackColor = true;
			this.settingsButton.Click += new System.EventHandler(this.settingsButton_Click);
			// 
			// topMarginTextBox
			// 
			this.topMarginTextBox.Location = new System.Drawing.Point(102, 38);
			this.topMarginTextBox.Name = "topMarginTextBox";
			this.topMarginTextBox.Size = new System.Drawing.Size(59, 20);
			this.topMarginTextBox.TabIndex = 1;
			// 
			// leftMarginTextBox
			// 
			this.leftMarginTextBox.Location = new System.Drawing.Point(102, 64);
			this.leftMarginTextBox.Name = "leftMarginTextBox";
			this.leftMarginTextBox.Size = new System.Drawing.Size(59, 20);
			this.leftMarginTextBox.TabIndex = 2;
			// 
			// topMarginLabel
			// 
			this.topMarginLabel.AutoSize = true;
			this.topMarginLabel.Location = new System.Drawing.Point(12, 41);
			this.topMarginLabel.Name = "topMarginLabel";
			this.topMarginLabel.Size = new System.Drawing.Size(88, 13);
			this.topMarginLabel.TabIndex = 3;
			this.topMarginLabel.Text = "Верхний отступ:";
			// 
			// leftMarginLabel
			// 
			this.leftMarginLabel.AutoSize = true;
			this.leftMarginLabel.Location = new System.Drawing.Point(12, 67);
			this.leftMarginLabel.Name = "leftMarginLabel";
			this.leftMarginLabel.Size = new System.Drawing.Size(80, 13);
			this.leftMarginLabel.TabIndex = 4;
			this.leftMarginLabel.Text = "Левый отступ:";
			// 
			// heightTextBox
			// 
			this.heightTextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.heightTextBox.Location = new System.Drawing.Point(250, 38);
			this.heightTextBox.Name = "heightTextBox";
			this.heightTextBox.Size = new System.Drawing.Size(65, 20);
			this.heightTextBox.TabIndex = 5;
			// 
			// widthTextBox
			// 
			this.widthTextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.widthTextBox.Location = new System.Drawing.Point(250, 64);
			this.widthTextBox.Name = "widthTextBox";
			this.widthTextBox.Size = new System.Drawing.Size(65, 20);
			this.widthTextBox.TabIndex = 6;
			// 
			// heightLabel
			// 
			this.heightLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.heightLabel.AutoSize = true;
			this.heightLabel.Location = new System.Drawing.Point(196, 41);
			this.heightLabel.Name = "heightLabel";
			this.heightLabel.Size = new System.Drawing.Size(48, 13);
			this.heightLabel.TabIndex = 7;
			this.heightLabel.Text = "Высота:";
			// 
			// widthLabel
			// 
			this.widthLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.widthLabel.AutoSize = true;
			this.widthLabel.Location = new System.Drawing.Point(196, 67);
			this.widthLabel.Name = "widthLabel";
			this.widthLabel.Size = new System.Drawing.Size(49, 13);
			this.widthLabel.TabIndex = 8;
			this.widthLabel.Text = "Ширина:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(167, 41);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(23, 13);
			this.label1.TabIndex = 9;
			this.label1.Text = "mm";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(167, 67);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(23, 13);
			this.label2.TabIndex = 10;
			this.label2.Text = "mm";
			// 
			// label5
			// 
			this.label5.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(319, 41);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(23, 13);
			this.label5.TabIndex = 11;
			this.label5.Text = "mm";
			// 
			// label6
			// 
			this.label6.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(319, 71);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(23, 13);
			this.label6.TabIndex = 12;
			this.label6.Text = "mm";
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(186, 118);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 13;
			this.okButton.Text = "Ok";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// defaultsButton
			// 
			this.defaultsButton.Location = new System.Drawing.Point(12, 90);
			this.defaultsButton.Name = "defaultsButton";
			this.defaultsButton.Size = new System.Drawing.Size(149, 23);
			this.defaultsButton.TabIndex = 14;
			this.defaultsButton.Text = "По умолчанию";
			this.defaultsButton.UseVisualStyleBackColor = true;
			this.defaultsButton.Click += new System.EventHandler(this.defaultsButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(267, 118);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 15;
			this.cancelButton.Text = "Отмена";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// printerNameTextBox
			// 
			this.printerNameTextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.printerNameTextBox.Location = new System.Drawing.Point(102, 12);
			this.printerNameTextBox.Name = "printerNameTextBox";
			this.printerNameTextBox.Size = new System.Drawing.Size(213, 20);
			this.printerNameTextBox.TabIndex = 16;
			// 
			// label3
			// 
			this.label3.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 15);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(53, 13);
			this.label3.TabIndex = 17;
			this.label3.Text = "Принтер:";
			// 
			// selectPrinterButton
			// 
			this.selectPrinterButton.Location = new System.Drawing.Point(317, 11);
			this.selectPrinterButton.Name = "selectPrinterButton";
			this.selectPrinterButton.Size = new System.Drawing.Size(25, 21);
			this.selectPrinterButton.TabIndex = 18;
			this.selectPrinterButton.Text = "...";
			this.selectPrinterButton.UseVisualStyleBackColor = true;
			this.selectPrinterButton.Click += new System.EventHandler(this.selectPrinterButton_Click);
			// 
			// PrintSettingsForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(347, 149);
			this.Controls.Add(this.selectPrinterButton);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.printerNameTextBox);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.defaultsButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.widthLabel);
			this.Controls.Add(this.heightLabel);
			this.Controls.Add(this.widthTextBox);
			this.Controls.Add(this.heightTextBox);
			this.Controls.Add(this.leftMarginLabel);
			this.Controls.Add(this.topMarginLabel);
			this.Controls.Add(this.leftMarginTextBox);
			this.Controls.Add(this.topMarginTextBox);
			this.Controls.Add(this.settingsButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PrintSettingsForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Настройка печати";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PrintSettingsForm_FormClosing);
			this.Load += new System.EventHandler(this.PrintSettingsForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		#endregion        
    }

}
