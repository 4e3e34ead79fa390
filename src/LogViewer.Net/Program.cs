/*
 * Entry point on a single-threaded apartment thread. It wraps the full argument array, executable
 * path first, in a CommandLine, turns internal tracing off, sets Windows Forms visual defaults and
 * runs frmMDI with the parsed arguments.
 */
using System;
using System.Windows.Forms;
using LogViewer.Net.Utils;

namespace LogViewer.Net
{
    public static class Program
    {
        public static void AddDebugMessage(string m)
        {
        }

        [STAThread]
        static void Main()
        {
            CommandLine commandLine = new CommandLine(System.Environment.GetCommandLineArgs());
            TRACER.Options.INTERNAL_ON = false;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            AddDebugMessage("*** STARTING ***");
            Application.Run(new frmMDI(commandLine));
        }
    }
}
