// Stand-in for the platform (not in the repository): the kernel's low-level update and delete of one object,
// as processes that a handler can gather and run together (GroupProcess). In the stand-in they save or
// delete the object in the in-memory store.
using PriteTra.Common;
using VCLib.Common;

namespace PriteTra.Processes.LowLevel
{
    public class KernelUpdateProcess : Process
    {
        private KernelUpdateProcess(BaseObject obj) : base("KERNEL_UPDATE", obj) { }

        public static Process Create(BaseObject obj) => new KernelUpdateProcess(obj);

        protected override bool RunBuiltIn(ProcessOutput output)
        {
            ((BaseObject)Object).Save(this);
            output[this] = Object;
            return true;
        }
    }

    public class KernelDeleteProcess : Process
    {
        private KernelDeleteProcess(BaseObject obj) : base("KERNEL_DELETE", obj) { }

        public static Process Create(BaseObject obj) => new KernelDeleteProcess(obj);

        protected override bool RunBuiltIn(ProcessOutput output)
        {
            ((BaseObject)Object).Delete(this);
            return true;
        }
    }
}
