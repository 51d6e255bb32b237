/*
 * Exposes two process-wide read-only strings under fixed names.
 */
namespace Common
{
	public static class AppConstants
	{
		public static readonly string PrimaryValue;
		public static readonly string SecondaryValue;
	}
}
