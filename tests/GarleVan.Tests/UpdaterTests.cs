/*
 * Tests the updater's command-line parsing. Also checks that InstallUpdates returns false and
 * writes a log entry when it gets no files or only missing ones.
 */
using CommandLine;
using RenriRix.Updater;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Xunit;

namespace GarleVan.Tests
{
    public class UpdaterTests
    {
        [Fact]
        public void Command_line_gives_the_update_files_in_order_and_the_application()
        {
            // "b c.msp" is a single argument with a space, and positional values must keep their
            // order.
            var result = Parser.Default.ParseArguments<Options>(new[] { "a.msi", "b c.msp", "--launchapplication", "x.exe" });

            var options = Assert.IsType<Parsed<Options>>(result).Value;
            Assert.Equal(new[] { "a.msi", "b c.msp" }, options.UpdateFiles);
            Assert.Equal("x.exe", options.LaunchApplication);
        }

        [Fact]
        public async Task InstallUpdates_fails_and_logs_when_no_update_file_is_there()
        {
            var logFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "RenriRix", "Logs");
            // As on a fresh machine, the log folder is not there yet.
            if (Directory.Exists(logFolder))
                Directory.Delete(logFolder, true);
            var logFile = Path.Combine(logFolder, "update.log");

            Assert.False(await new Updater(new List<string>()).InstallUpdates());
            Assert.False(await new Updater(new List<string> { Path.Combine(logFolder, "missing.msi") }).InstallUpdates());

            // The folder was deleted above, so this read passes only if the updater created the
            // folder and log.
            var log = File.ReadAllText(logFile);
            Assert.Contains("no update files found", log);
            Assert.Contains("update files don't exist", log);
        }
    }
}
