/*
 * A VCLibLinkBox subclass with one static character-to-character map, shared by all instances and
 * null until created.
 */
using System.Collections.Generic;

namespace App.Text {
    public class CharSubstitutionLinkBox : PriteTra.UI.VCLibLinkBox {
        static Dictionary<char, char> substitutions = null;

    }

}
