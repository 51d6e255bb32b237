/*
 * Extends CodeTableControl with a static char array and a char-to-char SortedList that every
 * instance shares.
 */
using System.Collections.Generic;
using Controls.Codes;

namespace Codes.Tables
{
    public class CodeTableBase : CodeTableControl
    {
        private static readonly char[] characters;
        private static readonly SortedList<char, char> characterMap;
    }
}
