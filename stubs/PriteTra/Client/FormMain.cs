// Stand-in for the platform's client shell (not in the repository): the client program's first window. From the
// program's App.config it starts the schemas (ServerSchemaStarters, then ClientSchemaStarters: ';'-separated type
// names; the server schemas run in this process, the local mode, so the client's processes reach their
// handlers) on the seed data (SeedData), signs in the seeded user named by Login (the sign-in stand-in), and
// shows the main window (MainForm: its type) in its own place; closing the main window ends the program.
using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using PriteTra.Common;
using PriteTra.Common.Holders;
using VCLib.Entities;

namespace Client
{
    public class FormMain : Form
    {
        public FormMain()
        {
            var settings = ConfigurationManager.AppSettings;
            var starter = new Starter(false);
            foreach (var key in settings.AllKeys)
                starter.Settings[key] = settings[key];
            var seed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, settings["SeedData"] ?? "SeedData.xml");
            if (File.Exists(seed))
                starter.DataFile = seed;
            starter.AddComponent(PriteTra.Client.Holders.ParameterHolder.Key, typeof(PriteTra.Client.Holders.ParameterHolder));
            starter.AddSchemaStarters(settings["ServerSchemaStarters"]);
            starter.AddSchemaStarters(settings["ClientSchemaStarters"]);
            starter.Start();
            ParametersHolder.CurrentHolder.User = BASE_USERS.FindByLogin(settings["Login"]);

            MainWindow = (Form)Activator.CreateInstance(Type.GetType(settings["MainForm"] ?? "VCLib.Client.UserInterface.MainForm, PriteTra", true));
            (MainWindow as VCLib.Client.UserInterface.MainForm)?.Start();
            ShowInTaskbar = false;
            Opacity = 0;
        }

        /// <summary>The main window shown in this form's place.</summary>
        public Form MainWindow { get; }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Hide();
            MainWindow.FormClosed += (s, a) => Close();
            MainWindow.Show();
        }
    }
}
