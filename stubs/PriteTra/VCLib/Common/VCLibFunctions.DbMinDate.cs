// Stand-in for the platform (not in the repository): the base schema's helper functions.
using System;

namespace VCLib.Common
{
    public static partial class VCLibFunctions
    {
        /// <summary>
        /// The smallest date the database keeps (1 January 1753, the least date of an SQL datetime and the least a
        /// DateTimePicker accepts): the "no date" value of date fields.
        /// </summary>
        public static DateTime dbminDate()
        {
            return new DateTime(1753, 1, 1);
        }
    }
}
