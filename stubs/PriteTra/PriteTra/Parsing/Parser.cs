// Stand-in for the platform (not in the repository): the SQL parser of the current database dialect, which
// makes parameters, commands and connections. Parameters are made here; a connection or command needs the
// database (PostgreSQL), which the stand-in does not have.
using System;
using System.Configuration;
using System.Data;

namespace PriteTra.Parsing
{
    public class Parser
    {
        public static Parser Current { get; } = new Parser();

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
