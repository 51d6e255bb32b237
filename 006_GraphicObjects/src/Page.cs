using System;
using System.Drawing;

namespace GraphicObjects
{
	/// <summary>
	/// One printed page; its children are the graphics drawn on it, in order.
	/// </summary>

	[Serializable]
	public class Page : Gliph
	{
		/// <summary>
		/// Draws every child graphic, so later children paint over earlier ones.
		/// </summary>

		public void Draw(Graphics g)
		{
			foreach (Gliph child in Children)
			{
				if (child is GraphicObject graphic)
				{
					graphic.Draw(g);
				}
			}
		}
	}
}
