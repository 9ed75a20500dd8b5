/*
 * A window that starts the update sequence on a worker thread as soon as it is created, then
 * closes the application. StartUpdates reads the Updater and Options that App parsed. It runs
 * UninstallApp, then InstallUpdates in a continuation, and after a successful install it can
 * launch a program. Both the success and failure paths end by calling Shutdown through the
 * dispatcher.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace RenriRix.Updater
{
    /// <summary>
    /// Interaction logic for UpdaterMainView.xaml
    /// </summary>
    public partial class UpdaterMainView : Window
    {
        public UpdaterMainView()
        {
            InitializeComponent();

            // Task.Run keeps UninstallApp's blocking waits off the UI thread.
            Task.Run(() => StartUpdates());
        }

        private void StartUpdates()
        {
            Logger.Log("Starting updater");
            var app = Application.Current as App;

            // No Updater means the command line did not parse: there is nothing to install.
            if (app.Updater == null)
            {
                Logger.Log("Invalid command line");
                // Shutdown has to run on the UI thread, so it is marshalled there from this worker
                // thread.
                Application.Current.Dispatcher.Invoke(() => Application.Current.Shutdown());
                return;
            }

            // The uninstall task's result and any exception it holds are ignored; installation
            // proceeds regardless.
            app.Updater.UninstallApp().ContinueWith(uninstallTask =>
            {
                app.Updater.InstallUpdates().ContinueWith(installTask =>
                {
                    // IsFaulted is checked first because reading Result on a faulted task would
                    // throw.
                    if (installTask.IsFaulted || !installTask.Result)
                    {
                        Logger.Log("Update installation failed");
                        if (installTask.Exception != null)
                            Logger.Log(installTask.Exception);
                    }
                    else
                    {
                        Logger.Log("Update installation successful");
                        if (!string.IsNullOrEmpty(app.Options.LaunchApplication))
                        {
                            try
                            {
                                Logger.Log("Starting " + app.Options.LaunchApplication);
                                // A launch failure is only logged and does not change the
                                // successful outcome.
                                Process.Start(new ProcessStartInfo(app.Options.LaunchApplication));
                            }
                            catch (Exception e)
                            {
                                Logger.Log(e);
                            }
                        }

                    }

                    // Reached on both the success and failure paths.
                    Logger.Log("Shutting down");
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        Application.Current.Shutdown();
                    });
                });
            });
        }
    }
}
