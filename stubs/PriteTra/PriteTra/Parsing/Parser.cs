// Stand-in for the platform (not in the repository): the parser, of the current database dialect's SQL (it
// makes parameters, commands and connections) and of expressions (its registry of lexem parsers: a schema
// registers the parser of its own lexem types, e.g. a compilable function, at start). Parameters are made
// here; a connection or command needs the database (PostgreSQL), which the stand-in does not have.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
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

    public class Parser
    {
        private static readonly Dictionary<Type, ILexemParser> lexemParsers = new Dictionary<Type, ILexemParser>();

        public static Parser Current { get; } = new Parser();

        public static void RegisterLexemParser(Type lexemType, ILexemParser parser)
        {
            if (!parser.CanParse(lexemType))
                throw new ArgumentException(parser.GetType().Name + " does not read " + lexemType.Name + ".");
            lock (lexemParsers)
                lexemParsers[lexemType] = parser;
        }

        public static bool TryGetLexemParser(Type lexemType, out ILexemParser parser)
        {
            lock (lexemParsers)
                return lexemParsers.TryGetValue(lexemType, out parser);
        }

        /// <summary>The current dialect's name (Current.DialectName).</summary>
        public static string CurrentDialect => Current.DialectName;

        /// <summary>The dialect of the server's database: the "SqlDialect" setting, PostgreSQL when not set.</summary>
        public string DialectName => ConfigurationManager.AppSettings["SqlDialect"] ?? "PostgreSQL";

        public IDbDataParameter CreateParameter(string name, object value)
        {
            return new DataParameter(name, value);
        }

        public IDbConnection GetConnection()
        {
            throw new NotSupportedException("A database connection needs PostgreSQL; the stand-in platform keeps its data in memory.");
        }

        /// <summary>An opened connection to the named database (the server's own when no name is given).</summary>
        public IDbConnection GetOpenedConnectionByName(string name = null)
        {
            throw new NotSupportedException("A database connection needs PostgreSQL; the stand-in platform keeps its data in memory.");
        }

        public IDbCommand GetCommand()
        {
            throw new NotSupportedException("A database command needs PostgreSQL; the stand-in platform keeps its data in memory.");
        }

        private sealed class DataParameter : IDbDataParameter
        {
            public DataParameter(string name, object value)
            {
                ParameterName = name;
                Value = value;
                DbType = TypeOf(value);
            }

            public DbType DbType { get; set; }
            public ParameterDirection Direction { get; set; } = ParameterDirection.Input;
            public bool IsNullable { get; set; } = true;
            public string ParameterName { get; set; }
            public string SourceColumn { get; set; }
            public DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
            public object Value { get; set; }
            public byte Precision { get; set; }
            public byte Scale { get; set; }
            public int Size { get; set; }

            private static DbType TypeOf(object value)
            {
                switch (value)
                {
                    case Guid _: return DbType.Guid;
                    case int _: return DbType.Int32;
                    case long _: return DbType.Int64;
                    case short _: return DbType.Int16;
                    case bool _: return DbType.Boolean;
                    case decimal _: return DbType.Decimal;
                    case double _: return DbType.Double;
                    case DateTime _: return DbType.DateTime;
                    case byte[] _: return DbType.Binary;
                    default: return DbType.String;
                }
            }
        }
    }
}
