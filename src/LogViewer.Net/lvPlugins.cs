/*
 * Holds the loaded plug-ins in load order and answers lookups by type, extension and name,
 * returning the first match or null. `GetPluginsOfType` filters by type, case-insensitively, and a
 * null type means all plug-ins; the three `Populate` overloads use it to fill a menu, combo box or
 * list box. Each UI item carries the plug-in object, as `Tag` on menu items and as the item itself
 * in lists, so handlers can reach it directly.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LogViewer.Net
{
    internal class lvPlugins : List<IlvPlugin>
    {

        public lvPlugins():base()
        {
        }

        public IlvPlugin GetPlugInFromTypeAndExtension(string plugInType, string extension)
        {
            foreach (IlvPlugin plugIn in this)
            {
                // The first plug-in in list order whose type matches case-insensitively and that
                // accepts the extension wins.
                if (plugIn.PlugInType.ToLower() == plugInType.ToLower() && plugIn.SupportExtension(extension))
                    return plugIn;
            }
            return null;
        }

        public IlvPlugin GetPlugIn(string name)
        {
            foreach (IlvPlugin plugIn in this)
            {
                // The name compare ignores case, so "csv" finds a plug-in named "Csv".
                if (plugIn.Name.ToLower() == name.ToLower())
                    return plugIn;
            }
            return null;
        }

        public void Populate(ToolStripMenuItem m, string plugInType, EventHandler e, string selectedPlugInName)
        {
            // Clearing first keeps repeated calls from adding duplicate entries.
            m.DropDownItems.Clear();
            foreach (IlvPlugin plugIn in this.GetPluginsOfType(plugInType))
            {
                ToolStripItem item = m.DropDownItems.Add(plugIn.Text, null, e);
                item.Tag = plugIn;
                ToolStripMenuItem mi = item as ToolStripMenuItem;
                // The checked state uses an exact, case-sensitive name compare, unlike
                // `GetPlugIn`.
                mi.Checked = plugIn.Name == selectedPlugInName;
            }
        }

        public void Populate(ComboBox b, string plugInType, string selectPlugInName)
        {
            // The combo box is not cleared first; if several plug-ins share the name, the last one
            // added stays selected.
            foreach (IlvPlugin plugIn in this.GetPluginsOfType(plugInType))
            {
                b.Items.Add(plugIn);
                if (plugIn.Name == selectPlugInName)
                {
                    b.SelectedIndex = b.Items.Count - 1;
                }
            }
        }

        public void Populate(ListBox b, string plugInType)
        {
            foreach (IlvPlugin plugIn in this.GetPluginsOfType(plugInType))
            {
                b.Items.Add(plugIn);
            }
        }

        public void Add(lvPlugins plugIns)
        {
            foreach (IlvPlugin plugIn in plugIns)
            {
                // The same plug-in objects are shared between both lists; nothing is copied.
                this.Add(plugIn);
            }
        }

        public lvPlugins GetPluginsOfType(string plugInTypeName)
        {
            lvPlugins ps = new lvPlugins();
            foreach (IlvPlugin plugIn in this)
            {
                // A null type name selects every plug-in; otherwise both sides are lowercased
                // before comparing.
                if (plugInTypeName == null || plugInTypeName.ToLower() == plugIn.PlugInType.ToLower())
                {
                    ps.Add(plugIn);
                }
            }
            return ps;
        }
    }
}
