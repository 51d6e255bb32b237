/*
 * Holds Document state for a Gliph subclass that XmlSerializer writes as the root element Document
 * with no namespace. The XmlInclude list lets it write and read each listed page and graphic
 * subclass through base-typed members. Private fields stay out of XML, and DocumentName becomes an
 * attribute.
 */
using System;
using GraphicObjects.XML;
using System.Drawing.Printing;
using System.Drawing;
using System.Xml.Serialization;

namespace GraphicObjects
{
    [Serializable]
    [XmlRoot("Document", Namespace = "", IsNullable = false)]
    [XmlInclude(typeof(Page))]
    [XmlInclude(typeof(TextGraphic))]
    [XmlInclude(typeof(ImageGraphic))]
    [XmlInclude(typeof(EmbeddedImageGraphic))]
    [XmlInclude(typeof(BackGroundImageGraphic))]
    [XmlInclude(typeof(LinkedImageGraphic))]
    [XmlInclude(typeof(LineGraphic))]
    [XmlInclude(typeof(RectangleGraphic))]
    [XmlInclude(typeof(EllipseGraphic))]
    
    public partial class Document : Gliph
    {
        private float m_scaledWidth, m_scaledHeight;
        private string printerName;     // preserves the printer selected
        private Rectangle m_SurfaceBounds, m_SurfaceMargins;
        [XmlAttribute()]
        public string DocumentName;

        bool freshPrint;
        int fromPrintPage, toPrintPage;
    }
}
