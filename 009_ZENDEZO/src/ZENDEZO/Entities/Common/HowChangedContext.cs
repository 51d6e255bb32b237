/*
 * Empty subclass of RequiredAttributeContext; it adds no members and differs from the base only by
 * type.
 */
using PriteTra;

namespace ZENDEZO.Entities.Common
{
	public class HowChangedContext : RequiredAttributeContext
	{
	}
}
