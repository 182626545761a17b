/*
 * Starts the WinForms application. For any unhandled exception, it writes a report to a
 * timestamped log file, shows that path in an error dialog and ends the process.
 */
using System;
using System.Windows.Forms;
using ProgramatorLX;

using System.Runtime.ExceptionServices;
using System.Security;

namespace Configurator
{
    static class Program
    {
        /// <summary>
        /// Punkt wejścia dla aplikacji.
        /// </summary>
        [STAThread]
        static void Main()
        {

            // The handler is registered before the main form is created, so exceptions raised
            // during startup also reach it.
            AppDomain.CurrentDomain.UnhandledException += UnhandledExceptionHandler;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Application.Run(new frmProgLX());
        }

        static void UnhandledExceptionHandler(Object sender, UnhandledExceptionEventArgs e)
        {

            var exception = e.ExceptionObject as Exception;

            var fileIOService = new Domain.Services.FIleIOService();
            var messageBoxService = new Domain.Services.DialogWindowService();

            // The name carries local time down to the second, so reports written within the same
            // second share a path.
            var filePath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logs", "Error_" + DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss") + ".log");
         
         
            var report = e.ExceptionObject.GetType().ToString() +": " + exception.Message + Environment.NewLine + exception.StackTrace;
            fileIOService.SaveData(filePath, report);

            messageBoxService.ShowErrorMessageBox(filePath);

            // Exit code -1 ends the process once the report has been saved and the dialog shown.
            Environment.Exit(-1); 
            
        }

        static void FirstChanceHandler(object source, FirstChanceExceptionEventArgs e)
        {
         
        }
    }


}
