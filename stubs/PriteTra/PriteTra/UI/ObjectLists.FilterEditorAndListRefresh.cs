// Stand-in for the platform (not in the repository): the base schema's filter editor and the items it offers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PriteTra.Common;
using PriteTra.Common.UI;
using PriteTra.Description;
using PriteTra.Expression;
using PriteTra.UI;
using VCLib.Common;

namespace VCLib.Client
{
    /// <summary>
    /// The base schema's filter editor: it edits a filter expression kept in a string field (as its text here),
    /// over the attributes of EntName.
    /// </summary>
    public class dbcFilterEditor : PriteTra.UI.DbcTextBox
    {
        private readonly List<PriteTra.UI.Configuration.FilterEditorItem> additionalParameters = new List<PriteTra.UI.Configuration.FilterEditorItem>();

        public dbcFilterEditor()
        {
            Multiline = true;
            ScrollBars = ScrollBars.Vertical;
        }

        /// <summary>The entity whose attributes the filter uses.</summary>
        public string EntName { get; set; }
        public bool ShowCalculated { get; set; } = true;
        public bool HideAttributesTree { get; set; } = true;
        /// <summary>The editor edits a value expression rather than a condition.</summary>
        public bool ValueMode { get; set; }

        /// <summary>The editor may be edited even when the form is read-only.</summary>
        public bool ForceEditable
        {
            get { return !ReadOnly; }
            set { ReadOnly = !value; }
        }

        /// <summary>The parameters offered besides the entity's attributes.</summary>
        public IList<PriteTra.UI.Configuration.FilterEditorItem> AdditionalParameters => additionalParameters;

        public void AddAdditionalParameters(IEnumerable<PriteTra.UI.Configuration.FilterEditorItem> items)
        {
            additionalParameters.AddRange(items);
        }
    }
}

namespace PriteTra.UI
{
    /// <summary>The settings of the client's lists and filter editor, and the types they use.</summary>
    public static partial class Configuration
    {
        /// <summary>The standard lists offer the "Экспорт" button.</summary>
        public static bool IsCreateStandartListExportButton { get; set; } = true;

        /// <summary>The group of the filter editor's items.</summary>
        public enum FilterEditorGroup { Attributes, Functions, Operators, Parameters, Other }

        /// <summary>An item the filter editor offers: its block type, caption, description, text and group.</summary>
        public class FilterEditorItem
        {
            public FilterEditorItem(Type blockType, string caption, string description, string text, FilterEditorGroup group)
            {
                BlockType = blockType;
                Caption = caption;
                Description = description;
                Text = text;
                Group = group;
            }

            public Type BlockType { get; }
            public string Caption { get; }
            public string Description { get; }
            public string Text { get; }
            public FilterEditorGroup Group { get; }
        }
    }
}

namespace PriteTra.Controls.ObjectList
{
    public partial class BaseObjectList
    {
        public event EventHandler SelectedItemChanged;
        public event EventHandler SearchCompleteFinished;
        public event EventHandler FilterChanged;

        public string Entity => ListParams?.Entity;
        public bool Filterable { get; set; } = true;
        /// <summary>The filter the user set on the list's panel (the list meets it too).</summary>
        public ILexem CurrentPanelFilter { get; set; }
        /// <summary>A search (refresh) is running.</summary>
        public bool Searching { get; private set; }
        public int ItemsCount => list.Items.Count;
        public int SelectedItemsCount => list.SelectedItems.Count;

        /// <summary>Lets the next refresh search again (the stand-in always searches).</summary>
        public void DropPreventSearchFlag()
        {
        }

        /// <summary>Searches again, keeping the selected objects selected when asked (the stand-in searches at once).</summary>
        public void RefreshList(bool keepSelection, bool async)
        {
            var selected = new HashSet<BaseObject>(GetSelectedObjects(true));
            Searching = true;
            try
            {
                RefreshList();
            }
            finally
            {
                Searching = false;
            }
            if (keepSelection)
                foreach (ListViewItem item in list.Items)
                    item.Selected = selected.Contains((BaseObject)item.Tag);
        }

        public List<string> GetEntitiesToTrack() => string.IsNullOrEmpty(Entity) ? new List<string>() : new List<string> { Entity };

        /// <summary>Searches again when objects of the list's entity changed.</summary>
        public void TrackChanges(KernelProcess changedObjects)
        {
            if (changedObjects != null && !string.IsNullOrEmpty(Entity) && changedObjects.Values.Any(objs => objs.ContainsKey(Entity)))
                RefreshList(true, false);
        }
    }
}
