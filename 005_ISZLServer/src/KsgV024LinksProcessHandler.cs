/*
 * Creates the missing links between a set of KSG records and a set of V024 schema codes, inside a
 * transaction. Execute pairs every KSG ID with every schema code from the two process parameters.
 * It then reads which of those pairs already exist in ISZL.KSG_V024_LINK, drops them from the set,
 * and inserts one new link per remaining pair.
 */
using PriteTra.Common;
using PriteTra.Expression;
using PriteTra.Processes;
using PriteTra.Processes.LowLevel;
using ISZL.Entities;
using System;
using System.Collections.Generic;
using System.Data;
using VCLib.Common;
using VCLib.Server;

namespace ISZL.Server;

internal class KsgV024LinksProcessHandler : BaseHandler
{
	/// <summary>
	/// Key for one KSG–schema pair. Equals and GetHashCode let the HashSet in Execute merge
	/// duplicate input pairs and find the pairs that come back from the database.
	/// </summary>
	private class KsgV024Link
	{
		public Guid Ksg;

		public readonly string Schema;

		public KsgV024Link(Guid ksg, string schema)
		{
			Ksg = ksg;
			Schema = schema;
		}

		public override int GetHashCode()
		{
			return Ksg.GetHashCode() ^ Schema.GetHashCode();
		}

		public override bool Equals(object? obj)
		{
			if (!(obj is KsgV024Link ksgV024Link))
			{
				return false;
			}
			return object.Equals(ksgV024Link.Ksg, Ksg) && string.Equals(ksgV024Link.Schema, Schema);
		}
	}

	public override List<ProcessKey> GetProcessKeys()
	{
		List<ProcessKey> processKeys = base.GetProcessKeys();
		processKeys.Add(new ProcessKey("GenerateKsgV024Links"));
		return processKeys;
	}

	public override void Prepare(Process process, ProcessOutput processOutput)
	{
		process.NeedTransaction = true;
	}

	public override void Execute(Process process, ProcessOutput processOutput)
	{
		Guid[]? ksgIDs = process.GetParameterValue("KSG") as Guid[];
		string[]? v024Schemas = process.GetParameterValue("V024") as string[];
		// Holds the product of the two inputs: 2 KSG IDs and 3 schemas give 6 pairs, and a
		// repeated ID or schema adds no extra entry.
		HashSet<KsgV024Link> links = new();
		foreach (Guid ksgID in ksgIDs)
		{
			foreach (string v024Schema in v024Schemas)
			{
				links.Add(new KsgV024Link(ksgID, v024Schema));
			}
		}
		// Filtering each column with In returns only rows whose KSG and schema both appear in the
		// inputs, so every row read back lies inside the product built above.
		Criteria criteria = new()
		{
			new Criterion(KSG_V024_LINK.sipKsg, new ConstOperand(ksgIDs), CriterionOperator.In),
			new Criterion(KSG_V024_LINK.sipV024DoprKr, new ConstOperand(v024Schemas), CriterionOperator.In)
		};
		QueryValue linkQuery = new("ISZL.KSG_V024_LINK", criteria)
		{
			Value = new LexemList(KSG_V024_LINK.sipKsg, KSG_V024_LINK.sipV024DoprKr)
		};
		// Columns come back in LexemList order, KSG then schema, and the casts depend on that
		// order; in the example, 2 existing links leave 4 pairs to insert.
		using (QueryValueWrapper wrapper = new(linkQuery, delegate (IDataReader reader, object[] row)
		{
			links.Remove(new KsgV024Link((Guid)row[0], (string)row[1]));
		}))
		{
			wrapper.Run();
		}
		foreach (KsgV024Link item in links)
		{
			KSG_V024_LINK link = (KSG_V024_LINK)BaseObject.GetInstance("ISZL.KSG_V024_LINK", createNew: true);
			link.Ksg = (KSG)link.Apartment.GetInstance("ISZL.KSG", item.Ksg);
			link.V024DoprKr = (V024_DoprKr)link.Apartment.GetInstance("ISZL.V024_DoprKr", item.Schema);
			KernelInsertProcess.Create(link).Run();
		}
	}
}
