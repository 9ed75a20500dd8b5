using CommandLine;
using System;
using System.Windows;
using System.Windows.Threading;

namespace RenriRix.Updater
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            Options = new Options();
            // When parsing fails Updater stays null, and the view then shuts the application down.
            Parser.Default.ParseArguments<Options>(e.Args).WithParsed(options =>
            {
                Options = options;
                Updater = new Updater(Options.UpdateFiles);
            });
        }

        public Updater Updater { get; private set; }
        public Options Options { get; private set; }

        /// <summary>
        /// Logs the exception only; Handled is left false, so the application still terminates.
        /// </summary>
        private void OnUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            Logger.Log(e.Exception);
        }
    }
}
