using PriteTra;
using PriteTra.Expression;

namespace ISZL.Entities
{
	/// <summary>
	/// WebAppRequiredContext
	/// </summary>
	public class WebAppRequiredContext : RequiredAttributeContext
	{
		/// <summary>
		/// .ctor
		/// </summary>
		public WebAppRequiredContext()
		{
		}
	}
}
