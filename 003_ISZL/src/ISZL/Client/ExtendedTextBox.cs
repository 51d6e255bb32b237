using System;
using System.Windows.Forms;

namespace ISZL.Client;

/// <summary>
/// TextBox that raises DelayedTextChanged once the text has stopped changing for
/// DelayedTextChangedTimeout milliseconds.
/// </summary>
public class ExtendedTextBox : TextBox
{  
    private System.ComponentModel.IContainer components = null;

    public ExtendedTextBox()
        : base()
    {
        //By default the delayed event (re)starts the countdown each time a change occurs
        this.DelayedTextChangedTimeout = 3000;
    }

    #region DelayedTextChanged
    private Timer m_delayedTextChangedTimer;
    public event EventHandler DelayedTextChanged;

    /// <summary>
    /// Set or get the delay before notifying the modifications.
    /// Given in milliseconds. Default to 3000 ms.
    /// </summary>
    public int DelayedTextChangedTimeout { get; set; }

    /// <summary>
    /// Raising the DelayedTextChanged event
    /// </summary>
    /// <param name="e"></param>
    protected virtual void OnDelayedTextChanged(EventArgs e)
    {
        if (DelayedTextChanged != null) DelayedTextChanged(this, e);
    }

    /// <summary>
    /// The first text change is swallowed.
    /// </summary>
    private bool _firstRefresh = true;

    /// <summary>
    /// Used internally to detect the modification of the 
    /// text property of the ExtendedTextBox and (re)start the countdown
    /// to raise the DelayedTextChanged event.
    /// </summary>
    /// <param name="e"></param>
    protected override void OnTextChanged(EventArgs e)
    {
        // The first change starts no countdown and does not raise TextChanged either. Later
        // changes do both.
        if (_firstRefresh)
        {
            _firstRefresh = false;
        }
        else
        {
            InitializeDelayedTextChangedEvent();
            base.OnTextChanged(e);
        }
    }

    /// <summary>
    /// Setup the timer component used to handle the new delayed event
    /// </summary>
    private void InitializeDelayedTextChangedEvent()
    {
        // Each time this function is called the current timer is stoped and reseted
        if (m_delayedTextChangedTimer != null) m_delayedTextChangedTimer.Stop();

        // If needed a new timer is created
        if (m_delayedTextChangedTimer == null || m_delayedTextChangedTimer.Interval != this.DelayedTextChangedTimeout)
        {
            m_delayedTextChangedTimer = new Timer();
            m_delayedTextChangedTimer.Tick += new EventHandler(this.HandleDelayedTextChangedTimerTick);
            m_delayedTextChangedTimer.Interval = this.DelayedTextChangedTimeout;
        }

        // Stop followed by Start restarts the countdown. With 3000 ms, changes at 0, 1000 and 2500
        // ms raise the event once, at 5500 ms.
        m_delayedTextChangedTimer.Start();
    }

    /// <summary>
    /// Stop the timer and raise the event...
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void HandleDelayedTextChangedTimerTick(object sender, EventArgs e)
    {
        // Stopping first makes the event fire once per pause instead of on every tick.
        Timer timer = sender as Timer;
        timer.Stop();

        //now the timer is stopped an event is raised
        this.OnDelayedTextChanged(EventArgs.Empty);
    }
    #endregion

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            if (m_delayedTextChangedTimer != null)
            {
                m_delayedTextChangedTimer.Stop();
                if (disposing) m_delayedTextChangedTimer.Dispose();
            }
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
    }
}
