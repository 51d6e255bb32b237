/*
 * Answers the "FindAmountBedByMo" process with the bed-stock records (AMOUNT_BED) of one medical
 * organization. Prepare takes the organization as an F003_MO object parameter, or looks it up by
 * its code with a one-row query when no object was passed. The output is an empty list when
 * neither route gives an organization. The bed query then keeps records whose division belongs to
 * that organization, either directly or through its branch. It also applies conditions on the
 * division's medical terms, its active flag and its V020 structure link, and returns the rows as a
 * typed list. Optional hints are applied to both queries.
 */
using System.Collections.Generic;
using System.Linq;

using VCLib.Common;
using VCLib.Server;
using VCLib.Dacha;
using VCLib.Expressions;
using VCLib.Expressions.Queries;
using VCLib.Entities;
using VCLib.Tools;

using ISZL.Entities;

using PriteTra.Common;
using PriteTra.DataAccess;
using PriteTra.Expression;
using PriteTra.DBMS;

namespace ISZL.Server.Handlers
{
    /// <summary>
    /// Обработчик процесса заполнения коечного фонда МО
    /// </summary>
    public class AmountBedProcessHandler : BaseHandler
    {
        /// <summary>
        /// Keeps every key the base handler registers and adds "FindAmountBedByMo", the only name
        /// Prepare's switch handles.
        /// </summary>
        public override List<ProcessKey> GetProcessKeys()
        {
            List<ProcessKey> kys = base.GetProcessKeys();

            kys.Add(new ProcessKey("FindAmountBedByMo", null));

            return kys;
        }

        public override void Prepare(Process process, ProcessOutput processOutput)
        {
            switch (process.Name)
            {
                case "FindAmountBedByMo":
                    {
                        var mo = process.GetParameterValue("MoObjectParam") as F003_MO;
                        var moCode = process.GetParameterValue("MoCodeParam") as string;

                        // The "as" cast gives null when the parameter is absent or of another
                        // type, and then no hints are set on either query.
                        var hints = process.GetParameterValue("AmountBedHintsParam") as HintsEnum?;
                        // A caller-supplied PathsCollection is the same object the fixed
                        // attributes below are added to; without one, a new collection is used.
                        var paths = process.GetParameterValue("AmountBedPathsCollectionParam") as PathsCollection ?? new PathsCollection();

                        //Если в процессе мы не получили объект MO то получаем его по коду
                        if (mo == null)
                        {
                            // With neither object nor code there is nothing to search, so the
                            // output is an empty list rather than null.
                            if (string.IsNullOrEmpty(moCode))
                            {
                                processOutput[process] = new List<AMOUNT_BED>();
                                break;
                            }

                            // Top = 1 means only the first organization matching the code is used,
                            // and only its code and short name are loaded.
                            var queryMO = new Query("ISZL.F003_MO");
                            queryMO.Top = 1;
                            queryMO.Condition = new Criteria
                            {
                                new Criterion(F003_MO.siaMCOD, new ConstOperand(moCode))
                            };
                            queryMO.ReturnAttributes = new PathsCollection
                            {
                                new Path(F003_MO.siaMCOD),
                                new Path(F003_MO.siaNAM_MOK)
                            };
                            if (hints.HasValue)
                                queryMO.SetHints(hints.Value);

                            var resMO = queryMO.Run();
                            if (resMO.Count > 0)
                            {
                                mo = (F003_MO)resMO.First();
                            }
                            else
                            {
                                // No organization has that code, so the same empty-list output is
                                // given as when no code was passed.
                                processOutput[process] = new List<AMOUNT_BED>();
                                break;
                            }
                        }

                        var query = new Query("ISZL.AMOUNT_BED");
                        paths.Add(AMOUNT_BED.siaDATE_BEGIN);
                        paths.Add(AMOUNT_BED.siaDATE_END);
                        paths.Add(AMOUNT_BED.siaBR_CODE);
                        paths.Add(AMOUNT_BED.siaDIVISION);
                        paths.Add(AMOUNT_BED.siaV020_STRUCTURE_BED);
                        paths.Add(AMOUNT_BED.siaV002_PROFILE);
                        // The names of the profile, division, branch, organization and structure
                        // are loaded for both ownership routes, so the organization's name can be
                        // read whichever route links the division.
                        paths.Add(new Path(AMOUNT_BED.sipV002Profile, V002_PROFILE.siaName));
                        paths.Add(new Path(AMOUNT_BED.sipDivisionObj, DIVISION.siaNAME));
                        paths.Add(new Path(AMOUNT_BED.sipDivisionObj, DIVISION.siaCODE));
                        paths.Add(new Path(AMOUNT_BED.sipDivisionObj, DIVISION.sipBranch, BRANCH.sipF003Mo, F003_MO.siaNAM_MOK));
                        paths.Add(new Path(AMOUNT_BED.sipDivisionObj, DIVISION.sipF003Mo, F003_MO.siaNAM_MOK));
                        paths.Add(new Path(AMOUNT_BED.sipDivisionObj, DIVISION.sipBranch, BRANCH.siaNAME));
                        paths.Add(new Path(AMOUNT_BED.sipV020StructureBed, V020_STRUCTURE_BED.siaK_PRNAME));
                        paths.Add(new Path(AMOUNT_BED.sipV020StructureBed, V020_STRUCTURE_BED.siaIDK_PR));
                        paths.Add(new Path(AMOUNT_BED.sipV020StructureBed, V020_STRUCTURE_BED.sipStructureBed, STRUCTURE_BED.siaName));
                        paths.Add(new Path(AMOUNT_BED.sipV020StructureBed, V020_STRUCTURE_BED.sipStructureBed, STRUCTURE_BED.siaCode));

                        if (hints.HasValue)
                            query.SetHints(hints.Value);
                        // The inner Any group accepts a record when either of its two paths
                        // reaches the organization; the remaining criteria sit beside it in the
                        // outer group.
                        query.Condition = new Criteria
                        {
                            new Criteria(ConditionType.Any)
                            {
                                // A division may point to the organization through its branch
                                // (BRANCH.F003Mo) or directly through DIVISION.F003Mo, so both
                                // links are tested against the same mo.
                                new Criterion(new Path(AMOUNT_BED.sipDivisionObj, DIVISION.sipBranch, BRANCH.sipF003Mo), new BaseObjectOperand(mo)),
                                new Criterion(new Path(AMOUNT_BED.sipDivisionObj, DIVISION.sipF003Mo), new BaseObjectOperand(mo))
                            },
                            new Criterion(new Path(AMOUNT_BED.sipDivisionObj, DIVISION.sipV006MedicalTerms), new ConstOperand(3), true),   //круглосуточный
                            new Criterion(new Path(AMOUNT_BED.sipDivisionObj, DIVISION.siaACTIVE), new ConstOperand(true)),
                            new Criterion(new Path(AMOUNT_BED.sipV020StructureBed), new BaseObjectOperand("ISZL.V020_STRUCTURE_BED"), true)  //есть соответствия справочнику V020_STRUCTURE_BED
                        };

                        // Assigned after all fixed paths are added, so the query returns both the
                        // caller's paths and the ones above.
                        query.ReturnAttributes = paths;

                        query.TempTableMode = true;

                        var res = query.Run();
                        // The query result is converted to List<AMOUNT_BED> and becomes this
                        // process's output.
                        processOutput[process] = res.ToList<AMOUNT_BED>();

                        break;
                    }
            }

        }
    }
}
