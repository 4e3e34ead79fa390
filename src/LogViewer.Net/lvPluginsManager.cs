/*
 * Builds the application's plug-in list once, when constructed, from the folder named by the
 * options. Each DLL there contributes one `lvPlugin` per qualifying type, and then, if IronPython
 * support is on, each `.py` file contributes one `IronPythonPlugIn`. An optional label shows
 * progress while files load. Name and type-plus-extension lookups pass through to the list, and
 * `LoadToolsPlugInMenu` builds a menu of the "TextProcessor" plug-ins.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace LogViewer.Net
{
    class lvPluginsManager
    {
        COptions _Options;

        public lvPlugins PlugIns;

        public lvPluginsManager(COptions options, Label lblUserMessage)
        {
            _Options = options;
            // `PlugIns` is assigned inside `Load`, so lookups work as soon as construction
            // finishes.
            Load(PlugInsPath, lblUserMessage);
        }

        public IlvPlugin GetPlugIn(string name)
        {
            return PlugIns.GetPlugIn(name);
        }

        public IlvPlugin GetPlugInFromTypeAndExtension(string plugInType, string extension)
        {
            return PlugIns.GetPlugInFromTypeAndExtension(plugInType, extension);
        }

        public string PlugInsPath
        {
            get
            {
                return _Options.PlugInsPath;
            }
        }

        void Load(string folder, Label lblUserMessage)
        {
            // The list is replaced each load; a missing folder leaves it empty and not null.
            PlugIns = new lvPlugins();
            DirectoryInfo di = new DirectoryInfo(folder);
            if(di.Exists)
            {
                string[] files = Directory.GetFileSystemEntries(folder, "*.dll");
                foreach (string plugInFile in files)
                {
                    if (lblUserMessage != null)
                    {
                        lblUserMessage.Text = string.Format("Loading plug-ins from assembly'{0}'", Path.GetFileName(plugInFile) );
                        UTILS.DoEvents();
                    }
                    // Assembly loading is not wrapped in try/catch, so an exception from a DLL
                    // leaves `Load` and the constructor, unlike the per-script handling below.
                    PlugIns.Add(LoadAssembly(plugInFile));
                }
                // Scripts load after every DLL, so assembly plug-ins come first and win
                // first-match lookups on the same type and extension.
                if (_Options.SupportIronPythonPlugIn)
                {
                    files = Directory.GetFileSystemEntries(folder, "*.py");
                    foreach (string plugInFile in files)
                    {
                        try
                        {
                            if (lblUserMessage != null)
                            {
                                lblUserMessage.Text = string.Format("Loading IronPython plug-in '{0}'", Path.GetFileName(plugInFile));
                                UTILS.DoEvents();
                            }
                            IronPythonPlugIn pythonPlugIn = new IronPythonPlugIn(plugInFile);
                            PlugIns.Add(pythonPlugIn);
                        }
                        catch (System.Exception ex)
                        {
                            // A failing script is reported and skipped, and loading continues with
                            // the next file.
                            UTILS.ReportException(ex, string.Format("Error loading IronPython plug-in '{0}'.\r\nThe plug-in will be ignored.", plugInFile));
                        }
                    }
                }

            }
        }

        lvPlugins LoadAssembly(string assemblyPlugInFile)
        {
            lvPlugins plugins = new lvPlugins();
            Assembly assembly = Assembly.LoadFrom(assemblyPlugInFile);
            Type[] types = assembly.GetTypes();
            foreach (Type type in types)
            {
                // Types with no base type, such as interfaces, are skipped, as are types whose
                // direct base class is named "Form". Any other public type becomes a plug-in
                // entry.
                if (type.BaseType != null && type.BaseType.Name != "Form")
                {
                    if (type.IsPublic)
                    {
                        if (type.Name.ToLower().Length > 0)
                        {
                            plugins.Add(new lvPlugin(type, assemblyPlugInFile));
                        }
                    }
                }
            }
            return plugins;
        }

        internal void LoadToolsPlugInMenu(ToolStripMenuItem m, EventHandler eh)
        {
            // Only plug-ins whose type is "TextProcessor", in any case, appear in this menu.
            lvPlugins ps = PlugIns.GetPluginsOfType("TextProcessor");
            m.DropDownItems.Clear();
            foreach(IlvPlugin plugIn in ps)
            {
                ToolStripMenuItem mi = new ToolStripMenuItem();

                mi.Name = plugIn.Name;
                mi.Size = new System.Drawing.Size(183, 24);
                mi.Text = plugIn.Text;
                // The shared handler tells items apart through `Tag`, which holds the plug-in
                // itself.
                mi.Click += eh;
                mi.Tag = plugIn;
                m.DropDownItems.Add(mi);
            }
        }
    }
}
