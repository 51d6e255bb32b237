/*
 * Edits a DN_PERIODICITY record: its periodicity and duration text boxes are bound to the record,
 * and below them a multi-select list shows MKB_NAMED_RANGE rows, with the ranges already linked to
 * this record as the preferred filter. Once the record has been saved, two toolbar commands create
 * or delete DN_PERIODICITY_MKB_RANGES link rows for the selected ranges, running the saves or
 * deletes as one group. RefreshData builds the shared _rangeExistsC criteria, which the include
 * command reuses, so it must run before that command. Changes to link rows refresh the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using PriteTra.Common;
using PriteTra.Common.UI;
using PriteTra.Controls.ObjectList;
using PriteTra.Expression;
using PriteTra.Processes;
using PriteTra.UI;
using PriteTra.UI.Interfaces;

using ISZL.Entities;

using VCLib.Common;
using VCLib.Extensions.BaseObject;
using VCLib.Extensions.Entity;

namespace ISZL.Client {
	public partial class DnPeriodicityForm : ISZLDataForm, IObjectChangeNotificationTracker {
		#region Private
		private const string
			IncludeMkbRange = "IncludeMkbRange",
			ExcludeMkbRange = "ExcludeMkbRange";

		/// <summary>
		/// Correlated criteria: a link row belongs to this record and points at the range of the
		/// enclosing query (OwnerQueryLevel = 1). The list uses it as a filter, and the include
		/// command uses it negated.
		/// </summary>
		private Criteria _rangeExistsC;
		private CommandCollection _contextCommands;

		private DN_PERIODICITY DnPeriodicity {
			get { return (DN_PERIODICITY)DataObjectAtPath; }
		}
		#endregion Private

		#region Initialization
		public DnPeriodicityForm() {
			InitializeComponent();
		}

		protected override void CustomInitControls() {
			PeriodicityDbcTextBox.SetDataPath(DN_PERIODICITY.siaPeriodicity);
			Connect(PeriodicityDbcTextBox);

			DurationDbcTextBox.SetDataPath(DN_PERIODICITY.siaDuration);
			Connect(DurationDbcTextBox);

		}
		#endregion Initialization

		#region Overrides
		public override CommandCollection ContextCommands {
			get {
				// The commands are cached. AfterSave clears the cache, so after a new record is
				// first saved the include and exclude commands get added.
				if (_contextCommands == null) {
					_contextCommands = base.ContextCommands;
					if (!DnPeriodicity.IsNew) {
						_contextCommands.AddToToolBar(
							ProcessCommand.CreateForEntity("Подключить диапазоны", IncludeMkbRange));
						_contextCommands.AddToToolBar(
							ProcessCommand.CreateForEntity("Отключить диапазоны", ExcludeMkbRange));
					}
				}
				return _contextCommands;
			}
		}

		public override object ExecCommand(Command command) {
			// The selected range IDs are collected before the switch, so this also runs for
			// commands passed on to the base class.
			List<Guid> mkbIds = new List<Guid>();
			foreach (Guid id in mkbRangeStandardList.GetSelectedObjects(true).OfType<MKB_NAMED_RANGE>()
				.Select(r => r.MkbNamedRangeID.Value)) {
				mkbIds.Add(id);
			}
			switch ((command as ProcessCommand)?.ProcessName) {
				case IncludeMkbRange:
					// Keeps only selected ranges that have no link to this record yet, so no
					// duplicate link is created. With A and B selected and A already linked, only
					// B gets a new link row.
					Criteria c = new Criteria {
						new Criterion(MKB_NAMED_RANGE.siaMkbNamedRangeID, new ConstOperand(mkbIds), CriterionOperator.In),
						new CriterionExists("ISZL.DN_PERIODICITY_MKB_RANGES", _rangeExistsC) {Not = true }
					};
					Query qNotExists = new Query("ISZL.MKB_NAMED_RANGE", c);
					QueryResult notExists = qNotExists.Run();
					List<Process> includeProcesses = new List<Process>();
					DN_PERIODICITY newP = DnPeriodicity.GetTheSame();
					foreach (MKB_NAMED_RANGE mkbRange in notExists) {
						DN_PERIODICITY_MKB_RANGES pr = DN_PERIODICITY_MKB_RANGES.GetInstance(true, newP.Apartment);
						pr.DnPeriodicity = newP;
						pr.MkbNamedRange = mkbRange.GetTheSame();
						includeProcesses.Add(SaveProcess.Create(pr));
					}

					// All link saves for one command go into a single group run.
					GroupProcess.Run(includeProcesses, false);
					break;
				case ExcludeMkbRange:
					// Matches this record's link rows for the selected ranges. A selected range
					// that is not linked matches nothing and is skipped.
					Criteria ec = new Criteria {
						new Criterion(DN_PERIODICITY_MKB_RANGES.sipMkbNamedRange, new ConstOperand(mkbIds), CriterionOperator.In),
						new Criterion(DN_PERIODICITY_MKB_RANGES.sipDnPeriodicity, new ConstOperand(DnPeriodicity.ID.Value))
					};
					Query qExists = new Query("ISZL.DN_PERIODICITY_MKB_RANGES", ec);
					QueryResult exists = qExists.Run();
					List<Process> excludeProcesses = new List<Process>();
					foreach (DN_PERIODICITY_MKB_RANGES range in exists) {
						excludeProcesses.Add(DeleteProcess.Create(range));
					}
					GroupProcess.Run(excludeProcesses, false);
					break;
				default:
					return base.ExecCommand(command);
			}
			// Handled commands return null; any other command returns whatever the base class
			// returns.
			return null;
		}

		public override void RefreshData() {
			base.RefreshData();
			// Rebuilt on each refresh because it captures the current record ID.
			_rangeExistsC = new Criteria {
				new Criterion(DN_PERIODICITY_MKB_RANGES.sipDnPeriodicity, new ConstOperand(DnPeriodicity.ID.Value)),
				new Criterion(DN_PERIODICITY_MKB_RANGES.sipMkbNamedRange,
					new Path(MKB_NAMED_RANGE.siaMkbNamedRangeID) { OwnerQueryLevel = 1 })
			};
			StandardListFormParameters parameters = new StandardListFormParameters {
				MultiSelect = true,
				Entity = "ISZL.MKB_NAMED_RANGE",
				Context = "dn",
				HiddenFilterLexem = new Criterion(MKB_NAMED_RANGE.siaName, new ConstOperand("Подлежащие ДН")),
				PreferedFilterLexem = new CriterionExists("ISZL.DN_PERIODICITY_MKB_RANGES", _rangeExistsC),
				SaveListState = false
			};
			mkbRangeStandardList.Initialize(parameters, true, null);
		}

		protected override void AfterSave() {
			base.AfterSave();
			_contextCommands = null;
			SendContextCmdStateChanged();
		}
		#endregion Overrides

		#region IObjectChangeNotificationTracker Members
		List<string> IObjectChangeNotificationTracker.GetEntitiesToTrack() {
			List<string> tracks = mkbRangeStandardList.GetEntitiesToTrack();
			// The link entity is added so that including or excluding ranges calls TrackChanges
			// and refreshes the list.
			tracks.Add("ISZL.DN_PERIODICITY_MKB_RANGES");
			return tracks;
		}

		void IObjectChangeNotificationTracker.TrackChanges(KernelProcess changedObjects) {
			mkbRangeStandardList.RefreshList(false, false);
		}
		#endregion IObjectChangeNotificationTracker Members
	}
}
