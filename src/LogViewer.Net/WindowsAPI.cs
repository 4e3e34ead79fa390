/*
 * Opens the shell's Properties dialog for a file by calling ShellExecuteEx with the properties
 * verb.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace LogViewer.Net {
  class WindowsAPI {
    private const int SW_SHOW = 5;
    private const uint SEE_MASK_INVOKEIDLIST = 12;

    [StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct SHELLEXECUTEINFO {
      public int cbSize;
      public uint fMask;
      public IntPtr hwnd;
      [MarshalAs(UnmanagedType.LPTStr)]
      public string lpVerb;
      [MarshalAs(UnmanagedType.LPTStr)]
      public string lpFile;
      [MarshalAs(UnmanagedType.LPTStr)]
      public string lpParameters;
      [MarshalAs(UnmanagedType.LPTStr)]
      public string lpDirectory;
      public int nShow;
      public IntPtr hInstApp;
      public IntPtr lpIDList;
      [MarshalAs(UnmanagedType.LPTStr)]
      public string lpClass;
      public IntPtr hkeyClass;
      public uint dwHotKey;
      public IntPtr hIcon;
      public IntPtr hProcess;
    }

    [DllImport("shell32.dll", CharSet = CharSet.Auto)]
    private static extern bool ShellExecuteEx(ref SHELLEXECUTEINFO lpExecInfo);

    public static void ShowFileProperties(string Filename) {
      SHELLEXECUTEINFO info = new SHELLEXECUTEINFO();
      // cbSize must hold the marshaled struct size so the shell can tell which layout it was
      // given.
      info.cbSize = Marshal.SizeOf(info);
      info.lpVerb = "properties";
      info.lpFile = Filename;
      info.nShow = SW_SHOW;
      // SEE_MASK_INVOKEIDLIST makes the shell run the verb through the item's context menu, which
      // is how the properties verb is reached.
      info.fMask = SEE_MASK_INVOKEIDLIST;
      ShellExecuteEx(ref info);
    }
  }
}
