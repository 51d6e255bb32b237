/*
 * Checks and completes a hospitalization referral in the stage before it is saved. When the
 * referral number was edited, it parses the regional number template from local configuration into
 * an expression, loads the attributes that expression needs and evaluates it into RegRefNumber. A
 * missing template or an evaluation error does not stop the save; instead a client message-box
 * process is stored under "SaveWarningMessage". New referrals are then rejected if an uncancelled
 * referral with the same number from the same medical organization exists in the same calendar
 * year, and every referral is rejected when its referral date is after the planned date. The base
 * Notify runs for any stage and object unless an exception was thrown first.
 */
using ISZL.Entities;
using PriteTra.Common;
using PriteTra.Expression;
using System;
using VCLib.Common;
using System.Collections;
using VCLib.Exceptions;

namespace ISZL.Server
{
	class HospitalizationRefferalSaveNotifyHandler : BaseHandler
	{
		public override System.Collections.Generic.List<ProcessKey> GetNotifyKeys()
		{
			System.Collections.Generic.List<ProcessKey> result = base.GetNotifyKeys();
			result.Add(new ProcessKey(@"Save", @"ISZL.HOSPITALIZATION_REFERRAL"));
			return result;
		}
		public override void Notify(NotifyStage stage, VCLib.Common.Process process, VCLib.Common.ProcessOutput processOutput)
		{
			// Only the Before stage of a referral save does anything here; other stages and
			// objects go straight to the base call.
			if (process.Object is HOSPITALIZATION_REFERRAL referral && stage == NotifyStage.Before)
			{
				if (referral.REFERRAL_NUMBER.WasEdited)
				{
					// The null-conditional covers the whole chain, so a missing TFomsRegional
					// counts as an empty template.
					if (string.IsNullOrEmpty(ISZL.Entities.LocalConfiguration.TFomsRegional?.RegRefNumberTemplate.Value))
					{
						// The regional number is cleared and the save goes on with only a warning.
						referral.RegRefNumber.Value = null;
						processOutput[@"SaveWarningMessage"] = new Process(@"GenerateMessageBoxOnClient", new ClientMessageBoxInfo()
						{
							Buttons = PriteTra.Common.UI.MessageBoxButtons.OK,
							Caption = @"Установка регионального номера направления",
							Icon = PriteTra.Common.UI.MessageBoxIcon.Warning,
							Text = @"Не указаны региональные настройки"
						});
					}
					else
					{
						try
						{
							// The template is XML text read into a Lexem; a parse failure or a
							// result that is not a Lexem fails the cast and lands in the catch
							// below.
							Lexem lx = (Lexem)PriteTra.Expression.XmlHRSerializer.ReadString(ISZL.Entities.LocalConfiguration.TFomsRegional.RegRefNumberTemplate.Value);
							// The expression's required attributes are set as FetchAttributes
							// before Fetch(false), so those values are loaded before Evaluate
							// reads them.
							referral.FetchAttributes = lx.GetRequiredAttributes();
							referral.Fetch(false);
							referral.RegRefNumber.Value = (string)lx.Evaluate(referral, new Hashtable());
						}
						catch (Exception ex)
						{
							// An error is logged and turned into a client warning, and the save
							// continues; RegRefNumber keeps whatever value it had before.
							VCLib.Common.TraceWrapper.WriteLine(ex.ToString(), @"Установка регионального номера направления", VCLib.Common.Logging.LogLevel.Error);
							processOutput[@"SaveWarningMessage"] = new Process(@"GenerateMessageBoxOnClient", new ClientMessageBoxInfo()
							{
								Buttons = PriteTra.Common.UI.MessageBoxButtons.OK,
								Caption = @"Установка регионального номера направления",
								Icon = PriteTra.Common.UI.MessageBoxIcon.Warning,
								Text = "Обнаружена ошибка в лексеме региональных настроек:\n\n" + ex.Message + "\n\nЛексема задаётся в шаблоне регионального номера направления у территориального фонда ОМС"
							});
						}
					}
				}
				// For a referral dated in year Y, the search covers the same number from the same
				// medical organization with a date from January 1 of Y up to, but not including,
				// January 1 of Y+1.
				if (referral.IsNew && ISZL.Entities.LocalConfiguration.CurrentUser != null)
				{
					referral.FetchAttributes = new PathsCollection(new Path(HOSPITALIZATION_REFERRAL.sipLpuMainFrom));
					referral.Fetch(false);
					DateTime ds = new DateTime(referral.REFERRAL_DATE.Value.Year, 1, 1);
					Criteria crs = new Criteria();
					crs.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.sipBranchFrom, BRANCH.sipF003Mo), new BaseObjectOperand(referral.LpuMainFrom)));
					crs.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.siaREFERRAL_NUMBER), new ConstOperand(referral.REFERRAL_NUMBER.Value)));
					crs.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.siaREFERRAL_DATE), new ConstOperand(ds), CriterionOperator.MoreOrEquals));
					crs.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.siaREFERRAL_DATE), new ConstOperand(ds.AddYears(1)), CriterionOperator.LessThan));
					// Only referrals whose cancellation link is null count as duplicates.
					crs.Add(new Criterion(new Path(HOSPITALIZATION_REFERRAL.silCancelHospitalizationReferral), new Null(new LexemList())));
					Query q = new Query(@"ISZL.HOSPITALIZATION_REFERRAL", crs);
					q.Top = 1;
					QueryResult qr = q.Run();
					// One match is enough, so the query asks for one row, and any hit throws and
					// aborts the save.
					if (qr.Count > 0)
						throw new Exception("Cуществует направление с таким же номером. Нельзя сохранить направление на госпитализацию!");
				}
				
				// Existing referrals have their three dates fetched before the comparison below;
				// new ones get their creation time from LocalConfiguration.GetDateTime.
				if(!referral.IsNew)
				{
					referral.FetchAttributes = new PathsCollection();
					referral.FetchAttributes.Add(HOSPITALIZATION_REFERRAL.siaHospitalisationDate);
					referral.FetchAttributes.Add(HOSPITALIZATION_REFERRAL.siaPLANNED_DATE);
					referral.FetchAttributes.Add(HOSPITALIZATION_REFERRAL.siaREFERRAL_DATE);
					referral.Fetch(false);
				}
				else
				{
					referral.CreateDate.Value = ISZL.Entities.LocalConfiguration.GetDateTime();
				}
				// The check runs only when both dates are set, and equal dates pass.
				if (!referral.REFERRAL_DATE.IsNull && !referral.PLANNED_DATE.IsNull && referral.REFERRAL_DATE.Value > referral.PLANNED_DATE.Value)
				{
					throw new ClientInformationException("Дата направления не может быть больше плановой даты госпитализации!", "Ошибка выполнения операции");
				}
			}
			
			// Reached for every stage and object, unless one of the checks above has thrown.
			base.Notify(stage, process, processOutput);
		}
	}
}
