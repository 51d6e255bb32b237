// Stand-in for the platform (not in the repository): the processes the web API's entity endpoints run on
// an object (WebCreateObjectProcess when a web form creates one, WebInitObjectProcess when it opens one).
// The platform does the work itself; the schemas' handlers are told at each stage and may fill the object,
// which is the process's output.
using PriteTra.Common;
using VCLib.Common;

namespace VCLib.Processes
{
    public class WebObjectProcess : Process
    {
        private WebObjectProcess(string name, object obj) : base(name, obj) { }

        public static Process CreateObject(object obj) => new WebObjectProcess("WebCreateObjectProcess", obj);

        public static Process InitObject(object obj) => new WebObjectProcess("WebInitObjectProcess", obj);

        protected override bool RunBuiltIn(ProcessOutput output)
        {
            var notified = PriteTra.Common.Starter.FindNotifyHandlers(this, Name);
            foreach (var stage in new[] { NotifyStage.Prepare, NotifyStage.AfterPrepare, NotifyStage.Execute })
                Notify(notified, stage, this, output);
            RunChildren(output);
            output[this] = Object;
            foreach (var stage in new[] { NotifyStage.AfterExecute, NotifyStage.Result, NotifyStage.Successfully })
                Notify(notified, stage, this, output);
            return true;
        }
    }
}
