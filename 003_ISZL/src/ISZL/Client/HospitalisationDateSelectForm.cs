/*
 * Shows a generated HTML list of hospitalisation dates in a browser inside the form and turns a
 * click on one of its links into the form's chosen date. On Initialize, GetReport runs the date
 * process for the division, branch, LPU and bed structure passed to the constructor. It renders
 * that result through a document-creation process and writes the text into a new WebBrowser. A
 * link holding a parsable date stores it in selectedDate, which Data exposes, and closes the form;
 * until then selectedDate is today's date.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using PriteTra.UI;
using ISZL.Entities;
using PriteTra.Processes.UI;
using VCLib.Common;
using VCLib.SDProcessing;
using DataObject = VCLib.SDProcessing.DataObject;

namespace ISZL.Client
{
    public partial class HospitalisationDateSelectForm : BaseForm
    {
        private string lpu;
        private string br;
        private string div;
        private DateTime selectedDate = LocalConfiguration.GetDateTime().Date;
        private V020_STRUCTURE_BED sb;

        public HospitalisationDateSelectForm(string division, string branch, string lpu, V020_STRUCTURE_BED sb)
        {
            this.lpu = lpu;
            this.br = branch;
            this.div = division;
            this.sb = sb;
            InitializeComponent();
        }

        public override void Initialize()
        {
            base.Initialize();
            GetReport();
        }

        private void GetReport()
        {
            // Clearing first means repeated calls leave at most one browser in the group box.
            this.groupBox1.Controls.Clear();
            WebBrowser wb = new WebBrowser();
            DataObject res = ISZL.Processes.GetHospitalisationDateProcess.Run(this.div, this.br, this.lpu, this.sb);
            if (res != null)
            {
                var reportText = GetReportTextFromMemory(res, "SelectHospitalisationDate");
                // If the template produces no text, the group box stays empty and no date can be
                // picked.
                // Mono's WebBrowser has no engine: busy with no document for ever, it can't show the page.
                if (reportText != "" && !(wb.IsBusy && wb.Document == null))
                {
                    wb.AllowNavigation = true;
                    if (wb.Document == null)
                    {
                        wb.Navigate("about:blank");
                        // Navigating to a blank page and pumping messages until loading completes
                        // gives the control a Document; OpenNew and Write below need a non-null
                        // Document.
                        while (wb.Document == null || wb.ReadyState != WebBrowserReadyState.Complete) { Application.DoEvents(); }
                    }
                    wb.Document.OpenNew(true);
                    wb.Document.Write(reportText);
                    wb.Visible = true;
                    wb.Dock = DockStyle.Fill;
                    // Handlers are attached only after Write, because only then does
                    // Document.Links hold the page's anchors.
                    foreach (HtmlElement p1 in wb.Document.Links)
                    {
                        p1.Click += new HtmlElementEventHandler(Document_Click);
                    }
                    this.groupBox1.Controls.Add(wb);
                }
            }
        }

        /// <summary>
        /// The setter casts, so assigning anything but a DateTime throws InvalidCastException.
        /// </summary>
        public override object Data
        {
            get
            {
                return this.selectedDate;
            }
            set
            {
                this.selectedDate = (DateTime)value;
            }
        }

        /// <summary>
        /// Runs the CREATE_DOCUMENT process on the data object with the named template, takes the
        /// first report in its results and decodes its bytes with Encoding.Default.
        /// </summary>
        private string GetReportTextFromMemory(object dObj, string templateName)
        {
            Process ReportProcess;

            ReportProcess = new Process("CREATE_DOCUMENT", dObj);
            ReportProcess.SetParameterValue("Template", templateName);

            var results = ReportProcess.Run();

            VCLib.Common.Collections.ReportResults reports;
            reports = results[ReportProcess] as VCLib.Common.Collections.ReportResults;

            var report = reports[0];
            return Encoding.Default.GetString(report.Content);
        }

        private void Document_Click(object sender, HtmlElementEventArgs e)
        {
            // A link with id "fff" removes the browser and cancels navigation, leaving
            // selectedDate unchanged and the form open.
            if (((HtmlElement)sender).Id == "fff")
            {
                this.groupBox1.Controls.Clear();
                e.ReturnValue = false;
                return;
            }
            var href = ((HtmlElement)sender).GetAttribute("href");
            // The date is read as the ten characters from index 6 of href, for example dd.MM.yyyy.
            // A href shorter than 16 characters is ignored.
            if (href.Length < 16)
            {
                return;
            }
            // For a 20-character href, Substring(6, 10) takes indices 6 to 15; any later
            // characters are ignored.
            var dateText = href.Substring(6, 10);
            // Parsing follows the current culture; on failure the out argument resets selectedDate
            // to DateTime.MinValue and the form stays open.
            if (DateTime.TryParse(dateText, out selectedDate))
            {
                CloseFormProcess.Run(this);
            }
        }
    }

}
