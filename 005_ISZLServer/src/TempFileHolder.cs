/*
 * Points the inherited temp-file holder at a per-application folder, the system temp path plus
 * TempFolder and ISZL.
 */
using System.IO;
using VCLib.Server.Search;
using ISZL.Entities;
using VCLib.Entities;

namespace ISZL.Server
{
    public class TempFileHolder : VCLib.Server.Holders.TempFileHolder
    {
        protected override string TempFolderDefaultPath => Path.Combine(
            Path.GetTempPath(), "TempFolder", "ISZL");

        public TempFileHolder()
            : base()
        {
        }
    }
}
