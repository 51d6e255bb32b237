// Stand-in for the platform (not in the repository): names the ISZL client uses: the parameters of a form
// process and the style of a list, the common process keys, the contexts of object descriptions, and the
// lexem of a parameterised subquery (Method).
using System.Linq;
using PriteTra.Expression;

namespace PriteTra.Common.UI
{
    /// <summary>The names of a form's process parameters and list styles.</summary>
    public static class FormParameters
    {
        /// <summary>The parameter with the context the form is opened in.</summary>
        public const string CONTEXT = "Context";
        /// <summary>The list style that colours the rows by their type.</summary>
        public const string STYLE_TYPE_COLOR_TYPE = "COLOR_TYPE";
    }
}

namespace VCLib.Common
{
    /// <summary>The names of the platform's common processes.</summary>
    public static class CommonProcessKey
    {
        public const string CommandOpenForm = "COMMAND_OPEN_FORM";
        public const string CommandOpenList = "COMMAND_OPEN_LIST";
    }
}

namespace PriteTra.Description
{
    /// <summary>The contexts an object's form (and its description) is asked in.</summary>
    public static class ObjectDescriptionContext
    {
        public const string View = "View";
        public const string Edit = "Edit";
    }
}

namespace PriteTra.Expression
{
    /// <summary>
    /// A parameterised subquery: its first argument (Lexem) is the condition, the others are the values it is
    /// bound to; the stand-in evaluates the condition on the object.
    /// </summary>
    public class Method : Lexem
    {
        public Method(LexemList arguments)
        {
            Arguments = arguments;
        }

        public LexemList Arguments { get; }

        public ILexem Lexem => Arguments.Cast<ILexem>().FirstOrDefault();

        public override object Evaluate(object obj, object parameters) => Lexem?.Evaluate(obj, parameters);
    }
}
