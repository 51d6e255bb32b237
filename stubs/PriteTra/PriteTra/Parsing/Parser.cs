// Stand-in for the platform (not in the repository): the parser, of the current database dialect's SQL (it
// makes parameters, commands and connections) and of expressions (its registry of lexem parsers: a schema
// registers the parser of its own lexem types, e.g. a compilable function, at start). Its connections,
// commands and parameters are Npgsql's, on the server's PostgreSQL database (the store's).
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
            return new Npgsql.NpgsqlParameter(name, value ?? DBNull.Value);
        }

        /// <summary>A new connection (not opened) to the server's database.</summary>
        public IDbConnection GetConnection()
        {
            return new Npgsql.NpgsqlConnection(PriteTra.Data.DataStore.ConnectionString);
        }

        /// <summary>An opened connection to the named database (App.config's connection string of that name; the server's own when no name is given).</summary>
        public IDbConnection GetOpenedConnectionByName(string name = null)
        {
            if (name == null)
                return PriteTra.Data.DataStore.Open();
            var connection = new Npgsql.NpgsqlConnection(ConfigurationManager.ConnectionStrings[name]?.ConnectionString
                ?? throw new InvalidOperationException("No connection string \"" + name + "\" is configured (App.config)."));
            connection.Open();
            return connection;
        }

        public IDbCommand GetCommand()
        {
            return new Npgsql.NpgsqlCommand();
        }
    }
}
