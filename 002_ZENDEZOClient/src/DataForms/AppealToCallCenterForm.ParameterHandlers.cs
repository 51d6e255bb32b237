/*
 * Handles edits and button clicks on the call-center appeal form, keeping the bound
 * AppealToCallCenter entity and the form's controls in step. Each edit handler first changes
 * entity fields, by clearing dependent ones with IsNull or recomputing DataPlan from the
 * siaCalculateDatePlan attribute, and then calls RefreshData on the affected controls so they show
 * the new values. The isWriting flag set by the How handler is read later by the DataPlan2 link to
 * choose how many days to add. Actions that change stored state go through DoSave, Save, DoRefresh
 * or server processes, and SetDirty marks changes made in code so SaveBeforeClear can ask about
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PriteTra.Common;
using PriteTra.Expression;
using PriteTra.UI;
using VCLib.Common;
using VCLib.Entities;
using VCLib.Expressions;
using Insured.Common;
using PriteTra.Common.Fields;
using ZENDEZO.Entities.Processes;
using ZENDEZO.Entities;

namespace ZENDEZO.Client.DataForms
{
	/// <summary>
	/// Форма обращения в колл-центр
	/// </summary>
	public partial class AppealToCallCenterForm : ZENDEZODataForm
	{
		#region Protected Methods

		#region Параметры обращения

		#region HowDbcComboBoxTbl
		/// <summary>
		/// Reacts to a new How value. How 1 enables the POS checkbox. How 0 and 3 switch the
		/// written-reply controls off and clear their fields, and any other value switches them on.
		/// An empty How disables all of them and also clears DataPlan.
		/// </summary>
		protected void HowDbcComboBoxTbl_OnEdited(object sender, EventArgs e)
		{
			SubmitForReviewdbcComboBoxTbl.RefreshData();
			AppealToCallCenter.Redirected.IsNull = true;
			
			if (!AppealToCallCenter.How.IsNull)
			{
				if (AppealToCallCenter.How.Value.Equals(1))
				{
					POSCheckBox.Enabled = true;
					// Copies the current checkbox state so CallbackPlatform matches what is on
					// screen even if the user never toggles the box.
					AppealToCallCenter.CallbackPlatform.Value = POSCheckBox.Checked;
				}
				else
				{
					POSCheckBox.Enabled = false;
					POSCheckBox.Checked = false;
					AppealToCallCenter.CallbackPlatform.Value = false;
				}
				
				if (AppealToCallCenter.How.Value.Equals(0) || AppealToCallCenter.How.Value.Equals(3))
				{
					isWriting = false;
					
					DateCloseDateBox.ForceReadOnly = true;
					WritingGroupBox.Enabled = false;
					
					// When the admin module is loaded, DateClose is kept, so switching How to 0 or
					// 3 does not wipe an administrator's closing date.
					if (!CallCenterAdminClientModule.IsLoaded())
					{
						AppealToCallCenter.DateClose.IsNull = true;	
					}
					
					AppealToCallCenter.DateTimeWriting.IsNull = true;
					AppealToCallCenter.NumberWriting.IsNull = true;
					AppealToCallCenter.AddressedToBoss.Value = false;
				}
				else
				{
					isWriting = true; 
					
					// The close date becomes editable only when none of the three operator-level
					// modules and not the admin module are loaded; otherwise ForceReadOnly keeps
					// whatever value it had.
					if (!CallCenterSmoFirstLevelOperatorClientModule.IsLoaded() && !CallCenterSmoSecondLevelOperatorClientModule.IsLoaded() &&
					    !CallCenterSmoThirdLevelOperatorClientModule.IsLoaded() && !CallCenterAdminClientModule.IsLoaded())
					{
						DateCloseDateBox.ForceReadOnly = false;
					}
					
					WritingGroupBox.Enabled = true;
				}
				
				// Runs after the How-dependent fields above are set, copying the computed plan
				// date into DataPlan.
				AppealToCallCenter.SetAttribute(APPEAL_TO_CALL_CENTER.siaDataPlan, AppealToCallCenter.GetAttribute(APPEAL_TO_CALL_CENTER.siaCalculateDatePlan));
			}
			else
			{
				isWriting = false;
				
				DateCloseDateBox.ForceReadOnly = true;
				WritingGroupBox.Enabled = false;
				POSCheckBox.Enabled = false;
				
				AppealToCallCenter.DateClose.IsNull = true;
				AppealToCallCenter.DateTimeWriting.IsNull = true;
				AppealToCallCenter.NumberWriting.IsNull = true;
				AppealToCallCenter.AddressedToBoss.Value = false;
				AppealToCallCenter.DataPlan.IsNull = true;
			}
			
			// Called whether or not How is empty, after the entity fields are settled.
			SetComboBoxItems();
			
			DateTimeWritingVcLibDateBox.RefreshData();
			NumberWritingDbcTextBox.RefreshData();
			AddressedToBossDbcCheckBox.RefreshData();
			DataPlanDateBox.RefreshData();
			DateCloseDateBox.RefreshData();
		}
		#endregion

		#region AppealTypeVcLibLinkBox
		/// <summary>
		/// Reacts to a new appeal type. It drops the chosen theme, enables the complaint fields
		/// only when the type's ThemeBitChoice has the Жалоба bit, and limits selectable themes by
		/// bit mask. For a Карта_оплаты_пользования_системой type it also narrows the How list.
		/// </summary>
		protected virtual void AppealTypeVcLibLinkBox_OnEdited(object sender, EventArgs e)
		{
			AppealToCallCenter.Theme = null;

			AppealToCallCenter.Zh_d.IsNull = true;
			
			// ThemeBitChoice is a bit mask indexed by EnumChoiceType. For example, if Жалоба were
			// 2, a mask of 5 (binary 101) gives 5 & 4 = 4, so the complaint group is enabled.
			if ((AppealToCallCenter.AppealType.ThemeBitChoice.Value & (1 << (int)ZENDEZO.Entities.APPEAL_THEME.EnumChoiceType.Жалоба)) == (1 << (int)ZENDEZO.Entities.APPEAL_THEME.EnumChoiceType.Жалоба))
			{
				ComplaintGroupBox.Enabled = true;
			}
			else
			{
				ComplaintGroupBox.Enabled = false;
				
				// Zh_d was already cleared above; together with the other complaint fields this
				// leaves none of them set for a non-complaint type.
				AppealToCallCenter.Zh_d.IsNull = true;
				AppealToCallCenter.Solution.IsNull = true;
				AppealToCallCenter.Initiator.IsNull = true;
				AppealToCallCenter.DateReturn.IsNull = true;
				AppealToCallCenter.SumReturn.IsNull = true;
				AppealToCallCenter.ReturningOrganization.IsNull = true;
			}
			
			Zh_dDbcComboBoxTbl.RefreshData();
			SolutionDbcComboBoxTbl.RefreshData();
			InitiatorDbcComboBoxTbl.RefreshData();
			DateReturnVcLibDateBox.RefreshData();
			SumReturnIszlNumBox.RefreshData();
			ReturningOrganizationDbcComboBoxTbl.RefreshData();			
			ThemeVCLibLinkBox.Enabled = true;
			
			// Hidden theme filter compares (theme sichType & type mask) with the type mask, so a
			// theme passes when its type has every bit of the mask. For example, mask 6 with theme
			// type 7 gives 7 & 6 = 6.
			ThemeVCLibLinkBox.HiddenFilter = new Criterion(new MathOperator() { Sign = "&", Operand1 = new Path(APPEAL_THEME.sichType), Operand2 = new ConstOperand(AppealToCallCenter.AppealType.ThemeBitChoice.Value) }, new ConstOperand(AppealToCallCenter.AppealType.ThemeBitChoice.Value));
			
			
			if ((AppealToCallCenter.AppealType.ThemeBitChoice.Value & (1 << (int)ZENDEZO.Entities.APPEAL_THEME.EnumChoiceType.Карта_оплаты_пользования_системой)) == (1 << (int)ZENDEZO.Entities.APPEAL_THEME.EnumChoiceType.Карта_оплаты_пользования_системой))
			{
				// Only these three How ids are kept in the combo box when the payment-card bit is
				// set.
				var list = new []{ (int)APPEAL_TO_CALL_CENTER.EnumHowId.СФЕРА, (int)APPEAL_TO_CALL_CENTER.EnumHowId.ЭКСПРЕСС_ОПЛАТА, (int)APPEAL_TO_CALL_CENTER.EnumHowId.РЕГИСТРАТОР_РАСЧЕТОВ};
				var c = HowDbcComboBoxTbl.Items.Count;
				// Items are copied out before Clear because the same collection is then refilled
				// from the copy; items whose Object is null or not in the list are dropped.
				var array = new Object[c];
				HowDbcComboBoxTbl.Items.CopyTo(array, 0);
				HowDbcComboBoxTbl.Items.Clear();
				for (var n = 0; n < c; n++)
				{
					var item = (DbcComboBoxItem)array[n];
					var val = (object)item.Object;
					if (val != null && list.Contains((int)val)) HowDbcComboBoxTbl.Items.Add(item);
				}
				HowDbcComboBoxTbl.Refresh();	
			}
			
			ThemeVCLibLinkBox.RefreshData();
		}
		#endregion

		#region AddressedToBossDbcCheckBox
		/// <summary>
		/// A change of addressee feeds into the plan date calculation, so DataPlan is recomputed
		/// and redisplayed.
		/// </summary>
		protected void AddressedToBossDbcCheckBox_OnEdited(object sender, EventArgs e)
		{
			AppealToCallCenter.SetAttribute(APPEAL_TO_CALL_CENTER.siaDataPlan, AppealToCallCenter.GetAttribute(APPEAL_TO_CALL_CENTER.siaCalculateDatePlan));
			DataPlanDateBox.RefreshData();
		}
		#endregion

		#region ReturnToWorkButton
		/// <summary>
		/// Acts only when the admin module is loaded. The form is saved first, and only after a
		/// successful DoSave is the user asked to confirm. Confirmation runs MoveAppealBackProcess
		/// for this appeal's ID, hides the take-to-work button and reloads the form.
		/// </summary>
		protected void ReturnToWorkButton_Click(object sender, EventArgs e)
		{
			if (CallCenterAdminClientModule.IsLoaded())
			{
				if (DoSave())
				{
					string str_r;
                    
					// A set DateClose gets the stronger warning text, since returning the appeal
					// removes that date.
					if (!AppealToCallCenter.DateClose.IsNull)
					{
						str_r = "ВНИМАНИЕ! Дата закрытия обращения будет удалена. Вы уверены что хотите вернуть обращение на доработку?";
					}
					else
					{
						str_r = "Вы уверены что хотите вернуть обращение на доработку?";
					}
                    
					if (MessageBox.Show(this, str_r, "Обращение в колл-центр", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						MoveAppealBackProcess.Run(new List<Guid>{AppealToCallCenter.AppealToCallCenterID.Value}, null);	
						GetToWorkButton.Visible = false;
						DoRefresh();
					}
				}
			}
		}
		#endregion

		#region SetInsuredIN(Insured.Common.IProvidePersonInfo val)
		/// <summary>
		/// A null person clears every PersonInfoIn field plus IN_RD. A non-null person sets only
		/// the name parts and birthday, leaving ENP, SMO, document and MO fields as they were.
		/// </summary>
		protected virtual void SetInsuredIN(Insured.Common.IProvidePersonInfo val)
		{
			if (val == null)
			{
				AppealToCallCenter.PersonInfoIn.FAM.IsNull = true;
				AppealToCallCenter.PersonInfoIn.IM.IsNull = true;
				AppealToCallCenter.PersonInfoIn.OT.IsNull = true;
				AppealToCallCenter.PersonInfoIn.DR.IsNull = true;
				AppealToCallCenter.PersonInfoIn.ENP.IsNull = true;
				AppealToCallCenter.PersonInfoIn.SMOID.IsNull = true;
				AppealToCallCenter.PersonInfoIn.DOCTYPEID.IsNull = true;
				AppealToCallCenter.PersonInfoIn.DOCSER.IsNull = true;
				AppealToCallCenter.PersonInfoIn.DOCNUM.IsNull = true;
				AppealToCallCenter.IN_RD.IsNull = true;
				AppealToCallCenter.PersonInfoIn.MOID.IsNull = true;
			}
			else
			{
				AppealToCallCenter.PersonInfoIn.FAM.Value = val.LastName;
				AppealToCallCenter.PersonInfoIn.IM.Value = val.FirstName;
				AppealToCallCenter.PersonInfoIn.OT.Value = val.Patronymic;
				// DR is written only when a birthday is present; otherwise the previous value
				// stays.
				if (val.Birthday != null) AppealToCallCenter.PersonInfoIn.DR.Value = val.Birthday.Value;
			}
		}
		#endregion

		#region SetInsuredZ(Insured.Common.IProvidePersonInfo val)
		/// <summary>
		/// Same pattern as SetInsuredIN for the Z person, but clearing touches only PersonInfoZ
		/// fields, with no counterpart of IN_RD or MOID.
		/// </summary>
		protected virtual void SetInsuredZ(Insured.Common.IProvidePersonInfo val)
		{
			if (val == null)
			{
				AppealToCallCenter.PersonInfoZ.FAM.IsNull = true;
				AppealToCallCenter.PersonInfoZ.IM.IsNull = true;
				AppealToCallCenter.PersonInfoZ.OT.IsNull = true;
				AppealToCallCenter.PersonInfoZ.DR.IsNull = true;
				AppealToCallCenter.PersonInfoZ.ENP.IsNull = true;
				AppealToCallCenter.PersonInfoZ.SMOID.IsNull = true;
				AppealToCallCenter.PersonInfoZ.DOCTYPEID.IsNull = true;
				AppealToCallCenter.PersonInfoZ.DOCSER.IsNull = true;
				AppealToCallCenter.PersonInfoZ.DOCNUM.IsNull = true;
			}
			else
			{
				AppealToCallCenter.PersonInfoZ.FAM.Value = val.LastName;
				AppealToCallCenter.PersonInfoZ.IM.Value = val.FirstName;
				AppealToCallCenter.PersonInfoZ.OT.Value = val.Patronymic;
				if (val.Birthday != null) AppealToCallCenter.PersonInfoZ.DR.Value = val.Birthday.Value;
			}
		}
		#endregion

		#region DataPlan2linkLabel
		/// <summary>
		/// Reveals the second plan date and prefills it from DataPlan: +1 day without a written
		/// reply, +19 when addressed to the boss, +29 otherwise. For example, DataPlan on the 10th
		/// with a boss-addressed written reply gives the 29th. An empty DataPlan leaves the link
		/// showing and changes nothing.
		/// </summary>
		protected void DataPlan2linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (!AppealToCallCenter.DataPlan.IsNull)
			{
				DataPlan2linkLabel.Visible = false;
				DataPlan2DateBox.Visible = true;
				
				if (!isWriting)
				{
					AppealToCallCenter.DataPlan2.Value = AppealToCallCenter.DataPlan.Value.AddDays(1);
				}
				else
				{
					if (AppealToCallCenter.AddressedToBoss.Value)
					{
						AppealToCallCenter.DataPlan2.Value = AppealToCallCenter.DataPlan.Value.AddDays(19);
					}
					else
					{
						AppealToCallCenter.DataPlan2.Value = AppealToCallCenter.DataPlan.Value.AddDays(29);
					}
				}
				
				DataPlan2DateBox.RefreshData();
				
				// The value was set in code rather than by a bound control, so the form is marked
				// dirty explicitly.
				SetDirty();
			}
		}
		#endregion

		#region DateTimeWritingVcLibDateBox
		protected void DateTimeWritingVcLibDateBox_OnEdited(object sender, EventArgs e)
		{
			// A new writing date changes the base of the plan date calculation, so DataPlan is
			// recomputed from the computed attribute.
			AppealToCallCenter.DataPlan.Value = (DateTime)AppealToCallCenter.GetAttribute(APPEAL_TO_CALL_CENTER.siaCalculateDatePlan);
			DataPlanDateBox.RefreshData();
		}
		#endregion

		#region FileListView
		protected void FileListView_ItemActivate(object sender, EventArgs e)
		{
			CallCenterBaseClientModule.OpenDocument((APPEAL_FILE) FileListView.SelectedObject);
		}

		protected void FileAddLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The new file is added to a clone so that, if CreateDocument leaves its content
			// empty, the form's entity gets no empty child. Only a file with content is merged
			// back, overwriting the entity.
			var tmp = (APPEAL_TO_CALL_CENTER)AppealToCallCenter.Clone();
			var file = (APPEAL_FILE) tmp.AppealFiles.AddNewChild();
			CallCenterBaseClientModule.CreateDocument(file);
			
			if (!file.Content.IsNull)
			{
				AppealToCallCenter.MergeFrom(tmp, MergeOverwriteMode.AlwaysOverwrite, null);
				SetDirty();
				FileListView.RefreshData();
			}
		}
		#endregion

		#region SaveBeforeClear
		/// <summary>
		/// Returns true when the form may be cleared: nothing unsaved, the user chose No and
		/// discards changes, or chose Yes and the save succeeded. Cancel or a failed save returns
		/// false.
		/// </summary>
		protected bool SaveBeforeClear()
		{
			if (IsDirty)
			{
				var result = MessageBox.Show("Данные на форме не сохранены и будут потеряны при закрытии. Сохранить данные перед закрытием формы?", "Обращение в колл-центр", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);

				if (result == DialogResult.Yes)
				{
					if (!DoSave())
					{
						return false;
					}
				}
				else if (result == DialogResult.Cancel)
				{
					return false;
				}
			}
			
			return true;
        }
		#endregion

		#region DeleteInsuredZ_btn_Click
		protected void DeleteInsuredZ_btn_Click(object sender, EventArgs e)
		{
			// Matches is reset together with removing the Z person.
			AppealToCallCenter.Matches.Value = false;
			SetInsuredZ(null);
			SetDirty();
			RefreshData();
		}
		#endregion

		#region DeleteInsuredIN_btn_Click
		protected void DeleteInsuredIN_btn_Click(object sender, EventArgs e)
		{
			SetInsuredIN(null);
			SetDirty();
			RefreshData();
		}
		#endregion

		#region SearchZ(Boolean force)
		/// <summary>
		/// Empty hook for derived forms; the search button calls it with force true.
		/// </summary>
		protected virtual void SearchZ(bool force)
		{
		}
		#endregion

		#region SearchIN(Boolean force)
		protected virtual void SearchIN(bool force)
		{
		}
		#endregion

		#region SearchZButton_Click
		protected void SearchZButton_Click(object sender, EventArgs e)
		{	
			SearchZ(true);
		}
		#endregion

		#region SearchINButton_Click
		protected void SearchINButton_Click(object sender, EventArgs e)
		{
			SearchIN(true);			
		}
		#endregion

		#region GetToWorkButton_IfAppealStatusChanged
		/// <summary>
		/// Empty hook run after the status change process succeeds and before the responsible user
		/// is set.
		/// </summary>
		protected virtual void GetToWorkButton_IfAppealStatusChanged() {}
		#endregion

		#region GetToWorkButton_Click
		protected void GetToWorkButton_Click(object sender, EventArgs e)
		{
			// Re-reads status and changed user from storage, so the check below sees the current
			// state rather than what was loaded when the form opened.
			AppealToCallCenter.FetchAttributes = new PathsCollection();
			AppealToCallCenter.FetchAttributes.Add(APPEAL_TO_CALL_CENTER.sichStatus);
			AppealToCallCenter.FetchAttributes.Add(new Path(APPEAL_TO_CALL_CENTER.sichStatus));
			AppealToCallCenter.FetchAttributes.Add(new Path(APPEAL_TO_CALL_CENTER.sipChangedUser));
			AppealToCallCenter.Fetch(false);

			// An empty status is treated as 1.
			var status = AppealToCallCenter.Status.IsNull ? 1 : AppealToCallCenter.Status.Value;
			
			// Only these four statuses allow taking the appeal; any other means someone already
			// took it, so the button is disabled, the form reloaded and the method stops.
			if (!status.Equals((int)APPEAL_STATUS.EnumId.ОТПРАВЛЕНО_НА_ДООБРАБОТКУ) && !status.Equals((int)APPEAL_STATUS.EnumId.ОБРАЩЕНИЕ_ПОДГОТОВЛЕНО) &&
			    !status.Equals((int)APPEAL_STATUS.EnumId.В_ПЕРЕПИСКЕ) &&  !status.Equals((int)APPEAL_STATUS.EnumId.ОДОБРЕНО))
			{
				MessageBox.Show("Обращение уже обрабатывается другим пользователем", "Ошибка");
				GetToWorkButton.Enabled = false;
				DoRefresh();
				return;
			}
			
			if (MessageBox.Show(this, "Принять обращение в работу? Отменить данное действие не возможно", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				var process = new Process("ChangeAppealStatusProcess", AppealToCallCenter);
				process.SetParameterValue("User", LocalConfiguration.CurrentUser);
				var processResult = process.Run();
				
				// A result that is not a bool takes the success branch: hook, current user as
				// responsible, save. Any bool, true or false, is reported as taken by another
				// user.
				if ((processResult[process] as bool?) == null)
				{
                    GetToWorkButton_IfAppealStatusChanged();
					AppealToCallCenter.ResponsibleUser = (BASE_USERS) LocalConfiguration.CurrentUser;
					Save();
				}
				else
				{
					MessageBox.Show("Обращение принято в работу другим пользователем", "Ошибка");
				}
				
				// The button is disabled in both outcomes, so the action cannot be repeated from
				// this form.
				GetToWorkButton.Enabled = false;
				DoRefresh();
			}
		}
		#endregion

		#region FillPersonInfoINFromZ
		/// <summary>
		/// Copies the Z person into IN. DR is copied only when set, so an existing IN birthday
		/// survives, and DOCTYPEID and MOID are not copied.
		/// </summary>
		protected virtual void FillPersonInfoINFromZ()
		{
			AppealToCallCenter.PersonInfoIn.FAM.Value = AppealToCallCenter.PersonInfoZ.FAM.Value;
			AppealToCallCenter.PersonInfoIn.IM.Value = AppealToCallCenter.PersonInfoZ.IM.Value;
			AppealToCallCenter.PersonInfoIn.OT.Value = AppealToCallCenter.PersonInfoZ.OT.Value;
			
			if (!AppealToCallCenter.PersonInfoZ.DR.IsNull)
			{
				AppealToCallCenter.PersonInfoIn.DR.Value = AppealToCallCenter.PersonInfoZ.DR.Value;
			}
			
			AppealToCallCenter.PersonInfoIn.SMOID.Value = AppealToCallCenter.PersonInfoZ.SMOID.Value;
			AppealToCallCenter.PersonInfoIn.ENP.Value = AppealToCallCenter.PersonInfoZ.ENP.Value;
			AppealToCallCenter.PersonInfoIn.DOCSER.Value = AppealToCallCenter.PersonInfoZ.DOCSER.Value;
			AppealToCallCenter.PersonInfoIn.DOCNUM.Value = AppealToCallCenter.PersonInfoZ.DOCNUM.Value;
		}
		#endregion
		
		#endregion

		#endregion

		#region Dispose
		/// <summary>
		/// Освобождает неуправляемые ресурсы, используемые некоторой формой.
		/// </summary>
		/// <param name="disposing">Следует установить в <b>true</b>, 
		/// если необходимо выполнить очистку неуправляемых ресурсов; <b>false</b> в противном случае.</param>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on explicit disposal, not from a finalizer
			// call.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
	}
}
