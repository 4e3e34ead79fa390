/*
 * Shared callback delegates, the plug-in contract and Win32 interop declarations for the viewer.
 * The interop part mirrors native shell layouts: BrowseInfo and BrowseFlags for the folder-browse
 * dialog, and IMalloc for the COM allocator that frees shell memory. MK_MOUSE and Modifiers hold
 * the native mouse key-state bits and hot-key modifier bits.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace LogViewer.Net {
  public delegate bool InformProgress(int percent, long lineIndexed);
  public delegate void FolderSelChangedEventHandler(object sender, FolderSelChangedEventArgs e);

  public delegate bool GetUserCancelStatus();

  public delegate void OnShowUserInfoDelegate(string userInfo);

  /// <summary>
  /// Both msg and Handled are passed by reference, so a handler can change the message and report
  /// back to the caller that it consumed it.
  /// </summary>
  internal delegate void MessageEventHandler(object Sender, ref Message msg, ref bool Handled);

  #region FileChangeDetected
  public enum FileChangeDetectedType {
    None,
    Increased,
    Decreased,
    ReCreated
  }
  #endregion FileChangeDetected

  #region IUnknownObtainedEvent
  public delegate void IUnknownObtainedEventHandler(object sender, IUnknownObtainedEventArgs args);
  #endregion IUnknownObtainedEvent

  #region IFolderDialog - IProvideClassInfo
  /// <summary>
  /// Sequential Unicode layout keeps the field order and string encoding the native side expects.
  /// The string fields marshal as wide-character pointers and callback marshals as a function
  /// pointer.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
  internal struct BrowseInfo {
    internal IntPtr hwndOwner;
    internal IntPtr pidlRoot;
    [MarshalAs(UnmanagedType.LPTStr)]
    internal string displayname;
    [MarshalAs(UnmanagedType.LPTStr)]
    internal string title;
    internal int flags;
    [MarshalAs(UnmanagedType.FunctionPtr)]
    internal BrowseCallBackProc callback;
    internal IntPtr lparam;
  }

  internal delegate int BrowseCallBackProc(IntPtr hwnd, int msg, IntPtr lp, IntPtr wp);

  /// <summary>
  /// Each value is a distinct bit matching a native BIF_ constant, so options combine with bitwise
  /// OR; for example ReturnOnlyFSDirs | NewDialogStyle is 0x0041.
  /// </summary>
  [Flags]
  public enum BrowseFlags {
    ReturnOnlyFSDirs = 0x0001,
    DontGoBelowDomain = 0x0002,
    ShowStatusText = 0x0004,
    ReturnFSancestors = 0x0008,
    EditBox = 0x0010,
    Validate = 0x0020,
    NewDialogStyle = 0x0040,
    BrowseIncludeURLs = 0x0080,
    AddUsageHint = 0x0100,
    NoNewFolderButton = 0x0200,
    BrowseForComputer = 0x1000,
    BrowseForPrinter = 0x2000,
    IncludeFiles = 0x4000,
    ShowShareable = 0x8000
  }

  /// <summary>
  /// The GUID is the standard COM IMalloc interface ID. PreserveSig makes each method return the
  /// raw native value instead of turning failure codes into exceptions.
  /// </summary>
  [ComImportAttribute()]
  [GuidAttribute("00000002-0000-0000-C000-000000000046")]
  [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
  internal interface IMalloc {
    [PreserveSig]
    IntPtr Alloc(IntPtr cb);
    [PreserveSig]
    IntPtr Realloc(IntPtr pv, IntPtr cb);
    [PreserveSig]
    void Free(IntPtr pv);
    [PreserveSig]
    IntPtr GetSize(IntPtr pv);
    [PreserveSig]
    int DidAlloc(IntPtr pv);
    [PreserveSig]
    void HeapMinimize();
  }
  #endregion IFolderDialog - IProvideClassInfo

  #region LogViewerPlugIn
  public interface IlvPlugin {
    // methods
    IlvPlugin Clone { get; }
    string Close();
    bool Execute(string s);
    bool Execute(string s, Color textColor);
    string Extensions { get; }
    string Name { get;  }
    string[] Open(string fileName);
    bool Open(string fileName, Color backGroundColor, Color textGroundColor, Font font);
    string PlugInType { get; }
    bool AutoOpen { get; }
    bool SupportExtension(string ext);
    string Text { get; }
    string ToString();
    string UserMessage { get; }
  }
  #endregion LogViewerPlugIn

  enum MK_MOUSE
  {
    MK_LBUTTON = 0x0001,
    MK_RBUTTON = 0x0002,
    MK_SHIFT = 0x0004,
    MK_CONTROL = 0x0008,
    MK_MBUTTON = 0x0010
  };

  enum Modifiers {
    MOD_ALT = 0x1,
    MOD_CONTROL = 0x2,
    MOD_SHIFT = 0x4,
    MOD_WIN = 0x8
  }
}
