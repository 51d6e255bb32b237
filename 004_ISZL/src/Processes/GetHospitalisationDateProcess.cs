/*
 * Asks the GetHospitalisationDateProcess process for a data object, given division, branch and LPU
 * codes and a V020_STRUCTURE_BED record. The result is expected as a serialized byte array and is
 * deserialized in the v31 XML format. Any other result, null included, gives null. The int
 * overload first loads the V020 record with the code as primary key and no apartment, then
 * delegates.
 */
using VCLib.Common;
using VCLib.SDProcessing;
using PriteTra.Common;
using PriteTra.Description;
using ISZL.Entities;

namespace ISZL.Processes
{
    public class GetHospitalisationDateProcess
    {
        public const string Name = "GetHospitalisationDateProcess";
        public const string DivisionParameter = "DivisionParameter";
        public const string BranchParameter = "BranchParameter";
        public const string LpuParameter = "LpuParameter";
        public const string V020Parameter = "V020Parameter";


        public static DataObject Run(string division, string branch, string lpu, V020_STRUCTURE_BED v020)
        {
            Process process = new Process(Name);
            process.SetParameterValue(DivisionParameter, division);
            process.SetParameterValue(BranchParameter, branch);
            process.SetParameterValue(LpuParameter, lpu);
            process.SetParameterValue(V020Parameter, v020);

            ProcessOutput srvOutput = process.Run();
            object output = srvOutput[process];
            // The as cast turns a result that is not a byte array into null instead of throwing.
            byte[] input = output as byte[];
            if (input != null)
            {
                return DataObject.Deserialize(input, DataObject.XmlVersion.v31);
            }
            else
            {
                return null;
            }
        }

        public static DataObject Run(string division, string branch, string lpu, int v020Code)
        {
            V020_STRUCTURE_BED v020 = V020_STRUCTURE_BED.GetInstance(v020Code, null);
            return GetHospitalisationDateProcess.Run(division, branch, lpu, v020);
        }
    }
}
