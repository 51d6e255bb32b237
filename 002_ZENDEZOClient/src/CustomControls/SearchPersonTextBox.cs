using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PriteTra.Common;
using PriteTra.Expression;
using PriteTra.Common.UI;
using PriteTra.Processes.UI;

namespace ZENDEZO.Client.CustomControls
{
    /// <summary>
    /// A text box that finds a person by what the operator types in one line: the name (or its beginning),
    /// a birth date or year and a policy number, in any order. A derived box builds the queries from the
    /// parts (ExtractSearchData); they are run in turn, the first with rows ends the search (one row is the
    /// person, several open the list to choose from). The colour shows the result: red for nothing found,
    /// light green for a hit, white again shortly after.
    /// </summary>
    public abstract class SearchPersonTextBox : TextBox
    {
        private static readonly string[] DateFormats = { "dd.MM.yyyy", "d.M.yyyy", "dd.MM.yy", "d.M.yy" };
        private readonly Timer timer = new Timer { Interval = 600 };
        protected string searchText = string.Empty;

        protected SearchPersonTextBox()
        {
            timer.Tick += (s, e) =>
            {
                BackColor = Color.White;
                timer.Stop();
            };
        }

        /// <summary>The queries to try in order; a null one stops the search (bad input), null: nothing to run.</summary>
        protected abstract IEnumerable<Query> CreateQueries();

        /// <summary>
        /// The parts of the typed text: "fio" (the name words in upper case followed by % to match the beginning,
        /// null when none), "date" (a date of birth), "year" (a number of up to four digits, a birth year) and
        /// "snils" (a number of eleven digits), "policyNumber" (another longer number). Every key is present; a part
        /// not typed is null.
        /// </summary>
        protected IDictionary<string, object> ExtractSearchData()
        {
            var names = new List<string>();
            DateTime? date = null;
            int? year = null;
            string policyNumber = null, snils = null;
            foreach (var part in (Text ?? "").Split(new[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (DateTime.TryParseExact(part, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out var d))
                    date = d;
                else if (Regex.IsMatch(part, @"^\d{1,4}$"))
                    year = int.Parse(part, CultureInfo.InvariantCulture);
                else if (Regex.IsMatch(part, @"^\d{11}$"))
                    snils = part;
                else if (Regex.IsMatch(part, @"^\d+$"))
                    policyNumber = part;
                else
                    names.Add(part.ToUpperInvariant());
            }
            return new Dictionary<string, object>
            {
                ["fio"] = names.Count == 0 ? null : string.Join(" ", names) + "%",
                ["date"] = date,
                ["year"] = year,
                ["policyNumber"] = policyNumber,
                ["snils"] = snils,
            };
        }

        /// <summary>The person found (null when nothing was found or the text did not change and force is off).</summary>
        public BaseObject SearchObject(bool force)
        {
            return SearchObject(force, out var found) ? found : null;
        }

        /// <summary>
        /// Searches for the typed text: false, without running anything, when the text is empty or unchanged
        /// since the last search and force is off (or the input is not valid); true otherwise, even when nothing
        /// was found (then the object is null).
        /// </summary>
        public bool SearchObject(bool force, out BaseObject baseObject)
        {
            baseObject = null;
            if (string.IsNullOrEmpty(Text) || (!force && searchText == Text))
                return false;
            searchText = Text;
            BaseObject result = null;
            try
            {
                foreach (var query in CreateQueries() ?? Enumerable.Empty<Query>())
                {
                    if (query == null)
                        return false;
                    BackColor = Color.Gray;
                    Cursor = Cursors.WaitCursor;
                    Application.DoEvents();
                    var rows = query.Run();
                    if (rows.Count == 1)
                    {
                        result = rows[0];
                        break;
                    }
                    if (rows.Count > 1)
                    {
                        result = OpenListProcess.OpenListModal(new StandardListFormParameters
                        {
                            Entity = query.EntityName,
                            Context = "Filter UI",
                            FetchAttributes = query.ReturnAttributes,
                            PreferedFilterLexem = query.Condition,
                            HiddenFilterLexem = query.Condition,
                            SaveListState = false,
                        });
                        break;
                    }
                }
            }
            finally
            {
                Cursor = Cursors.Default;
                BackColor = result == null ? Color.Red : Color.LightGreen;
                timer.Start();
            }
            baseObject = result;
            return true;
        }
    }
}
