/*
 * Numeric box that can serve as an embedded editor. Its Editing flag turns on by itself when the
 * user presses Backspace or Delete, types a character, or presses a mouse button in it, and only
 * the setter turns it off. HandleNavigationKey uses the flag to decide which keys the box keeps.
 */
using System;
using System.Windows.Forms;
using PriteTra.Client;
using PriteTra.UI.Common;

namespace PriteTra.UI
{
    public class ISZLNumBox: DbcNumBox, IEmbeddedControl
    {
       private bool embeddedEditing = false;

        public ISZLNumBox()
        {
            MouseDown += tbText_MouseDown;
            KeyDown += tbText_KeyDown;
            KeyPress += tbText_KeyPress;
        }

        private void tbText_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Back:
                case Keys.Delete:
                    embeddedEditing = true;
                    break;
            }
        }

        private void tbText_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                embeddedEditing = true;
            }
            catch (Exception exc)
            {
                ExceptionHandler.Catch(exc);
            }
        }

        private void tbText_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
              embeddedEditing = true;
            }
            catch (Exception exc)
            {
              ExceptionHandler.Catch(exc);
            }
        }

        #region IEmbeddedControl

        public int GetMinimumHeight()
        {
            // Unlike the masked box, neither height adds any padding.
            return this.PreferredHeight;
        }

        public int GetPreferredHeight()
        {
            return this.PreferredHeight;
        }

        /// <summary>
        /// Differs from the masked box in two keys while focused: Up always returns false and
        /// Delete always returns true, even outside edit mode.
        /// </summary>
        public bool HandleNavigationKey(KeyEventArgs e)
        {
            if (this.Focused)
              switch (e.KeyCode)
              {
                case Keys.Home:
                case Keys.End:
                    return embeddedEditing;

                case Keys.Up:
                    return false;

                // Example: with text "123", the caret at 3 and no selection, in edit mode Left
                // returns true and Right returns false.
                case Keys.Left:
                    if (embeddedEditing && (this.SelectionLength != 0 || this.SelectionStart != 0))
                        return true;
                    break;

                case Keys.Right:
                    if (embeddedEditing && (this.SelectionLength != 0 || this.SelectionStart != this.Text.Length))
                        return true;
                    break;
                case Keys.Delete:
                    return true;
              }

            return false;
        }

        public void Prepare()
        {
        }

        public bool Editing
        {
            get
            {
                return embeddedEditing;
            }
            set
            {
                // Turning it on from off collapses the selection and moves the caret after the
                // last character.
                if (!embeddedEditing && value)
                {
                    this.SelectionLength = 0;
                    this.SelectionStart = this.Text.Length;
                }
                embeddedEditing = value;
            }
        }

        #endregion
    }
}
