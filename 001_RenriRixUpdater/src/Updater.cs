/*
 * Installs Windows Installer packages and patches by running msiexec once for each file, one after
 * another, and logs every step. InstallUpdates keeps only the paths that exist and awaits
 * InstallUpdate for each of them. It reports true only when every attempted install exits with
 * code 0. StartProcess turns a process's Exited event into an awaitable exit code. UninstallApp
 * runs msiexec /x for an installed product matched by a fixed name and blocks until that finishes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MSINet;

namespace RenriRix.Updater
{
    public class Updater
    {
        private IList<string> _updateFiles;

        public Updater(IList<string> updateFiles)
        {
            _updateFiles = updateFiles;
        }

        public async Task<bool> InstallUpdates()
        {
            // For a null list, _updateFiles?.Count is null and prints as an empty string.
            Logger.Log($"Updater started. Trying to apply {_updateFiles?.Count} updates: " + (_updateFiles != null ? string.Join(", ", _updateFiles) : "<null parameter>"));

            if (_updateFiles == null || _updateFiles.Count == 0)
            {
                Logger.Log("no update files found");
                return false;
            }

            // Missing paths are dropped without a log entry and do not make the result false.
            var existingFiles = _updateFiles.Where(c => File.Exists(c)).ToArray();

            if (existingFiles.Length == 0)
            {
                Logger.Log("update files don't exist");
                return false;
            } 

            var result = true;
            foreach (var updateFile in existingFiles)
            {
                // &= still attempts every file after a failure: for results true, false and true,
                // all three run and the method returns false.
                result &= await InstallUpdate(updateFile);
            }

            return result;
        }

        public Task<bool> UninstallApp()
        {
            // When no installed product matches, nothing runs and the method still returns true.
            var info = InstalledProduct.EnumerateInstalledProducts().FirstOrDefault(c => c.ProductName == "GarleVan");

            if (info != null)
            {
                var product = info.LocalPackage;
                if (!string.IsNullOrEmpty(product))
                {
                    var cmd = @"/x {0}";

                    using Process proc = new Process();
                    var startInfo = new ProcessStartInfo();
                    proc.StartInfo = startInfo;
                    proc.StartInfo.Verb = "runas";
                    startInfo.UseShellExecute = false;
                    startInfo.RedirectStandardError = true;
                    startInfo.FileName = "msiexec.exe";
                    // {0} becomes the product's local package path, giving msiexec /x followed by
                    // that path.
                    startInfo.Arguments = string.Format(cmd, product);

                    proc.Start();
                    proc.WaitForExit();

                    // Blocks the calling thread for 30 more seconds after msiexec exits.
                    Thread.Sleep(30000);
                }
            }
            // The task is already complete, because all of the work above runs synchronously on
            // the caller's thread.
            return Task.FromResult(true);
        }

        private async Task<bool> InstallUpdate(string updateFile)
        {
            // A .msp extension selects /p to apply a patch; any other file is installed with /i.
            var installCommand = Path.GetExtension(updateFile).EndsWith("msp", StringComparison.InvariantCultureIgnoreCase) ? "/p" : "/i";
            var parameters = $"{installCommand} {string.Join(";", $"\"{updateFile}\"")} /passive /norestart /qn";
            var si = new ProcessStartInfo("msiexec", parameters)
            {
                Verb = "runas",
                UseShellExecute = true
            };

            Logger.Log("Starting msiexec with parameters " + parameters);

            // The -1 is never read: if the start fails, the catch returns false first.
            int exitCode = -1;
            try
            {
                exitCode = await StartProcess(si);
            }
            catch (Exception e)
            {
                Logger.Log(e);
                return false;
            }

            if (exitCode == 0)
            {
                Logger.Log("msiexec completed successfuly");

                // remove update file
                try
                {
                    // The file is deleted only after exit code 0; a delete failure is logged and
                    // still counts as success.
                    File.Delete(updateFile);
                }
                catch (Exception e)
                {
                    Logger.Log(e);
                }

                return true;
            }
            else
            {
                Logger.Log("msiexec exited with code " + exitCode);
                return false;
            }
        }

        private static Task<int> StartProcess(ProcessStartInfo si)
        {
            // Completes with the exit code once the Exited handler runs.
            var completionSource = new TaskCompletionSource<int>();

            EventHandler exitedHandler = null;
            exitedHandler = (s, e) =>
            {
                var process = s as Process;
                // Unsubscribes, completes the task, and disposes the process only after its exit
                // code has been read.
                process.Exited -= exitedHandler;
                completionSource.SetResult(process.ExitCode);
                process.Dispose();
            };

            Process proc = new Process()
            {
                StartInfo = si
            };

            proc.Exited += exitedHandler;
            // Exited is raised only when EnableRaisingEvents is true.
            proc.EnableRaisingEvents = true;
            // If Start throws, the task never completes, and the exception reaches InstallUpdate's
            // catch instead.
            proc.Start();
            return completionSource.Task;
        }
    }
}
