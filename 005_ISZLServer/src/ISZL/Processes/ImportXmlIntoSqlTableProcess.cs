/*
 * Builds a named process that carries, as parameters, the list of files to import into SQL tables
 * and a flag for removing the XML files.
 */
using System.Collections.Generic;

using VCLib.Common;
using VCLib.Tools;

namespace ISZL.Processes
{
    public static class ImportXmlIntoSqlTableProcess
    {
        public const string Name = "ImportXmlIntoSqlTableProcess";

        public static VCLib.Common.Process Create(List<FileToSQLItem> fileToSqlItems, bool removeXmlFiles = true)
        {
            VCLib.Common.Process process = new VCLib.Common.Process(Name);

            process.SetParameterValue("fileToSqlItems", fileToSqlItems);
            process.SetParameterValue("removeXmlFiles", removeXmlFiles);

            return process;
        }
    }
}
