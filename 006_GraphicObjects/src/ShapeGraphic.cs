using System.Drawing;
using System.Xml.Serialization;

namespace GraphicObjects
{
	/// <summary>
	/// The ShapeGraphic class is an abstract class that generalizes
	/// any graphic object that is a shape, such as a line.
	/// </summary>

	[System.Serializable]
	public abstract partial class ShapeGraphic : GraphicObject
	{
		#region Fields

		// Fill field that determines whether to Fill the shape or not:
		protected bool m_fill;

		// Color used to fill the interior of the shape:
		protected Color m_fillColor;

		// Color used to stroke the outline of the shape:
		protected Color m_lineColor;

		// Width used to stroke the outline of the shape:
		protected float m_lineWidth;

		// Endpoint coordinates of the shape:
		protected int X1, X2, Y1, Y2;

		#endregion // Fields

		/// <summary>
		/// Initializes a new instance of the ShapeGraphic class,
		/// and sets the default line width, line color, fill color,
		/// and fill properties.
		/// </summary>

		public ShapeGraphic()
		{
			// Defaults are a black outline of width 1 with no fill. The field is written directly,
			// bypassing the positive-width check in LineWidth.
			m_lineWidth = 1; 
			m_lineColor = Color.Black; 
			m_fillColor = Color.White; 
			m_fill = false;
			X1 = 0;
			Y1 = 0;
			Y2 = 0;
			X2 = 0;
		}

		#region Properties

		/// <summary>
		/// Gets or sets a value to set whether interior of the 
		/// shape object should be filled.  
		/// </summary>
		
		public override bool Fill
		{
			get { return m_fill; }
			set { m_fill = value; }
		}

		/// <summary>
		/// Gets or sets the specified fill color used to fill
		/// the interior of the ShapeGraphic object.
		/// </summary>

		[XmlIgnore]
		public override Color FillColor
		{
			get { return m_fillColor; }
			set { m_fillColor = value; }
		}

		/// <summary>
		/// Sets the specified outline Color of the ShapeGraphic object.
		/// </summary>

		[XmlIgnore]
		public virtual Color LineColor
		{
			get { return m_lineColor; }
			set { m_lineColor = value; }
		}

		/// <summary>
		/// Sets the specified outline width of the ShapeGraphic object.
		/// </summary>
		/// <exception cref="System.ArgumentOutOfRangeException">The  
		/// value of LineWidth can not be less than or equal to zero.
		/// </exception>
	
		public virtual float LineWidth
		{
			get { return m_lineWidth; }
			set
			{
				// A width of zero or less throws and leaves the previous width in place.
				if (value <= 0)
				{
					throw new System.ArgumentOutOfRangeException
						("LineWidth", "Line Width не может быть меньше или равно нулю");
				}
				m_lineWidth = value;
			}
		}

		/// <summary>
		/// FillColor as it is written to XML, where a Color itself would be stored empty.
		/// </summary>

		public int FillColorArgb
		{
			get { return m_fillColor.ToArgb(); }
			set { m_fillColor = Color.FromArgb(value); }
		}

		/// <summary>
		/// LineColor as it is written to XML.
		/// </summary>

		public int LineColorArgb
		{
			get { return m_lineColor.ToArgb(); }
			set { m_lineColor = Color.FromArgb(value); }
		}
		#endregion //Properties
	}
}
