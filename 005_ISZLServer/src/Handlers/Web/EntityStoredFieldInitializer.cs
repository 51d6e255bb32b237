using System.Collections.Generic;

using PriteTra.Common;
using PriteTra.Description;
using VCLib.Common;

namespace ISZL.Server.Handlers.Web
{
    /// <summary>
    /// Fills the stored fields of one entity's records from the description's custom mapping when a
    /// web form creates or initialises a record and after a save, as the hospitalization and
    /// complaint initializers do. An entity without the mapping is left as it is.
    /// </summary>
    internal abstract class EntityStoredFieldInitializer : IsStoredFieldInitializer
    {
        /// <summary>The entity whose records the initializer fills.</summary>
        protected abstract string EntityName { get; }

        public override List<ProcessKey> GetNotifyKeys()
        {
            List<ProcessKey> result = base.GetNotifyKeys();
            result.Add(new ProcessKey("WebCreateObjectProcess", EntityName));
            result.Add(new ProcessKey("WebInitObjectProcess", EntityName));
            result.Add(new ProcessKey("Save", EntityName));
            return result;
        }

        public override void Notify(NotifyStage stage, Process process, ProcessOutput processOutput)
        {
            switch (stage)
            {
                case NotifyStage.PostRun:
                    BaseObject obj = process.Object as BaseObject;
                    if (obj != null)
                    {
                        switch (process.Name)
                        {
                            case "WebCreateObjectProcess":
                            case "WebInitObjectProcess":
                            case "Save":
                                IObjectDescription description = BaseObject.GetObjectDescription(obj.DataIndex);
                                string mapping = description.Custom[IsStoredMappingAttributes];
                                if (!string.IsNullOrEmpty(mapping))
                                    ParseAndSetStoredFieldsFromCustom(obj, mapping);
                                break;
                        }
                    }
                    break;
            }

            base.Notify(stage, process, processOutput);
        }
    }

    /// <summary>Stored fields of disp-direct identification records (ISZL.DISP_DIRECT_IDENT).</summary>
    internal class DispDirectIdentInitializer : EntityStoredFieldInitializer
    {
        protected override string EntityName => "ISZL.DISP_DIRECT_IDENT";
    }

    /// <summary>Stored fields of call-centre appeals (ISZL.APPEAL_TO_CALL_CENTER).</summary>
    internal class AppealToCallCenterInitializer : EntityStoredFieldInitializer
    {
        protected override string EntityName => "ISZL.APPEAL_TO_CALL_CENTER";
    }
}
