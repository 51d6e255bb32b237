/*
 * Redirects several client-side load requests into a single file-import path and keeps them all
 * off the server. Prepare turns each of five list or ident load processes into a LoadByPIOProcess
 * run and stops the original process. The LoadByPIOProcess case reads the file named in
 * process.Object and stores the ImportDataProcess result in the output.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using VCLib.Common;
using PriteTra.Common;
using ISZL.Processes;

using static VCLib.Common.Proc;
using static VCLib.Common.Var;

namespace ISZL.Client.Handlers
{
    class DispLoadHandler: BaseHandler
    {
        public static ComponentKey Key = new ComponentKey("ISZL", nameof(DispLoadHandler));

        /// <summary>
        /// The base keys are kept, and these six are added so that Prepare is also called for them.
        /// </summary>
        public override List<ProcessKey> GetProcessKeys()
        {
            var list = base.GetProcessKeys();
            list.Add(new ProcessKey("DispIdentLoad", null));
            list.Add(new ProcessKey("DispListLoad", null));
            list.Add(new ProcessKey("DispFactListLoad", null));
            list.Add(new ProcessKey("InfoListLoad", null));
            list.Add(new ProcessKey("InterviewListLoad", null));
            list.Add(new ProcessKey(LoadByPIOProcess.Name, null));
            return list;
        }

        public override void Prepare(Process process, ProcessOutput processOutput)
        {
            base.Prepare(process, processOutput);

            switch (process.Name)
            {
                case "DispIdentLoad":
                case "DispListLoad":
                case "DispFactListLoad":
                case "InfoListLoad":
                case "InterviewListLoad":
                    // A file's path may travel in process.Object; "as string" passes null when
                    // Object is missing or not a string.
                    LoadByPIOProcess.Run(process.Object as string);
                    // The original request is not processed further once the import run has been
                    // started.
                    process.StopProcessing = true;
                    break;
                // A PROCESS_IMPORT_OBJECT of the file at the path (none: nothing to load) with the process's load options.
                case LoadByPIOProcess.Name:
                    if (process.Object is string path)
                    {
                        var pio = (ISZL.Entities.PROCESS_IMPORT_OBJECT)BaseObject.GetInstance("ISZL.PROCESS_IMPORT_OBJECT", true);
                        // Each load option parameter must hold a boxed int, or the unboxing cast
                        // throws.
                        pio.LoadFrom.Value = (int)process.GetParameterValue(LoadByPIOProcess.LoadFromParameter);
                        pio.LoadType.Value = (int)process.GetParameterValue(LoadByPIOProcess.LoadTypeParameter);
                        pio.LoadMode.Value = (int)process.GetParameterValue(LoadByPIOProcess.LoadModeParameter);
                        // The whole file is read into memory; this throws if the path does not
                        // exist.
                        pio.Content.Value = System.IO.File.ReadAllBytes(path);
                        // Only the name part is kept, so "dir\a.xml" gives "a.xml".
                        pio.Filename.Value = System.IO.Path.GetFileName(path);
                        processOutput[process] = ImportDataProcess.Run(pio);
                    }
                    break;
                default:
                    break;
            }

            // This runs for every process name, including the default case.
            process.SendOnServer = false;

        }
    }

}
