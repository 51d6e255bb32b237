/*
 * Date and time input control that binds a text box to one date attribute of a data object through
 * a CommonDCProcessing helper, with a separate calendar form for picking a day. Each user edit is
 * parsed, first with DateTime.Parse and then with the digit-only ParseDate and ParseTime fallbacks
 * chosen by InputDateFormat, and a changed value is written straight to the attribute between the
 * helper's dirty and dependent hooks. While the text box has focus it shows the editing text; on
 * leave it shows the stored value in DateTimeFormat, and an error icon appears if non-empty text
 * failed to parse. The _InternalUpdates flag stops text the control sets itself from being written
 * back. The calendar form is created in OnLoad and released in Dispose.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
using PriteTra.Common;
using PriteTra.Description;
using PriteTra.Expression;
using PriteTra.UI.Common;
using System.ComponentModel;
using PriteTra;
using PriteTra.Controls.SimpleControls;
using PriteTra.Client;
using ISZL.Entities;
namespace PriteTra.UI
{
    /// <summary>
    /// Элемент ввода/выбора даты и времени. Представляет собой элемент для ввода даты/времени
    /// справа от которого расположен контрол для выбора даты из выпадающего календаря.
    /// </summary>
    public partial class ISZLDateBox3 : UserControl, IDataControl, IRequiredAttributes, IDataControlProperties, IEmbeddedControl, IErrorVisualizationParameters
    {
        public enum InputFormat { Time, Date, DateTime }
        #region Fields

        /// <summary>
        /// Created in OnLoad outside design mode, so it is null until the control loads. The
        /// drop-down click and date selection both depend on it.
        /// </summary>
        private DbcDateBox3Form _CalendarForm;
        private string _DateFormat = DefaultDateFormat;
        /// <summary>
        /// Text shown while the text box has focus. It is filled from the stored value by
        /// InternalRefreshData(true) and from the typed text on leave.
        /// </summary>
        private string _EditingText = String.Empty;
        /// <summary>
        /// When true, the editing text uses the system short date pattern instead of _DateFormat.
        /// </summary>
        private bool _EditTextInShortDateFromat = true;
        protected CommonDCProcessing _dc;
        /// <summary>
        /// Set around each programmatic assignment to tbText.Text, so that tbText_TextChanged does
        /// not treat it as user input and write it back.
        /// </summary>
        private bool _InternalUpdates;
        private InputFormat _inp = InputFormat.Date;
        /// <summary>
        /// Cleared by TryFormat when every parse attempt fails. tbText_Leave shows the error only
        /// if the text is also non-empty.
        /// </summary>
        private bool _LastValueIsValid = true;

        /// <summary>
        /// Kept so that Dispose can detach the same delegate from the calendar.
        /// </summary>
        private DateRangeEventHandler _OnDateSelected;
        private SmartButton btnDropDown;
        public const String DefaultDateFormat = "dd.MM.yyyy";
        /// <summary>
        /// Set by key presses, mouse clicks and Delete or Backspace. HandleNavigationKey reads it
        /// to keep the arrow, Home and End keys inside the text box.
        /// </summary>
        private bool embeddedEditing;
        private ErrorProvider epMain;

        private Panel pnlBG;
        private Panel pnlText;
        private TextBox tbText;

        #endregion
        #region IDataControl implementation

        /// <summary>
        /// Both events are forwarded to the helper, so subscribing needs _dc, which the constructor
        /// creates.
        /// </summary>
        public event System.ComponentModel.CancelEventHandler ApplyingChanges
        {
            add { _dc.ApplyingChanges += value; }
            remove { _dc.ApplyingChanges -= value; }
        }

        public event EventHandler OnEdited
        {
            add { _dc.OnEdited += value; }
            remove { _dc.OnEdited -= value; }
        }

        #endregion

        #region Methods

        public ISZLDateBox3()
        {
            InitializeComponent();
            // The helper is created after InitializeComponent and before any property that
            // delegates to it is used.
            _dc = new CommonDCProcessing(this);

            btnDropDown.Text = "\u0080";
            tbText.MouseDown += new MouseEventHandler(tbText_MouseDown);
            tbText.KeyDown += new KeyEventHandler(tbText_KeyDown);
            tbText.KeyPress += new KeyPressEventHandler(tbText_KeyPress);

            // InitializeComponent has already set Name at this point, so the text box gets "tb"
            // followed by that name.
            tbText.Name = "tb" + Name; // It's necessary for search focused control.
        }

        private void btnDropDown_Click(Object sender, EventArgs e)
        {
            try
            {
                if (!DesignMode && DataObject != null)
                {
                    // Places the calendar directly below the control by moving the location down
                    // by Height and converting it to screen coordinates through Parent.
                    Point pt = Location;
                    pt.Offset(0, Height);
                    Object dt = DataObject.GetAttribute(DataPath);
                    // With no stored value, the calendar keeps whatever selection it had before.
                    if (dt != null)
                        _CalendarForm.mcDate.SelectionStart = (DateTime)dt;
                    _CalendarForm.Location = Parent.PointToScreen(pt);
                    _CalendarForm.Show();
                }
            }
            catch (Exception ex) { ExceptionHandler.Catch(ex); }
        }

        public void Connect(IDataControl control)
        {
            _dc.Connect(control);
        }

        public IObjectDescription ObjectDescription
        {
            get { return _dc.ObjectDescription; }
        }

        /// <summary>
        /// Removes the text box handlers and the calendar's DateSelected handler, then disposes the
        /// calendar form, which is not added to this control's Controls and so is not disposed with
        /// them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (tbText != null)
                {
                    tbText.TextChanged -= new EventHandler(tbText_TextChanged);
                    tbText.Leave -= new EventHandler(tbText_Leave);
                    tbText.Enter -= new EventHandler(tbText_Enter);
                    tbText.MouseDown -= new MouseEventHandler(tbText_MouseDown);
                    tbText.KeyDown -= new KeyEventHandler(tbText_KeyDown);
                    tbText.KeyPress -= new KeyPressEventHandler(tbText_KeyPress);

                    tbText = null;
                }

                if (_CalendarForm != null)
                {
                    if (_OnDateSelected != null)
                    {
                        _CalendarForm.mcDate.DateSelected -= _OnDateSelected;
                        _OnDateSelected = null;
                    }
                    _CalendarForm.Dispose();
                    _CalendarForm = null;
                }
            }
            base.Dispose(disposing);
        }

        public ValidateErrorObjectKey[] GetConnectedObjects(QueryResult qr)
        {
            return null;
        }

        public int GetMinimumHeight()
        {
            // Both height methods return the text box's preferred height plus 4.
            return tbText.PreferredHeight + 4;
        }

        public int GetPreferredHeight()
        {
            return tbText.PreferredHeight + 4;
        }

        /// <summary>
        /// Without a context, the control requires its own DataPath. With a context, it returns an
        /// empty collection rather than null.
        /// </summary>
        public PathsCollection GetRequiredAttributes(RequiredAttributeContext context)
        {
            PathsCollection result = new PathsCollection();
            if (context == null)
                result.Add(DataPath);
            return result;
        }

        /// <summary>
        /// Returns true when the key should stay with the text box. With Editing on, Left stays
        /// here unless the caret is at position 0 with no selection, and Right stays unless the
        /// caret is at the end. Delete always stays, and every key returns false when the text box
        /// lacks focus.
        /// </summary>
        public bool HandleNavigationKey(KeyEventArgs e)
        {
            // Корректируем код в зависимости от свойства Editing
            if (tbText.Focused)
            {

                switch (e.KeyCode)
                {
                    case Keys.Home:
                    case Keys.End:
                        return embeddedEditing;
                    case Keys.Left:
                        if (embeddedEditing && (tbText.SelectionLength != 0 || (tbText.SelectionStart != 0)))
                            return true;
                        return false;

                    case Keys.Right:
                        if (embeddedEditing && (tbText.SelectionLength != 0 || (tbText.SelectionStart != tbText.Text.Length)))
                            return true;
                        return false;
                    case Keys.Delete:
                        return true;
                    case Keys.Up:case Keys.Down: default:
                        break;
                }

            }
            return false;
        }

        public void InitControls(IObjectDescription od)
        {
            _dc.InitControls(od);
        }


        private void InitializeComponent()
        {
            pnlBG = new Panel();
            btnDropDown = new SmartButton();
            pnlText = new Panel();
            tbText = new TextBox();
            epMain = new ErrorProvider();
            pnlBG.SuspendLayout();
            pnlText.SuspendLayout();
            SuspendLayout();
            // 
            // pnlBG
            // 
            pnlBG.BorderStyle = BorderStyle.Fixed3D;
            pnlBG.Controls.Add(btnDropDown);
            pnlBG.Controls.Add(pnlText);
            pnlBG.Dock = DockStyle.Fill;
            pnlBG.Location = new Point(0, 0);
            pnlBG.Name = "pnlBG";
            pnlBG.Size = new Size(228, 24);
            pnlBG.TabIndex = 0;
            // 
            // btnDropDown
            // 
            btnDropDown.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            btnDropDown.BackColor = System.Drawing.SystemColors.Control;
            btnDropDown.Font = new Font("Wingdings 3", 8.25F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((Byte)(2)));
            btnDropDown.Location = new Point(204, 0);
            btnDropDown.Name = "btnDropDown";
            btnDropDown.Size = new Size(20, 20);
            btnDropDown.TabIndex = 1;
            btnDropDown.Text = "~";
            btnDropDown.Click += new EventHandler(btnDropDown_Click);
            // 
            // pnlText
            // 
            pnlText.BackColor = System.Drawing.SystemColors.Window;
            pnlText.Controls.Add(tbText);
            pnlText.Dock = DockStyle.Left;
            pnlText.Location = new Point(0, 0);
            pnlText.Name = "pnlText";
            pnlText.Size = new Size(204, 20);
            pnlText.TabIndex = 0;
            // 
            // tbText
            // 
            tbText.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tbText.BorderStyle = BorderStyle.None;
            epMain.SetIconPadding(tbText, -16);
            tbText.Location = new Point(1, 0);
            tbText.Name = "tbText";
            tbText.Size = new Size(204, 13);
            tbText.TabIndex = 0;
            tbText.TextChanged += new EventHandler(tbText_TextChanged);
            tbText.Leave += new EventHandler(tbText_Leave);
            tbText.Enter += new EventHandler(tbText_Enter);
            // 
            // epMain
            // 
            epMain.ContainerControl = this;
            // 
            // ISZLDateBox3
            // 
            Controls.Add(pnlBG);
            Name = "ISZLDateBox3";
            Size = new Size(228, 24);
            pnlBG.ResumeLayout(false);
            pnlText.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Shows the owner's error state on this control and makes it read-only when there is no
        /// data object or ForceReadOnly is set. It then writes the display text in _DateFormat.
        /// Passing false leaves _EditingText alone, which is how tbText_Leave keeps the user's
        /// typed text.
        /// </summary>
        private void InternalRefreshData(bool setEditingText)
        {
            _dc.GetOwner().ShowErrorOnControl(this);

            bool readOnlyMode = DataObject == null || ForceReadOnly;

            btnDropDown.Enabled = !readOnlyMode;
            tbText.ReadOnly = readOnlyMode;


            // Copies the text box colour to its panel, so the read-only colour fills the whole
            // field.
            pnlText.BackColor = tbText.BackColor;

            Object ro = null;

            if (DataObject != null)
                ro = DataObject.GetAttribute(DataPath);

            String text = String.Empty;
            // A null or non-DateTime value shows empty text.
            if (ro is DateTime)
            {
                DateTime dtText = (DateTime)ro;
                text = dtText.ToString(_DateFormat);
                if (setEditingText)
                    _EditingText = (_EditTextInShortDateFromat) ? dtText.ToShortDateString() : text;
            }
            else
                if (setEditingText)
                    _EditingText = String.Empty;

            _InternalUpdates = true;
            tbText.Text = text;
            _InternalUpdates = false;

        }

        /// <summary>
        /// Delegates to ParentControl, which must be set before this is called.
        /// </summary>
        public bool NeedMoreData()
        {
            return ParentControl.NeedMoreData();
        }

        /// <summary>
        /// Stores the picked day with its time removed by .Date, refreshes, and clears any error.
        /// If the text box has focus, it then shows the editing text instead of the display format.
        /// </summary>
        private void OnDateSelected(Object sender, DateRangeEventArgs e)
        {
            try
            {
                if (!DesignMode)
                {
                    _CalendarForm.Hide();

                    // SetDirty and BeforeEditDepended run before the attribute is set and
                    // RefreshDepended runs after it, in the same order as in tbText_TextChanged.
                    _dc.SetDirty();
                    _dc.BeforeEditDepended();
                    DataObject.SetAttribute(DataPath, _CalendarForm.mcDate.SelectionStart.Date);
                    InternalRefreshData(true);
                    _dc.RefreshDepended();
                    _LastValueIsValid = true;
                    epMain.SetError(tbText, String.Empty);
                    if (tbText.Focused)
                    {
                        _InternalUpdates = true;
                        tbText.Text = _EditingText;
                        _InternalUpdates = false;
                    }
                }
            }
            catch (Exception ex) { ExceptionHandler.Catch(ex); }
        }

        protected override void OnLoad(EventArgs e)
        {
            try
            {
                base.OnLoad(e);
                if (!DesignMode)
                {
                    _CalendarForm = new DbcDateBox3Form();
                    _OnDateSelected = new DateRangeEventHandler(OnDateSelected);
                    _CalendarForm.mcDate.DateSelected += _OnDateSelected;

                }
            }
            catch (Exception ex) { ExceptionHandler.Catch(ex); }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            try
            {
                base.OnSizeChanged(e);

                // Makes the button a square of its own height while keeping its right edge in
                // place. For example, width 20 and height 16 move Left by 4 and set Width to 16.
                btnDropDown.Left = btnDropDown.Left + (btnDropDown.Width - btnDropDown.Height);
                btnDropDown.Width = btnDropDown.Height;

                pnlText.Width = pnlBG.ClientSize.Width - btnDropDown.Width;
                // Centres the text box vertically inside its panel.
                tbText.Top = (pnlText.Height - tbText.Height) / 2;
            }
            catch (Exception ex) { ExceptionHandler.Catch(ex); }
        }

        public void Prepare()
        {
            // With the border set to None, ClientArea no longer subtracts any border inset.
            pnlBG.BorderStyle = BorderStyle.None;
        }

        public void RefreshData()
        {
            InternalRefreshData(true);

            _LastValueIsValid = true;
            epMain.SetError(tbText, String.Empty);

            _dc.RefreshData();
        }

        public void SetDataPath(Path path)
        {
            _dc.DataPath = path;
        }

        public void SetDataPath(Step step)
        {
            _dc.DataPath = new Path(step);
        }

        public bool ShowError()
        {
            return false;
        }

        private void tbText_Enter(object sender, EventArgs e)
        {
            try
            {
                if (!DesignMode)
                {
                    _InternalUpdates = true;
                    // On focus, the display text is replaced by the editing text without causing a
                    // write-back.
                    tbText.Text = _EditingText;
                    _InternalUpdates = false;
                }
            }
            catch (Exception ex) { ExceptionHandler.Catch(ex); }
        }

        private void tbText_KeyDown(Object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Delete: case Keys.Back:
                    embeddedEditing = true;
                    break;
                case Keys.Enter:
                	{
                		// Enter on an empty box fills in the current date and time from
                		// LocalConfiguration in DateTimeFormat. This assignment is not wrapped in
                		// _InternalUpdates, so TextChanged parses and stores it.
                		if (String.IsNullOrEmpty(tbText.Text))
                			tbText.Text = LocalConfiguration.GetDateTime().ToString(DateTimeFormat);
                		break;
                	}
                default:
                    break;
            }
        }

        private void tbText_KeyPress(Object sender, KeyPressEventArgs e)
        {
            try
            {
                embeddedEditing = true;
            }
            catch (Exception ex) { ExceptionHandler.Catch(ex); }
        }

        private void tbText_Leave(Object sender, EventArgs e)
        {
            try
            {
                if (!DesignMode && DataObject != null)
                {
                    // The typed text becomes the editing text so it reappears on the next focus,
                    // while InternalRefreshData(false) shows the stored value in display format.
                    _EditingText = tbText.Text;
                    InternalRefreshData(false);
                    // The error shows only when something was typed and the last parse failed; an
                    // empty box clears the error.
                    String err = (!String.IsNullOrEmpty(_EditingText) && !_LastValueIsValid) ? "Ошибка" : String.Empty;
                    epMain.SetError(tbText, err);
                }
            }
            catch (Exception ex) { ExceptionHandler.Catch(ex); }
        }

        private void tbText_MouseDown(Object sender, MouseEventArgs e)
        {
            try
            {
                embeddedEditing = true;
            }
            catch (Exception ex) { ExceptionHandler.Catch(ex); }
        }

        /// <summary>
        /// Classifies a format field by the first letter found, checking d, then m, then y. The
        /// caller lowercases the field, so "MM" becomes "mm" and gives 'm'. A field with none of
        /// these letters gives ' ', which adds only the separator.
        /// </summary>
        private char GetFormatField(string format)
        {
            if (format.Contains("d"))
                return 'd';
            else if (format.Contains("m"))
                return 'm';
            else if (format.Contains("y"))
                return 'y';
            else
                return ' ';
        }

        /// <summary>
        /// Turns 3 to 6 digits into a time string: "930" gives "09:30", "1530" gives "15:30",
        /// "93015" gives "09:30:15" and "153015" gives "15:30:15". Any other length returns null,
        /// which makes the following DateTime.Parse throw.
        /// </summary>
        private string ParseTime(string time)
        {
            string result = null;
            switch (time.Length)
            {
                case 3:
                    result = "0" + time.Substring(0, 1) + ":" + time.Substring(1, 2);
                    break;
                case 4:
                    result = time.Substring(0, 2) + ":" + time.Substring(2, 2);
                    break;
                case 5:
                    result = "0" + time.Substring(0, 1) + ":" + time.Substring(1, 2) + ":" + time.Substring(3, 2);
                    break;
                case 6:
                    result = time.Substring(0, 2) + ":" + time.Substring(2, 2) + ":" + time.Substring(4, 2);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Rebuilds a digits-only date of 6 or 8 digits into a dotted string, following the order
        /// of the fields in the date part of _DateFormat. Day digits are taken from the start and
        /// month digits from position 2, as many as the field has letters.
        /// </summary>
        private string ParseDate(string date)
        {
            string result = null;
            string datePart = _DateFormat.Split(' ')[0];
            string[] fields = datePart.Split('.');
            // A "." is appended after each field, and the last one is removed by the final Remove.
            for (int i = 0; i < fields.Length; result += ".", i++)
            {
                string field = fields[i];
                switch (GetFormatField(field.ToLower()))
                {
                    case 'm':
                        if (date.Length == 6 || date.Length == 8)
                        {
                            for (int pos = 2; pos < field.Length + 2; pos++)
                                result += date[pos].ToString();
                        }
                        else
                            return null;
                        break;
                    case 'd':
                        if (date.Length == 6 || date.Length == 8)
                        {
                            for (int pos = 0; pos < field.Length; pos++)
                                result += date[pos].ToString();
                        }
                        else
                            return null;
                        break;
                    case 'y':
                        // With 8 digits and a four-letter year field, the last four digits are
                        // used. For a two-letter field, the first two of those four are removed
                        // first, so the last two remain. With 6 digits, the last two are always
                        // taken as the year.
                        if (date.Length == 8)
                        {
                            int shift = 4;
                            if (field.Length == 2)
                            {
                                date = date.Remove(date.Length - 4, 2);
                                shift = 2;
                            }
                            for (int pos = date.Length - shift; pos < field.Length + date.Length - shift; pos++)
                                result += date[pos].ToString();
                        }
                        else if (date.Length == 6)
                        {
                            int shift = 2;
                            for (int pos = date.Length - shift; pos < date.Length; pos++)
                                result += date[pos].ToString();
                        }
                        else
                            return null;
                        break;
                    default:
                        break;
                }
            }
            return result.Remove(result.Length - 1);
        }

        /// <summary>
        /// Tries DateTime.Parse on the raw text in the current culture first, and applies the
        /// fallback for InputDateFormat only if that fails. If the fallback also fails, it clears
        /// _LastValueIsValid and returns null, so unparseable text stores null.
        /// </summary>
        private object TryFormat()
        {
            object result = null;
            try
            {
                result = DateTime.Parse(tbText.Text);
            }
            catch (Exception)
            {
                try
                {
                    switch (_inp)
                    {
                        case InputFormat.Date:
                            result = DateTime.Parse(ParseDate(tbText.Text));
                            break;
                        case InputFormat.Time:
                            // Time input is parsed with the ru-RU culture after ParseTime has
                            // inserted the colons.
                            CultureInfo culture = new CultureInfo("ru-RU", false);
                            culture.DateTimeFormat.FullDateTimePattern = "hh:mm:ss";
                            result = DateTime.Parse(ParseTime(tbText.Text), culture);
                            break;
                        case InputFormat.DateTime:
                            // Expects the date digits and the time digits separated by one space.
                            // The time part is normalised through ParseTime, and its TimeOfDay is
                            // appended to the rebuilt date.
                            string[] parts = tbText.Text.Split(' ');
                            result = DateTime.Parse(ParseDate(parts[0]) + " " + DateTime.Parse(ParseTime(parts[1])).TimeOfDay.ToString());
                            break;
                    }
                }
                catch (Exception)
                {
                    _LastValueIsValid = false;
                }
            }
            return result;
        }

        private void tbText_TextChanged(Object sender, EventArgs e)
        {
            try
            {
                if (!DesignMode && DataObject != null && !_InternalUpdates)
                {
                    Object dtNew = null;
                    _LastValueIsValid = true;
                    dtNew = TryFormat();

                    Object dtOld = DataObject.GetAttribute(DataPath);

                    // For time-only input, the parsed time is placed on the date already stored,
                    // so typing a time keeps the day. With no stored value, the result keeps the
                    // current date that DateTime.Parse supplies for a time-only string.
                    if (dtNew != null && _inp == InputFormat.Time)
                    {
                        DateTime time = (DateTime)dtNew;
                        if (dtOld != null)
                            dtNew = ((DateTime)dtOld).Date.Add(time.TimeOfDay);
                    }

                    // Writes only when the value actually changes, so retyping the same date does
                    // not mark the object dirty. Invalid text writes null over a stored value.
                    if (!Object.Equals(dtOld, dtNew))
                    {
                        _dc.SetDirty();
                        _dc.BeforeEditDepended();
                        DataObject.SetAttribute(DataPath, dtNew);
                        _dc.RefreshDepended();
                    }
                }
            }
            catch (Exception ex) { ExceptionHandler.Catch(ex); }
        }
        #endregion

        /// <summary>
        /// Takes Bounds, shrinks it by the border on each side for the current panel border style,
        /// and removes one vertical scrollbar width from the right.
        /// </summary>
        public Rectangle ClientArea
        {
            get
            {
                Rectangle rect = Bounds;
                if (pnlBG.BorderStyle == BorderStyle.FixedSingle)
                {
                    Size size = SystemInformation.BorderSize;
                    rect.X += size.Width;
                    rect.Y += size.Height;
                    rect.Height -= size.Height * 2;
                    rect.Width -= size.Width * 2;
                }
                else if (pnlBG.BorderStyle == BorderStyle.Fixed3D)
                {
                    Size size = SystemInformation.Border3DSize;
                    rect.X += size.Width;
                    rect.Y += size.Height;
                    rect.Height -= size.Height * 2;
                    rect.Width -= size.Width * 2;
                }
                rect.Width -= SystemInformation.VerticalScrollBarWidth;
                return rect;
            }
        }

        public BaseObject DataObject
        {
            get { return _dc.DataObject; }
            set { _dc.DataObject = value; }
        }


        [Browsable(false)]
        [DefaultValue(null)]
        public Path DataPath
        {
            get { return _dc.DataPath; }
        }

        /// <summary>
        /// Получает или устанавливает формат отображения даты.
        /// </summary>
        [DefaultValue(DefaultDateFormat)]
        public String DateTimeFormat
        {
            get
            {
                return _DateFormat;
            }
            set
            {
                _DateFormat = value;
            }
        }
        [DefaultValue(InputFormat.Date)]
        public InputFormat InputDateFormat
        {
            get { return _inp; }
            set { _inp = value; }
        }

        public bool Editing
        {
            get
            {
                return embeddedEditing;
            }
            set
            {
                // Устанавливаем курсор в конец текста, если контрол входит в режим редактирования.
                if (!embeddedEditing & value)
                {
                    tbText.SelectionLength = 0;
                    tbText.SelectionStart = tbText.Text.Length;
                }
                embeddedEditing = value;
            }
        }
        /// <summary>
        /// Использовать текущий формат даты системы для форматирования даты в момент редактирования в поле ввода.
        /// </summary>
        [DefaultValue(false)]
        [Browsable(true)]
        public bool EditTextInShortDateFromat
        {
            get
            {
                return _EditTextInShortDateFromat;
            }
            set
            {
                _EditTextInShortDateFromat = value;
            }
        }

        [DefaultValue(false)]
        public bool ForceEditable
        {
            get { return _dc.ForceEditable; }
            set { _dc.ForceEditable = value; }
        }

        [DefaultValue(false)]
        public bool ForceReadOnly
        {
            get { return _dc.ForceReadOnly; }
            set { _dc.ForceReadOnly = value; }
        }

        /// <summary>
        /// Связанный(родительский) контрол.
        /// </summary>
        public IDataControl ParentControl
        {
            get { return _dc.ParentControl; }
            set { _dc.ParentControl = value; }
        }

        /// <summary>
        /// OnSizeChanged subtracts the button's width from pnlText whether or not the button is
        /// visible, so hiding it does not widen the text area.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(true)]
        public bool ButtonVisible
        {
            get
            {
                return btnDropDown.Visible;
            }
            set
            {
                btnDropDown.Visible = value;
            }
        }

    }
}
