/*
 * Extends a link box so that its list of choices can be narrowed by other link boxes registered as
 * dependencies. Each registered control is paired with a Step on this control's selected object.
 * When a dependency is edited and the selection's attribute at that step no longer matches, this
 * control's value is cleared. Before a search, getFilter builds criteria from the dependencies'
 * current selections, and SearchObject merges them into the hidden filter for that one search
 * before restoring it. The fromButton flag, set by the button click and by F3, decides between
 * opening a list process and running the base text search.
 */
using System;
using System.Windows.Forms;
using PriteTra.Common;
using PriteTra.Client;
using PriteTra.Expression;
using PriteTra.Processes.UI;
using OpenFormProcess = VCLib.Processes.UI.OpenFormProcess;
using System.ComponentModel;
using System.Collections.Generic;
using PriteTra.UI.Common;
namespace PriteTra.UI
{
    /// <summary>
    /// Элемент выбора связанного объекта. Имеет выпадающий список, а так же позволяет
    /// выбирать значения прямо из формы редактирования.
    /// </summary>
    public class ISZLConditionLinkBox : DbcLinkBox2
    {
        /// <summary>
        /// Maps each dependency control to the attribute step of this control's selected object
        /// that must equal that control's selection. It is created on the first AddDependedControl
        /// call, so it stays null when nothing is registered.
        /// </summary>
        private Dictionary<LinkBox, Step> dependedControls;
        /// <summary>
        /// True only while a search started from the button or F3 is running. It is reset in
        /// finally, so a failing search does not send later text searches down the list path.
        /// </summary>
        private bool fromButton;

        /// <summary>
        /// Raised at the start of every SearchObject, before the dependency filter is built.
        /// </summary>
        public event EventHandler OnSelecting;


        public ISZLConditionLinkBox()
        {
            textBox.DoubleClick += new EventHandler(tbText_DoubleClick);
            textBox.KeyDown += new KeyEventHandler(tbText_KeyDown);
        }

        /// <summary>
        /// Указывает что список допустимых значений данного контрола
        /// зависит от значения выбранного в подчиненном контроле.
        /// Если в процессе редактирования выбранное значение в подчиненном контроле
        /// изменится, то значение также будет сброшено.
        /// </summary>
        /// <param name="control">Подчиненный контрол.</param>
        /// <param name="step">Аттрибут контрола для поиска допустимых значений.</param>
        public void AddDependedControl(LinkBox control, Step step)
        {
            if (step == null)
                throw new ArgumentNullException("step");

            if (dependedControls == null)
                dependedControls = new Dictionary<LinkBox, Step>();

            // Dictionary.Add throws for a control that is already registered, so each control can
            // be added only once; the handler is attached only after the add succeeds.
            dependedControls.Add(control, step);
            control.OnEdited += new EventHandler(dependedControl_OnEdited);
        }

        void dependedControl_OnEdited(object sender, EventArgs e)
        {
            try
            {
                LinkBox control = (LinkBox)sender;
                // Looking up by sender works because only registered controls receive this
                // handler.
                Step step = dependedControls[control];
                if (SelectedObject != null)
                {
                    BaseObject value = SelectedObject.GetAttribute(step) as BaseObject;
                    // The static two-argument Equals treats a null attribute and a null selection
                    // as equal, so nothing is cleared in that case.
                    if(!BaseObject.Equals(value, control.SelectedObject))
                    {
                        // Clears the stored link first and then refreshes, so the text shows the
                        // empty value.
                        DataObject.SetAttribute(DataPath, null);
                        RefreshData();
                    }
                }
            }
            catch(Exception ex)
            {
                ExceptionHandler.Catch(ex);
            }
        }

        /// <summary>
        /// Returns null when there are no dependencies or none of them has a selection. Otherwise
        /// it returns one criterion per selected dependency; for example, two of three selected
        /// gives a Criteria holding two criteria.
        /// </summary>
        protected virtual Criteria getFilter()
        {
            Criteria result = null;
            if (dependedControls != null)
            {
                foreach (KeyValuePair<LinkBox, Step> pair in dependedControls)
                {
                    if (pair.Key.SelectedObject != null)
                    {
                        if (result == null)
                            result = new Criteria();
                        result.Add(new Criterion(pair.Value, new BaseObjectOperand(pair.Key.SelectedObject, null)));
                    }
                }
            }

            return result;
        }

        public override PathsCollection GetRequiredAttributes(RequiredAttributeContext context)
        {
            PathsCollection result = base.GetRequiredAttributes(context);
            if (dependedControls != null && dependedControls.Count > 0)
            {
                if (result == null)
                    result = new PathsCollection();
                foreach (Step step in dependedControls.Values)
                {
                    // With a context, the step alone is requested; without one, it is appended to
                    // DataPath so the attribute is reached through this control's link.
                    if(context != null)
                        result.Add(step);
                    else
                        result.Add(DataPath.Add(true, step));
                }
            }

            return result;
        }

        protected override void OnButtonClick(Object sender, EventArgs e)
        {
            try
            {
                fromButton = true;
                SearchObject();
            }
            catch (Exception ex) { ExceptionHandler.Catch(ex); }
            finally
            {
                fromButton = false;
            }
        }

        protected override void SearchObject()
        {
            if (OnSelecting != null)
                OnSelecting(this, new EventArgs());

            // Keeps the original hidden filter so it can be put back at the end, which limits the
            // merged filter to this one search.
            Lexem tmp = ListParams.HiddenFilterLexem;
            Criteria filter = getFilter();
            if (filter != null)
            {
                if (tmp == null)
                    ListParams.HiddenFilterLexem = filter;
                else
                {
                    // When a hidden filter already exists, both filters go into a new Criteria and
                    // the existing lexem is left unchanged.
                    Criteria tmpFilter = new Criteria();
                    tmpFilter.Add(filter);
                    tmpFilter.Add(ListParams.HiddenFilterLexem);
                    ListParams.HiddenFilterLexem = tmpFilter;
                }
            }

            if (fromButton)
            {
                // The list process may return a QueryResult, of which only the first item is
                // taken, or a single BaseObject. Any other result leaves the selection as it was.
                object value = OpenListProcess.Run(GetListParams(PreferredFilter), true);
                if (value is QueryResult)
                {
                    QueryResult qr = (QueryResult)value;
                    if (qr.Count > 0)
                        SelectObject(qr[0], false);
                }
                else if (value is BaseObject)
                    SelectObject((BaseObject)value, false);

            }
            else
            {
                // Text that does not match a valid value clears the selection before the base text
                // search runs.
                if (!ValidText)
                    SelectObject(null, true);

                base.SearchObject();
            }
            ListParams.HiddenFilterLexem = tmp;
        }
        private void tbText_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (CanOpenObject && SelectedObject != null)
                {
                    // The owner is looked up only once and kept in FormOwner for later opens.
                    if (FormOwner == null)
                        FormOwner = dc.GetOwner();
                    BaseObject result = OpenFormProcess.Run(SelectedObject, ModalMode, FormContext, FormOwner, dc.GetPathFromOwner()) as BaseObject;
                    // Only a modified object marks the container dirty and refreshes this control
                    // and its dependents.
                    if (result != null && result.IsModified(true))
                    {
                        dc.SetDirty();
                        RefreshData();
                        dc.RefreshDepended();
                    }
                }
            }
            catch (Exception ex) { ExceptionHandler.Catch(ex); }
        }

        private void tbText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
            {
                try
                {
                    fromButton = true;
                    SearchObject();
                }
                finally
                {
                    fromButton = false;
                }
                // Marks F3 as handled so the text box does not process it further.
                e.Handled = true;
            }
        }
    }
}
