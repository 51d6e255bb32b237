/*
 * Runs the process named by Name with an entity ID and counter name as parameters, and returns its
 * output as an int; GEN_NUMBERS.GenerateNumber relies on this.
 */
using PriteTra;
using VCLib.Common;
using VCLib.Expressions;

namespace RENNEDOR.Processes
{
    /// <summary>
    /// Генератор уникальных значений
    /// </summary>
    public static class GenerateNumberProceses
    {
        public const string Name = "GenerateNumberProcess";
        public const string pEntityID = "EntityID";
        public const string pNumberName = "NumberName";
        public static int Run(int entityID, string numberName)
        {
            VCLib.Common.Process process = new VCLib.Common.Process(Name);
            process.SetParameterValue(pEntityID, entityID);
            process.SetParameterValue(pNumberName, numberName);
            ProcessOutput o = process.Run();
            // The output is looked up by the process object itself and unboxed, so any value other
            // than a boxed int throws.
            return (int)o[process];
        }

    }
}
