/*
 * Extends the data-bound link box with dependencies on other link boxes and with two search
 * routes. Each registered box is paired with a path from this box's selected object to the related
 * object that must match that box's selection. Those selections narrow every standard search. An
 * edit in a registered box clears this box when its selection no longer matches. The paths are
 * also added to the attributes fetched for the selection. A search started from the button or F3
 * always opens the list, while a typed search may be answered by an OnCustomSearch handler with
 * its own criteria.
 */
using System;
using System.Windows.Forms;
using PriteTra.Client;
using PriteTra.Common;
using PriteTra.Common.UI;
using PriteTra.Expression;
using PriteTra.Processes.UI;
using OpenFormProcess = VCLib.Processes.UI.OpenFormProcess;
using Entity = ISZL.Entities;

namespace PriteTra.UI
{
  /// <summary>
  /// {0572702E-6034-4450-AA36-F223790AC2DB}
  /// </summary>
  public class ISZLLinkBox : DbcLinkBox2
  {
    public event EventHandler OnSelecting;

    public event CustomSearchEventHandler OnCustomSearch;

    /// <summary>
    /// Created on the first registration, so null means there are no dependencies, and getFilter
    /// and GetRequiredAttributes both check for that. Registering the same box twice throws,
    /// because Dictionary.Add rejects duplicate keys.
    /// </summary>
    private System.Collections.Generic.Dictionary<LinkBox, Path> dependedControls = null;

    /// <summary>
    /// True only while a button click or an F3 search is running, and reset in finally, so
    /// SearchObject can tell an explicit list request from a typed one.
    /// </summary>
    private bool fromButton = false;

    public ISZLLinkBox()
    {
      this.textBox.DoubleClick += new EventHandler(tbText_DoubleClick);
      this.textBox.KeyDown += new KeyEventHandler(tbText_KeyDown);
    }

    public void AddDependedControl(LinkBox control, Step step)
    {
      this.AddDependedControl(control, new Path(step));
    }

    public void AddDependedControl(LinkBox control, Path parentPath)
    {
      if (parentPath == null)
        throw new ArgumentNullException("parentPath");

      if (dependedControls == null)
        dependedControls = new System.Collections.Generic.Dictionary<LinkBox, Path>();

      dependedControls.Add(control, parentPath);

      // The edit handler finds the matching path by looking up the sender in dependedControls.
      control.OnEdited += dependedControl_OnEdited;
    }

    /// <summary>
    /// Example: this box depends on a city box through the path to its city. If the user picks
    /// another city and the current selection's city differs from it, the bound attribute is set to
    /// null and the box refreshes. With no selection, or in forced read-only mode, nothing happens.
    /// </summary>
    private void dependedControl_OnEdited(object sender, EventArgs e)
    {
      try
      {
          if (!this.ForceReadOnly)
          {
              LinkBox obj = (LinkBox)sender;
              Path parentPath = dependedControls[obj];

              if (this.SelectedObject != null)
              {
                  BaseObject parentDataObject = this.SelectedObject.GetAttribute(parentPath) as BaseObject;
                  if (!BaseObject.Equals(parentDataObject, obj.SelectedObject))
                  {
                      base.DataObject.SetAttribute(this.DataPath, null);
                      this.RefreshData();
                  }
              }
          }
        }
        catch (Exception exc)
        {
            ExceptionHandler.Catch(exc);
        }
    }

    /// <summary>
    /// Builds one criterion for each dependency whose box has a selection, requiring the related
    /// object at its path to equal that selection. Returns null rather than an empty Criteria when
    /// no dependency applies, and StandartSearchObject treats null as no extra filter.
    /// </summary>
    protected virtual Criteria getFilter()
    {
      Criteria filter = null;

      if (dependedControls != null)
        foreach (System.Collections.Generic.KeyValuePair<LinkBox, Path> kvp in dependedControls)
        if (kvp.Key.SelectedObject != null)
        {
          if (filter == null)
	          filter = new Criteria();

          filter.Add(new Criterion(kvp.Value, new BaseObjectOperand(kvp.Key.SelectedObject)));
        }

      return filter;
    }

    public override PathsCollection GetRequiredAttributes(RequiredAttributeContext context)
    {
      PathsCollection attributesToFetch = base.GetRequiredAttributes(context);

      // Adds each dependency path so that the fetched selection carries the related objects that
      // dependedControl_OnEdited compares. With a context the path is added as is; without one it
      // is combined with DataPath.
      if (dependedControls != null && dependedControls.Count > 0)
      {
        if (attributesToFetch == null)
          attributesToFetch = new PathsCollection();

        foreach (Path parentPath in dependedControls.Values)
          if (context != null)
            attributesToFetch.Add(parentPath);
          else
            attributesToFetch.Add(this.DataPath.Add(true, parentPath));
      }

      return attributesToFetch;
    }

    protected override void OnButtonClick(object sender, EventArgs e)
    {
      try
      {
          // Any exception is passed to ExceptionHandler instead of escaping the click handler.
          fromButton = true;
          SearchObject();
      }
      catch (Exception exc)
      {
          ExceptionHandler.Catch(exc);
      }
      finally
      {
          fromButton = false;
      }
    }

    protected override void SearchObject()
    {
      if (OnCustomSearch != null)
      {
        CustomSearchEventArgs ce = new CustomSearchEventArgs(this.EnteredText);
        OnCustomSearch(this, ce);

        // The button route ignores any condition the handler set, so the list always opens. A
        // typed search takes the custom route only when the handler supplied a Condition.
        if (fromButton || ce.Condition == null)
          StandartSearchObject();
        else
          CustomSearchObject(ce);
      }
      else
        StandartSearchObject();
    }

    private void CustomSearchObject(CustomSearchEventArgs e)
    {
      // Condition must be a Criteria. The hidden filter is added into that same object, so the
      // handler's criteria are extended in place.
      Criteria conds = (Criteria)e.Condition;
      if (HiddenFilter != null)
        conds.Add(HiddenFilter);

      Query q = new Query(base.Entity, conds);

      if (DisplayLexem != null)
        q.ReturnAttributes.Add(LexemProcessor.GetRequiredAttributes(base.DisplayLexem, null));
      else
        q.ReturnAttributes.Add(BaseObject.SSDisplayName);

      q.ReturnAttributes.Add(base.ListParams.FetchAttributes);
      // Two rows are enough to tell the cases apart. Exactly one match is selected directly, two
      // or more open a modal list filtered by the same criteria, and none leaves obj null, which
      // clears the selection.
      q.Top = 2;

      QueryResult qr = q.Run();

      BaseObject obj = null;

      if (qr.Count == 1)
        obj = qr[0];
      else if (qr.Count == 2)
      {
        StandardListFormParameters p = new StandardListFormParameters();
        p.Entity = base.Entity;
        p.Context = e.SearchContext;
        p.PreferedFilterLexem = conds;
        p.FetchAttributes = q.ReturnAttributes;
        p.SaveListState = false;

        obj = OpenListProcess.OpenListModal(p);
      }

      SelectObject(obj, false);
    }

    private void StandartSearchObject()
    {
      if (OnSelecting != null)
        OnSelecting(this, new EventArgs());

      // The dependency filter is merged into HiddenFilterLexem only for this search, and the saved
      // value is put back at the end so filters do not pile up over repeated searches.
      Lexem savedLexem = base.ListParams.HiddenFilterLexem;
      Criteria addFilter = getFilter();

      if (addFilter != null)
      {
        if (savedLexem == null)
          base.ListParams.HiddenFilterLexem = addFilter;
        else
        {
          Criteria combineFilter = new Criteria();
          combineFilter.Add(addFilter);
          combineFilter.Add(base.ListParams.HiddenFilterLexem);

          base.ListParams.HiddenFilterLexem = combineFilter;
        }
      }

      if (fromButton)
      {
        // The list may return a QueryResult, whose first row is taken, or a single BaseObject; any
        // other result changes nothing.
        object obj = OpenListProcess.Run(base.GetListParams(this.PreferredFilter), true);

        if (obj is QueryResult)
        {
          QueryResult qr = (QueryResult)obj;
          if (qr.Count > 0)
            SelectObject(qr[0], false);
        }
        else if (obj is BaseObject)
          SelectObject((BaseObject)obj, false);
      }
      else
      {
        // Text that is not valid clears the current selection before the base search runs on the
        // entered text.
        if(!this.ValidText)
            SelectObject(null, true);

        base.SearchObject();
      }

      base.ListParams.HiddenFilterLexem = savedLexem;
    }

    private void tbText_DoubleClick(object sender, EventArgs e)
    {
      try
      {
          if (this.CanOpenObject && this.SelectedObject != null)
          {
              if (this.FormOwner == null)
                  this.FormOwner = dc.GetOwner();

              BaseObject obj = OpenFormProcess.Run(this.SelectedObject, this.ModalMode, this.FormContext, this.FormOwner, dc.GetPathFromOwner()) as BaseObject;

              // Only a returned object with modifications triggers the refresh, so closing an
              // unchanged form leaves the box alone.
              if (obj != null && obj.IsModified(true))
              {
                  dc.SetDirty();
                  RefreshData();
                  dc.RefreshDepended();
              }
          }
      }
      catch (Exception exc)
      {
          ExceptionHandler.Catch(exc);
      }
    }

    private void tbText_KeyDown(object sender, KeyEventArgs e)
    {
      switch (e.KeyCode)
      {
        // F3 follows the button route, but exceptions are not caught here, and e.Handled is set
        // only after the search returns.
        case Keys.F3:
          try
          {
            fromButton = true;
            this.SearchObject();
          }
          finally
          {
            fromButton = false;
          }
          e.Handled = true;
          break;
      }
    }
  }
}
