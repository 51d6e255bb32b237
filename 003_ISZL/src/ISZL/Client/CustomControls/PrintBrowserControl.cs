/*
 * Shows either a generated report or a web page in a WebBrowser that fills the control. The report
 * overloads of Initialise take the first result of Utils.GenerateReport, decode its bytes to text
 * and write that text into the browser document. The URL overload only navigates. The isAppend
 * field is set by the report overloads and read in SetBrowserText, which decides whether new text
 * replaces the page or is added to it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using VCLib.Common.Collections;

namespace ISZL.Client.CustomControls
{
    public class PrintBrowserControl : UserControl
    {
        private System.Windows.Forms.WebBrowser wb;
        private System.ComponentModel.IContainer components = null;

        public PrintBrowserControl()
        {
            InitializeComponent();
        }

        private string GetReportText(object obj, string templateName)
        {
            ReportResult result = Utils.GenerateReport(obj, templateName)[0];
            // The report bytes are decoded with Encoding.Default, so they must already be in that
            // encoding to show correctly.
            return Encoding.Default.GetString(result.Content);
        }

        public void Initialise(object obj, string templateName, bool isAppend)
        {
            // This is stored in the field rather than passed along, so it stays in effect until
            // the next report Initialise call. The two-argument overload resets it to false.
            this.isAppend = isAppend;
            string s = GetReportText(obj, templateName);
            SetBrowserText(s);
        }

        public void Initialise(object obj, string templateName)
        {
            Initialise(obj, templateName, false);
        }

        public void Initialise(string urlString)
        {
            wb.Navigate(urlString);
        }

        private delegate void StringParamDelegate(string s);

        /// <summary>
        /// If the caller is not on the browser's thread, the call is marshalled through Invoke.
        /// Otherwise SetBrowserText runs directly.
        /// </summary>
        private void SafeSetBrowserText(string s)
        {
            if(this.wb.InvokeRequired)
            {
                wb.Invoke(new StringParamDelegate(SetBrowserText), new object[] { s });
            }
            else
            {
                SetBrowserText(s);
            }
        }

        private void SetBrowserText(string s)
        {
            this.wb.AllowNavigation = true;

            // Document.Write needs a loaded document. When there is none, the control loads
            // about:blank and pumps messages with DoEvents until loading is Complete.
            if (wb.Document == null)
            {
                wb.Navigate("about:blank");
                while (wb.Document == null || wb.ReadyState != WebBrowserReadyState.Complete) { Application.DoEvents(); }
            }
            // OpenNew(true) starts a fresh document, so the new text replaces the old. In append
            // mode Write adds to what is already there.
            if(!isAppend)
            {
                wb.Document.OpenNew(true);
            }  
            wb.Document.Write(s);
            this.wb.Visible = true;
        }

        private bool isAppend = false;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.wb = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // wb
            // 
            this.wb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wb.Location = new System.Drawing.Point(0, 0);
            this.wb.MinimumSize = new System.Drawing.Size(20, 20);
            this.wb.Name = "wb";
            this.wb.Size = new System.Drawing.Size(331, 181);
            this.wb.TabIndex = 1;
            // 
            // PrintBrowserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.wb);
            this.Name = "PrintBrowserControl";
            this.Size = new System.Drawing.Size(331, 181);
            this.ResumeLayout(false);
        }
    }
}
