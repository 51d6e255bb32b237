/*
 * Runs the process named by Name with up to five optional inputs and returns its result cast to
 * SELECTION. Each call builds its own Process, so no state is shared between calls.
 */
using System;
using VCLib.Common;

namespace ISZL.Entities.Processes
{
	public static class DispDirectFormationProcess
	{
		public const string Name = "DispDirectFormationProcess";

		public const string SelectionIdParameter = "SelectionIdParameter";
		public const string MOIdParameter = "MOIdParameter";
		public const string BranchIdParameter = "BranchIdParameter";
		public const string V016DisptIdParameter = "V016DisptIdParameter";
		public const string YearParameter = "YearParameter";

		public static SELECTION Run(Guid? selectionId, Guid? moId, Guid? branchId, Guid? v016DisptId, int? year)
		{
			var p = new Process(Name);

			// A null argument is skipped, leaving that parameter unset rather than set to null. A
			// non-null Guid? or int? is boxed as a plain Guid or int.
			if (selectionId != null) p.SetParameterValue(SelectionIdParameter, selectionId);
			if (moId != null) p.SetParameterValue(MOIdParameter, moId);
			if (branchId != null) p.SetParameterValue(BranchIdParameter, branchId);
			if (v016DisptId != null) p.SetParameterValue(V016DisptIdParameter, v016DisptId);
			if (year != null) p.SetParameterValue(YearParameter, year);
			
			return (SELECTION)p.Run()[p];
		}
	}
}
