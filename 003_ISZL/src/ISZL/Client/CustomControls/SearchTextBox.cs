/*
 * A text box that resolves its text to a single object by running the queries from CreateQueries
 * in order. The first query that returns exactly one row decides the result. A query that returns
 * several rows opens a modal list for picking one, and a query that returns none passes to the
 * next query. The background turns gray while searching, then red or light green, and a 600 ms
 * timer resets it to white. searchText remembers the last searched text so that a repeated search
 * is skipped unless forced.
 */
using System.Drawing;
using System.Windows.Forms;
using PriteTra.Common;
using PriteTra.Common.UI;
using PriteTra.Expression;
using PriteTra.Processes.UI;

namespace ISZL.Client.CustomControls
{
    public abstract class SearchTextBox : TextBox
    {
        protected abstract Query?[] CreateQueries();
        /// <summary>
        /// The text of the last search that ran. It is updated before the queries run, so the same
        /// text is not searched again even if the run failed.
        /// </summary>
        protected string searchText = string.Empty;
        
        readonly System.Windows.Forms.Timer _timer = new()
        {
            Interval = 600
        };

        public SearchTextBox()
        {
            _timer.Tick += timer1_Tick;
        }

        public BaseObject? SearchObject(bool force)
        {
            if (SearchObject(force, out var baseObject))
            {
                return baseObject;
            }

            return null;
        }
       
        /// <summary>
        /// Returns false when the text is empty, unchanged without force, or when a query is null.
        /// Otherwise it returns true and sets baseObject, which is null when nothing was found.
        /// </summary>
        public bool SearchObject(bool force, out BaseObject? baseObject)
        {

            //если строка поиска не повторяет предыдущую
            if (!string.IsNullOrEmpty(Text) && (force|| searchText !=Text))
            {
                searchText = Text;
                BaseObject? result = null;
                try
                {
                    foreach (var query in CreateQueries())
                    {
                        // A null query ends the search without running the remaining queries. The
                        // finally block still turns the box red and starts the timer.
                        if (query == null)
                        {
                            baseObject = null;
                            return false;
                        }
                        BackColor = Color.Gray;
                        Cursor = Cursors.WaitCursor;
                        // Pumps pending messages so the gray background and wait cursor are
                        // painted before the blocking query runs.
                        Application.DoEvents();
                        var resultt = query.Run();
                        if (resultt.Count == 1)
                        {
                            result = resultt[0];
                            break;
                        }
                        else if (resultt.Count > 1)
                        {
                            StandardListFormParameters parameters = new StandardListFormParameters();
                            parameters.Entity = query.EntityName;
                            parameters.Context = "Filter UI";

                            parameters.FetchAttributes = query.ReturnAttributes;
                            parameters.PreferedFilterLexem = (Lexem)query.Condition;

                            parameters.MultiSelect = false;
                            parameters.SaveListState = false;

                            result = OpenListProcess.OpenListModal(parameters);
                            break;
                        }
                    }
                }
                finally
                {
                    Cursor = Cursors.Default;
                    // Colors the outcome: red when no object was chosen, light green when one was.
                    // The timer later restores white.
                    BackColor = result == null ? Color.Red : Color.LightGreen;
                    _timer.Start();
                }
                baseObject = result;
                return true;
            }
            else
            {
                baseObject = null;
                return false;
            }
        }

        void timer1_Tick(object? sender, EventArgs e)
        {
            BackColor = Color.White;
            _timer.Stop();
        }
    }
}
