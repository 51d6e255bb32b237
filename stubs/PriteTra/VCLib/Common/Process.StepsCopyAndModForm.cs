// Stand-in for the platform (not in the repository): more of the process: its child steps as a list (count,
// remove, find the one like a given process), a copy of a process, and the form a schema names (ModForm) that an
// open-form step opens.
using System.Collections.Generic;
using System.Linq;
using PriteTra.Common;

namespace VCLib.Common
{
    public partial class Process
    {
        /// <summary>A copy of the process: its name, object, parameters and steps.</summary>
        public Process(Process source)
            : this(source.Name, source.Object)
        {
            foreach (var p in source.parameters)
                parameters[p.Key] = p.Value;
            foreach (var d in source.data)
                data[d.Key] = d.Value;
            children.AddRange(source.children);
            SendOnServer = source.SendOnServer;
        }

        /// <summary>The number of steps added to the process.</summary>
        public int Count => children.Count;

        public Process this[int index] => children[index];

        public void RemoveAt(int index) => children.RemoveAt(index);

        /// <summary>The process itself or its step of the same name and object as the given one (null when none).</summary>
        public Process GetSuchProcess(Process like)
        {
            if (IsSuch(this, like))
                return this;
            return children.Select(c => c.GetSuchProcess(like)).FirstOrDefault(p => p != null);
        }

        private static bool IsSuch(Process a, Process b)
        {
            return a.Name == b.Name && (Equals(a.Object, b.Object)
                || (a.Object is BaseObject x && b.Object is BaseObject y && x.DataName == y.DataName && Equals(x.PrimaryKey, y.PrimaryKey)));
        }
    }
}

namespace VCLib.Client.UserInterface
{
    public partial class MainForm
    {
        /// <summary>A form a schema registered under a name, for an object (the handler asking for it is kept).</summary>
        public class ModForm
        {
            public ModForm(object requester, string schema, string formName, BaseObject obj)
            {
                Requester = requester;
                Schema = schema;
                FormName = formName;
                Object = obj;
            }

            public object Requester { get; }
            public string Schema { get; }
            public string FormName { get; }
            public BaseObject Object { get; }

            public override bool Equals(object obj) => obj is ModForm m && m.Schema == Schema && m.FormName == FormName && Equals(m.Object, Object);
            public override int GetHashCode() => (Schema + "." + FormName).GetHashCode();
            public override string ToString() => Schema + "." + FormName;
        }
    }
}
