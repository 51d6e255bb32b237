using PriteTra;
using PriteTra.Expression;

namespace ISZL.Entities
{
	/// <summary>
	/// MoInfoContext
	/// </summary>
	public class MoInfoContext : RequiredAttributeContext
	{
		/// <summary>
		/// .ctor
		/// </summary>
		public MoInfoContext()
		{
		}
	}
}
