/*
 * Holds host, user, password, database and schema names as read-only strings, plus a private
 * comment.
 */
using System;

namespace SettingsStore
{
    internal class AppSettings
    {
        public readonly String HostName;
        public readonly String UserName;
        public readonly String Password;
        public readonly String DatabaseName;
        public readonly String SchemaName;

        private String comment;
    }
}
