using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Xml.Serialization;

namespace GraphicObjects
{
	/// <summary>
	/// A picture drawn into the X, Y, Width, Height box, rotated about (X, Y). The derived
	/// class says where the picture comes from.
	/// </summary>

	[Serializable]
	public abstract class ImageGraphic : GraphicObject
	{
		[NonSerialized]
		private Image m_Image;

		/// <summary>
		/// Built on first use; null when there is no picture, and nothing is drawn then.
		/// </summary>

		[XmlIgnore]
		public Image Image
		{
			get { return m_Image ??= LoadImage(); }
		}

		protected abstract Image LoadImage();

		/// <summary>
		/// Gives the copy this graphic's position, size, rotation and AutoSize.
		/// </summary>

		protected GraphicObject CopyTo(ImageGraphic copy)
		{
			copy.SetPosition(m_Position);
			copy.SetSize(m_Size);
			copy.Rotation = Rotation;
			copy.AutoSize = AutoSize;
			return copy;
		}

		public override void Draw(Graphics g)
		{
			Draw(g, 0, 0);
		}

		/// <summary>
		/// With AutoSize the box takes the picture's size in pixels.
		/// </summary>

		public override void Draw(Graphics g, float dX, float dY)
		{
			Image image = Image;
			if (image == null)
			{
				return;
			}
			if (AutoSize)
			{
				SetSize(image.Size);
			}

			GraphicsContainer container = g.BeginContainer();
			Matrix m = g.Transform;

			if (m_Rotation != 0)
			{
				m.RotateAt(m_Rotation, new PointF(X, Y), MatrixOrder.Prepend);
				g.Transform = m;
			}

			g.DrawImage(image, X + dX, Y + dY, Width, Height);

			g.EndContainer(container);
		}
	}

	/// <summary>
	/// A picture stored in the document itself, as the bytes of an image file (base64 in XML).
	/// </summary>

	[Serializable]
	public class EmbeddedImageGraphic : ImageGraphic
	{
		public byte[] ImageData;

		public override GraphicObject Clone()
		{
			return CopyTo(new EmbeddedImageGraphic { ImageData = ImageData });
		}

		protected override Image LoadImage()
		{
			// The stream has to stay open for as long as the Image is used.
			return ImageData == null ? null : Image.FromStream(new MemoryStream(ImageData));
		}
	}

	/// <summary>
	/// An embedded picture stretched over the whole drawable area of the page; its own box is
	/// not used.
	/// </summary>

	[Serializable]
	public class BackGroundImageGraphic : EmbeddedImageGraphic
	{
		public override GraphicObject Clone()
		{
			return CopyTo(new BackGroundImageGraphic { ImageData = ImageData });
		}

		public override void Draw(Graphics g, float dX, float dY)
		{
			if (Image != null)
			{
				g.DrawImage(Image, g.VisibleClipBounds);
			}
		}
	}

	/// <summary>
	/// A picture read from the image file named by FileName when it is first drawn; a missing
	/// file draws nothing.
	/// </summary>

	[Serializable]
	public class LinkedImageGraphic : ImageGraphic
	{
		public string FileName;

		public override GraphicObject Clone()
		{
			return CopyTo(new LinkedImageGraphic { FileName = FileName });
		}

		protected override Image LoadImage()
		{
			return File.Exists(FileName) ? Image.FromFile(FileName) : null;
		}
	}
}
