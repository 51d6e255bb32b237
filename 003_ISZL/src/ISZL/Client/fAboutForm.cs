using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Reflection;

namespace ISZL.Client
{
    public partial class fAboutForm : Form
    {
        private const string VersionFile = "version.txt";

        public fAboutForm()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void fAboutForm_Load(object sender, EventArgs e)
        {
            string clientVersion = Assembly.GetExecutingAssembly().GetName().Version.Major.ToString() + ".";

            if (File.Exists(VersionFile))
            {
                var lines = File.ReadAllLines(VersionFile);
                if (lines.Length > 0)
                {
                    clientVersion += lines[0];
                }
            }
            lblClientVersion.Text = clientVersion;

            // Any exception from the server version request shows an unavailable message instead
            // of breaking the load.
            try
            {
                lblServerVersion.Text = VCLib.Processes.GetServerVersionProcess.Run();
            }
            catch
            {
                lblServerVersion.Text = "Сервер недоступен";
            }

            lblSystem.Text = @"Дополнительная информация.";
            lblCopyright.Text =
                "Программа защищена законами и международными соглашениями об авторских правах. Полное или " +
                "частичное копирование и распространение продукта любыми средствами запрещено без особого " +
                "разрешения компании ЗАО «Примерсофт» и будет преследоваться по всей строгости международных законов.";

            lblSystem.Text = Environment.OSVersion.ToString();
        }

        /// <summary>
        /// Escape closes the dialog; KeyPreview, set in the designer, lets the form get the key
        /// even when a button has focus.
        /// </summary>
        private void fAboutForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void btnSystem_Click(object sender, EventArgs e)
        {
            // If MSINFO32.EXE cannot be started, a message box is shown instead.
            try
            {
                Process p = new Process();
                p.StartInfo.FileName = "MSINFO32.EXE";
                p.Start();
            }
            catch
            {
                MessageBox.Show("System Information Is Unavailable At This Time");
            }
        }
    }
}
