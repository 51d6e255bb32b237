/*
 * A pair of optional start and end date pickers that turns its checked ends into a filter
 * criterion on the lexem it is given. Ticking or changing either picker raises FilterChanged, and
 * the host then calls SetFilters to collect the criterion under the control's Name. LabelName
 * captions both pickers, and DateCompare decides how precisely the end date is compared. Clone and
 * CreateControl build a fresh instance that carries over the lexem, caption and compare mode.
 */
using PriteTra.Common;
using PriteTra.Expression;
using VCLib.Common;
using VCLib.Common.UI;

namespace ISZL.Client.CustomControls.FilterControls
{
    public partial class CommonDateFilterControl : UserControl, IFastFilterControl, ICloneable
    {
        /// <summary>
        /// Only the end of the range looks at this: Date truncates the end value to midnight, while
        /// DateTime passes the picker's full value, time included.
        /// </summary>
        public enum DateCompareFormat
        {
            Date,
            DateTime
        }

        public Lexem? Lexem { get; set; }

        string? labelName;
        /// <summary>
        /// Sets the shared caption and writes it to both labels with " с" and " по" appended, so a
        /// single value labels both ends.
        /// </summary>
        public string? LabelName
        {
            get => labelName;
            set
            {
                labelName = value;
                dateNameLabelFrom.Text = value + " с";
                dateNameLabelTo.Text = value + " по";
            }
        }
        /// <summary>
        /// Defaults to Date, so an end date is compared at day precision unless the host asks for
        /// DateTime.
        /// </summary>
        public DateCompareFormat DateCompare { get; set; } = DateCompareFormat.Date;

        public CommonDateFilterControl()
        {
            InitializeComponent();
        }
        #region IFilterControl Members

        public event FilterChangedEventHandler? FilterChanged;
        #endregion



        /// <summary>
        /// The copy gets its lexem, caption and compare mode from createCommonDateFilterControl,
        /// and then the Value of each picker; Checked is not among the copied properties.
        /// </summary>
        public object Clone()
        {
            var res = createCommonDateFilterControl();
            res.refDateFromPicker.Value = refDateFromPicker.Value;
            res.refDateToPicker.Value = refDateToPicker.Value;

            return res;
        }

        public void DisposeControl()
        {
            Dispose();
        }

        /// <summary>
        /// Does nothing when Lexem is null. Otherwise it builds one criterion from whichever ends
        /// are checked: Between for both, Ge for the start only, and Le for the end only. The start
        /// is always truncated to its date.
        /// </summary>
        public void SetFilters(Dictionary<string, ILexem> filters)
        {
            if (Lexem != null)
            {

                var criteria = new PriteTra.Expression.Criteria();

                if (refDateFromPicker.Checked)
                {
                    if (refDateToPicker.Checked)
                    {
                        // With both ends checked the start is truncated to the day; the end is
                        // compared as DateCompare says, as in the to-only case.
                        criteria.Add(new Criterion(Lexem,
                                                   new LexemList(
                                                      new ConstOperand(refDateFromPicker.Value.Date),
                                                      new ConstOperand(DateCompare == DateCompareFormat.Date ? refDateToPicker.Value.Date : refDateToPicker.Value)),
                                                   CriterionOperator.Between));
                    }
                    else
                    {
                            // Start only: matches values on or after midnight of the chosen day.
                            criteria.Add(new Criterion(Lexem,
                                                   new ConstOperand(refDateFromPicker.Value.Date),
                                                   CriterionOperator.Ge));
                    }
                }
                else
                {
                    if (refDateToPicker.Checked)
                    {
                        // End only: with Date the value is midnight of the chosen day, and with
                        // DateTime it is the exact picked moment.
                        criteria.Add(new Criterion(Lexem,
                                                   new ConstOperand(DateCompare == DateCompareFormat.Date ? refDateToPicker.Value.Date : refDateToPicker.Value),
                                                   CriterionOperator.Le));
                    }
                }

                // With neither end checked nothing is written, and any entry already stored under
                // Name stays in the dictionary. Otherwise the entry keyed by the control's Name is
                // overwritten.
                if (criteria.Count > 0)
                {
                    filters[Name] = criteria;
                }
            }
        }

        IFastFilterControl IFastFilterControl.CreateControl()
        {
            return createCommonDateFilterControl();
        }

        private CommonDateFilterControl createCommonDateFilterControl() => new()
        {
            Lexem = Lexem,
            LabelName = LabelName,
            DateCompare = DateCompare
        };

        /// <summary>
        /// Both pickers share this handler, so a change to either end, including toggling its
        /// checkbox, notifies listeners once.
        /// </summary>
        private void allDatePicker_ValueChanged(object? sender, EventArgs e)
        {
            FilterChanged?.Invoke(this);
        }
    }
}
