// Stand-in for the platform (not in the repository): more of the client's processes: saving an object at once,
// the values of a group's processes, asking the user for values given as a lexem list, and a process's data
// and list parameters the client handlers read.
using System;
using System.Collections.Generic;
using System.Linq;
using PriteTra.Common;
using PriteTra.Expression;
using VCLib.Common;

namespace PriteTra.Processes
{

    public partial class GroupProcess
    {
        /// <summary>The value of each process of the group (the process's own group when it is one of a group's
        /// processes, as a list's selection runs; a single process: its own and its steps').</summary>
        public static IEnumerable<T> ExtractProcessObjects<T>(Process process, Func<Process, T> selector)
        {
            if ((process as GroupProcess ?? process.ParentProcess as GroupProcess) is GroupProcess group)
                return group.processes.Select(selector).ToList();
            var all = new List<Process> { process };
            for (int i = 0; i < process.Count; i++)
                all.Add(process[i]);
            return all.Select(selector).ToList();
        }
    }
}

namespace PriteTra.Expression
{
    public partial class UserQueryOperand
    {
        /// <summary>The value the user gave (null before they were asked, or when they left it empty).</summary>
        public object Evaluate() => Value;

        /// <summary>Asks the user for the values of the operands in the list; false when they cancel.</summary>
        public static bool ResolveUserQueryOperands(LexemList operands)
        {
            return ResolveUserQueryOperands(operands.OfType<UserQueryOperand>().ToList()) != null;
        }
    }
}

namespace PriteTra.Common.UI
{
    public partial class StandardListFormParameters
    {
        /// <summary>A value the opener passes to the list's commands (e.g. the name of the range to create).</summary>
        public object CustomObject { get; set; }
    }
}

namespace VCLib.Common
{
    public partial class Process
    {
        /// <summary>The data value of the name (null when not set).</summary>
        public object GetData(string name) => GetDataValue(name);
    }
}
