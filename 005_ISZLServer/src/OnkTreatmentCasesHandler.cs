/*
 * Deletes every ONK_COMPLETE_TREATMEN_CASE whose Overwritten flag is true. This happens when the
 * DeleteOnkOverwrittenCases process is prepared: the work is done in Prepare, and the class has no
 * Execute override.
 */
using PriteTra.Common;
using PriteTra.Expression;
using PriteTra.Processes;
using ISZL.Entities;
using System;
using System.Collections.Generic;
using System.Data;
using VCLib.Common;
using VCLib.Server;

namespace ISZL.Server;

internal class OnkTreatmentCasesHandler : BaseHandler
{
	public override List<ProcessKey> GetProcessKeys()
	{
		List<ProcessKey> processKeys = base.GetProcessKeys();
		processKeys.Add(new ProcessKey("DeleteOnkOverwrittenCases"));
		return processKeys;
	}

	public override void Prepare(Process process, ProcessOutput processOutput)
	{
		if (!(process.Name == "DeleteOnkOverwrittenCases"))
		{
			return;
		}
		QueryValue queryValue = new("ISZL.ONK_COMPLETE_TREATMEN_CASE", new Criterion(ONK_COMPLETE_TREATMEN_CASE.siaOverwritten, new ConstOperand(data: true)))
		{
			Value = new LexemList(ONK_COMPLETE_TREATMEN_CASE.siaOnkCompleteTreatmenCaseID)
		};
		// All IDs are gathered and the reader is disposed before any delete runs, so deletion
		// starts only after the query has finished.
		List<Guid> ids = new();
		using (QueryValueWrapper wrapper = new(queryValue, delegate (IDataReader reader, object[] row)
		{
			ids.Add((Guid)row[0]);
		}))
		{
			wrapper.Run();
		}
		ids.ForEach(delegate (Guid id)
		{
			// Each case is loaded by its ID and passed to its own DeleteProcess run.
			DeleteProcess.Run(BaseObject.GetInstance("ISZL.ONK_COMPLETE_TREATMEN_CASE", id));
		});
	}
}
