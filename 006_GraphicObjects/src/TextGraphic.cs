/*
 * Renders a string, optionally rotated about its top-left point, either at its natural size or
 * laid out in a fixed box with chosen alignments. Font and color are each held twice: as GDI+
 * objects used for drawing and as the plain fontStruct and fontColor fields that XML serialization
 * writes. Each setter fills both copies, and each getter rebuilds the GDI+ object from the plain
 * copy when it is missing. FontStruct and rgbColor hold those plain copies.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Xml.Serialization;

namespace GraphicObjects
{
    [Serializable]
    public class TextGraphic : GraphicObject
    {
        #region Constructors
        /// <summary>
        /// FontColor is set to black, which also writes fontColor, and then m_FontColor is reset to
        /// empty, so the first read rebuilds black from fontColor. m_Font starts null and is built
        /// from fontStruct on first read.
        /// </summary>
        public TextGraphic()
        {
            m_Text = "";
            FontColor = Color.Black;
            m_Color1 = Color.White;
            m_Font = null;
            m_FontColor = new Color();
        }

        public TextGraphic(Point graphicPosition, string text, Font textFont, Color textColor)
            : this()
        {
            SetPosition(graphicPosition);
            Font = textFont;
            Text = text;
            FontColor = textColor;
        }

        public TextGraphic(Point graphicPosition, string text, Font textFont, Color textColor, float Rotation)
            : this(graphicPosition, text, textFont, textColor)
        {
            this.Rotation = Rotation;
        }

        public TextGraphic(int posX, int posY, string text, Font textFont, Color textColor)
            : this(new Point(posX, posY), text, textFont, textColor)
        {
        }

        public TextGraphic(int posX, int posY, string text, Font textFont, Color textColor, float Rotation)
            : this(new Point(posX, posY), text, textFont, textColor, Rotation)
        {

        }

        public TextGraphic(int posX, int posY, string text, Font textFont, Color textColor, Color EmbossColor,
            int Depth)
            : this(new Point(posX, posY), text, textFont, textColor)
        {
            m_Color1 = EmbossColor;
            m_Depth = Depth;
        }
        #endregion

        #region GraphicObject Methods

        /// <summary>
        /// Carries over position, text, font, color and rotation; size, AutoSize, alignments, depth
        /// and emboss color come from the constructors instead.
        /// </summary>
        public override GraphicObject Clone()
        {
            return new TextGraphic(X, Y, Text, Font, FontColor, Rotation);
        }

        public override void Draw(Graphics g)
        {
            Draw(g, 0, 0);
        }

        public override void Draw(Graphics g, float dX, float dY)
        {
            //Set up the Rotations and the container the graphics will be drawn into

            GraphicsContainer container = g.BeginContainer();

            Matrix m = g.Transform;

            if (!(m_Rotation == 0))
            {
                PointF p = new PointF(X, Y);
                m.RotateAt(m_Rotation, p, MatrixOrder.Prepend);
                g.Transform = m;
            }

            // With AutoSize, the stored Width and Height are replaced on every draw by the
            // measured text size, rounded: 53.6 by 18.4 becomes 54 by 18. The text is then drawn
            // from a point without wrapping.
            if (AutoSize == true)
            {
                //calculate the width
                SizeF measureSize = g.MeasureString(m_Text, Font);
                Width = (int)Math.Round(measureSize.Width);
                Height = (int)Math.Round(measureSize.Height);

                g.DrawString(m_Text, Font, new SolidBrush(FontColor), X + dX, Y + dY);
            }
            else
            {
                // Otherwise the text is wrapped and clipped to the stored box, placed by Alignment
                // horizontally and by LineAlignment vertically.
                RectangleF r = new RectangleF(X + dX, Y + dY, Width, Height);
                StringFormat aFormat = new StringFormat();
                aFormat.Alignment = stringAlignment;
                aFormat.LineAlignment = lineAlignment;

                g.DrawString(m_Text, Font, new SolidBrush(FontColor), r, aFormat);
            }

            g.EndContainer(container);
        }
        #endregion



        #region Public Properties
        public FontStruct fontStruct;
        /// <summary>
        /// Not written to XML directly; the public fontColor field carries the components instead.
        /// </summary>
        [XmlIgnore]
        public virtual Color FontColor
        {
            get
            {
                // An empty m_FontColor, as after XML deserialization has set only fontColor,
                // triggers a rebuild; Color.FromArgb throws if any component is outside 0 to 255.
                if (m_FontColor.IsEmpty)
                {
                    m_FontColor = Color.FromArgb(fontColor.alpha, fontColor.red, fontColor.green, fontColor.blue);
                }
                
                return m_FontColor;
            }
            set
            {
                m_FontColor = value;
                // Keeps the serializable copy in step: Color.Red is stored as alpha 255, red 255,
                // green 0, blue 0.
                fontColor = new rgbColor
                {
                    alpha = m_FontColor.A,
                    red = m_FontColor.R,
                    green = m_FontColor.G,
                    blue = m_FontColor.B
                };
            }
        }

        /// <summary>
        /// Both alignments default to Near and affect drawing only when AutoSize is off.
        /// </summary>
        private StringAlignment stringAlignment = StringAlignment.Near;
        public virtual StringAlignment Alignment
        {
            get { return stringAlignment; }
            set { stringAlignment = value; }
        }

        private StringAlignment lineAlignment = StringAlignment.Near;
        public virtual StringAlignment LineAlignment
        {
            get { return lineAlignment; }
            set { lineAlignment = value; }
        }


        /// <summary>
        /// NonSerialized keeps the GDI+ Font out of binary output, so after loading it is null and
        /// the getter rebuilds it from fontStruct.
        /// </summary>
        [NonSerialized, XmlIgnore]
        private Font m_Font;                                        // the font to render with

        [XmlIgnore]
        public virtual Font Font
        {
            get
            {
                
                // Built once from fontStruct and cached, so later edits to fontStruct fields do
                // not reach a font that has already been built.
                m_Font ??= new Font(fontStruct.familyName, 
                                                      fontStruct.emSize, 
                                                      fontStruct.style, 
                                                      fontStruct.unit, 
                                                      fontStruct.gdiCharSet, 
                                                      fontStruct.gdiVerticalFont);

                return m_Font;
            }
            set 
            { 
                m_Font = value;
                // A fresh snapshot of the font replaces fontStruct, with its AutoSize flag set to
                // false.
                fontStruct = new FontStruct
                {
                    emSize = m_Font.Size,
                    gdiCharSet = m_Font.GdiCharSet,
                    gdiVerticalFont = m_Font.GdiVerticalFont,
                    AutoSize = false,
                    familyName = m_Font.FontFamily.Name,
                    style = m_Font.Style,
                    unit = m_Font.Unit
                };
            }
        }
        protected Color m_Color1;                                // baseline color of emboss
        protected int m_Depth;                                   // total depth of the text embossment when o ==> no embossment
        protected string m_Text;                                 // the string to render into the client area
        public static string strText;
        public rgbColor fontColor;
        protected Color m_FontColor;
        public int Depth
        {
            get { return m_Depth; }
            set { m_Depth = value; }
        }
        public override string Text
        {
            get { return m_Text; }
            set { m_Text = value; }
        }
        #endregion
    }

    /// <summary>
    /// Public fields and a public parameterless constructor let XmlSerializer write and recreate
    /// the font description.
    /// </summary>
    [Serializable]
    public class FontStruct
    {
        public bool AutoSize;

        public string familyName;
        public float emSize;
        public System.Drawing.FontStyle style;
        public GraphicsUnit unit;
        public byte gdiCharSet;
        public bool gdiVerticalFont;
        public FontStruct()
        {
        }
    }

    /// <summary>
    /// The components are ints, so values outside 0 to 255 survive serialization but make the
    /// FontColor getter throw.
    /// </summary>
    [Serializable]
    public class rgbColor
    {
        public int red;
        public int green;
        public int blue;
        public int alpha;

        public rgbColor()
        {
        }
    }
}
