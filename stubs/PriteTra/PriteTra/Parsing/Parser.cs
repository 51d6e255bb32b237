// Stand-in for the platform (not in the repository): the SQL dialect of the database the server works with,
// which makes the commands' parameters (the stand-in's dialect is PostgreSQL's).
using System.Data;

namespace PriteTra.Parsing
{
    public class Parser
    {
        public static Parser Current { get; } = new Parser();

        public string DialectName => "PostgreSQL";

        /// <summary>A command parameter of the name and value (its type follows the value unless set).</summary>
        public QueryParameter CreateParameter(string name, object value)
        {
            return new QueryParameter { ParameterName = name, Value = value };
        }
    }

    public class QueryParameter
    {
        public string ParameterName { get; set; }
        public object Value { get; set; }
        public DbType DbType { get; set; } = DbType.Object;
    }
}
