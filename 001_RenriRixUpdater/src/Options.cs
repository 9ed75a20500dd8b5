/*
 * Command-line options: positional update file paths, plus an optional program to launch
 * afterwards.
 */
using CommandLine;
using System.Collections.Generic;

namespace RenriRix.Updater
{
    public class Options
    {
        [Value(0)]
        public IList<string> UpdateFiles { get; set; }

        [Option(Required = false)]
        public string LaunchApplication { get; set; }
    }
}
