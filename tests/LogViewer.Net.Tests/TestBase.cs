using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using LogViewer.Net;
using LogViewer.Net.Utils;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LogViewer.Net.Tests
{
    /// <summary>
    /// Every test runs as the program does under Mono: APPDATA, TEMP and the event log point into a folder of its own,
    /// and message boxes are not shown (UTILS.UNIT_TESTS, UTILS.ServiceMode).
    /// </summary>
    public abstract class TestBase
    {
        protected static readonly string Root = Path.Combine(Path.GetTempPath(), "LogViewer.Net.Tests-" + Guid.NewGuid().ToString("N"));
        protected static readonly string Temp = Path.Combine(Root, "temp");

        static TestBase()
        {
            Directory.CreateDirectory(Temp);
            Directory.CreateDirectory(Path.Combine(Root, "appdata"));
            Directory.CreateDirectory(Path.Combine(Root, "eventlog"));
            Environment.SetEnvironmentVariable("APPDATA", Path.Combine(Root, "appdata"));
            Environment.SetEnvironmentVariable("TEMP", Temp);
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + Path.Combine(Root, "eventlog"));
            UTILS.UNIT_TESTS = true;
            UTILS.ServiceMode = true;
        }

        protected static string NewFile(string text)
        {
            return NewFile(Encoding.ASCII.GetBytes(text), ".log");
        }

        protected static string NewFile(byte[] bytes, string extension)
        {
            string fileName = Path.Combine(Temp, Guid.NewGuid().ToString("N") + extension);
            File.WriteAllBytes(fileName, bytes);
            return fileName;
        }

        /// <summary>
        /// The options as the main window reads them at start.
        /// </summary>
        protected static COptions Options
        {
            get
            {
                COptions options = COptions.OptionsInstance;
                if (options.PlugInManager == null)
                {
                    options.Read();
                    FontManager.SetOptions(options);
                    options.PlugInManager = new lvPluginsManager(options, null);
                }
                return options;
            }
        }

        protected static IndexedTextFile Index(string fileName, int encoding = 0, lvFilter filter = null)
        {
            IndexedTextFile idt = new IndexedTextFile(fileName, encoding);
            Assert.True(idt.LoadIndex(false, null, filter));
            return idt;
        }

        protected static string[] AllLines(IndexedTextFile idt)
        {
            return Enumerable.Range(0, idt.Index.Count).Select(idt.Lines).ToArray();
        }

        protected static void Pump(int milliseconds = 300)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            } while (DateTime.Now < end);
        }

        /// <summary>
        /// Pumps until done says so, for five seconds at most.
        /// </summary>
        protected static void PumpUntil(Func<bool> done)
        {
            for (int i = 0; i < 50 && !done(); i++)
            {
                Pump(100);
            }
        }

        /// <summary>
        /// Serves text once over http on this machine, from a thread of its own; returns the address. The listener stays
        /// open, so that closing it cannot cut the answer short.
        /// </summary>
        protected static string ServeOnce(string text, out Thread serve)
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            string prefix = string.Format("http://127.0.0.1:{0}/", ((IPEndPoint)free.LocalEndpoint).Port);
            free.Stop();
            HttpListener server = new HttpListener();
            server.Prefixes.Add(prefix);
            server.Start();
            serve = new Thread(() =>
            {
                HttpListenerContext c = server.GetContext();
                byte[] body = Encoding.ASCII.GetBytes(text);
                c.Response.OutputStream.Write(body, 0, body.Length);
                c.Response.Close();
            }) { IsBackground = true };
            serve.Start();
            return prefix + "served.log";
        }

        /// <summary>
        /// The main window as Program.Main starts it, shown, with the files on its command line opened.
        /// </summary>
        protected static frmMDI StartMainWindow(params string[] files)
        {
            // Each main window reads the options again, as at a start; the recent files would be read twice.
            Options.LastFiles.Clear();
            frmMDI mdi = new frmMDI(new CommandLine(new[] { "LogViewer.Net.exe" }.Concat(files).ToArray()));
            mdi.Show();
            Pump();
            return mdi;
        }

        /// <summary>
        /// Raises a control's event through its protected On... method, as Windows Forms does for the user's input.
        /// </summary>
        protected static void Raise(Control target, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { e });
        }

        /// <summary>
        /// Clicks a main window's menu command, as a user would.
        /// </summary>
        protected static void Click(frmMDI mdi, string name)
        {
            ToolStripMenuItem item = mdi.MainMenuStrip.Items.OfType<ToolStripMenuItem>()
                .SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>()).Single(i => i.Name == name);
            Assert.True(item.Enabled, name + " is enabled");
            item.PerformClick();
            Pump(100);
        }

        protected static frmLog ActiveLog(frmMDI mdi)
        {
            return (frmLog)mdi.ActiveMdiChild;
        }

        /// <summary>
        /// Answers the next modal dialog of type T as a user would, from a timer that runs inside its modal loop.
        /// </summary>
        protected static void WhenShown<T>(Action<T> answer) where T : Form
        {
            WhenShown(typeof(T).Name, f => answer((T)f));
        }

        /// <summary>
        /// By the form's name, for the plug-ins' dialogs, whose types the program loads from its data folder.
        /// </summary>
        protected static void WhenShown(string formName, Action<Form> answer)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == formName && f.Visible);
                if (dialog != null)
                {
                    timer.Stop();
                    timer.Dispose();
                    answer(dialog);
                }
            };
            timer.Start();
        }
    }
}
