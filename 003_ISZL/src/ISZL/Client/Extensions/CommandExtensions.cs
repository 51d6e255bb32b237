/*
 * Builds a navigation command tree of medical organizations. FillLpuList loads F003_MO records
 * together with their branches and divisions. With no argument it loads local organizations into
 * the "Паспорт МО" / "Медицинские организации" list command. With an argument it loads that one
 * organization into the given collection. For each organization, AddLpuInfo adds the organization
 * command plus folders for active branches, divisions without a branch, and a positions list.
 * Commands are looked up by name before being created, so repeated calls reuse existing entries
 * rather than adding duplicates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PriteTra.Common;
using PriteTra.Common.UI;
using PriteTra.Expression;
using PriteTra.Processes.UI;
using ISZL.Entities;

namespace ISZL.Client.Extensions
{
    public static class CommandExtensions
    {
        /// <summary>
        /// These strings serve both as collection names and as captions. POSITIONS_MO ends in a
        /// colon because the organization's MCOD is appended to it.
        /// </summary>
        public const string BRANCH = "Подразделения",
                            DIVISION = "Отделения",
                            POSITIONS = "Должности",
                            PASSPORT_MO = "Паспорт МО",
                            MEDICAL_ORGANIZATION = "Медицинские организации",
                            POSITIONS_MO = "Должности МО:";

        /// <summary>
        /// The key function gives the command name. If a command with that name already exists, it
        /// is returned unchanged. For example, two active branches both named "A" share one
        /// command, which opens the first branch.
        /// </summary>
        public static RootCommand AddBaseObjectInfoByKey<T>(this T dataObject, CommandCollection commands, Func<T, string> func)
            where T : ISZLDataObject
        {
            var link = commands.FindByName(func.Invoke(dataObject)) as RootCommand;
            if (link == null)
            {
                link = RootCommand.CreateForAction(ProcessCommand.CreateForEntity(func.Invoke(dataObject), "COMMAND_OPEN_FORM", dataObject.GetTheSameObject()));
                commands.Add(link);
            }
            return link;
        }

        public static void FillLpuList(this CommandCollection commands, F003_MO lpuMain = null)
        {
            CommandCollection foldersLink;
            var criteria = new Criteria();
            // Without lpuMain, the organization commands are placed under a list command that is
            // created once and then reused.
            if (lpuMain == null)
            {
                foldersLink = commands.GetCollection(PASSPORT_MO);
                var mos = foldersLink.FindByName(MEDICAL_ORGANIZATION) as RootCommand;
                if (mos == null)
                {
                    mos = RootCommand.CreateForAction(
                        ProcessCommand.CreateOpenListCommand(
                            new StandardListFormParameters
                            {
                                Caption = MEDICAL_ORGANIZATION,
                                Entity = "ISZL.F003_MO",
                                MultiSelect = true
                            })
                    );
                    foldersLink.Add(mos);
                }
                // Only organizations with siaLocal equal to true are loaded.
                criteria.Add(new Criterion(new Path(F003_MO.siaLocal), new ConstOperand(true)));
                // Organization commands go into the list command's own sub-collection, not into
                // the Паспорт МО folder.
                foldersLink = mos.Commands;
            }
            else
            {
                foldersLink = commands;
                // With lpuMain, one organization is loaded, matched by MCOD against its primary
                // key, and added directly to the given collection.
                criteria.Add(new Criterion(new Path(F003_MO.siaMCOD), new ConstOperand(lpuMain.PrimaryKey)));
            }
            var query = new Query("ISZL.F003_MO", criteria);
            query.ReturnAttributes.Add(F003_MO.siaNAM_MOP);
            query.ReturnAttributes.Add(F003_MO.siaNAM_MOK);
            query.ReturnAttributes.Add(F003_MO.siaMCOD);

            // Requests the branch fields that AddLpuInfo reads: ACTIVE, NAME, BR_CODE and the ID.
            query.ReturnAttributes.Add(new Path(F003_MO.sicBranchs, ISZL.Entities.BRANCH.siaACTIVE));
            query.ReturnAttributes.Add(new Path(F003_MO.sicBranchs, ISZL.Entities.BRANCH.siaNAME));
            query.ReturnAttributes.Add(new Path(F003_MO.sicBranchs, ISZL.Entities.BRANCH.siaBR_CODE));
            query.ReturnAttributes.Add(new Path(F003_MO.sicBranchs, ISZL.Entities.BRANCH.siaBranchID));

            var divisions = new PathsCollection();
            divisions.Add(ISZL.Entities.DIVISION.sipBranch);
            divisions.Add(ISZL.Entities.DIVISION.siaACTIVE);
            divisions.Add(ISZL.Entities.DIVISION.siaCODE);
            divisions.Add(ISZL.Entities.DIVISION.siaNAME);

            // The same division attribute set is attached both to the organization's divisions and
            // to each branch's divisions.
            query.ReturnAttributes.GetCollection(new Path(F003_MO.sicDivisions)).Add(divisions);
            query.ReturnAttributes.GetCollection(new Path(F003_MO.sicBranchs, ISZL.Entities.BRANCH.sicDivisions)).Add(divisions);

            query.ReturnAttributes.Add(new Path(F003_MO.sicDivisions, ISZL.Entities.DIVISION.sipBranch));
            query.ReturnAttributes.Add(new Path(F003_MO.sicDivisions, ISZL.Entities.DIVISION.siaACTIVE));
            query.ReturnAttributes.Add(new Path(F003_MO.sicDivisions, ISZL.Entities.DIVISION.siaCODE));
            query.ReturnAttributes.Add(new Path(F003_MO.sicDivisions, ISZL.Entities.DIVISION.siaNAME));

            // Results are ordered by MCOD, and AddLpuInfo is called in that order.
            query.AddLexemToOrderBy(new Path(F003_MO.siaMCOD));

            var aps = query.Run();
            foreach (F003_MO lpu in aps)
            {
                AddLpuInfo(foldersLink, lpu);
            }
        }

        public static void AddLpuInfo(CommandCollection commands, F003_MO lpuMain)
        {
            // The organization command is keyed by its short name, NAM_MOK.
            var lpuLink = lpuMain.AddBaseObjectInfoByKey(commands, lpu => lpu.NAM_MOK.Value);
            var lpuLinkSubCommands = lpuLink.Commands;

            var foldersLink = lpuLinkSubCommands.GetCollection(BRANCH);
            // Branches are sorted in place by BR_CODE before their commands are added.
            lpuMain.Branchs.Sort(new PathsList(ISZL.Entities.BRANCH.siaBR_CODE));
            lpuMain.Branchs.Cast<ISZL.Entities.BRANCH>().Where(b => b.ACTIVE.Value).forEach(branch =>
            {
                branch.AddBaseObjectInfoByKey(foldersLink, b => b.NAME.Value);
                branch.Divisions.Cast<ISZL.Entities.DIVISION>().Where(d => d.ACTIVE.Value).forEach(division =>
                {
                    var subCommands = foldersLink.GetCollection(branch.NAME.Value);
                    // Active divisions of a branch go into the collection that the Подразделения
                    // folder returns for the branch's name.
                    division.AddBaseObjectInfoByKey(foldersLink.GetCollection(branch.NAME.Value), d => d.NAME.Value);
                });
            });

            var foldersLinkForLpu = lpuLinkSubCommands.GetCollection(DIVISION);

            lpuMain.Divisions.Sort(new PathsList(ISZL.Entities.DIVISION.siaCODE));
            // Only active divisions with no branch go into the Отделения folder. Their list is
            // sorted by CODE first.
            lpuMain.Divisions.Cast<ISZL.Entities.DIVISION>().Where(d => d.Branch == null && d.ACTIVE.Value).forEach(division =>
            {
                division.AddBaseObjectInfoByKey(foldersLinkForLpu, d => d.NAME.Value);
            });

            // The positions command is added only once for each organization command.
            if (!lpuLinkSubCommands.ContainsName(POSITIONS))
            {
                var positionsListForm = new StandardListFormParameters
                {
                    Caption = POSITIONS_MO + lpuMain.MCOD.Value,
                    HiddenFilterLexem = new Criteria(ConditionType.OR)
                    {
                        new Criterion(new Path(POST.sipDivision, ISZL.Entities.DIVISION.sipBranch, ISZL.Entities.BRANCH.sipF003Mo), new BaseObjectOperand(lpuMain)),
                        new Criterion(new Path(POST.sipDivision, ISZL.Entities.DIVISION.sipF003Mo), new BaseObjectOperand(lpuMain))
                    },
                    Entity = "ISZL.POST"

                };
                var postsFormOpeningProcess = OpenListProcess.Create(positionsListForm);
                // The organization's primary key is stored in the process under the name
                // "ISZL.F003_MO".
                postsFormOpeningProcess.SetDataValue("ISZL.F003_MO", lpuMain.PrimaryKey);
                lpuLinkSubCommands.Add(RootCommand.CreateForAction(ProcessCommand.CreateForEntity(POSITIONS, postsFormOpeningProcess)));
            }
        }

        /// <summary>
        /// A local helper that runs the action on each item in order.
        /// </summary>
        private static void forEach<T>(this IEnumerable<T> seq, Action<T> action)
        {
            foreach (var item in seq) action(item);
        }
    }
}
