// Stand-in for Word starting with a document: loads the add-in as VSTO does (its own config, ThisAddIn_Startup), opens the document and shows the window.
using System;
using System.IO;
using System.Windows.Forms;
using FSCVSTOAuditDocument;
using Microsoft.Office.Tools;
using Word = Microsoft.Office.Interop.Word;

namespace WordHost
{
    internal static class Program
    {
        private const string AddInConfigFile = "TaldaRa.dll.config";

        /// <summary>
        /// Usage: WordHost.exe path/to/document.json
        /// </summary>
        [STAThread]
        private static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("Usage: WordHost.exe <document.json>");
                return 2;
            }

            // VSTO runs an add-in in an application domain of its own whose configuration file is the
            // add-in's TaldaRa.dll.config, so ConfigurationManager.AppSettings reads the add-in's settings.
            // (Setting APP_CONFIG_FILE on the current domain has no effect under Mono.)
            if (AppDomain.CurrentDomain.IsDefaultAppDomain())
            {
                AppDomainSetup setup = new AppDomainSetup
                {
                    ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                    ConfigurationFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, AddInConfigFile),
                };
                AppDomain addInDomain = AppDomain.CreateDomain("TaldaRa", null, setup);
                return addInDomain.ExecuteAssembly(typeof(Program).Assembly.Location, new[] { Path.GetFullPath(args[0]) });
            }

            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += (sender, e) => Log(e.Exception);
            AppDomain.CurrentDomain.UnhandledException += (sender, e) => Log(e.ExceptionObject as Exception);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Word.Application application = new Word.Application();
            CustomTaskPaneCollection customTaskPanes = new CustomTaskPaneCollection();
            ThisAddIn addIn = new ThisAddIn(application, customTaskPanes);
            try
            {
                addIn.ThisAddIn_Startup(addIn, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                // Word disables an add-in whose startup fails and opens the document all the same.
                Log(ex);
            }
            application.Documents.Open(args[0]);
            Application.Run(new HostForm(application, customTaskPanes));
            return 0;
        }

        /// <summary>
        /// Writes an exception that reached the host to standard error; the window keeps running.
        /// </summary>
        internal static void Log(Exception ex)
        {
            Console.Error.WriteLine("WordHost: " + ex);
        }
    }
}
