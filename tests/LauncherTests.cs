using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GraphicObjects;
using Xunit;

[Collection("WinForms")]
public class LauncherTests
{
	// Runs Launcher2.Run(args) on a UI thread of its own; onIdle sees the open forms whenever the loop is idle.
	static void RunLauncher(string[] args, Action<Form[]> onIdle)
	{
		var run = Type.GetType("Launcher.Launcher2, Launcher").GetMethod("Run", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
		Exception failure = null;
		var thread = new Thread(() =>
		{
			EventHandler idle = (s, e) => onIdle(Application.OpenForms.Cast<Form>().ToArray());
			Application.Idle += idle;
			try { run.Invoke(null, new object[] { args }); }
			catch (Exception error) { failure = error; }
			finally { Application.Idle -= idle; }
		});
		thread.SetApartmentState(ApartmentState.STA);
		thread.Start();
		Assert.True(thread.Join(TimeSpan.FromSeconds(60)), "the launcher did not return");
		Assert.Null(failure);
	}

	static string SampleFile()
	{
		var doc = new Document();
		for (int i = 0; i < 3; i++)
		{
			var page = new Page();
			page.Children.Add(new LineGraphic(10, 10, 100, 100));
			doc.Children.Add(page);
		}
		return GraphicObjectsTests.Save(doc);
	}

	[Fact]
	public void TpxPreview_OpensPreviewThatRendersEveryPage()
	{
		Assert.NotNull(TestPrinter.Name);
		int pages = 0, rendered = -1;
		RunLauncher(new[] { "tpx", "/pp", SampleFile() }, forms =>
		{
			var preview = forms.OfType<PrintPreviewDialog>().FirstOrDefault();
			if (preview == null || preview.Tag != null)
				return;
			preview.Tag = "seen";
			preview.Document.PrintPage += (s, e) => pages++;
			preview.Document.EndPrint += (s, e) => { rendered = pages; preview.BeginInvoke((Action)preview.Close); };
			preview.PrintPreviewControl.InvalidatePreview();
			preview.PrintPreviewControl.Refresh();
		});
		Assert.Equal(3, rendered);
	}

	[Fact]
	public void TpxPrint_SendsEveryPageToThePrinter()
	{
		string printer = TestPrinter.Name;
		var before = Directory.GetFiles(TestPrinter.Spool, "d*");
		RunLauncher(new[] { "tpx", "/p", SampleFile(), printer }, forms => Array.ForEach(forms, form => form.Close()));
		string job = Assert.Single(Directory.GetFiles(TestPrinter.Spool, "d*").Except(before));
		Assert.Contains("%%Pages: 3", File.ReadAllText(job));
	}

	[Fact]
	public void MalformedTpx_ReachesHandleException()
	{
		string path = Path.GetTempFileName();
		File.WriteAllText(path, "<Document><Children>");
		string log = Path.Combine(Application.StartupPath, "unhandle.log");
		File.Delete(log);
		bool messageShown = false;
		RunLauncher(new[] { "tpx", "/p", path }, forms =>
		{
			foreach (Form form in forms)
			{
				messageShown = true;
				form.Close();
			}
		});
		Assert.True(messageShown);
		Assert.Contains("Handled exception: System.InvalidOperationException", File.ReadAllText(log));
	}

	// The Launcher's App.config: both client schemas, ISZL's main window, signed in as the seeded operator.
	[Fact]
	public void NoArguments_ShowsIszlMainWindowWithTheLogin()
	{
		var launcher = Process.Start(new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Launcher.exe")) { UseShellExecute = false });
		try
		{
			bool shown = false;
			for (int i = 0; i < 60 && !shown && !launcher.HasExited; i++)
			{
				Thread.Sleep(500);
				var windows = Process.Start(new ProcessStartInfo("xwininfo", "-root -tree") { UseShellExecute = false, RedirectStandardOutput = true });
				shown = windows.StandardOutput.ReadToEnd().Contains("\"ИСЗЛ | operator\"");
			}
			Assert.True(shown);
		}
		finally
		{
			if (!launcher.HasExited)
				launcher.Kill();
		}
	}
}
