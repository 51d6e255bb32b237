/*
 * Gives the list a different background while it has focus: OnEnter remembers the current
 * BackColor and applies FocusColor, and OnLeave puts the remembered color back.
 */
using System.Drawing;
using PriteTra.Client;

namespace PriteTra.UI
{
  public class ISZLListView: DbcListView
  {
    #region Свойства

    public Color FocusColor
    {
      get { return focusColor; }
      set { focusColor = value; }
    }

    #endregion // Свойства

    #region Переопределенные методы

    protected override void OnEnter(System.EventArgs e)
    {
      base.OnEnter(e);
      // The color is captured on every entry, so a color set while the list was unfocused is the
      // one restored.
      backColor = this.BackColor;
      this.BackColor = focusColor;
    }

    protected override void OnLeave(System.EventArgs e)
    {
      base.OnLeave(e);
      this.BackColor = backColor;
    }

    #endregion

    #region Private Methods & Fields

    private Color backColor = SystemColors.Window;
    private Color focusColor = Color.LightSteelBlue;

    #endregion
  }
}
