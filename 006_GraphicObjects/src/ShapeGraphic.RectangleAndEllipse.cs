/*
 * Draws rectangles and ellipses, filled or outlined, each optionally rotated about its stored
 * top-left point. Constructor overloads chain down to the parameterless one, then apply position,
 * rotation and size in that order. Any overload given a size turns AutoSize off. Both Draw methods
 * wrap their work in a graphics container so the rotation is undone before the caller draws
 * anything else. The one-argument Draw draws with no offset.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GraphicObjects
{
    [Serializable]
    public class RectangleGraphic : ShapeGraphic
    {
        public RectangleGraphic()
        {
        }

        public RectangleGraphic(Point graphicPosition) : this()
        {
            SetPosition(graphicPosition);
        }

        /// <summary>
        /// Size is applied after position, and AutoSize is switched off so the explicit size is
        /// kept.
        /// </summary>
        public RectangleGraphic(Point graphicPosition, Size graphicSize) : this(graphicPosition)
        {
            SetSize(graphicSize);
            AutoSize = false;
        }

        /// <summary>
        /// Chains straight to the parameterless constructor, then positions the shape and sets
        /// Rotation through its property.
        /// </summary>
        public RectangleGraphic(Point graphicPosition, float Rotation) : this()
        {
            SetPosition(graphicPosition);
            this.Rotation = Rotation;
        }

        public RectangleGraphic(int posX, int posY)
            : this(new Point(posX, posY))
        {
        }

        /// <summary>
        /// Position and rotation are set first through the (Point, float) overload, then the size,
        /// so all three end up set with AutoSize off.
        /// </summary>
        public RectangleGraphic(Point graphicPosition, Size graphicSize, float Rotation) : this(graphicPosition, Rotation)
        {
            SetSize(graphicSize);
            AutoSize = false;
        }

        public RectangleGraphic(int posX, int posY, Size graphicSize)
            : this(new Point(posX, posY), graphicSize)
        {
        }

        public RectangleGraphic(int posX, int posY, float Rotation)
            : this(new Point(posX, posY), Rotation)
        {
        }

        public RectangleGraphic(int posX, int posY, Size graphicSize, float Rotation)
            : this(new Point(posX, posY), graphicSize, Rotation)
        {
        }

        public RectangleGraphic(int posX, int posY, int width, int height)
            : this(new Point(posX, posY), new Size(width, height))
        {
        }

        public RectangleGraphic(int posX, int posY, int width, int height, float Rotation)
            : this(new Point(posX, posY), new Size(width, height), Rotation)
        {
        }

        public override GraphicObject Clone()
        {
            return null;
        }

        public override void Draw(Graphics g)
        {
            Draw(g, 0, 0);
        }

        /// <summary>
        /// dX and dY shift the drawn rectangle but not the rotation pivot, and they are truncated
        /// to whole pixels: with dX = 2.7 the shape is drawn at X + 2.
        /// </summary>
        public override void Draw(Graphics g, float dX, float dY)
        {
            // The container saves the graphics state and EndContainer below restores it, so the
            // rotation applied here never reaches later drawing on g.
            GraphicsContainer c = g.BeginContainer();

            Matrix m = g.Transform;

            // Rotation is in degrees about (X, Y), and a zero angle leaves the transform
            // untouched; Prepend turns the shape in its own coordinates before the caller's
            // existing transform applies.
            if (!(m_Rotation == 0))
            {
                PointF p = new PointF(X, Y);
                m.RotateAt(m_Rotation, p, MatrixOrder.Prepend);
                // m is a copy of the transform, so the rotation takes effect only once it is
                // assigned back.
                g.Transform = m;
            }

            Rectangle r = new Rectangle(X + (int)dX, Y + (int)dY, Width, Height);

            // The fill is painted before the outline so the border stays visible over it.
            if (Fill == true)
            {
                g.FillRectangle(new SolidBrush(FillColor), r);
            }

            Pen p2 = new(LineColor, LineWidth);
            g.DrawRectangle(p2, r);

            g.EndContainer(c);
        }
    }


    [Serializable]
    public class EllipseGraphic : ShapeGraphic
    {
        public EllipseGraphic()
        {
        }

        public EllipseGraphic(Point graphicPosition) : this()
        {
            SetPosition(graphicPosition);
        }

        public EllipseGraphic(Point graphicPosition, Size graphicSize) : this(graphicPosition)
        {
            SetSize(graphicSize);
            AutoSize = false;
        }

        public EllipseGraphic(Point graphicPosition, float Rotation) : this()
        {
            SetPosition(graphicPosition);
            this.Rotation = Rotation;
        }

        public EllipseGraphic(int posX, int posY)
            : this(new Point(posX, posY))
        {
        }

        public EllipseGraphic(Point graphicPosition, Size graphicSize, float Rotation) : this(graphicPosition, Rotation)
        {
            SetSize(graphicSize);
            AutoSize = false;
        }

        public EllipseGraphic(int posX, int posY, Size graphicSize)
            : this(new Point(posX, posY), graphicSize)
        {
        }

        public EllipseGraphic(int posX, int posY, float Rotation)
            : this(new Point(posX, posY), Rotation)
        {
        }

        public EllipseGraphic(int posX, int posY, Size graphicSize, float Rotation)
            : this(new Point(posX, posY), graphicSize, Rotation)
        {
        }

        public EllipseGraphic(int posX, int posY, int width, int height)
            : this(new Point(posX, posY), new Size(width, height))
        {
        }

        public EllipseGraphic(int posX, int posY, int width, int height, float Rotation)
            : this(new Point(posX, posY), new Size(width, height), Rotation)
        {
        }

        public override GraphicObject Clone()
        {
            return null;
        }

        public override void Draw(Graphics g)
        {
            Draw(g, 0, 0);
        }

        /// <summary>
        /// Follows the same steps as the rectangle's Draw; r is the bounding box, so with Width 100
        /// and Height 50 the ellipse touches all four of its sides.
        /// </summary>
        public override void Draw(Graphics g, float dX, float dY)
        {
            GraphicsContainer c = g.BeginContainer();

            Matrix m = g.Transform;

            if (!(m_Rotation == 0))
            {
                PointF p = new PointF(X, Y);
                m.RotateAt(m_Rotation, p, MatrixOrder.Prepend);
                g.Transform = m;

            }

            Rectangle r = new Rectangle(X + (int)dX, Y + (int)dY, Width, Height);

            if (Fill == true)
            {
                g.FillEllipse(new SolidBrush(FillColor), r);
            }

            Pen p2 = new(LineColor, LineWidth);
            g.DrawEllipse(p2, r);

            g.EndContainer(c);
        }
    }
}
