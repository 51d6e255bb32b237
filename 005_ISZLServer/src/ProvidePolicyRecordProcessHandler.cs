/*
 * Finds or creates the insured policy record that matches an INSURED_POLICY_RECORD_DUMMY and links
 * the dummy to it. Preparing ProvideInsuredPolicyRecordProcess opens a transaction and queues
 * KernelProvideInsuredPolicyRecoredProcess for the same object, and only that kernel process does
 * work in Execute. It reads the dummy's fields and runs a series of prepared strict searches. When
 * none matches, it obtains an insured, finds or inserts the policy, and inserts a new record.
 * Errors and results are both written back to the dummy through an update.
 */
#nullable enable

using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Expression;
using PriteTra.Processes.LowLevel;
using ISZL.Entities;
using ISZL.Processes;
using ISZL.Server.Handlers.InsuredProviders;
using System;
using System.Collections.Generic;
using System.Data;
using VCLib.Common;
using VCLib.Common.Logging;
using VCLib.Extensions.BaseObject;
using VCLib.Server;

namespace ISZL.Server;

internal class ProvidePolicyRecordProcessHandler : BaseHandler
{
	public override List<ProcessKey> GetProcessKeys()
	{
		List<ProcessKey> processKeys = base.GetProcessKeys();
		processKeys.Add(new ProcessKey("ProvideInsuredPolicyRecordProcess"));
		processKeys.Add(new ProcessKey("KernelProvideInsuredPolicyRecoredProcess"));
		return processKeys;
	}

	public override void Prepare(Process process, ProcessOutput processOutput)
	{
		switch (process.Name)
		{
			case "KernelProvideInsuredPolicyRecoredProcess":
				process.NeedTransaction = true;
				break;

			// The outer process only sets up the transaction; the kernel process added to it gets
			// the same object and does the lookup.
			case "ProvideInsuredPolicyRecordProcess":
				process.NeedTransaction = true;
				Process kernelProcess = new("KernelProvideInsuredPolicyRecoredProcess", process.Object);
				process.GetTransactionProcess(true)!.Add(kernelProcess);
				break;
		}
	}

	public override void Execute(Process process, ProcessOutput processOutput)
	{
		switch (process.Name)
		{
			case "KernelProvideInsuredPolicyRecoredProcess":
				if (process.Object is INSURED_POLICY_RECORD_DUMMY obj)
				{
					// These are the fields loaded from the dummy; the same set is reused later to
					// copy the dummy for ProvideInsuredProcess.
					PathsCollection paths = new()
					{
						INSURED_POLICY_RECORD_DUMMY.siaFAM,
						INSURED_POLICY_RECORD_DUMMY.siaIM,
						INSURED_POLICY_RECORD_DUMMY.siaOT,
						INSURED_POLICY_RECORD_DUMMY.siaDR,
						INSURED_POLICY_RECORD_DUMMY.siaENP,
						INSURED_POLICY_RECORD_DUMMY.sipSEX,
						INSURED_POLICY_RECORD_DUMMY.sipVPOLIS,
						INSURED_POLICY_RECORD_DUMMY.siaSPOLIS,
						INSURED_POLICY_RECORD_DUMMY.siaNPOLIS,
						INSURED_POLICY_RECORD_DUMMY.siaDATE_BEGIN,
						INSURED_POLICY_RECORD_DUMMY.siaDATE_END,
						INSURED_POLICY_RECORD_DUMMY.siaDATE_STOP,
						INSURED_POLICY_RECORD_DUMMY.sipSMO
					};
					obj.FetchAttributes = paths;
					// The fetch uses ReadUncommitted, so rows not yet committed are read too.
					obj.Fetch(false, IsolationLevel.ReadUncommitted);
					// Last name, first name, birth date, policy number and start date are
					// required. If any is missing, the dummy gets an error text and is saved, and
					// no search runs.
					if (string.IsNullOrEmpty(obj.FAM.Value) || string.IsNullOrEmpty(obj.IM.Value) || obj.DR.IsNull || string.IsNullOrEmpty(obj.NPOLIS.Value) || obj.DATE_BEGIN.IsNull)
					{
						obj.ERROR.Value = "Недостаточно информации для создания или поиска полиса застрахованного";
						KernelUpdateProcess.Create(obj).Run();
					}
					else
					{
						// Empty end and stop dates are passed to the search as null.
						DateTime? endAt = (obj.DATE_END.IsNull ? ((DateTime?)null) : new DateTime?(obj.DATE_END.Value));
						DateTime? stopAt = (obj.DATE_STOP.IsNull ? ((DateTime?)null) : new DateTime?(obj.DATE_STOP.Value));
						List<PreparedSearch> list = new();
						LexemList lexems = new()
						{
							new Path(INSURED_POLICY_RECORD.siaInsuredPolicyRecordID),
							new Path(INSURED_POLICY_RECORD.sipInsured, INSURED.siaInsuredID)
						};
						// The generator gets the name, birth date, series, number and period
						// values, each paired with the record path it is compared against, and
						// returns zero or more searches. Each search selects the record ID and the
						// insured ID, ordered by start date and then by the insured's death date.
						list.AddRange(PreparedSearchGenerator.TryPrepareStrictSearch("ISZL.INSURED_POLICY_RECORD", lexems, new OrderBy(INSURED_POLICY_RECORD.siaDateBegin, true).Add(new Path(INSURED_POLICY_RECORD.sipInsured, INSURED.siaDateDeath), false), obj.FAM.Value, obj.IM.Value, obj.OT.Value, new Path(INSURED_POLICY_RECORD.siaFIO), obj.DR.Value, new Path(INSURED_POLICY_RECORD.siaBirthday), obj.SPOLIS.Value, new Path(INSURED_POLICY_RECORD.sipPolicy, POLICY.siaSeries), obj.NPOLIS.Value, new Path(INSURED_POLICY_RECORD.sipPolicy, POLICY.siaNumber), obj.DATE_BEGIN.Value, new Path(INSURED_POLICY_RECORD.siaDateBegin), endAt, new Path(INSURED_POLICY_RECORD.siaDateEnd), stopAt, new Path(INSURED_POLICY_RECORD.siaDateStop)));
						INSURED_POLICY_RECORD? policyRecord = null;
						INSURED? insured = null;
						// Searches run in list order, and the first one that returns rows decides.
						// Both of its columns must be Guids; otherwise the dummy gets an error and
						// the method returns without creating anything.
						foreach (PreparedSearch item in list)
						{
							QueryValueResult queryValueResult = item.Run();
							if (queryValueResult.Count <= 0)
							{
								continue;
							}
							if (queryValueResult[0, 0] is Guid recordID && queryValueResult[0, 1] is Guid insuredID)
							{
								policyRecord = (INSURED_POLICY_RECORD)obj.Apartment.GetInstance("ISZL.INSURED_POLICY_RECORD", recordID);
								insured = (INSURED)obj.Apartment.GetInstance("ISZL.INSURED", insuredID);
								break;
							}
							obj.ERROR.Value = "Не найдены идентификаторы записи полиса и застрахованного";
							KernelUpdateProcess.Create(obj).Run();
							return;
						}
						// No search matched, so a new record is built from the dummy's values.
						if (policyRecord == null)
						{
							// ProvideInsuredProcess runs on a copy holding the fetched fields. If
							// its output has no Guid under Insured, insured stays null and the
							// record is saved without one.
							INSURED_POLICY_RECORD_DUMMY theSame = obj.GetTheSame<INSURED_POLICY_RECORD_DUMMY>(paths);
							ProcessOutput insuredOutput = ProvideInsuredProcess.Create(theSame!).Run();
							if (insuredOutput["Insured"] is Guid uid)
							{
								insured = (INSURED)obj.Apartment.GetInstance("ISZL.INSURED", uid);
							}
							QueryValue policyQuery = new("ISZL.POLICY", null)
							{
								Top = 1,
								IsolationLevel = IsolationLevel.ReadUncommitted,
								Value = new Path(POLICY.siaPolicyID)
							};
							// Series is filtered only when it is given, so a dummy without a
							// series matches a policy on number alone; Top 1 takes the first hit
							// if several exist.
							Criteria criteria = new();
							if (!string.IsNullOrEmpty(obj.SPOLIS.Value))
							{
								criteria.Add(new Criterion(new Path(POLICY.siaSeries), new ConstOperand(obj.SPOLIS.Value)));
							}
							criteria.Add(new Criterion(new Path(POLICY.siaNumber), new ConstOperand(obj.NPOLIS.Value)));
							policyQuery.Condition = criteria;
							QueryValueResult policyResult = policyQuery.Run();
							POLICY? policy = null;
							if (policyResult.Count > 0)
							{
								policy = (POLICY)obj.Apartment.GetInstance("ISZL.POLICY", (Guid)policyResult[0, 0]);
							}
							if (policy == null)
							{
								policy = (POLICY)obj.Apartment.GetInstance("ISZL.POLICY", createNew: true);
								// An empty series is stored as null, and the OMS type is set only
								// when VPOLIS is present.
								policy.Series.Value = (string.IsNullOrEmpty(obj.SPOLIS.Value) ? null : obj.SPOLIS.Value);
								policy.Number.Value = obj.NPOLIS.Value;
								if (obj.VPOLIS != null)
								{
									policy.OmsType = (F008_OMS_TYPE)obj.Apartment.GetInstance("ISZL.F008_OMS_TYPE", obj.VPOLIS.IDDOC.Value);
								}
								KernelInsertProcess.Create(policy).Run();
							}
							policyRecord = (INSURED_POLICY_RECORD)obj.Apartment.GetInstance("ISZL.INSURED_POLICY_RECORD", createNew: true);
							policyRecord.Policy = policy;
							policyRecord.LastName.Value = obj.FAM.Value;
							policyRecord.FirstName.Value = obj.IM.Value;
							if (!obj.OT.IsNull)
							{
								policyRecord.Patronymic.Value = obj.OT.Value;
							}
							policyRecord.Birthday.Value = obj.DR.Value;
							if (obj.SEX != null)
							{
								policyRecord.V005Sex = (V005_SEX)obj.Apartment.GetInstance("ISZL.V005_SEX", obj.SEX.IDPOL.Value);
							}
							policyRecord.DateBegin.Value = obj.DATE_BEGIN.Value;
							if (!obj.DATE_END.IsNull)
							{
								policyRecord.DateEnd.Value = obj.DATE_END.Value;
							}
							if (!obj.DATE_STOP.IsNull)
							{
								policyRecord.DateStop.Value = obj.DATE_STOP.Value;
							}
							// SMO is matched by the code on the dummy's SMO. When there is no
							// match, or the dummy has no SMO, the record's Smo is set to null.
							SMO? smo = null;
							if (obj.SMO != null)
							{
								QueryValue smoQuery = new("ISZL.SMO", null)
								{
									Top = 1,
									IsolationLevel = IsolationLevel.ReadUncommitted,
									Value = new Path(ORGANIZATION.siaOrganizationID),
									Condition = new Criterion(new Path(SMO.sipF_002_Smo, F002_SMO.siaSMOCOD), new ConstOperand(obj.SMO.SMOCOD.Value))
								};
								QueryValueResult smoResult = smoQuery.Run();
								if (smoResult.Count > 0)
								{
									smo = (SMO)obj.Apartment.GetInstance("ISZL.SMO", smoResult[0, 0]);
								}
							}
							policyRecord.Smo = smo;
							policyRecord.Insured = insured;
							KernelInsertProcess.Create(policyRecord).Run();
							TraceWrapper.WriteLine($"INSURED_POLICY_RECORD не найдена, будет создан новый объект с идентификатором {policyRecord.InsuredPolicyRecordID.Value}", "ProvideInsuredProcess", LogLevel.Information);
						}
						// Whether found or created, the record and the insured are written back to
						// the dummy in a single update.
						obj.InsuredPolicyRecord = policyRecord;
						obj.Insured = insured;
						KernelUpdateProcess.Create(obj).Run();
					}
				}
				break;
		}
	}
}
