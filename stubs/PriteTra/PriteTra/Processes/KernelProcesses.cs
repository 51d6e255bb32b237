// Stand-in for the platform (not in the repository): the low-level processes that write one object to the
// store (insert, update, delete) without the Save and Delete handlers, only the kernel handlers told.
using PriteTra.Common;
using VCLib.Common;

namespace PriteTra.Processes.LowLevel
{
    public class KernelInsertProcess : Process
    {
        private KernelInsertProcess(BaseObject obj) : base("KERNEL_INSERT", obj) { }

        public static Process Create(BaseObject obj) => new KernelInsertProcess(obj);

        protected override bool RunBuiltIn(ProcessOutput output)
        {
            ((BaseObject)Object).KernelWrite(this);
            output[this] = Object;
            return true;
        }
    }

    public class KernelUpdateProcess : Process
    {
        private KernelUpdateProcess(BaseObject obj) : base("KERNEL_UPDATE", obj) { }

        public static Process Create(BaseObject obj) => new KernelUpdateProcess(obj);

        protected override bool RunBuiltIn(ProcessOutput output)
        {
            ((BaseObject)Object).KernelWrite(this);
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
