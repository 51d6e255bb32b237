/*
 * Dialog whose LastName, FirstName and FatherName properties read and write its three text boxes
 * directly, so callers can preset values and read them back after closing.
 */
using System.Windows.Forms;

namespace ISZL.Client;

public partial class FIOForm : Form
{
    public FIOForm()
    {
        InitializeComponent();
    }

    public string LastName
    {
        get { return LastNameTextBox.Text; }
        set { LastNameTextBox.Text = value; }
    }
    public string FirstName
    {
        get { return FirstNameTextBox.Text; }
        set { FirstNameTextBox.Text = value; }
    }
    public string FatherName
    {
        get { return FatherNameTextBox.Text; }
        set { FatherNameTextBox.Text = value; }
    }
}
