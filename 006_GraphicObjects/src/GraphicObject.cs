using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;

namespace GraphicObjects
{
	/// <summary>
	/// A graphic placed on a page: position, size and rotation in page units, drawn by
	/// the derived class.
	/// </summary>

	[Serializable]
	public abstract class GraphicObject : Gliph
	{
		#region Fields

		protected Point m_Position;
		protected Size m_Size;

		// Degrees, clockwise, about the position (X, Y):
		protected float m_Rotation;

		private bool m_AutoSize = true;

		#endregion // Fields

		#region Properties

		public virtual int X
		{
			get { return m_Position.X; }
			set { m_Position.X = value; }
		}

		public virtual int Y
		{
			get { return m_Position.Y; }
			set { m_Position.Y = value; }
		}

		public virtual int Width
		{
			get { return m_Size.Width; }
			set { m_Size.Width = value; }
		}

		public virtual int Height
		{
			get { return m_Size.Height; }
			set { m_Size.Height = value; }
		}

		public virtual float Rotation
		{
			get { return m_Rotation; }
			set { m_Rotation = value; }
		}

		/// <summary>
		/// When set, the graphic takes its size from its content as it is drawn.
		/// </summary>

		public virtual bool AutoSize
		{
			get { return m_AutoSize; }
			set { m_AutoSize = value; }
		}

		/// <summary>
		/// Only shapes are filled; here it is always false.
		/// </summary>

		public virtual bool Fill
		{
			get { return false; }
			set { }
		}

		[XmlIgnore]
		public virtual Color FillColor
		{
			get { return Color.Empty; }
			set { }
		}

		/// <summary>
		/// Only text graphics hold text; here it is always null.
		/// </summary>

		public virtual string Text
		{
			get { return null; }
			set { }
		}

		#endregion // Properties

		#region Methods

		public Point GetPosition()
		{
			return m_Position;
		}

		public void SetPosition(Point value)
		{
			m_Position = value;
		}

		public void SetSize(Size value)
		{
			m_Size = value;
		}

		public abstract GraphicObject Clone();

		public abstract void Draw(Graphics g);

		/// <summary>
		/// Draws the graphic moved by dX, dY.
		/// </summary>

		public abstract void Draw(Graphics g, float dX, float dY);

		/// <summary>
		/// Hit Test.
		/// Return value: true if the point lies in the graphic's box, rotated as it is drawn.
		/// </summary>

		public virtual bool HitTest(Point pt)
		{
			GraphicsPath gp = new GraphicsPath();
			gp.AddRectangle(new Rectangle(X, Y, Width, Height));

			Matrix m = new Matrix();
			m.RotateAt(Rotation, new PointF(X, Y), MatrixOrder.Append);
			gp.Transform(m);

			return gp.IsVisible(pt);
		}

		#endregion // Methods
	}
}
