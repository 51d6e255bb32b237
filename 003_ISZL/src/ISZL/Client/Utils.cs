/*
 * Client helpers that produce report documents and open them. GenerateReport runs a
 * CREATE_DOCUMENT process over a report object with a template name, the reports.config path and
 * the fetch flags, then reads that process's entry from the results. The Print overloads pass each
 * generated result to OpenFile, which gives the content a unique name and opens or prints it.
 * Clone copies list form parameters.
 */
using System;
using System.Reflection;
using PriteTra.Expression;
using PriteTra.Client;
using VCLib.Common.Collections;
using System.IO;
using VCLib.Common;
using PriteTra.UI;
using PriteTra.Common.UI;
using Path = System.IO.Path;

namespace ISZL.Client
{
    /// <summary>
    /// Вспомогательные функции 
    /// </summary>
    public static partial class Utils
    {
        /// <summary>
        /// Cached path of reports.config; null until the Location getter first runs.
        /// </summary>
        private static string location;
        private static string Location
        {
            get
            {
                if (location == null)
                {
                    Assembly a = Assembly.GetExecutingAssembly();
                    location = a.Location;
                    // Builds the path from the executing assembly's directory, e.g.
                    // C:\App\client.dll gives C:\App\reports.config; later calls reuse the cached
                    // string.
                    location = Path.GetDirectoryName(location) + Path.DirectorySeparatorChar + "reports.config";
                }
                return location;
            }
        }
        // Генерация выходного документа
        internal static ReportResults GenerateReport(object reportObject, string templName)
        {
            // The short form sets needFetch to true and smartFetch to false.
            return GenerateReport(reportObject, templName, true, false);
        }
        internal static ReportResults GenerateReport(object reportObj, string templName, bool needFetch, bool smartFetch)
        {
            Process pr = new VCLib.Common.Process("CREATE_DOCUMENT", reportObj);
            pr.SetParameterValue("Template", templName);
            pr.SetParameterValue("XmlFilePath", Location);
            pr.SetParameterValue("NEED_FETCH", needFetch);
            pr.SetParameterValue("SMART_FETCH", smartFetch);
            ProcessResults results = pr.Run();
            // The results are indexed by the process instance, so pr selects the entry for this
            // run; the cast expects that entry to be ReportResults.
            ReportResults res = (ReportResults)results[pr];
            return res;
        }
        internal static void OpenFile(ReportResult res, bool bPrint)
        {
            OpenFile(res, bPrint, false, res.Printer);
        }
        internal static void OpenFile(ReportResult res, bool bPrint, bool readOnly, string printerName)
        {
            string tempFileFullName;
            string tempFileExtension = Path.GetExtension(res.FileName);

            // Without an extension the GUID goes after the whole name; with one it goes before the
            // extension so the file type is kept, e.g. act.docx becomes "act - <guid>.docx".
            if (string.IsNullOrEmpty(tempFileExtension))
            {
                tempFileFullName = string.Format("{0} - {1}", res.FileName, Guid.NewGuid());
            }
            else
            {
                tempFileFullName = string.Format("{0} - {1}{2}", Path.GetFileNameWithoutExtension(res.FileName), Guid.NewGuid(), tempFileExtension);
            }
            // The GUID keeps names from repeated runs of the same report distinct.
            ClientFile.OpenFileSimple(tempFileFullName, res.Content, null, readOnly, bPrint, printerName);
        }
        internal static void Print(object reportObj, string templName)
        {
            // Shorter overloads fix needFetch true and smartFetch false, and set bPrint and
            // readOnly to false where they are not given.
            Print(reportObj, templName, true, false, false, false);
        }
        internal static void Print(object reportObj, string templName, bool bPrint)
        {
            Print(reportObj, templName, true, false, bPrint, false);
        }
        internal static void Print(object reportObj, string templName, bool bPrint, bool readOnly)
        {
            Print(reportObj, templName, true, false, bPrint, readOnly);
        }
        internal static void Print(object reportObj, string templName, bool needFetch, bool smartFetch, bool bPrint, bool readOnly)
        {
            ReportResults results = GenerateReport(reportObj, templName, needFetch, smartFetch);

            // One generation can yield several documents; each is opened or printed with its own
            // printer setting.
            foreach (ReportResult rez in results)
            {
                Utils.OpenFile(rez, bPrint, readOnly, rez.Printer);
            }
        }
        /// <summary>
        /// Создать копию клона
        /// </summary>
        /// <param name="listParams"></param>
        /// <returns></returns>
        public static StandardListFormParameters Clone(this StandardListFormParameters listParams)
        {
            var literal = new StandardListFormParameters()
            {
                AutoSelectNewObject = listParams.AutoSelectNewObject,
                Caption = listParams.Caption,
                CloseOnSelect = listParams.CloseOnSelect,
                Context = listParams.Context,
                Entity = listParams.Entity,
                FetchAttributes = listParams.FetchAttributes == null ? null : (PathsCollection)((Lexem)listParams.FetchAttributes).Clone(),
                MultiSelect = listParams.MultiSelect,
                PreferedFilterLexem = listParams.PreferedFilterLexem == null ? null : listParams.PreferedFilterLexem.Clone(),
                SaveListState = listParams.SaveListState,
                ShowFilterBar = listParams.ShowFilterBar,
                StyleType = listParams.StyleType,
                HasButtonExport = listParams.HasButtonExport,
                HasButtonReport = listParams.HasButtonReport,
                HiddenFilterLexem = listParams.HiddenFilterLexem == null ? null : listParams.HiddenFilterLexem.Clone()
            };
            return literal;
        }
    }
}
