using System;
using System.Xml.Serialization;

namespace GraphicObjects
{
	/// <summary>
	/// A node of the document tree: the document holds pages, a page holds graphics.
	/// </summary>

	[Serializable]
	public abstract class Gliph : IGliph
	{
		private Gliph m_Parent;
		private readonly GliphList m_Children;

		protected Gliph()
		{
			m_Children = new GliphList(this);
		}

		/// <summary>
		/// Set when the node is added to a GliphList; not written to XML, where nesting says it.
		/// </summary>

		[XmlIgnore]
		public Gliph Parent
		{
			get { return m_Parent; }
			set { m_Parent = value; }
		}

		/// <summary>
		/// Written as child elements; XmlSerializer reads them back through Add.
		/// </summary>

		public GliphList Children
		{
			get { return m_Children; }
		}
	}
}
