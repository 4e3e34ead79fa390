/*
 * Carries the item ID list pointer of a newly selected folder to event handlers. It exposes the
 * pointer as is or converted to a path string, and releases it through SHMemFree when disposed.
 */
using System;
using System.Text;
using LogViewer.Net;

namespace LogViewer.Net
{
    public class FolderSelChangedEventArgs : EventArgs, IDisposable
    {
        private IntPtr pidlNewSelect;

        internal FolderSelChangedEventArgs(IntPtr pidlNewSelect)
        {
            this.pidlNewSelect = pidlNewSelect;
        }


        public IntPtr CurSelFolderPidl
        {
            get { return pidlNewSelect; }
        }


        public string CurSelFolderPath
        {
            get
            {
                // The buffer is sized to 260 characters before SHGetPathFromIDList fills it.
                StringBuilder curSelFolderPath = new StringBuilder(260);

                UnManagedMethods.SHGetPathFromIDList(pidlNewSelect, curSelFolderPath);

                return curSelFolderPath.ToString();
            }
        }


        #region Члены IDisposable

        public void Dispose()
        {
            // After Dispose, neither CurSelFolderPidl nor CurSelFolderPath should be used, as the
            // pointer has been handed to SHMemFree.
            UnManagedMethods.SHMemFree(pidlNewSelect);
        }

        #endregion
    }
}
