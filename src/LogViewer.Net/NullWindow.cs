/*
 * Single IWin32Window whose Handle is always IntPtr.Zero, for use where an owner window must be
 * passed but none exists.
 */
using System;
using System.Windows.Forms;

namespace LogViewer.Net
{
    public class NullWindow : IWin32Window
    {
        private NullWindow() { }

        public IntPtr Handle
        {
            get { return IntPtr.Zero; }
        }


        static IWin32Window soleInstance = new NullWindow();

        public static IWin32Window Window
        {
            get { return soleInstance; }
        }
    }
}
