// Stand-in for the platform (not in the repository): access checks of the current thread; a server thread
// that works for no signed-in user sets BypassSecurity.
using System;

namespace PriteTra.Common
{
    public static class SecurityManager
    {
        [ThreadStatic]
        private static bool bypassSecurity;

        /// <summary>Whether the current thread's processes skip the access checks.</summary>
        public static bool BypassSecurity
        {
            get { return bypassSecurity; }
            set { bypassSecurity = value; }
        }
    }
}
