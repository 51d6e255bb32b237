using System;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Threading;

// Printing on Mono needs a printer that CUPS lists. So that no test prints on a real printer, a private cupsd is started
// on a socket file with one queue whose device is /dev/null; the documents sent to it stay in its spool folder.
static class TestPrinter
{
	static readonly Lazy<string> name = new Lazy<string>(Install);

	public static string Name => name.Value;

	// Where the private cupsd keeps the documents sent to the queue.
	public static string Spool { get; private set; }

	// libcups keeps the server it first used, so the queue is set up before any test touches printing.
	[System.Runtime.CompilerServices.ModuleInitializer]
	internal static void Start()
	{
		try { _ = Name; } catch (InvalidOperationException) { }
		// Mono's file dialogs open in the folder they last used (~/.mono/mwf_config), else in the desktop folder, and
		// refuse to save while that folder is missing.
		Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
	}

	// libcups reads the native environment, which Mono's SetEnvironmentVariable does not reach.
	[System.Runtime.InteropServices.DllImport("libc")]
	static extern int setenv(string name, string value, int overwrite);

	static string Install()
	{
		if (File.Exists("/usr/sbin/cupsd"))
		{
			string dir = Path.Combine(Path.GetTempPath(), "iszl-cups-" + Process.GetCurrentProcess().Id);
			Spool = Path.Combine(dir, "spool");
			foreach (string sub in new[] { "state", "cache", "spool", "tmp" })
				Directory.CreateDirectory(Path.Combine(dir, sub));
			File.WriteAllText(Path.Combine(dir, "cups-files.conf"), string.Format(
				"ServerRoot {0}\nStateDir {0}/state\nCacheDir {0}/cache\nRequestRoot {0}/spool\nTempDir {0}/tmp\nErrorLog {0}/error_log\nAccessLog {0}/access_log\nPageLog {0}/page_log\n", dir));
			File.WriteAllText(Path.Combine(dir, "cupsd.conf"), "Listen " + dir + "/cups.sock\nBrowsing Off\n<Location />\n  Order allow,deny\n  Allow all\n</Location>\n<Policy default>\n  <Limit All>\n    Order deny,allow\n  </Limit>\n</Policy>\n");
			// The watcher ends cupsd as soon as this test process is gone.
			Process.Start(new ProcessStartInfo("sh", string.Format("-c \"/usr/sbin/cupsd -f -c {0}/cupsd.conf -s {0}/cups-files.conf >/dev/null 2>&1 & while kill -0 {1} 2>/dev/null; do sleep 1; done; kill $!; rm -rf {0}\"", dir, Process.GetCurrentProcess().Id))
				{ UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
			string socket = Path.Combine(dir, "cups.sock");
			for (int i = 0; i < 100 && !File.Exists(socket); i++)
				Thread.Sleep(100);
			Environment.SetEnvironmentVariable("CUPS_SERVER", socket);
			setenv("CUPS_SERVER", socket, 1);
			Process.Start("/usr/sbin/lpadmin", "-p ISZLTest -E -v file:///dev/null").WaitForExit();
		}
		return PrinterSettings.InstalledPrinters.Count > 0
			? PrinterSettings.InstalledPrinters[0] : throw new InvalidOperationException("No printer installed (CUPS queue needed)");
	}
}

// Mono's WinForms runs one UI at a time: the classes that open forms or print do not run in parallel.
[Xunit.CollectionDefinition("WinForms", DisableParallelization = true)]
public class WinFormsCollection { }

namespace System.Runtime.CompilerServices
{
	[AttributeUsage(AttributeTargets.Method)]
	sealed class ModuleInitializerAttribute : Attribute { }
}
