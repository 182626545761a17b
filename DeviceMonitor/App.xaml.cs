/*
 * Sets up the WPF application. At startup it installs a process-wide handler for unhandled
 * exceptions, creates the shared inter-tab client and runs the Prism bootstrapper. The handler
 * writes the exception to a log file, shows that file's path and ends the process.
 */
using DeviceMonitor.Core.DragablzTabs;
using Domain.Services;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;

namespace DeviceMonitor
{
    public partial class App : Application
    {
        public static Dragablz.IInterTabClient InterTabClient { get; private set; }

        protected override void OnStartup(StartupEventArgs e)
        {
            // Registered before the bootstrapper runs, so exceptions thrown during startup are
            // logged too.
            AppDomain.CurrentDomain.UnhandledException += UnhandledExceptionHandler;

            InterTabClient = new InterTabClient();

            base.OnStartup(e);
            var bootStrapper = new Bootstrapper();
            bootStrapper.Run();
        }

        void UnhandledExceptionHandler(object sender, UnhandledExceptionEventArgs e)
        {
            var exception = e.ExceptionObject as Exception;
            // Log files go to a logs folder under the application base directory, named by local
            // time down to the second.
            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logs", "Error_" + DateTime.Now.ToString("dd-MM-yyyy-HH-mm-ss") + ".log");
            // Each log holds the exception's type name, its message and its stack trace.
            var fileContent = e.ExceptionObject.GetType().ToString() + ": " + exception.Message + Environment.NewLine + exception.StackTrace;
            IFileIOService fileIoService = new FIleIOService();
            fileIoService.SaveData(path, fileContent);
            IDialogWindowService dialogWindowService = new DialogWindowService();
            dialogWindowService.ShowErrorMessageBox(path);
            Environment.Exit(-1);
        }

        void FirstChanceHandler(object source, System.Runtime.ExceptionServices.FirstChanceExceptionEventArgs e)
        {
        }
    }
}
