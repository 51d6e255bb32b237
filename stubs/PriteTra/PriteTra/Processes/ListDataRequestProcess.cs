// Stand-in for the platform (not in the repository): the platform's own process that runs a query for a
// list; its output for the process is the QueryResult.
using PriteTra.Common;
using PriteTra.Expression;
using VCLib.Common;

namespace PriteTra.Processes
{
    public class ListDataRequestProcess : Process
    {
        public enum QMType { Query }

        private readonly Query query;

        private ListDataRequestProcess(Query query)
            : base("ListDataRequestProcess", query)
        {
            this.query = query;
        }

        /// <summary>The last three arguments concern the real transport and are not used here.</summary>
        public static ListDataRequestProcess Create(QMType type, Query query, bool option, object arg1, object arg2)
        {
            return new ListDataRequestProcess(query);
        }

        protected override bool RunBuiltIn(ProcessOutput output)
        {
            output[this] = query.Run();
            return true;
        }
    }
}
