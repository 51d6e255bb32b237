/*
 * Masked text box that can serve as an embedded editor, where an Editing flag decides whether
 * caret keys move within the text or are left to the host.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using PriteTra.Client;
using PriteTra.UI.Common;

namespace PriteTra.UI
{
    /// <summary>
    /// {34B492AE-54E3-4558-A2D4-CD4758AC3638}
    /// </summary>
    public class ISZLMaskedTextBox: DbcMaskBox2, IEmbeddedControl
    {

        [DefaultValue(false)]
        public bool SelectOnFocus { get; set; }


        private bool embeddedEditing = false;

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);

            // Selects as many characters as the mask has, starting from the first position.
            if(this.SelectOnFocus)
                this.Select(0, this.Mask.Length);
        }

        #region IEmbeddedControl

        public bool Editing 
        { 
            get { return embeddedEditing; } 
            set 
            {
              // Turning edit mode on from off drops any selection and puts the caret at the end of
              // the text. Setting it again while it is already on leaves the caret where it is.
              if (!embeddedEditing && value)
              {
                this.SelectionLength = 0; 
                this.SelectionStart = this.Text.Length; 
              }
                embeddedEditing = value;
            } 
        }

        public int GetMinimumHeight()
        {
            // Both heights add four pixels to the preferred height.
            return this.PreferredHeight + 4;
        }

        public int GetPreferredHeight()
        {
            return this.PreferredHeight + 4;
        }

        /// <summary>
        /// Returns true only when the box is focused, editing, and the caret can still move in that
        /// direction; Home and End follow the flag alone. Example: with the caret at 0 and no
        /// selection, Left returns false.
        /// </summary>
        public bool HandleNavigationKey(KeyEventArgs e)
        {
            if (this.Focused)
                switch (e.KeyCode)
                {
                    case Keys.Home:
                    case Keys.End:
                        return embeddedEditing;

                    case Keys.Left:
                        if (embeddedEditing && (this.SelectionLength != 0 || this.SelectionStart != 0))
                            return true;
                        break;

                    case Keys.Right:
                        if (embeddedEditing && (this.SelectionLength != 0 || this.SelectionStart != this.Text.Length))
                            return true;
                        break;
                }

            return false;
        }

        public void Prepare()
        {
        }

        #endregion
    }
}
