/*
 * Keeps an in-memory map of violation analysis settings, keyed by setting id, loaded from
 * ISZL.VIOLATION_SETTING at start and kept in step with kernel insert, update and delete
 * notifications on that table. It serves three processes. Analysis of one group runs each matching
 * setting's Analyse in parallel during Prepare and stores the resulting insert processes for
 * Execute. Status change updates the CaseState of violation cases selected either by criteria or
 * by an explicit list. Export writes group settings as indented UTF-8 XML into the process output.
 * On Delete of an object whose entity has a setting, its child violation cases are removed first.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;

using PriteTra.Common;
using PriteTra.Common.Collections;
using PriteTra.Description;
using PriteTra.Expression;
using PriteTra.Processes;
using PriteTra.Processes.LowLevel;

using ISZL.Entities;
using ISZL.Server.Holders.Violations;

using VCLib.Common;
using VCLib.Expressions;
using VCLib.Server;

using Path = PriteTra.Expression.Path;

namespace ISZL.Server.Holders
{
    internal class ViolationSettingsHolder : HolderBase
    {
        public new static readonly ComponentKey Key = new ComponentKey("ISZL", "ViolationSettingsHolder");
        /// <summary>
        /// Paths that the ViolationSetting constructor reads: the violation, entity, filter text
        /// and alias, plus the group's main, violation and case entities and its child attribute
        /// list. The same list is used for the initial load, for refresh after insert or update,
        /// and for export. PublicationOnly lets racing first readers each build one, but only one
        /// value is kept.
        /// </summary>
        private static readonly Lazy<PathsCollection> _requiredAttributes = new Lazy<PathsCollection>(() =>
        {
            var paths = new PathsCollection();
            paths.Add(VIOLATION_SETTING.sipViolation);
            paths.Add(VIOLATION_SETTING.sipEntities);
            paths.Add(VIOLATION_SETTING.siaFilter);
            paths.Add(VIOLATION_SETTING.siaAlias);
            paths.Add(new Path(VIOLATION_SETTING.sipViolationsGroupSetting, VIOLATIONS_GROUP_SETTING.sipViolationsEntities));
            paths.Add(new Path(VIOLATION_SETTING.sipViolationsGroupSetting, VIOLATIONS_GROUP_SETTING.sipViolationCaseEntities));
            paths.Add(new Path(VIOLATION_SETTING.sipViolationsGroupSetting, VIOLATIONS_GROUP_SETTING.siaChildAttributes));
            paths.Add(new Path(VIOLATION_SETTING.sipViolationsGroupSetting, VIOLATIONS_GROUP_SETTING.sipEntities));
            return paths;
        }, LazyThreadSafetyMode.PublicationOnly);

        private const string ViolationsAnalysisProcess = "ViolationsAnalysisProcess";

        private const string CreateViolationCases = "CreateViolationCases";

        /// <summary>
        /// Read by parallel analysis in Prepare and changed from Notify, hence a concurrent map;
        /// OnStart replaces it as a whole.
        /// </summary>
        private ConcurrentDictionary<Guid, ViolationSetting> _violationSettigns;

        /// <summary>
        /// Set by the constructor, so it refers to the most recently constructed instance.
        /// </summary>
        public static ViolationSettingsHolder Current;

        public ViolationSettingsHolder()
        {
            Description = "Холдер настроек анализа нарушений";

            Current = this;
        }

        protected override void OnStart(Dictionary<string, object> data)
        {
            base.OnStart(data);

            // Filled in a local map and assigned to the field only after the loop, so the field
            // never refers to a partly loaded set.
            var dictonary = new ConcurrentDictionary<Guid, ViolationSetting>();
            var query = new Query("ISZL.VIOLATION_SETTING") { ReturnAttributes = new PathsCollection(_requiredAttributes.Value) };

            foreach (VIOLATION_SETTING setting in query.Run())
            {
                // TryAdd keeps the first row for a given id and ignores any repeat.
                dictonary.TryAdd(setting.ViolationSettingID.Value, new ViolationSetting(setting));
            }

            _violationSettigns = dictonary;
        }

        protected override void OnUnload()
        {
            _violationSettigns.Clear();
        }

        public override IList<ComponentKey> GetReferences()
        {
            var references = base.GetReferences();
            references.Add(ObjectDescriptionHolder.Key);
            return references;
        }

        public override List<ProcessKey> GetProcessKeys()
        {
            var keys = base.GetProcessKeys();

            keys.Add(new ProcessKey(ViolationsAnalysisProcess, null));
            keys.Add(new ProcessKey("ExportViolationGroupSettingsProcess", null));
            keys.Add(new ProcessKey("ChangeViolationCasesStatus", null));

            return keys;
        }

        public override List<ProcessKey> GetNotifyKeys()
        {
            var keys = base.GetNotifyKeys();

            // Subscribes to Delete for each entity that has a setting at the time this is called,
            // keyed by the description name, so Notify can clear violation cases of deleted
            // objects.
            foreach (var setting in _violationSettigns.Values)
            {
                keys.Add(new ProcessKey("Delete", setting.Description.Name));
            }

            // Changes to the settings table itself reach Notify's AfterApply branch, which keeps
            // the map current.
            keys.Add(new ProcessKey("KERNEL_INSERT", "ISZL.VIOLATION_SETTING"));
            keys.Add(new ProcessKey("KERNEL_UPDATE", "ISZL.VIOLATION_SETTING"));
            keys.Add(new ProcessKey("KERNEL_DELETE", "ISZL.VIOLATION_SETTING"));
            return keys;
        }

        public override void Prepare(Process process, ProcessOutput processOutput)
        {
            switch (process.Name)
            {
                case ViolationsAnalysisProcess:
                    {
                        // process.Object must be the group id as a Guid; the cast throws
                        // otherwise.
                        var groupId = (Guid)process.Object;
                        var processes = new ConcurrentBag<Process>();

                        // Each setting of the group runs its own query concurrently, and
                        // ConcurrentBag collects their insert processes because several threads
                        // add at once. Only settings whose ViolationGroupId equals the given id
                        // take part.
                        Parallel.ForEach(_violationSettigns.Values.Where(v => v.ViolationGroupId == groupId), v => v.Analyse().ForEach(processes.Add));
                        process.NeedTransaction = true;
                        // Execute reads the bag back under this key, so Prepare must run before
                        // Execute for this process.
                        process.SetDataValue(CreateViolationCases, processes);
                        break;
                    }
                case "ChangeViolationCasesStatus":
                    if (process.Object is Criteria criteria)
                    {
                        // Narrows the caller's criteria in place to cases whose CaseState is 0.
                        criteria.Add(new Criterion(VIOLATION_CASE.sichCaseState, new ConstOperand(0)));
                        var queryValue = new QueryValue("ISZL.VIOLATION_CASE", criteria);
                        queryValue.IsolationLevel = System.Data.IsolationLevel.ReadUncommitted;
                        // Selects the object type id and then the case id; QVWBody reads them as
                        // row[0] and row[1].
                        queryValue.Value = new LexemList() { BaseObject.SSObjectTypeID, VIOLATION_CASE.siaViolationCaseID };
                        // Replacing Object with the query sends Execute into its QueryValue
                        // branch.
                        process.Object = queryValue;
                        process.NeedTransaction = true;
                    }
                    else if (process.Object is IList list and { Count: > 0 })
                    {
                        // Only two-item entries are used, read as [type id, object id]; entries of
                        // any other length are skipped. For example [[t, id]] gives GetInstance(t,
                        // id) cast to VIOLATION_CASE.
                        var violationCases = list.OfType<IList>().Where(l => l.Count == 2).Select(l => (VIOLATION_CASE)BaseObject.GetInstance((int)l[0], l[1]));

                        foreach (VIOLATION_CASE violationCase in violationCases)
                        {
                            // Every case gets the same CaseState parameter, which must be an int
                            // for the cast to succeed.
                            violationCase.CaseState.Value = (int)process.GetParameterValue("CaseState");
                            process.Add(KernelUpdateProcess.Create(violationCase));
                        }
                    }
                    break;
                case "ExportViolationGroupSettingsProcess":
                    {
                        var violationGroups = (List<Guid>)process.Object;
                        // Loads every group whose id is in the given list, using the InList
                        // operator.
                        var query = new Query("ISZL.VIOLATIONS_GROUP_SETTING", new Criterion(VIOLATIONS_GROUP_SETTING.siaViolationsGroupSettingID, new ConstOperand(violationGroups.ToArray()), CriterionOperator.InList));
                        var attributes = new PathsCollection(VIOLATIONS_GROUP_SETTING.siaName);
                        // Attributes added to this nested collection are fetched for each group's
                        // ViolationSettings.
                        var settingsAttributes = attributes.GetCollection(VIOLATIONS_GROUP_SETTING.sicViolationSettings);
                        settingsAttributes.Add(new PathsCollection(_requiredAttributes.Value));
                        // Adds the order number and violation code and name that the export
                        // writes, beyond the required attributes.
                        settingsAttributes.Add(VIOLATION_SETTING.siaOrderNum);
                        settingsAttributes.Add(new Path(VIOLATION_SETTING.sipViolation, VIOLATION.siaCode));
                        settingsAttributes.Add(new Path(VIOLATION_SETTING.sipViolation, VIOLATION.siaName));
                        query.ReturnAttributes = attributes;

                        var result = query.Run();

                        using (var memoryStream = new MemoryStream())
                        {
                            using (var xmlWriter = XmlWriter.Create(memoryStream, new XmlWriterSettings { Encoding = Encoding.UTF8, Indent = true }))
                            {
                                // Layout: violations/groups/group(name, entity, violationEntity,
                                // violationCaseEntity, childs)/settings/setting(entity, alias,
                                // order) holding a violation(code, name, type) element and a
                                // filter element.
                                xmlWriter.WriteStartElement("violations");
                                xmlWriter.WriteStartElement("groups");

                                foreach (VIOLATIONS_GROUP_SETTING group in result)
                                {
                                    xmlWriter.WriteStartElement("group");
                                    xmlWriter.WriteAttributeString("name", group.Name.Value);
                                    xmlWriter.WriteAttributeString("entity", group.Entities.FullName);
                                    xmlWriter.WriteAttributeString("violationEntity", group.ViolationsEntities.FullName);
                                    xmlWriter.WriteAttributeString("violationCaseEntity", group.ViolationCaseEntities.FullName);
                                    xmlWriter.WriteAttributeString("childs", group.ChildAttributes.Value);

                                    xmlWriter.WriteStartElement("settings");

                                    foreach (VIOLATION_SETTING setting in group.ViolationSettings)
                                    {
                                        xmlWriter.WriteStartElement("setting");
                                        xmlWriter.WriteAttributeString("entity", setting.Entities.FullName);
                                        xmlWriter.WriteAttributeString("alias", setting.Alias.Value);
                                        xmlWriter.WriteAttributeString("order", $"{setting.OrderNum.Value}");

                                        xmlWriter.WriteStartElement("violation");
                                        // A null code, name or type is written as an empty
                                        // attribute rather than passed to WriteAttributeString as
                                        // null.
                                        xmlWriter.WriteAttributeString("code", setting.Violation.Code.Value ?? "");
                                        xmlWriter.WriteAttributeString("name", setting.Violation.Name.Value ?? "");
                                        xmlWriter.WriteAttributeString("type", setting.Violation.Description.Name ?? "");
                                        xmlWriter.WriteEndElement();
                                        // The stored filter text goes between the filter tags
                                        // unescaped, so its markup becomes part of the document.
                                        xmlWriter.WriteRaw("<filter>" + setting.Filter.Value + "</filter>");
                                        xmlWriter.WriteEndElement();
                                    }

                                    xmlWriter.WriteEndElement();
                                    xmlWriter.WriteEndElement();
                                }

                                xmlWriter.WriteEndElement();
                                xmlWriter.WriteEndElement();
                            }
                            // Read after the writer's using block has ended, so the writer has
                            // been disposed and its output flushed into the stream.
                            processOutput[process] = memoryStream.ToArray();
                        }

                        break;
                    }
                default:
                    break;
            }
        }

        public override void Execute(Process process, ProcessOutput processOutput)
        {
            switch (process.Name)
            {
                case ViolationsAnalysisProcess:
                    {
                        var processes = (ConcurrentBag<Process>)process.GetDataValue(CreateViolationCases);
                        // The insert processes built in Prepare run concurrently, one per object
                        // found.
                        Parallel.ForEach(processes, p => p.Run());
                        break;
                    }
                case "ChangeViolationCasesStatus":
                    {
                        if (process.Object is QueryValue queryValue)
                        {
                            var processes = new List<Process>();
                            // Streams the query rows through QVWBody, collecting one update per
                            // case; the wrapper is disposed before any update runs.
                            using (var wrapper = new QueryValueWrapper(queryValue, (reader, row) => QVWBody(row, processes, process)))
                            {
                                wrapper.Run();
                            }
                            GroupProcess.Run(processes, false);
                        }
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Row layout comes from the LexemList set in Prepare: row[0] is the type id and row[1] the
        /// case id.
        /// </summary>
        private void QVWBody(object[] row, List<Process> processes, Process process)
        {
            var violationCase = (VIOLATION_CASE)BaseObject.GetInstance((int)row[0], row[1]);
            violationCase.CaseState.Value = (int)process.GetParameterValue("CaseState");
            processes.Add(KernelUpdateProcess.Create(violationCase));
        }

        public override void Notify(NotifyStage stage, Process process, ProcessOutput processOutput)
        {
            switch (stage)
            {
                case NotifyStage.AfterPrepare:
                    {
                        switch (process.Name)
                        {
                            case "Delete":
                                {
                                    if (process.Object is BaseObject settingObject)
                                    {
                                        var violationDescription = BaseObject.GetObjectDescription("ISZL.VIOLATION_CASE");
                                        // Finds the first child attribute of the deleted object's
                                        // description whose related description is tied to
                                        // ISZL.VIOLATION_CASE by IsInheritedFrom.
                                        var childAttribute = settingObject.Description.Attributes.OfType<IChildAttributeDescription>().FirstOrDefault(a => a.IsChild && BaseObject.IsInheritedFrom(violationDescription, a.RelatedObjectDescription, false));

                                        if (childAttribute != null && settingObject.Fields[childAttribute] is ChildList childObjectList)
                                        {
                                            // Fetches only that child list, then empties it, so
                                            // the violation cases are removed along with the
                                            // object.
                                            settingObject.FetchAttributes = new PathsCollection(new StepString(childAttribute.Name));
                                            settingObject.Fetch(false);
                                            childObjectList.RemoveAll();
                                        }
                                    }
                                    break;
                                }
                            default:
                                break;
                        }
                        break;
                    }
                case NotifyStage.AfterApply:
                    {
                        // Only kernel notifications carrying a VIOLATION_SETTING object change the
                        // map.
                        if (process.Object is VIOLATION_SETTING setting)
                        {
                            switch (process.Name)
                            {
                                case "KERNEL_INSERT":
                                case "KERNEL_UPDATE":
                                    {
                                        // Refetches the required attributes, because the applied
                                        // object may not carry every path the ViolationSetting
                                        // constructor reads.
                                        setting.FetchAttributes = new PathsCollection(_requiredAttributes.Value);
                                        setting.Fetch(false);

                                        var violation = new ViolationSetting(setting);

                                        // A new wrapper replaces any existing entry, so its filter
                                        // and link paths are rebuilt lazily from the fresh data.
                                        _violationSettigns.AddOrUpdate(setting.ViolationSettingID.Value, violation, (k, v) => violation);
                                        break;
                                    }
                                case "KERNEL_DELETE":
                                    {
                                        // Removing an id that is not in the map is ignored.
                                        _ = _violationSettigns.TryRemove(setting.ViolationSettingID.Value, out _);
                                        break;
                                    }
                                default:
                                    break;
                            }
                        }
                        break;
                    }
                default:
                    break;
            }
        }
    }
}
