/*
 * Turns one stored violation setting into a query that finds objects of the setting's entity
 * matching its filter, and into insert processes for new violation cases. The constructor copies
 * ids, entity names, the filter text and the alias; parsing the filter and building link paths are
 * deferred through Lazy. Analyse adds a NOT EXISTS test against existing cases of the same
 * violation and streams rows into QVWBody, which builds one case per row. QVWBody sets the case's
 * link attributes from LinkPaths.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;

using PriteTra.Common;
using PriteTra.Description;
using PriteTra.Expression;
using PriteTra.Processes.LowLevel;

using ISZL.Entities;

using VCLib.Common;
using VCLib.Server;

namespace ISZL.Server.Holders.Violations
{
    internal class ViolationSetting
    {
        public readonly IObjectDescription Description;

        private readonly Lazy<ILexem> _filter;

        /// <summary>
        /// Pairs of (path from the analysed object to a linked object, path on the case to the
        /// attribute that stores it). The first pair always exists, and a second is added when a
        /// matching child path is found.
        /// </summary>
        private readonly Lazy<List<Tuple<Path, Path>>> _linkPaths;

        private readonly Guid _violationId;

        private readonly string _violationEntity;

        private readonly string _violationCaseEntity;

        public ILexem Filter => _filter.Value;

        public List<Tuple<Path, Path>> LinkPaths => _linkPaths.Value;

        public Guid ViolationGroupId { get; }

        public ViolationSetting(VIOLATION_SETTING violationSetting)
        {
            _violationId = violationSetting.Violation.ViolationID.Value;
            ViolationGroupId = violationSetting.ViolationsGroupSetting.ViolationsGroupSettingID.Value;
            Description = BaseObject.GetObjectDescription(violationSetting.Entities.EntityID.Value);
            _violationEntity = violationSetting.ViolationsGroupSetting.ViolationsEntities.FullName;
            _violationCaseEntity = violationSetting.ViolationsGroupSetting.ViolationCaseEntities.FullName;

            var filter = violationSetting.Filter.Value;
            // Only the filter text is captured, so parsing waits until the first use of Filter.
            _filter = new Lazy<ILexem>(() => (ILexem)XmlHRSerializer.ReadString(filter), LazyThreadSafetyMode.PublicationOnly);

            var alias = violationSetting.Alias.Value;
            var paths = violationSetting.ViolationsGroupSetting.ChildAttributes.Value;
            var mainDescription = BaseObject.GetObjectDescription(violationSetting.ViolationsGroupSetting.Entities.EntityID.Value);

            _linkPaths = new Lazy<List<Tuple<Path, Path>>>(() =>
            {
                // First pair: the analysed object itself goes into the case attribute named by the
                // alias, via a StepAs cast to the group's case entity.
                var linkPaths = new List<Tuple<Path, Path>> { new Tuple<Path, Path>(new Path(Step.CurrentObject), new Path(new StepAs(_violationCaseEntity), new StepString(alias))) };

                if (!string.IsNullOrEmpty(paths))
                {
                    // Takes the first of the group's child paths whose result description,
                    // starting from the main entity, is this setting's entity.
                    var linkPath = LexemProcessor.ParseToPathsList(paths).Cast<Path>().Where(p => Equals(p.GetResultDescription(mainDescription), Description)).FirstOrDefault();

                    if (linkPath != null)
                    {
                        var description = mainDescription;
                        var steps = new Stack<Step>();

                        for (int i = 0; i < linkPath.Count; i++)
                        {
                            var step = linkPath[i];

                            // Each step must be a child attribute; the walk records the
                            // back-reference name of each step. Because Stack.ToArray returns the
                            // last push first, a main-to-object path A, B becomes the
                            // object-to-main path B', A'.
                            if (description.GetAttributeDescription(step, true) is IChildAttributeDescription childAttribute)
                            {
                                steps.Push(new StepString(childAttribute.RelatedAttributeDescription.Name));
                                description = childAttribute.RelatedObjectDescription;
                            }
                            else
                            {
                                // If any step is not a child attribute, only the first pair is
                                // kept.
                                return linkPaths;
                            }
                        }
                        // Second pair: the owning main object goes into the case attribute named
                        // by the main entity's ShortName.
                        linkPaths.Add(new Tuple<Path, Path>(new Path(steps.ToArray()), new Path(new StepAs(_violationCaseEntity), new StepString(mainDescription.ShortName))));
                    }
                }
            
                return linkPaths;
            }, LazyThreadSafetyMode.PublicationOnly);
        }

        public List<Process> Analyse()
        {
            var processes = new List<Process>();

            var criteria = new Criteria();
            var criteriaExists = new Criteria();
            criteriaExists.Add(new Criterion(VIOLATION_CASE.sipViolation, new ConstOperand(_violationId)));
            // Matches cases whose alias link equals the primary key of the outer query's row;
            // OwnerQueryLevel 1 points at the outer query.
            criteriaExists.Add(new Criterion(LinkPaths.First().Item2, new Path(new StepString(Description.PrimaryKey.Name))
            {
                OwnerQueryLevel = 1
            }));

            // Negated, so objects that already have a case for this violation are left out.
            criteria.Add(new CriterionExists("ISZL.VIOLATION_CASE", criteriaExists) { Not = true });
            criteria.Add(Filter);

            var queryValue = new QueryValue(Description.Name, criteria);
            queryValue.IsolationLevel = IsolationLevel.ReadUncommitted;
            // Each link pair selects the object id and then its type id, so with two pairs a row
            // is [id0, type0, id1, type1].
            queryValue.Value = new LexemList(LinkPaths.SelectMany(t => new Lexem[] { t.Item1, new Path(t.Item1, BaseObject.SSObjectTypeID) }).ToArray());

            using (var wrapper = new QueryValueWrapper(queryValue, (reader, row) => QVWBody(row, processes)))
            {
                wrapper.Run();
            }

            return processes;
        }

        private void QVWBody(object[] row, List<Process> processes)
        {
            var violationCase = (VIOLATION_CASE)BaseObject.GetInstance(_violationCaseEntity, true);
            // The violation is loaded by id into the same apartment as the new case.
            violationCase.Violation = (VIOLATION)violationCase.Apartment.GetInstance(_violationEntity, _violationId);

            for (int i = 0; i < LinkPaths.Count; i++)
            {
                // Pair i reads its type id from row[2i+1] and its object id from row[2i]; for i =
                // 1 that is row[3] and row[2].
                violationCase.SetAttribute(LinkPaths[i].Item2, BaseObject.GetInstance((int)row[i * 2 + 1], row[i * 2]));
            }

            processes.Add(KernelInsertProcess.Create(violationCase));
        }
    }
}
