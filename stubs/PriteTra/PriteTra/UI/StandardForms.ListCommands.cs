// Stand-in for the platform (not in the repository): the commands a list offers for its selected objects: the
// entity's own (DefineCommands of the object) and those of the components that give commands (the user's client
// modules). An object's command runs its process on each selected object (several as one group); an entity's
// command runs on the list, with the list's filter as "UIListActiveFilter" and what its opener gave it as
// "ListCustomObject"; either has the list's parameters as "ListFormParametersParamName". The list then searches
// again. Before them the list offers its create command (COMMAND_CREATE with the list's entity; the list searches
// again when a form it opened saves). A command's error is shown to the user.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PriteTra.Common;
using PriteTra.Common.UI;
using PriteTra.Expression;
using VCLib.Common;

namespace PriteTra.UI
{
    public static class ListCommands
    {
        /// <summary>The commands of the object (the entity's prototype when none is selected), one per name.</summary>
        public static List<ProcessCommand> Of(BaseObject bo, string context, CommandsRequestType requestType)
        {
            var collection = new CommandCollection();
            bo.DefineCommands(collection, bo, context, requestType);
            foreach (var provider in Starter.FindCommandsProviders())
                provider.DefineCommands(collection, bo, context, requestType);
            return collection.Select(e => e.Command).Where(c => c != null && c.ListParameters == null)
                .GroupBy(c => c.Name).Select(g => g.First()).ToList();
        }

        /// <summary>The commands the list offers now: an object's for the selected objects, an entity's always.</summary>
        public static List<ProcessCommand> Offered(IList<BaseObject> selected, StandardListFormParameters parameters)
        {
            if (parameters?.Entity == null)
                return new List<ProcessCommand>();
            var bo = selected.Count > 0 ? selected[0] : PriteTra.Description.Realization.ObjectDescription.Get(parameters.Entity).Prototype;
            var type = selected.Count == 0 ? CommandsRequestType.PerClasses : selected.Count == 1 ? CommandsRequestType.Object : CommandsRequestType.List;
            return Of(bo, parameters.Context, type).Where(c => c.ForEntity || selected.Count > 0).ToList();
        }

        /// <summary>Runs the command of the name: on each selected object, or on the list with its filter.</summary>
        public static void Run(string name, IList<BaseObject> selected, StandardListFormParameters parameters, ILexem filter)
        {
            var type = selected.Count > 1 ? CommandsRequestType.List : CommandsRequestType.Object;
            var first = Offered(selected, parameters).First(c => c.Name == name);
            if (first.ForEntity)
            {
                var process = first.Process ?? new Process(first.ProcessName);
                if (process.GetParameter("UIListActiveFilter") == null)
                    process.SetParameterValue("UIListActiveFilter", filter);
                // What the list's opener gave it (e.g. the hospitalisation whose recommendations it lists).
                if (process.GetParameter("ListCustomObject") == null && parameters.CustomObject != null)
                    process.SetParameterValue("ListCustomObject", parameters.CustomObject);
                process.SetParameterValue("ListFormParametersParamName", parameters);
                process.Run();
                return;
            }
            var processes = new List<Process>();
            foreach (var bo in selected)
            {
                var command = Of(bo, parameters.Context, type).First(c => c.Name == name);
                var process = command.Process ?? new Process(command.ProcessName, bo);
                if (process.Object == null)
                    process.Object = bo;
                process.SetParameterValue("ListFormParametersParamName", parameters);
                processes.Add(process);
            }
            if (processes.Count == 1)
                processes[0].Run();
            else
                PriteTra.Processes.GroupProcess.Create(processes).Run();
        }

        /// <summary>Runs COMMAND_CREATE of the list's entity; a data form it leaves open refreshes the list when it saves.</summary>
        public static void Create(StandardListFormParameters parameters, Action refresh)
        {
            var process = new Process("COMMAND_CREATE", parameters.Entity);
            process.SetParameterValue("Context", parameters.Context);
            process.SetParameterValue("ListCustomObject", parameters.CustomObject);
            RefreshWhenSaved(() => process.Run(), refresh);
        }

        /// <summary>Opens (runs open); a data form it leaves open refreshes the list when it saves.</summary>
        internal static void RefreshWhenSaved(Action open, Action refresh)
        {
            var before = Application.OpenForms.OfType<VCLib.Client.VCLibDataForm>().ToList();
            open();
            foreach (var form in Application.OpenForms.OfType<VCLib.Client.VCLibDataForm>().Except(before))
                form.SavedObject += (s, e) => refresh();
        }

        /// <summary>Shows the create command and the offered commands after the first items (those stay), each running on the list.</summary>
        public static void Show(ToolStripItemCollection items, int keep, IList<BaseObject> selected, StandardListFormParameters parameters, Func<ILexem> filter, Action refresh)
        {
            while (items.Count > keep)
                items.RemoveAt(keep);
            if (parameters?.Entity != null)
                items.Add("Создать", null, (s, e) => Guarded("Создать", () => Create(parameters, refresh), refresh));
            foreach (var command in Offered(selected, parameters))
            {
                var name = command.Name;
                items.Add(name, null, (s, e) => Guarded(name, () => Run(name, selected, parameters, filter()), refresh));
            }
        }

        /// <summary>Runs the command, shows its error to the user, then the list searches again.</summary>
        private static void Guarded(string name, Action run, Action refresh)
        {
            try
            {
                run();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, name, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            refresh();
        }
    }

    public partial class StandardListForm
    {
        /// <summary>Shows the create command and the commands of the selected objects on the tool strip (after "Обновить" and
        /// "Открыть"), and in the list's context menu when it opens.</summary>
        private void ShowCommands(ToolStrip tools)
        {
            ListCommands.Show(tools.Items, 2, SelectedObjects, Parameters, () => ActiveFilter, RefreshList);
        }

        private List<BaseObject> SelectedObjects => list.SelectedItems.Cast<ListViewItem>().Select(i => (BaseObject)i.Tag).ToList();
    }
}

namespace PriteTra.Controls.ObjectList
{
    public partial class BaseObjectList
    {
        /// <summary>A context menu of the selected objects' commands (made when it opens).</summary>
        private ContextMenuStrip CommandsMenu()
        {
            var menu = new ContextMenuStrip();
            menu.Opening += (s, e) =>
            {
                var conditions = new Criteria();
                foreach (var filter in new[] { ListParams?.HiddenFilterLexem, CurrentPanelFilter }.Where(f => f != null))
                    conditions.Add(filter);
                PriteTra.UI.ListCommands.Show(menu.Items, 0, GetSelectedObjects(true), ListParams, () => conditions.Any() ? conditions : null, () => RefreshList(true, false));
                e.Cancel = menu.Items.Count == 0;
            };
            return menu;
        }
    }
}
