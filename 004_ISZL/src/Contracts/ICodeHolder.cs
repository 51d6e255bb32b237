/*
 * Requires implementers to expose a read-only string named MCOD.
 */
namespace Contracts
{
	public interface ICodeHolder
	{
		string MCOD {get;}
	}
}
