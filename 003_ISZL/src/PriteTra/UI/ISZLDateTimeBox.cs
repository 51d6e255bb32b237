using System.Windows.Forms;
using PriteTra.Common;
using PriteTra.UI.Common;
using PriteTra.Expression;

namespace PriteTra.UI
{
    /// <summary>
    /// Элемент ввода/выбора даты и времени. Представляет собой элемент для ввода даты/времени
    /// справа от которого расположен контрол для выбора даты из выпадающего календаря.
    /// </summary>
	public class ISZLDateTimeBox : DbcDateBox2, IEmbeddedControl
    {
        private bool embeddedEditing;

		public bool Editing
		{
			get { return embeddedEditing; }
			set { embeddedEditing = value; }
		}
        
        /// <summary>
        /// Declared with new, so this hides the base member only when called through this type.
        /// </summary>
        public new int GetMinimumHeight()
        {
            return base.PreferredHeight + 4;
        }

		public new int GetPreferredHeight()
		{
            return base.PreferredHeight + 4;
        }

        /// <summary>
        /// Unlike ISZLDateBox3, while focused and editing this claims Left and Right regardless of
        /// caret position. Home and End follow editing mode.
        /// </summary>
        public new bool HandleNavigationKey(KeyEventArgs e)
        {
			// Корректируем код в зависимости от свойства Editing
			if(Focused)
			{

				switch(e.KeyCode)
				{
					case Keys.Home:
					case Keys.End:
						return embeddedEditing;
					case Keys.Left:
						if(embeddedEditing)
							return true;
						return false;
						
					case Keys.Right:
						if(embeddedEditing)
							return true;
						return false;
						
				}
				
			}
            return false;
        }
		public void Prepare()
		{
		}
	}
}
