/*
 * Runs the process named by Name on either an F003_MO object or a code string and returns its
 * result as a List<AMOUNT_BED>. Each method builds its own Process, sets inputs under the constant
 * keys, runs it, and reads the value stored under that same Process.
 */
using PriteTra.Expression;
using System.Collections.Generic;
using VCLib.Common;
using VCLib.Expressions.Queries;

namespace ISZL.Entities.Processes
{
	public static class AmountBedProcess
	{
		public const string Name = "FindAmountBedByMo";

		public const string MoObjectParam = "MoObjectParam";
		public const string MoCodeParam = "MoCodeParam";
		public const string AmountBedPathsCollectionParam = "AmountBedPathsCollectionParam";
		public const string AmountBedHintsParam = "AmountBedHintsParam";

		public static List<AMOUNT_BED> FindAmountBedsByMo(F003_MO mo)
		{
			var p = new Process(Name);

			p.SetParameterValue(MoObjectParam, mo);

			return (List<AMOUNT_BED>)p.Run()[p];
		}

		public static List<AMOUNT_BED> FindAmountBedsByMoCode(string moCode, PathsCollection pc = null, HintsEnum hints = 0)
		{
			var p = new Process(Name);

			p.SetParameterValue(MoCodeParam, moCode);
			// The hints value is set even when it is left at its default of 0, but the paths
			// collection is set only when one is given.
			p.SetParameterValue(AmountBedHintsParam, hints);
			if (pc != null)
			{
				p.SetParameterValue(AmountBedPathsCollectionParam, pc);
			}

			return (List<AMOUNT_BED>)p.Run()[p];
		}
	}
}
