/*
 * Prints a business object with a named template through the PrintProcess process. It runs with
 * SendOnServer set to false and the IsPrintInServerSide parameter set to false, and discards the
 * output of Run.
 */
using VCLib.Common;
using PriteTra.Common;

namespace ISZL.Processes
{
    public class PrintProcess
    {
        #region static Fields

        public const string Name = "PrintProcess";

        public const string TemplateParameter = "TemplateParameter";
        public const string IsInServerSide = "IsPrintInServerSide";

        #endregion

        public static void Run(BaseObject bo, string template, bool isServerSide = false)
        {
            Process process = new Process(Name, bo);
            process.SendOnServer = false;
            process.SetParameterValue(TemplateParameter, template);
            process.SetParameterValue(IsInServerSide, false);
            process.Run();
        }
    }
}
