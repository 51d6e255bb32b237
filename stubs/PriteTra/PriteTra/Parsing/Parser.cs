// Stand-in for the platform (not in the repository): the expression parser's registry of lexem parsers. A
// schema registers the parser of its own lexem types (e.g. a compilable function) at start.
using System;
using System.Collections.Generic;
using PriteTra.Expression;

namespace PriteTra.Parsing
{
    public interface ILexemParser
    {
        /// <summary>Whether the parser reads lexems of the type.</summary>
        bool CanParse(Type lexemType);
    }

    /// <summary>Reads lexems that compile into other lexems (ICompilable).</summary>
    public class CompilableLexemParser : ILexemParser
    {
        public bool CanParse(Type lexemType) => typeof(ICompilable).IsAssignableFrom(lexemType);
    }

    public static class Parser
    {
        private static readonly Dictionary<Type, ILexemParser> parsers = new Dictionary<Type, ILexemParser>();

        public static void RegisterLexemParser(Type lexemType, ILexemParser parser)
        {
            if (!parser.CanParse(lexemType))
                throw new ArgumentException(parser.GetType().Name + " does not read " + lexemType.Name + ".");
            lock (parsers)
                parsers[lexemType] = parser;
        }

        public static bool TryGetLexemParser(Type lexemType, out ILexemParser parser)
        {
            lock (parsers)
                return parsers.TryGetValue(lexemType, out parser);
        }
    }
}
