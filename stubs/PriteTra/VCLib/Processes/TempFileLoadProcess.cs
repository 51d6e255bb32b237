// Stand-in for the platform (not in the repository): puts content into a temporary file of the server and
// gives its path.
using System.IO;

namespace VCLib.Processes
{
    public static class TempFileLoadProcess
    {
        public static string Run(byte[] content)
        {
            string path = Path.GetTempFileName();
            File.WriteAllBytes(path, content ?? new byte[0]);
            return path;
        }
    }
}
