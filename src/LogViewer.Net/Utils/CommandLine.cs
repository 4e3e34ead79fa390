using System;
using System.Collections.Generic;

namespace LogViewer.Net.Utils
{
    /// <summary>
    /// The program's command line: every argument after the program itself names a file or an http:// address to open.
    /// </summary>
    public class CommandLine
    {
        public string[] Files;

        /// <param name="args">As Environment.GetCommandLineArgs gives them, the program first.</param>
        public CommandLine(string[] args)
        {
            List<string> files = new List<string>();
            for (int i = 1; i < args.Length; i++)
            {
                if (args[i].Length > 0)
                {
                    files.Add(args[i]);
                }
            }
            Files = files.ToArray();
        }
    }
}
