// Stand-in for the platform (not in the repository): the security manager's switch that lets the current
// thread read and change objects without the user's rights being checked (the stand-in checks none).
using System;

namespace PriteTra.Common
{
    public static class SecurityManager
    {
        [ThreadStatic]
        private static bool bypassSecurity;

        /// <summary>Set by server threads around work they do for no user; per thread.</summary>
        public static bool BypassSecurity
        {
            get { return bypassSecurity; }
            set { bypassSecurity = value; }
        }
    }
}
