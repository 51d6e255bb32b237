/*
 * Assigning a ReportRow copies all seven of its string fields, as it is a struct.
 */
using System;

namespace ItemsRecords
{
    public struct ReportRow
    {
        public String Code;

        public String Name;

        public String Status;

        public String Tag;

        public String Note;

        public String Source;

        public String Target;
    }
}
