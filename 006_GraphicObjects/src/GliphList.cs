using System;
using System.Collections.ObjectModel;

namespace GraphicObjects
{
	/// <summary>
	/// Children of a Gliph; an added node gets the owner as its Parent.
	/// </summary>

	[Serializable]
	public class GliphList : Collection<Gliph>
	{
		private readonly Gliph m_Owner;

		/// <summary>
		/// A list without an owner; XmlSerializer on .NET Framework requires this constructor.
		/// </summary>

		public GliphList() : this(null)
		{
		}

		public GliphList(Gliph owner)
		{
			m_Owner = owner;
		}

		protected override void InsertItem(int index, Gliph item)
		{
			item.Parent = m_Owner;
			base.InsertItem(index, item);
		}

		protected override void SetItem(int index, Gliph item)
		{
			item.Parent = m_Owner;
			base.SetItem(index, item);
		}
	}
}
