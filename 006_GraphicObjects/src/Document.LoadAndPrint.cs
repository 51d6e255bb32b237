using System.Drawing.Printing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Xml.Serialization;
using GraphicObjects.XML;

namespace GraphicObjects
{
    public partial class Document
    {
        /// <summary>
        /// Reads a document written in the XML (Document) form. A malformed file throws.
        /// </summary>
        public static Document LoadFromFile(string fileName)
        {
            return LoadFromFile(fileName, SerializedFormat.Document);
        }

        /// <summary>
        /// Binary reads the BinaryFormatter form, Document the XML form.
        /// </summary>
        public static Document LoadFromFile(string fileName, SerializedFormat format)
        {
            using (FileStream stream = File.OpenRead(fileName))
            {
                if (format == SerializedFormat.Binary)
                {
                    return (Document)new BinaryFormatter().Deserialize(stream);
                }
                return (Document)new XmlSerializer(typeof(Document)).Deserialize(stream);
            }
        }

        /// <summary>
        /// Prints every page, one page of the document to one printed page. A null printerName
        /// keeps the printer the PrintDocument already has.
        /// </summary>
        public void Print(PrintDocument printDocument, string printerName)
        {
            this.printerName = printerName;
            if (printerName != null)
            {
                printDocument.PrinterSettings.PrinterName = printerName;
            }
            Attach(printDocument);
            printDocument.Print();
        }

        /// <summary>
        /// Lets the dialog's Document render the pages and returns the dialog, which is the form to run.
        /// </summary>
        public Form CreatePreviewForm(PrintPreviewDialog dialog)
        {
            Attach(dialog.Document);
            return dialog;
        }

        private void Attach(PrintDocument printDocument)
        {
            if (DocumentName != null)
            {
                printDocument.DocumentName = DocumentName;
            }
            printDocument.BeginPrint += BeginPrint;
            printDocument.PrintPage += PrintPage;
        }

        /// <summary>
        /// Each pass (a print, or every render of the preview) starts again from the first page.
        /// </summary>
        private void BeginPrint(object sender, PrintEventArgs e)
        {
            fromPrintPage = 0;
            toPrintPage = Children.Count - 1;
        }

        /// <summary>
        /// Draws the page at fromPrintPage and moves on; a document without pages prints one blank page.
        /// </summary>
        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            if (fromPrintPage <= toPrintPage && Children[fromPrintPage] is Page page)
            {
                page.Draw(e.Graphics);
            }
            fromPrintPage++;
            e.HasMorePages = fromPrintPage <= toPrintPage;
        }
    }
}
