using System;
using System.Runtime.InteropServices;
using System.Text;

namespace LogViewer.Net
{
    /// <summary>
    /// Shell calls for FolderSelChangedEventArgs: the path of an item ID list, and freeing the list the shell allocated.
    /// </summary>
    internal static class UnManagedMethods
    {
        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        internal static extern bool SHGetPathFromIDList(IntPtr pidl, StringBuilder path);

        internal static void SHMemFree(IntPtr ptr)
        {
            // The shell allocates item ID lists with the COM task allocator.
            Marshal.FreeCoTaskMem(ptr);
        }
    }
}
