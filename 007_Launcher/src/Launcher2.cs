/*
 * Starts a WinForms client and acts as its safety net for errors. Main attaches process-wide and
 * UI-thread exception handlers, then calls Run. Run applies the thread culture and app.config
 * settings, and registers the .tpx file association if none exists yet. It then either opens or
 * prints the document named on the command line, or shows the main form. The shared static
 * logUnhandledExceptions decides whether the handlers append to unhandle.log beside the executable
 * or just show the full exception text.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using Client;
using VCLib;
using GraphicObjects;
using System.Drawing;
using System.Drawing.Printing;

namespace Launcher
{
    [ComVisible(false)]
    internal partial class Launcher2
    {
        /// <summary>
        /// Starts as true so errors raised before Run reads the configuration are logged; Run then
        /// overwrites it from the EnableUnhandledExceptionLogging setting.
        /// </summary>
        private static bool logUnhandledExceptions = true;

        /// <summary>
        /// Handles exceptions that no code caught, on any thread. If the cast below fails or the
        /// log cannot be written, the outer catch reports that secondary error in a message box
        /// instead.
        /// </summary>
        private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                Exception exception = (Exception)e.ExceptionObject;
                if (Launcher2.logUnhandledExceptions)
                {
                    string logPath = Path.Combine(Application.StartupPath, "unhandle.log");
                    // File.AppendText creates the file if it is missing, so each crash adds to one
                    // growing log instead of replacing it.
                    StreamWriter writer = File.AppendText(logPath);
                    try
                    {
                        writer.WriteLine("Exception stack trace: {0}", e.ToString());
                        // ExceptionObject can be any object or null, so this writes a "<NULL>"
                        // marker rather than calling ToString on null.
                        writer.WriteLine("Exception object: {0}", e.ExceptionObject == null ? "<NULL>" : e.ExceptionObject.ToString());
                        writer.WriteLine("IsTerminating: {0}", e.IsTerminating);
                        // Close and the Dispose in finally both release the file; calling Dispose
                        // after Close is harmless for StreamWriter.
                        writer.Close();
                    }
                    finally
                    {
                        if (writer != null)
                            ((IDisposable)writer).Dispose();
                    }
                    // The user only sees a generic message to contact the developers, because the
                    // details are already in the log.
                    MessageBox.Show("Уважаемый пользователь. Вывод этого окна сообщения означает, что в программе произошла критическая ошибка. Пожалуйста, свяжитесь с разработчиками программы и проинформируйте об этой ошибке.", "Критическая ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // When logging is off, the full exception text is shown directly so the
                    // details are not lost.
                    MessageBox.Show(exception.ToString(), "Критическая ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception error)
            {
                // Catches failures of the handler itself, such as a failed cast or an unwritable
                // log file.
                MessageBox.Show(error.ToString(), "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Receives exceptions thrown inside the WinForms message loop. HandleException is tried
        /// first, and the log fallback runs only if HandleException itself throws.
        /// </summary>
        private static void OnThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            try
            {
                Launcher2.HandleException(e.Exception);
            }
            catch (Exception error)
            {
                if (Launcher2.logUnhandledExceptions)
                {
                    string logPath = Path.Combine(Application.StartupPath, "unhandle.log");
                    StreamWriter writer = File.AppendText(logPath);
                    try
                    {
                        // Each WriteLine is wrapped on its own, so a failure writing the first
                        // entry still lets the second entry and Close run.
                        try
                        {
                            writer.WriteLine("Thread exception stack trace: {0}", e.Exception.ToString());
                        }
                        catch
                        {
                        }
                        try
                        {
                            writer.WriteLine("Exception stack trace: {0}", error.ToString());
                        }
                        catch
                        {
                        }
                        writer.Close();
                    }
                    finally
                    {
                        if (writer != null)
                            ((IDisposable)writer).Dispose();
                    }
                    // Same user-facing notice as the unhandled-exception path, shown after both
                    // exceptions are written to the log.
                    MessageBox.Show("Уважаемый пользователь. Вывод этого окна сообщения означает, что в программе произошла критическая ошибка. Пожалуйста, свяжитесь с разработчиками программы и проинформируйте об этой ошибке.", "Критическая ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show(error.ToString(), "Критическая ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Loads the file, then either prints it straight away (print true, printerName null when
        /// no printer was given) or shows it in a preview window. The preview window runs its own
        /// message loop, and both disposables are released only after it closes.
        /// </summary>
        private static void OpenDocument(string fileName, bool print, string printerName)
        {
            GraphicObjects.Document document = Document.LoadFromFile(fileName);
            if (print)
            {
                PrintDocument printDocument = new PrintDocument();
                try
                {
                    document.Print(printDocument, printerName);
                }
                finally
                {
                    if (printDocument != null)
                        ((IDisposable)printDocument).Dispose();
                }
            }
            else
            {
                PrintPreviewDialog previewDialog = new PrintPreviewDialog();
                try
                {
                    PrintDocument previewDocument;
                    previewDialog.Document = previewDocument = new PrintDocument();
                    try
                    {
                        previewDialog.ShowIcon = false;
                        previewDialog.UseAntiAlias = true;
                        // These Form members are assigned through a Form-typed reference; the
                        // result is a preview window that can be minimized and appears in the
                        // taskbar.
                        Form previewForm = previewDialog;
                        previewForm.MinimizeBox = true;
                        previewForm.ShowInTaskbar = true;
                        // Application.Run blocks until the preview form closes, so the finally
                        // blocks below dispose the document and dialog only afterwards.
                        Application.Run(Launcher2.WithDefaultFont(document.CreatePreviewForm(previewDialog)));
                    }
                    finally
                    {
                        if (previewDocument != null)
                            ((IDisposable)previewDocument).Dispose();
                    }
                }
                finally
                {
                    if (previewDialog != null)
                        ((IDisposable)previewDialog).Dispose();
                }
            }
        }

        /// <summary>
        /// WinForms dialogs and OLE features such as the clipboard need a single-threaded apartment
        /// on the main thread.
        /// </summary>
        [System.STAThreadAttribute]
        private static void Main(string[] args)
        {
            AppDomain domain = AppDomain.CurrentDomain;
            // Both handlers are attached before Run, so configuration parsing and registry work
            // are also covered.
            domain.UnhandledException += new UnhandledExceptionEventHandler(Launcher2.OnUnhandledException);
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Launcher2.OnThreadException);
            Launcher2.Run(args);
        }

        private static void Run(string[] args)
        {
            // This must be called before any window is created, or WinForms throws; that is why it
            // comes first.
            Application.SetCompatibleTextRenderingDefault(false);
            // All later formatting on this thread uses Russian conventions, for example a comma as
            // the decimal separator.
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo("ru-RU");
            string loggingSetting = System.Configuration.ConfigurationManager.AppSettings.Get("EnableUnhandledExceptionLogging");
            // Logging is on when the setting is missing or exactly "0", and off for any other
            // value.
            Launcher2.logUnhandledExceptions = loggingSetting == null || loggingSetting.Equals("0");
            string visualStylesSetting = System.Configuration.ConfigurationManager.AppSettings.Get("EnableVisualStyles");
            // Accepts "1" or "true" in any letter case; an empty or missing value leaves visual
            // styles off.
            if (!string.IsNullOrEmpty(visualStylesSetting) && (visualStylesSetting.Equals("1") || String.Compare(visualStylesSetting, "true", StringComparison.InvariantCultureIgnoreCase) == 0))
            {
                Application.EnableVisualStyles();
            }
            // The matching Semaphore.CloseSemaphores call happens only on the main-form path at
            // the end of Run.
            Semaphore.SetSemaphorePath(false);
            string fontSetting = System.Configuration.ConfigurationManager.AppSettings.Get("SetDefaultFont");
            string highDpiSetting;
            if (!string.IsNullOrEmpty(fontSetting))
            {
                // Example: "Tahoma, 9" splits into "Tahoma" and "9" and gives a 9-point Tahoma.
                // Empty parts are dropped, so "Tahoma,,9" also works. Any count other than two is
                // ignored. The size is parsed with the invariant culture, so "8.25" works despite
                // the ru-RU culture. A non-numeric size throws here, uncaught, and reaches the
                // unhandled-exception handler.
                string[] fontParts = Array.FindAll(Array.ConvertAll(fontSetting.Split(','), part => part.Trim()), part => part.Length != 0);
                if (fontParts.Length == 2)
                {
                    Launcher2.SetDefaultFont(new Font(fontParts[0], Convert.ToSingle(fontParts[1], System.Globalization.CultureInfo.InvariantCulture)));
                }
            }
            highDpiSetting = System.Configuration.ConfigurationManager.AppSettings.Get("SetHighDpiMode");
            // Same "1" or case-insensitive "true" test as for visual styles.
            if (!string.IsNullOrEmpty(highDpiSetting) && (highDpiSetting.Equals("1") || String.Compare(highDpiSetting, "true", StringComparison.InvariantCultureIgnoreCase) == 0))
            {
                Launcher2.SetHighDpiMode();
            }
            // The .tpx association is written only when HKEY_CLASSES_ROOT has no .tpx key. Any
            // failure, such as missing write access, is silently ignored so startup continues.
            try
            {
                string executablePath = Path.GetFullPath(Application.ExecutablePath);
                Microsoft.Win32.RegistryKey extensionKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(".tpx");
                if (extensionKey == null)
                {
                    Microsoft.Win32.RegistryKey createdKey = extensionKey = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(".tpx");
                    try
                    {
                        Microsoft.Win32.RegistryKey shellKey = extensionKey.CreateSubKey("shell");
                        try
                        {
                            Microsoft.Win32.RegistryKey openKey = shellKey.CreateSubKey("open");
                            try
                            {
                                Microsoft.Win32.RegistryKey openCommandKey = openKey.CreateSubKey("command");
                                try
                                {
                                    // The default value becomes the open verb: exe tpx "file". It
                                    // matches the argument parsing below, where args[1] is the
                                    // file path.
                                    openCommandKey.SetValue(null, "\"" + executablePath + "\" tpx \"%1\"", Microsoft.Win32.RegistryValueKind.String);
                                }
                                finally
                                {
                                    if (openCommandKey != null)
                                        ((IDisposable)openCommandKey).Dispose();
                                }
                            }
                            finally
                            {
                                if (openKey != null)
                                    ((IDisposable)openKey).Dispose();
                            }
                            Microsoft.Win32.RegistryKey printKey = shellKey.CreateSubKey("print");
                            try
                            {
                                Microsoft.Win32.RegistryKey printCommandKey = printKey.CreateSubKey("command");
                                try
                                {
                                    // Print verb: tpx /p "file", which prints to the default
                                    // printer because printerName stays null.
                                    printCommandKey.SetValue(null, "\"" + executablePath + "\" tpx /p \"%1\"", Microsoft.Win32.RegistryValueKind.String);
                                }
                                finally
                                {
                                    if (printCommandKey != null)
                                        ((IDisposable)printCommandKey).Dispose();
                                }
                            }
                            finally
                            {
                                if (printKey != null)
                                    ((IDisposable)printKey).Dispose();
                            }
                            Microsoft.Win32.RegistryKey printToKey = shellKey.CreateSubKey("printto");
                            try
                            {
                                Microsoft.Win32.RegistryKey printToCommandKey = printToKey.CreateSubKey("command");
                                try
                                {
                                    // Printto verb: the shell fills %2 with the printer name,
                                    // which becomes args[3] below.
                                    printToCommandKey.SetValue(null, "\"" + executablePath + "\" tpx /p \"%1\" \"%2\"", Microsoft.Win32.RegistryValueKind.String);
                                }
                                finally
                                {
                                    if (printToCommandKey != null)
                                        ((IDisposable)printToCommandKey).Dispose();
                                }
                            }
                            finally
                            {
                                if (printToKey != null)
                                    ((IDisposable)printToKey).Dispose();
                            }
                        }
                        finally
                        {
                            if (shellKey != null)
                                ((IDisposable)shellKey).Dispose();
                        }
                    }
                    finally
                    {
                        // createdKey and extensionKey are the same key object, so this disposes
                        // the newly created .tpx key.
                        if (createdKey != null)
                            ((IDisposable)createdKey).Dispose();
                    }
                }
                else
                {
                    ((IDisposable)extensionKey).Dispose();
                }
            }
            catch
            {
            }
            // Any arguments mean document mode. Unless args[0] is "tpx" (case-insensitive),
            // nothing happens and Run returns without showing a window. Example: tpx /p a.tpx
            // "Printer1" gives OpenDocument("a.tpx", true, "Printer1"). A bare "tpx", or "/p" or
            // "/pp" with no file, does nothing.
            if (args.Length != 0)
            {
                try
                {
                    if (String.Compare(args[0], "tpx", true) == 0)
                    {
                        if (args.Length == 1)
                        {
                        }
                        else
                        {
                            if (String.Compare(args[1], "/p", true) == 0)
                            {
                                if (args.Length > 2)
                                {
                                    if (args.Length > 3)
                                    {
                                        Launcher2.OpenDocument(args[2], true, args[3]);
                                    }
                                    else
                                    {
                                        Launcher2.OpenDocument(args[2], true, null);
                                    }
                                }
                            }
                            else if (String.Compare(args[1], "/pp", true) == 0)
                            {
                                if (args.Length > 2)
                                {
                                    Launcher2.OpenDocument(args[2], false, null);
                                }
                            }
                            else
                            {
                                // Any second argument other than /p or /pp is taken as the file
                                // path and opened in preview.
                                Launcher2.OpenDocument(args[1], false, null);
                            }
                        }
                    }
                }
                catch (Exception error)
                {
                    // Document-mode errors go to HandleException rather than the
                    // unhandled-exception handlers.
                    Launcher2.HandleException(error);
                }
            }
            else
            {
                try
                {
                    Form mainForm;
                    // The Local\ prefix limits the mutex to the current session.
                    string mutexName = "Local\\{29C32CEC-433D-4fa6-9344-CF53E3D23F40}";
                    System.Threading.Mutex mutex = new System.Threading.Mutex(false, mutexName);
                    try
                    {
                        // WaitOne(0) does not block. The mutex is held only while the flag is set
                        // and FormMain is built, and it is released before the message loop
                        // starts. So this return only skips a launch that overlaps another
                        // instance's startup. An early return also skips the cleanup below.
                        if (!mutex.WaitOne(0, false))
                        {
                            return;
                        }
                        try
                        {
                            VCLib.SingleInstance.SetSingleInstanceFlag("PriteTra.Client");
                            mainForm = new FormMain();
                        }
                        finally
                        {
                            mutex.ReleaseMutex();
                        }
                    }
                    finally
                    {
                        if (mutex != null)
                            ((IDisposable)mutex).Dispose();
                    }
                    // Runs the main message loop until the main form closes; the font from
                    // SetDefaultFont is applied through WithDefaultFont.
                    Application.Run(Launcher2.WithDefaultFont(mainForm));
                }
                catch (Exception error)
                {
                    Launcher2.HandleException(error);
                }
                try
                {
                    // Cleanup errors are ignored so the single-instance context is still closed.
                    Semaphore.CloseSemaphores();
                }
                catch
                {
                }
                try
                {
                    VCLib.SingleInstance.CloseSingleInstanceContext();
                    // Environment.Exit ends the process with code 0 even if foreground threads are
                    // still running. If CloseSingleInstanceContext throws, Exit is skipped and Run
                    // simply returns.
                    Environment.Exit(0);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Every member shown is static; this constructor does nothing.
        /// </summary>
        public Launcher2()
        {
        }
    }
}
