// Stand-in for the platform (not in the repository): saving and deleting an object as a process, so that a
// handler can add it to another process (Process.Add) and set data values its save handlers read.
using PriteTra.Common;
using VCLib.Common;

namespace PriteTra.Processes
{
    public partial class SaveProcess : Process
    {
        private SaveProcess(BaseObject obj) : base("Save", obj) { }

        /// <summary>Saves the object as a process.</summary>
        public static ProcessOutput Run(BaseObject obj) => Create(obj).Run();

        public static Process Create(BaseObject obj) => new SaveProcess(obj);

        protected override bool RunBuiltIn(ProcessOutput output)
        {
            ((BaseObject)Object).Save(this);
            output[this] = Object;
            return true;
        }
    }

    public class DeleteProcess : Process
    {
        private DeleteProcess(BaseObject obj) : base("Delete", obj) { }

        public static Process Create(BaseObject obj) => new DeleteProcess(obj);

        /// <summary>Deletes the object at once.</summary>
        public static void Run(BaseObject obj) => new DeleteProcess(obj).Run();

        protected override bool RunBuiltIn(ProcessOutput output)
        {
            ((BaseObject)Object).Delete(this);
            return true;
        }
    }
}
