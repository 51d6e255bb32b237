/*
 * Concrete enum holder for the ISZL entities, adding nothing to BaseEnumHolder.
 */
using PriteTra.Entities;
using PriteTra.Expression;
using PriteTra.Common;

namespace ISZL.Entities{
	/// <summary>
	/// EnumHolder
	/// </summary>
	public class EnumHolder : BaseEnumHolder
	{
		public EnumHolder() : base() { }
	}
}
