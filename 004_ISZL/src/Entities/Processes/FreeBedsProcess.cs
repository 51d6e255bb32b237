/*
 * Requests free-bed data by running a process named GetFreeBeds with the division, branch and lpu
 * strings plus a bed structure, then deserializes the byte array it returns into a DataObject. The
 * two overloads differ only in passing the structure as an object or by its ID.
 */
using PriteTra.Common;
using PriteTra.Common.ObjectProcessing;
using PriteTra.Expression;
using System.Collections;
using System.Collections.Generic;
using VCLib.Common;
using VCLib.Common.ObjectProcessing;
using VCLib.Processes;

namespace ISZL.Entities.Processes
{
    public static class FreeBedsProcess
    {
        public static VCLib.SDProcessing.DataObject GetFreeBeds(string division, string branch, string lpu, V020_STRUCTURE_BED structureBed)
        {
            VCLib.Common.Process process = new VCLib.Common.Process("GetFreeBeds");

            process.SetParameterValue("Division", division);
            process.SetParameterValue("Branch", branch);
            process.SetParameterValue("Lpu", lpu);
            process.SetParameterValue("StructureBed", structureBed);

            IDictionary results = process.Run();
            // The result is stored in the returned dictionary under the process itself and is cast
            // to a byte array before deserializing.
            var resultValue = (byte[])results[process];

            return VCLib.SDProcessing.DataObject.Deserialize(resultValue, VCLib.SDProcessing.DataObject.XmlVersion.Unspecified);
        }

        public static VCLib.SDProcessing.DataObject GetFreeBeds(string division, string branch, string lpu, int structureBedId)
        {
            VCLib.Common.Process process = new VCLib.Common.Process("GetFreeBeds");

            process.SetParameterValue("Division", division);
            process.SetParameterValue("Branch", branch);
            process.SetParameterValue("Lpu", lpu);
            // Sent under the StructureBedId parameter name instead of StructureBed.
            process.SetParameterValue("StructureBedId", structureBedId);

            IDictionary results = process.Run();
            var resultValue = (byte[])results[process];

            return VCLib.SDProcessing.DataObject.Deserialize(resultValue, VCLib.SDProcessing.DataObject.XmlVersion.Unspecified);
        }
    }
}
