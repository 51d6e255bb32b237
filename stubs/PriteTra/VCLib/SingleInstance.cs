// Stand-in for the platform's single-instance helper (not in the repository): marks this process as the
// running instance of an application with a named flag that other processes can see until it is closed.
using System.Threading;

namespace VCLib
{
    public static class SingleInstance
    {
        private static Mutex flag;

        public static void SetSingleInstanceFlag(string applicationName)
        {
            flag = new Mutex(true, "Local\\" + applicationName + ".SingleInstance");
        }

        public static void CloseSingleInstanceContext()
        {
            if (flag == null)
                return;
            flag.Close();
            flag = null;
        }
    }
}
