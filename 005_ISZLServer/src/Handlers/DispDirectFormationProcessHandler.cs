/*
 * Handles "DispDirectFormationProcess". It reads five optional parameters, builds a SELECTION
 * object and returns it as the output. base.Prepare is then called for every process name.
 * BuildSelection loads the selection with the given id, or creates a new one. It then overrides
 * the dispensary type, criteria, year, branch and MO from the parameters that have values. When
 * only a branch is given, the MO is derived from the branch's F003_MO code.
 */
using System;
using System.Collections.Generic;

using VCLib.Common;
using VCLib.Server;
using VCLib.Expressions;
using VCLib.Dacha;

using PriteTra.Common;
using PriteTra.Expression;

using ISZL.Entities;

namespace ISZL.Server.Handlers
{
    /// <summary>
    /// Обработчик процесса формирования направлений на диспансеризацию
    /// </summary>
    public class DispDirectFormationProcessHandler : BaseHandler
    {
        public override List<ProcessKey> GetProcessKeys()
        {
            var kys = base.GetProcessKeys();
            kys.Add(new ProcessKey("DispDirectFormationProcess", null));

            return kys;
        }

        public override void Prepare(Process process, ProcessOutput processOutput)
        {
            switch (process.Name)
            {
                case "DispDirectFormationProcess":
                    {
                        Nullable<Guid> selectionId;
                        // Each parameter is optional; the HasValue checks in BuildSelection decide
                        // which values are applied.
                        process.TryGetParameterValue<Nullable<Guid>>("SelectionIdParameter", out selectionId);

                        Nullable<Guid> moId;
                        process.TryGetParameterValue<Nullable<Guid>>("MOIdParameter", out moId);

                        Nullable<Guid> branchId;
                        process.TryGetParameterValue<Nullable<Guid>>("BranchIdParameter", out branchId);

                        Nullable<Guid> v016DisptId;
                        process.TryGetParameterValue<Nullable<Guid>>("V016DisptIdParameter", out v016DisptId);

                        Nullable<int> year;
                        process.TryGetParameterValue<Nullable<int>>("YearParameter", out year);

                        processOutput[process] = BuildSelection(selectionId, moId, branchId, v016DisptId, year);
                        break;
                    }
            }

            // Runs after the switch for any process name, including the one handled above.
            base.Prepare(process, processOutput);
        }

        /// <summary>
        /// Подготовка обьекта отбора
        /// </summary>
        private SELECTION BuildSelection(
            Nullable<Guid> selectionId,
            Nullable<Guid> moId,
            Nullable<Guid> branchId,
            Nullable<Guid> v016DisptID,
            Nullable<int> year
        )
        {
            // Without an id, a new SELECTION is created; with one, the instance for that id is
            // fetched with its five attributes, so stored values are loaded before any override
            // below.
            var sl = !selectionId.HasValue ? SELECTION.GetInstance(true, null) : SELECTION.GetInstance(selectionId, null);
            if (selectionId.HasValue)
            {
                sl.FetchAttributes = new PathsCollection
                {
                    new Path(SELECTION.siaSelectionCriteria),
                    new Path(SELECTION.sipV016Dispt),
                    new Path(SELECTION.sipMO),
                    new Path(SELECTION.siaYear),
                    new Path(SELECTION.sipBranch)
                };
                sl.Fetch();
            }

            if (v016DisptID.HasValue)
            {
                var v016Dispt = V016_DISPT.GetInstance(v016DisptID, null);
                v016Dispt.FetchAttributes = new PathsCollection
                {
                    new Path(V016_DISPT.siaIDDT),
                    new Path(V016_DISPT.siaFilter)
                };
                v016Dispt.Fetch();

                // The dispensary type is fetched with its code and filter before use, because its
                // Filter becomes the selection criteria.
                sl.SetAttribute(new Path(SELECTION.sipV016Dispt), v016Dispt);

                // Any stored criteria are replaced by the dispensary type's Filter whenever a type
                // id is passed.
                sl.SetAttribute(new Path(SELECTION.siaSelectionCriteria), v016Dispt.Filter);
            }

            if (year.HasValue)
                sl.SetAttribute(new Path(SELECTION.siaYear), year);

            if (branchId.HasValue)
            {
                var b = BRANCH.GetInstance(branchId, null);
                b.FetchAttributes = new PathsCollection
                {
                    new Path(BRANCH.sipF003Mo),
                    new Path(BRANCH.sipF003Mo, F003_MO.siaMCOD)
                };
                // The branch is fetched with its F003_MO and that MO's MCOD, which the lookup
                // below needs.
                b.Fetch();
                sl.SetAttribute(new Path(SELECTION.sipBranch), b);

                // Если код МО не определен, то выбираем сетевую МО по коду филиала
                if (!moId.HasValue && b.F003Mo != null)
                {
                    // This lookup runs only when no MO id was passed. It reads MO.OrganizationID
                    // of the first MO whose F003 code equals the branch's. With no match, moId
                    // stays empty and no MO is set on the selection.
                    var q = new QueryValue();
                    q.Top = 1;
                    q.EntityName = "ISZL.MO";
                    q.Value = new Path(MO.siaOrganizationID);
                    q.Condition = new Criteria
                    {
                        new Criterion(new Path(MO.sipF003Mo, F003_MO.siaMCOD), new ConstOperand(b.F003Mo.MCOD.Value))
                    };
                    var res = q.Run();

                    moId = (res.Count > 0) ? (Nullable<Guid>)res[0][0] : default(Nullable<Guid>);
                }
            }


            if (moId.HasValue)
            {
                // An explicit MO id always wins, since derivation from the branch runs only when
                // moId has no value; the MO is fetched with its F003 link and code before it is
                // set.
                var m = MO.GetInstance(moId, null);
                m.FetchAttributes = new PathsCollection
                {
                    new Path(MO.sipF003Mo),
                    new Path(MO.sipF003Mo, F003_MO.siaMCOD)
                };
                m.Fetch();
                sl.SetAttribute(new Path(SELECTION.sipMO), m);
            }


            return sl;
        }


    }
}
