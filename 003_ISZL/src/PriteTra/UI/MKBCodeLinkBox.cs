/*
 * Links an edited record to an MKB record through a code field. The code sits in the field at path
 * of the edited record bo, and the selected MKB record is held in dc. SetDataPath must set path
 * first, because both directions read the code through it. InternalRefreshData reads the code from
 * bo and looks up a matching MKB record. SelectObject writes the chosen record's code back into bo
 * and refreshes the dependent controls.
 */
using PriteTra.Common;
using PriteTra.Expression;
using PriteTra.Description;
using PriteTra.UI.Common;
using PriteTra.Client;

using ISZL.Entities;
using VCLib.Client.Interfaces;

namespace PriteTra.UI
{
  public class MKBCodeLinkBox : MKBLinkBox, IDataControl, IRequiredAttributes, IDataControlProperties
  {
    /// <summary>
    /// The record being edited, whose field at path holds the MKB code; when it is null, a refresh
    /// clears the selection.
    /// </summary>
    private BaseObject bo;

    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [System.ComponentModel.Browsable(false)]
    BaseObject IDataControl.DataObject
    {
      get { return dc.DataObject; }
      set { this.bo = value; }
    }

    /// <summary>
    /// Clears both sides at once: the selected MKB record in dc and the edited record in bo.
    /// </summary>
    public void SetNullDataObject()
    {
      dc.DataObject = null;
      this.bo = null;
    }

    private Path path;

    public MKBCodeLinkBox()
      : base()
    {
    }

    /// <summary>
    /// Both overloads fix the lookup entity to ISZL.MKB and set the path to the code field on the
    /// edited record.
    /// </summary>
    public void SetDataPath(Path path)
    {
      this.Entity = "ISZL.MKB";
      this.path = path;
    }

    public void SetDataPath(Step step)
    {
      this.Entity = "ISZL.MKB";
      this.path = new Path(step);
    }

    protected override void GetControlAccess(bool effectiveReadOnly, out bool buttonEnabled, out bool textBoxReadOnly)
    {
      if (effectiveReadOnly)
      {
        buttonEnabled = false;
        textBoxReadOnly = true;
      }
      else
      {
        buttonEnabled = true;
        // Since buttonEnabled is true in this branch, this reduces to !CanEnterText.
        textBoxReadOnly = !buttonEnabled || !this.CanEnterText;
      }
    }

    protected override bool CanSearchObject
    {
      get { return true; }
    }

    /// <summary>
    /// The target context needs the MKB code plus whatever FetchAttributes and connected controls
    /// ask for; any other context needs only the code field of the edited record.
    /// </summary>
    public override PathsCollection GetRequiredAttributes(RequiredAttributeContext context)
    {
      PathsCollection rv = new PathsCollection();

      if (context == this.TargetObjectContext)
      {
        rv.Add(MKB.siaMCBCode);
        if (this.FetchAttributes != null)
          rv.Add(this.FetchAttributes);
        foreach (IDataControl control in dc.ConnectedControls)
          rv.Add(((IRequiredAttributes)control).GetRequiredAttributes(null));
      }
      else
      {
        rv.Add(path);
      }

      return rv;
    }

    protected override void InternalRefreshData()        
    {
      IDataForm owner = dc.GetOwner() as IDataForm;

      BaseObject oldObj = this.DataObject;
      Path oldPath = dc.DataPath;

      // Points the control briefly at the owner's record and at path so the owner can show errors
      // for that field; finally restores the old values even if this throws.
      try
      {
        this.DataObject = ((IDataControl) owner).DataObject;
        dc.DataPath = this.path;
        owner.ShowErrorOnControl(this);
      }
      finally
      {
        dc.DataPath = oldPath;
        this.DataObject = oldObj;
      }

      if (bo != null)
      {
        string code = bo.GetAttributeAsString(path);
        if (string.IsNullOrEmpty(code))
        {
          // With no code on the edited record the selection is cleared.
          this.InternalSelectObject(null, false);
          dc.DataObject = null;
        }
        else if (this.SelectedObject == null || ((MKB)this.SelectedObject).MCBCode.Value != code)
        {
          Criteria criteria = new Criteria();
          criteria.Add(new Criterion(MKB.siaMCBCode, new ConstOperand(code)));
          // Only records whose EndCode is null match, and Top = 1 takes the first; if none match,
          // the previous selection stays as it was.
          criteria.Add(new Criterion(MKB.siaEndCode, new ConstOperand(null)));
          Query query = new Query("ISZL.MKB", criteria);
          query.ReturnAttributes.Add(MKB.siaMCBCode);
          if (FetchAttributes != null)
            query.ReturnAttributes.Add(FetchAttributes);
          foreach (IDataControl control in dc.ConnectedControls)
            query.ReturnAttributes.Add(((IRequiredAttributes)control).GetRequiredAttributes(null));
          query.Top = 1;
          QueryResult r = query.Run();
          if (r.Count > 0)
          {
            this.InternalSelectObject(r[0], false);
            dc.DataObject = r[0];
          }
        }
      }
      else
      {
        this.InternalSelectObject(null, false);
        dc.DataObject = null;
      }

      this.ResetControlAccess();
    }

    /// <summary>
    /// The cast means newObj must be an MKB or null.
    /// </summary>
    protected override void SelectObject(BaseObject newObj, bool preserveText)
    {
      MKB mkb = (MKB)newObj;
      base.InternalSelectObject(mkb, preserveText);
      dc.DataObject = mkb;

      if (bo != null)
      {
        string code = mkb != null ? mkb.MCBCode.Value : null;
        // Only a change of code touches bo: it marks dc dirty, re-runs the lookup and refreshes
        // dependent controls; selecting null writes a null code.
        if ((string)bo.GetAttribute(path) != code)
        {
          bo.SetAttribute(path, code);
          dc.SetDirty();
          RefreshData();
          dc.RefreshDepended();
        }
      }
    }
  }
}
