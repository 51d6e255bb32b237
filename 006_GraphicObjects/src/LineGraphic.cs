using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;

namespace GraphicObjects
{
	/// <summary>
	/// LineGraphic class defines the object for line graphics in the
	/// Graphic Objects Library.
	/// </summary>

	[System.Serializable]
	public class LineGraphic : ShapeGraphic
	{
		/// <summary>
		/// Initializes a new instance of the LineGraphic class.
		/// </summary>
	
		public LineGraphic()
			: base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the LineGraphic class 
		/// for a line segment with its starting endpoints 
		/// defined.
		/// </summary>
	
		public LineGraphic(Point startPosition)
			: this()
		{
			// The start point becomes the object's position.
			this.SetStartPosition(startPosition);
		}

		/// <summary>
		/// Initializes a new instance of the LineGraphic class 
		/// for a line segment with its endpoints defined.
		/// </summary>

		public LineGraphic(Point startPosition, Point endPosition)
			: this(startPosition)
		{
			// The end is stored as an offset from the start, so the start has to be set first.
			this.SetEndPosition(endPosition);
			this.AutoSize = false;
		}

		/// <summary>
		/// Initializes a new instance of the LineGraphic class 
		/// for a line segment with its starting endpoints 
		/// defined.
		/// </summary>
	
		public LineGraphic(int posX, int posY)
			: this(new Point(posX, posY))
		{
		}

		/// <summary>
		/// Initializes a new instance of the LineGraphic class 
		/// for a line segment with its endpoints defined.
		/// </summary>
	
		public LineGraphic(int startX, int startY, Point endPosition)
			: this(new Point(startX, startY), endPosition)
		{
		}

		/// <summary>
		/// Initializes a new instance of the LineGraphic class 
		/// for a line segment with its endpoints, line width, and
		/// color defined.
		/// </summary>
	
		public LineGraphic(Point startPosition, Point endPosition,
			float lineWidth, Color lineColor)
			: this(startPosition)
		{
			this.SetEndPosition(endPosition);
			// Goes through the property, so a width of zero or less throws here.
			this.LineWidth = lineWidth;
			this.LineColor = lineColor;
			this.AutoSize = false;
		}

		/// <summary>
		/// Initializes a new instance of the LineGraphic class 
		/// for a line segment with its endpoints defined.
		/// </summary>
        
		public LineGraphic(int startX, int startY, int endX, int endY)
			: this(new Point(startX, startY), new Point(endX, endY))
		{
		}

		/// <summary>
		/// Initializes a new instance of the LineGraphic class 
		/// for a line segment with its endpoints, line width, and
		/// color defined.
		/// </summary>
		
		public LineGraphic(int startX, int startY, int endX, int endY,
			float lineWidth, Color lineColor)
			: this(new Point(startX, startY), new Point(endX, endY))
		{
			this.LineWidth = lineWidth;
			this.LineColor = lineColor;
			this.AutoSize = false;
		}

		/// <summary>
		/// Creates a duplicate of a LineGraphic object.
		/// </summary>
	
		public override GraphicObject Clone()
		{
			// The copy gets the endpoints, width and colour through the constructor.
			return new LineGraphic(GetStartPosition(), GetEndPosition(), LineWidth, LineColor);
		}

		/// <summary>
		/// Draws a LineGraphic object to the Graphics object. 
		/// </summary>
      
		public override void Draw(Graphics g)
		{
			Draw(g, 0, 0);
		}

		/// <summary>
		/// Draws a GraphicObject to the Graphics object using an offset.
		/// </summary>
		public override void Draw(Graphics g, float dX, float dY)
		{
			// The container keeps the rotation from outliving this call, because EndContainer
			// restores the caller's transform.
			GraphicsContainer state = g.BeginContainer();
			Matrix m = g.Transform;
			Pen p;      

			if (m_Rotation != 0)
			{
				PointF rotatePoint = new PointF(X, Y);
				// Rotates about the start point, after any transform already on the Graphics.
				m.RotateAt(m_Rotation, rotatePoint, MatrixOrder.Append);
				g.Transform = m;
			}

			// In order to draw the line in the right direction no matter what
			// direction the user draws the line.
			p = new Pen(LineColor, LineWidth);
			// Width and Height are signed, so the segment runs from the start to the end in
			// whichever direction it was drawn.
			g.DrawLine(p, X + dX, Y + dY, X + dX + Width, Y + dY + Height);

			g.EndContainer(state);
		}

		/// <summary>
		/// Gets the endpoint position of the line graphic.
		/// </summary>
	
		public Point GetEndPosition()
		{
			// Example: position (10, 10) with size (-6, 10) gives an end of (4, 20).
			Point result = new Point(m_Position.X, m_Position.Y);
			result.X += m_Size.Width;
			result.Y += m_Size.Height;
			return result;
		}

		/// <summary>
		/// Gets the starting position of the line object on the
		/// design surface.
		/// </summary>
	
		public Point GetStartPosition()
		{
			return this.GetPosition();
		}

		/// <summary>
		/// Hit Test.
		/// Return value: true if the point is contained by the GraphicObject,
		/// false otherwise.
		/// </summary>

		public override bool HitTest(Point pt)
		{
			// Builds the same segment and rotation as Draw, then tests against the stroke of a pen
			// of the line's width, so points near the line also count. The offset Draw can take is
			// not applied here.
			GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
			Matrix m = new System.Drawing.Drawing2D.Matrix();
			Pen p = new Pen(this.LineColor, this.LineWidth);
			gp.AddLine(X, Y, X + Width, Y + Height);

			PointF rotatePoint = new PointF(X, Y);
			m.RotateAt(Rotation, rotatePoint, MatrixOrder.Append);
			gp.Transform(m);

			return gp.IsOutlineVisible(pt, p);
		}

		/// <summary>
		/// Sets the endpoint position of the line on the
		/// design surface.
		/// </summary>
	
		public void SetEndPosition(Point Value)
		{
			// Example: start (10, 10) and end (4, 20) give a size of (-6, 10).
			m_Size.Width = Value.X - m_Position.X;
			m_Size.Height = Value.Y - m_Position.Y;

		}

		/// <summary>
		/// Sets the starting position of the line object on the
		/// design surface.
		/// </summary>
	
		public void SetStartPosition(Point Value)
		{
			this.SetPosition(Value);
		}
	}
}
