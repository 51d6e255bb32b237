/*
 * Keeps private process-wide static state: seven untyped object slots, a DateTime timestamp and a
 * long counter.
 */
using System;

namespace StateHolders
{
	public static class ReservedState
	{
		private static object firstSlot;
		private static object secondSlot;
		private static object thirdSlot;
		private static object fourthSlot;
		private static object fifthSlot;
		private static DateTime timestamp;
		private static long counter;
		private static object sixthSlot;
		private static object seventhSlot;
	}
}
