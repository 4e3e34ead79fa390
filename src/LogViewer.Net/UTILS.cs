/*
 * Gathers static helpers for the log viewer: string and number conversion, typed app.config reads,
 * regular-expression checks, file and process helpers, message boxes and a trace log. Message
 * boxes first write their text through TRACE, which only writes when TraceOn is set, to the file
 * chosen by TraceFile or a default in the TEMP folder. ServiceMode and UNIT_TESTS are shared flags
 * that make the dialog helpers return without showing anything. LogFile both writes the trace and
 * reports its own failures through TRACE, so the two call each other under one guard.
 */
using LogViewer.Net.Utils;
using System;
using System.Collections;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

using System.Diagnostics;

namespace LogViewer.Net
{
	public class UTILS
	{
		/// <summary>
		/// Characters Windows rejects in file names; IsValidFileOrFolderName refuses any of them
		/// and ValidFileOrFolderName turns each into an underscore.
		/// </summary>
		public const string INVALID_CHARS_FOR_FILENAME = "\\/:*?\"<>|";

		public static bool UNIT_TESTS = false;
		private static CClipBoard m_ClipBoard;
		public static bool ServiceMode = false;
		public static string TraceOnURL = "";
		public static int TraceOnURLFailureCounter = 0;
		private static bool m_TraceOn;
		/// <summary>
		/// When null, GetLogFileTRACE builds the path from the TEMP variable and the product name
		/// instead.
		/// </summary>
		public static string TraceFile;
	
		[DllImport("user32.dll")]
		public static extern IntPtr GetDesktopWindow();
    

    
		//Runs an external file (executable) using the
		//ShellExecute() API function, as does  Explorer when you
		//double-click a document

		[DllImport("shell32.dll")]
		static extern uint ShellExecute(
			int hwnd,      //handle to parent window
			string lpszOp,    //pointer to string that specifies operation to perform
			string lpszFile,   //pointer to filename or folder name string
			string lpszParams,  //pointer to string that specifies executable-file parameters
			string lpszDir,   //pointer to string that specifies default directory
			int FsShowCmd  //whether file is shown when opened
		);



		/// <summary>
		/// Tells the process bitness from the pointer size: 4 bytes is a 32-bit process, 8 bytes a
		/// 64-bit one.
		/// </summary>
		public static string x86x64()
		{
			if(IntPtr.Size==4)
			{
				return "x86";
			}
			else if(IntPtr.Size==8)
			{
				return "x64";
			}
			else
			{
				return string.Format("unknown IntPtr.Size:{0}",IntPtr.Size);
			}
		}

		/// <summary>
		/// One shared CClipBoard, created on first access.
		/// </summary>
		public static CClipBoard ClipBoard
		{
			get
			{
				if(m_ClipBoard==null)
					m_ClipBoard=new CClipBoard();
				return m_ClipBoard;
			}
		}



		/// <summary>
		/// Only checks that the pattern parses with these options; an empty pattern counts as valid
		/// and the compiled Regex is dropped.
		/// </summary>
		public static bool CompileRegularExpressions(string re, bool ckIgnoreCase)
		{
			if(re.Length > 0)
			{
				bool multiLine = false;

				// multiLine is fixed at false, so this always picks Singleline, where '.' also
				// matches a newline.
				RegexOptions regexOptions =
					(( multiLine ) ? RegexOptions.Multiline : RegexOptions.Singleline)
					| ( ( ckIgnoreCase ) ? RegexOptions.IgnoreCase : RegexOptions.None )
					| RegexOptions.Compiled
					;

				try
				{
					new Regex( re, regexOptions );
				}
				catch
				{
					return false;
				}
			}
			return true;
		}

		public static XmlNode AddAttribute( XmlDocument D, XmlNode N, string name, object Value )
		{
			XmlAttribute At=D.CreateAttribute(name);
			if(Value==null)
			{
				At.Value = "";
			}
			else
			{
				At.Value = Value.ToString();
			}
			N.Attributes.Append(At);
			return N;
		}

		public static string AppPath()
		{
			FileInfo F=new FileInfo(Application.ExecutablePath);
			return F.DirectoryName;
		}

		/// <summary>
		/// A case-insensitive regular-expression match, not a wildcard match.
		/// </summary>
		public static bool Like(string strInput, string strRegExp)
		{
			return UTILS.QuickRegExp(strInput,strRegExp,true);
		}


		public static bool QuickRegExp(string strInput, string strRegExp, bool booIgnoreCase)
		{
			return UTILS.QuickRegExp(strInput,strRegExp,booIgnoreCase,false);
		}

		public static bool QuickRegExp(string strInput, string strRegExp, bool booIgnoreCase, bool multiLine)
		{
			// Without multiLine, Singleline is used, so '.' matches newlines; with it, '^' and '$'
			// match at each line.
			RegexOptions ro = ( (multiLine) ? (RegexOptions.Multiline) : (RegexOptions.Singleline) ) | (( booIgnoreCase ) ? RegexOptions.IgnoreCase : RegexOptions.None );

			return System.Text.RegularExpressions.Regex.IsMatch( strInput, strRegExp, ro );
		}

		//#---------------------------------------------------------
		public static string QuickCrypte( string s )
		{
			// Applies ASCII-byte Base64 three times; QuickDeCrypte undoes the three layers in
			// reverse order.
			return UTILS.ToBase64String(UTILS.ToBase64String(UTILS.ToBase64String(s)));
		}
		
		//#---------------------------------------------------------
		public static int QuickDeCrypte( string s, int defaultValue )
		{
			// Yields defaultValue when the decoded text is not an integer; a string that is not
			// valid Base64 still throws from FromBase64String.
			return UTILS.CInt(UTILS.QuickDeCrypte(s), defaultValue);
		}
		
		//#---------------------------------------------------------
		public static string QuickDeCrypte( string s )
		{
			return UTILS.FromBase64String(UTILS.FromBase64String(UTILS.FromBase64String(s)));
		}
		
		//#---------------------------------------------------------
		public static string ToBase64String( string s )
		{
			string ss = Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(s));
			return ss;
		}
		
		//#---------------------------------------------------------
		public static string FromBase64String( string s )
		{
			// NUL characters are stripped before decoding, as they are not valid Base64, and again
			// from the decoded text.
			s=s.Replace("\0","");
			return System.Text.Encoding.ASCII.GetString(Convert.FromBase64String(s)).Replace("\0","");
		}

		public static System.Collections.ArrayList GetFilesList(string strPath, string strWildCard)
		{
			System.Collections.ArrayList a = new System.Collections.ArrayList();
			System.IO.DirectoryInfo F=new DirectoryInfo(strPath);
			if ( F.Exists )
			{
				// The wildcard match returns folders too; the File.Exists test keeps only files. A
				// missing folder gives an empty list.
				System.String[] dirs = System.IO.Directory.GetFileSystemEntries(strPath, strWildCard);
				foreach (System.String dir in dirs)
				{
					if ( System.IO.File.Exists(dir) )
						a.Add(dir);
				}
			}
			return a;
		}

  
		public static System.String LastChar(System.String s)
		{
			// null and empty both give an empty string, so callers can compare without a null
			// check.
			if(s==null)
				return "";
			if(s.Length>0)
				return s.Substring(s.Length-1,1);
			else
				return "";
		}

		public static System.String RemoveLastChar(System.String s)
		{
			// null comes back as null and an empty string as empty; only longer strings lose a
			// character.
			if(s!=null)
			{
				if(s.Length>0)
					s=s.Substring(0,s.Length-1);
			}
			return s;
		}

		public static string CreateGUIDKey()
		{
			return System.Guid.NewGuid().ToString();
		}

		public static string DefaultDateFormat
		{
			get
			{
				// When the setting is absent, the fallback uses "HH", a 24-hour clock.
				return AppSettings("DefaultDateFormat","MM/dd/yyyy HH:mm:ss");
			}
		}

		public static bool IsNumeric(string strText)
		{
			try
			{
				// Parses with the current culture, so "1,5" is numeric only where the comma is the
				// decimal separator.
				double d = double.Parse(strText);
				return true;
			}
			catch
			{
				return false;
			}
		}
    
		public static bool IsInteger(string strText)
		{
			try
			{
				int d = int.Parse(strText);
				return true;
			}
			catch
			{
				return false;
			}
		}

		public static bool IsBoolean(string strText)
		{
			try
			{
				bool d = bool.Parse(strText);
				return true;
			}
			catch
			{
				return false;
			}
		}

		public static float CFloat(string strText)
		{
			return float.Parse(strText);
		}
    
		public static decimal CDec(string strText)
		{
			return decimal.Parse(strText);
		}
    
		public static bool CBool(string strText)
		{
			return bool.Parse(strText);
		}

		public static bool CBool(object o)
		{
			// A null object throws before parsing; the text must read "true" or "false", in any
			// case.
			return bool.Parse(o.ToString());
		}
    
		public static double CDbl(string strText)
		{
			return double.Parse(strText);
		}
    
		public static void ReportException(System.Exception ex)
		{
			UTILS.ReportException(ex,null);
		}
    
		/// <summary>
		/// The calling method supplies the name and class shown; with a message, it comes first,
		/// followed by a blank line, and the details start with a lower-case "error".
		/// </summary>
		public static void ReportException(System.Exception ex, string message)
		{
			MethodBase method = LogViewer.Net.Utils.MethodTracer.GetCallingMethod();
			string methodName = method.Name;
			string exceptionMessage;
			string msg = null;
			if(ex!=null)
			{
				exceptionMessage = ex.Message;
			}
			else
			{
				exceptionMessage = "NoException";
			}
			if(message==null)
			{
				msg = string.Format("Error:'{0}', Class:{5},Method:{1}, Machine:{2}, User:{3}, OS:{4}"
					,exceptionMessage
					,methodName,System.Environment.MachineName
					,System.Environment.UserName
					,System.Environment.OSVersion
					,method.ReflectedType.ToString()
					);
			}
			else
			{
				msg = string.Format("{6}{7}{7}error:'{0}', Class:{5},Method:{1}, Machine:{2}, User:{3}, OS:{4}"
					,exceptionMessage
					,methodName,System.Environment.MachineName
					,System.Environment.UserName
					,System.Environment.OSVersion
					,method.ReflectedType.ToString()
					,message
					,System.Environment.NewLine
					);
			}
      
			// Goes through MsgBoxError, so the text is traced and no box appears in ServiceMode.
			UTILS.MsgBoxError(msg);
		}

		public static double AppSettings(string Name, double defaultValue)
		{
			// The default is turned into text and parsed back, so a missing setting yields it
			// unchanged, but a present value that does not parse throws.
			string strSetting = UTILS.AppSettings(Name,defaultValue.ToString());
			return UTILS.CDbl(strSetting);
		}

		public static bool AppSettings(string Name, bool defaultValue)
		{
			string strSetting = UTILS.AppSettings(Name,defaultValue.ToString());
			return UTILS.CBool(strSetting);
		}
    
		public static int AppSettings(string Name, int defaultValue)
		{
			string strSetting = UTILS.AppSettings(Name,defaultValue.ToString());
			return UTILS.CInt(strSetting);
		}

		public static string AppSettings(string Name)
		{
			return UTILS.AppSettings(Name,(string)null);
		}

		public static string AppSettings(string Name, string defaultValue)
		{
			// A missing key gives null from the AppSettings collection, which selects
			// defaultValue.
			object r=System.Configuration.ConfigurationManager.AppSettings[Name];
			if(r==null)
				return defaultValue;
			return r.ToString();
		}

		public static bool ExecProgram(string strProgram, string strParameter)
		{
			int intExitCode=0;
			return UTILS.ExecProgram(strProgram,strParameter,false,ref intExitCode);
		}
    
		public static bool ExecProgram(string strProgram, string strParameter, bool booWait, ref int intExitCode)
		{
			return UTILS.ExecProgram(strProgram,strParameter,booWait,ref intExitCode,false,false);
		}
    
		/// <summary>
		/// Exceptions from starting the program become a false result. Only with booWait does the
		/// call block until exit and set intExitCode; otherwise intExitCode keeps the caller's
		/// value.
		/// </summary>
		public static bool ExecProgram(string strProgram, string strParameter, bool booWait, ref int intExitCode, bool booSameProcess, bool booHidden)
		{
			try
			{
				System.Diagnostics.Process process;
				// With booSameProcess the start settings are applied to the object for the running
				// process instead of a new one.
				if(booSameProcess)
				{
					process = System.Diagnostics.Process.GetCurrentProcess();
				}
				else
				{
					process = new System.Diagnostics.Process();
				}

				process.EnableRaisingEvents = false;
				process.StartInfo.FileName=strProgram;
				process.StartInfo.Arguments=strParameter;
				if(booHidden)
				{
					process.StartInfo.WindowStyle=ProcessWindowStyle.Hidden;
				}
				process.Start();
				
				if(booWait)
				{
					process.WaitForExit();
					intExitCode=process.ExitCode;
				}
				// Close frees the handle only; a started program keeps running.
				process.Close();

				return true;

			}
			catch
			{
				return false;
			}
		}

		public static bool TraceOn
		{
			get
			{
				return m_TraceOn;
			}
			set
			{
				m_TraceOn = value;
			}
		}

		public static void ViewFile(string fileName)
		{
			// Does not wait, so notepad runs on after this returns.
			UTILS.ExecProgram("notepad.exe",fileName);
		}

		public static void ViewTRACE()
		{
			UTILS.ViewFile(UTILS.GetLogFileTRACE());
		}

		public static void ClearTRACE()
		{
			// Throws if the trace folder cannot be reached or the file is in use; a missing file
			// alone is not an error for File.Delete.
			System.IO.File.Delete(UTILS.GetLogFileTRACE());
		}

		public static System.String RemoveCRLF(System.String s)
		{
			// The full newline goes first so "\r\n" becomes one "[CRLF]" instead of "[CR][LF]";
			// only lone CR or LF get the shorter markers.
			s=s.Replace(System.Environment.NewLine,"[CRLF]");
			s=s.Replace(UTILS.Chr(13),"[CR]");
			s=s.Replace(UTILS.Chr(10),"[LF]");
			return s;
		}

		private static string GetAssembliesInfo()
		{
			string r="";
			try
			{
				// Any failure here leaves the prefix empty, so tracing never stops on a missing
				// entry assembly.
				r=string.Format("[{0}]",System.Reflection.Assembly.GetEntryAssembly().GetName().Name);
			}
			catch
			{
			}
			return r;
		}
    
		public static string TRACE(string text)
		{
			if(UTILS.TraceOn)
			{
				// Line breaks become "\n" here and then "[LF]" in RemoveCRLF, so each trace entry
				// stays on one line, headed by the time and the entry assembly name in brackets.
				text = text.Replace(System.Environment.NewLine,"\n");
				text=UTILS.GetAssembliesInfo() + text;
				string t=UTILS.RemoveCRLF(System.DateTime.Now.ToString()+" "+text);
				UTILS.LogFile(UTILS.GetLogFileTRACE(),t,false);
				// Pumps the message queue after every write, so the UI stays responsive while
				// tracing, but other UI events run inside this call.
				UTILS.DoEvents();
			}
			// Returns the text with the assembly prefix whether or not tracing is on.
			return text;
		}

		public static bool ClearTRACEFileIfNeed()
		{
			try
			{
				if(System.IO.File.Exists(GetLogFileTRACE()))
				{
					System.IO.FileInfo info = new System.IO.FileInfo(GetLogFileTRACE());
					// The size limit in bytes comes from a setting, 5000000 by default; over it,
					// the file is deleted and the next TRACE starts a new one.
					if(info.Length>UTILS.AppSettings("LogViewer.Net.UTILS.Trace.MaxSize",5000000))
					{
						System.IO.File.Delete(GetLogFileTRACE());
						return true;
					}
				}
			}
			catch
			{
			}
			return false;
		}


		
		private static string GetLogFileTRACE() 
		{
			if(TraceFile==null)
			{
				// Example: with TEMP set to C:\Temp and product name Viewer, the path is
				// C:\Temp\Viewer.Trace.Log.
				return System.Environment.GetEnvironmentVariable("TEMP")+"\\"+Application.ProductName+".Trace.Log";
			}
			else
			{
				return TraceFile;
			}
		}

		public static bool LogFile(string fileName, string text, bool CreateFile)
		{
			try
			{
				System.IO.StreamWriter file;
				System.IO.FileStream stream;
				// CreateFile true replaces the file; false appends and creates it when missing.
				// FileShare.ReadWrite lets a viewer keep the file open while lines are added.
				if(CreateFile)
				{
					try
					{
						System.IO.File.Delete(fileName);
					}
					catch
					{
					}
					stream = new System.IO.FileStream(fileName,FileMode.Create,FileAccess.ReadWrite,FileShare.ReadWrite);
					file = new System.IO.StreamWriter(stream);
				}
				else
				{
					stream = new System.IO.FileStream(fileName,FileMode.Append,FileAccess.Write,FileShare.ReadWrite);
					file = new System.IO.StreamWriter(stream);
				}
				// The writer and its stream are closed even when the write fails.
				using(file)
				{
					if(text!=null) 
						file.WriteLine(text);
				}
				return true;
			}
			catch(System.Exception err)
			{
				// On failure, this calls TRACE, which calls LogFile on the trace file again; a
				// failure on the trace file itself is not traced, or the two would call each other.
				if(fileName!=UTILS.GetLogFileTRACE())
					UTILS.TRACE(string.Format("Cannot logfile file:'{0}' error:{1}",fileName,err.Message));
				return false;
			}
		}

		public static string LoadFile(string fileName)
		{
			try
			{
				System.IO.StreamReader file;
				// Sharing allows readers only, so opening fails, and null comes back, when another
				// handle already has the file open for writing; any other failure also gives null.
				System.IO.FileStream stream = new System.IO.FileStream(fileName,FileMode.Open,FileAccess.Read,FileShare.Read);
				file = new System.IO.StreamReader(stream);
				string ret = file.ReadToEnd();
				file.Close();
				return ret;
			}
			catch
			{
				return null;
			}
		}

		public static bool MsgBoxYesNo(string strText)
		{
			UTILS.TRACE("MsgBoxYesNo:"+strText);
			// In ServiceMode no dialog is shown and the answer counts as No.
			if(true==UTILS.ServiceMode)
				return false;
			if(System.Windows.Forms.MessageBox.Show(strText,System.Windows.Forms.Application.ProductName , System.Windows.Forms.MessageBoxButtons.YesNo)==System.Windows.Forms.DialogResult.Yes)
				return true;
			return false;
		}
    
		public static bool MsgBoxYesNoOverRideAble(string strText,string AutomaticResponse)
		{
			// Unit tests always get Yes; otherwise a non-empty AutomaticResponse answers without a
			// dialog, and only "yes", in any case, counts as Yes.
			if(UTILS.UNIT_TESTS)
			{
				UTILS.TRACE("MsgBoxYesNoOverRideAble(UNIT_TESTS):"+strText);
				return true;
			}
			if(AutomaticResponse==null || AutomaticResponse=="")
			{
				UTILS.TRACE("MsgBoxYesNoOverRideAble:"+strText);
				if(true==UTILS.ServiceMode)
					return false;
				if(System.Windows.Forms.MessageBox.Show(strText,System.Windows.Forms.Application.ProductName , System.Windows.Forms.MessageBoxButtons.YesNo)==System.Windows.Forms.DialogResult.Yes)
					return true;
				return false;
			}
			else
			{
				UTILS.TRACE("MsgBoxYesNoOverRideAble:"+strText+" AutomaticReponse:"+AutomaticResponse);
				return (AutomaticResponse.ToLower()=="yes");
			}
		}
    
		public static bool MsgBoxOkCancel(string strText, string strCaption)
		{
			UTILS.TRACE("MsgBoxOkCancel:"+strText);
			if(true==UTILS.ServiceMode)
				return false;
			if(System.Windows.Forms.MessageBox.Show(strText, strCaption , System.Windows.Forms.MessageBoxButtons.OKCancel)==System.Windows.Forms.DialogResult.OK)
				return true;
			return false;
		}

		public static DialogResult MsgBox(string strText, string strCaption, System.Windows.Forms.MessageBoxButtons Buttons)
		{
			UTILS.TRACE("MsgBox:"+strText);
			// No ServiceMode or UNIT_TESTS check here; the dialog result comes back as it is.
			return System.Windows.Forms.MessageBox.Show(strText, strCaption, Buttons);
		}

		public static void MsgBox(string strText)
		{
			UTILS.TRACE("MsgBox:"+strText);
			if(!UTILS.UNIT_TESTS)
			{
				if(true==UTILS.ServiceMode)
					return;
				System.Windows.Forms.MessageBox.Show(strText, System.Windows.Forms.Application.ProductName);
			}
		}

		public static void MsgBoxError(System.Exception ex, System.Reflection.MethodBase method)
		{
			try
			{
				// The fallback below runs when method or its declaring type is null, so the
				// exception message still reaches the user.
				string classs = method.DeclaringType.FullName;
				string err = string.Format("Exception:{0}\nMethod:{1}.{2}",ex.Message,classs,method.Name);
				UTILS.MsgBoxError(err);
			}
			catch
			{
				UTILS.MsgBoxError(ex.Message);
			}
		}
		public static void MsgBoxError(string strText)
		{
			UTILS.TRACE("MsgBoxError:"+strText);
			if(true==UTILS.ServiceMode)
				return;
			MessageBox.Show(strText, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		//******************************************************
		public static void MsgBoxWarning(string strText)
		{
			UTILS.TRACE("MsgBoxWarning:"+strText);
			if(true==UTILS.ServiceMode)
				return;
			System.Windows.Forms.MessageBox.Show(strText, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}


		public static object GetProperty(object o, string propertyName)
		{
			try
			{
				// Matches the field or property name in any case, including non-public members;
				// any failure, a missing member included, gives null.
				return o.GetType().InvokeMember(propertyName, BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetField | BindingFlags.GetProperty, null,o, null);
			}
			catch
			{
				return null;
			}
		}

		public static string IsNull(object v, string defaultValue)
		{
			if(v == null)
				return defaultValue;
			return v.ToString();
		}
  
		public static int IsNull(object v, int defaultValue)
		{
			if(v == null)
				return defaultValue;
			// Unboxes directly, so v must hold a boxed int; any other type throws
			// InvalidCastException.
			return (int)v;
		}
    
		public static object SetProperty (object o, string strPropertyName, object Value)
		{
			object[] aMethodParam = new Object[1];
			aMethodParam[0] = Value;
			// Only public members are set, and any failure propagates as an exception; the true
			// result carries no information.
			o.GetType().InvokeMember(strPropertyName,
				BindingFlags.SetProperty | BindingFlags.SetField
				| BindingFlags.Instance | BindingFlags.Public 
				| BindingFlags.IgnoreCase
				, null,o, aMethodParam);
			return true;
		}

		public static bool IsInStringArray(string[] stringArray, string aString)
		{
			foreach(string s in stringArray)
			{
				// Compares ignoring case; a null entry in the array or a null aString throws.
				if(s.ToLower()==aString.ToLower())
					return true;
			}
			return false;
		}

		/// <summary>
		/// Example: if "log.txt" exists it tries "log.001.txt"; if that exists too, the four chars
		/// ".001" are cut and "log.002.txt" is tried, and so on until a free name is found.
		/// </summary>
		public static string SequenceFileName(string fileName)
		{
			int index = 1;
			while(System.IO.File.Exists(fileName))
			{
				System.IO.FileInfo info = new System.IO.FileInfo(fileName);
				string ext = info.Extension;
				string strippedName = info.Name.Substring(0,info.Name.Length-ext.Length);
				if(index > 1)
				{
					// From the second try on, the name already ends in a four-char ".NNN" counter,
					// which is removed before the new one is added.
					strippedName = strippedName.Substring(0,strippedName.Length-4);
				}

				string dir=info.DirectoryName;
				string strExt = "."+index.ToString("000");
				string newFileName = dir+"\\"+ strippedName + strExt + ext;
				fileName = newFileName;
				index++;
			}
			return fileName;
		}

		public static string Chr(byte b)
		{
			byte[] bb = new byte[1];
			bb[0]=b;
			return UTILS.Chr(bb);
		}

		public static string Chr(byte[] b)
		{
			// ASCII decoding, so a byte above 127 does not come back as that character.
			System.Text.ASCIIEncoding enc = new System.Text.ASCIIEncoding();
			return enc.GetString(b);
		}

		public static  string GetUserOpenFile(string strTitle, string strMask)
		{
			return UTILS.GetUserOpenFile(strTitle,strMask,"");
		}

		/// <summary>
		/// Returns null when the user cancels; RestoreDirectory puts the current directory back
		/// after the dialog closes.
		/// </summary>
		public static  string GetUserSaveAsFile(string strTitle, string strMask, string strPath)
		{
			System.Windows.Forms.SaveFileDialog SaveFileDialog1=new SaveFileDialog();
			SaveFileDialog1.CheckPathExists=true;
			SaveFileDialog1.AddExtension=true;
			SaveFileDialog1.Filter = strMask;
			SaveFileDialog1.Title = strTitle;
			SaveFileDialog1.InitialDirectory = strPath;
			SaveFileDialog1.FilterIndex = 1;
			SaveFileDialog1.RestoreDirectory = true;
			if(SaveFileDialog1.ShowDialog()!= System.Windows.Forms.DialogResult.OK)
			return null;
			return SaveFileDialog1.FileName;      
		}

		public static  string GetUserOpenFile(string strTitle, string strMask, string strPath)
		{
			System.Windows.Forms.OpenFileDialog OpenFileDialog1=new OpenFileDialog();
			OpenFileDialog1.CheckPathExists=true;
			OpenFileDialog1.AddExtension=true;
			OpenFileDialog1.Filter = strMask;
			OpenFileDialog1.Title = strTitle;
			OpenFileDialog1.InitialDirectory = strPath;
			OpenFileDialog1.FilterIndex = 1;
			OpenFileDialog1.RestoreDirectory = true;
			if(OpenFileDialog1.ShowDialog()!= System.Windows.Forms.DialogResult.OK)
				return null;
			return OpenFileDialog1.FileName;      
		}
		public static bool ExecFile(string strFile)
		{
			try
			{
				System.Diagnostics.Process process = new System.Diagnostics.Process();
				process.EnableRaisingEvents = false;
				process.StartInfo.FileName=strFile;
				process.StartInfo.Arguments="";
				// Shell execution opens a document with its associated program, as a double-click
				// in Explorer would.
				process.StartInfo.UseShellExecute=true;
				process.Start();
				process.Close();
				return true;
			}
			catch
			{
				return false;
			}
		}

		public static bool IsProcessRunning(string processName)
		{
			try
			{
				foreach(System.Diagnostics.Process process in System.Diagnostics.Process.GetProcesses())
				{
					// ProcessName carries no ".exe", so processName must be given without the
					// extension; case is ignored.
					string s=process.ProcessName.ToLower();
					if(s==processName.ToLower())
						return true;
				}
				return false;
			}
			catch(Exception g)
			{
				UTILS.TRACE(string.Format("IsProcessRunning(\"{0}\") raised error:{1}",processName,g.Message));
				return false;
			}
		}

		public static bool DeleteFile(string fileName)
		{
			try
			{
				// A missing file counts as success; only a failed delete gives false.
				if(System.IO.File.Exists(fileName))
				{
					System.IO.File.Delete(fileName);
				}
				return true;
			}
			catch
			{
				return false;
			}
      
		}

		public static bool CopyFile(string s, string d)
		{
			try
			{
				//delete if exists
				UTILS.DeleteFile(d);
				//copy
				System.IO.File.Copy(s,d);
				return true;
			}
			catch
			{
				return false;
			}
		}

    
		public static  char CChar(string oneCharString)
		{
			// Throws unless the string holds exactly one character.
			return char.Parse(oneCharString);
		}

		public static  char CChar(byte asciiValue)
		{
			return char.Parse(UTILS.Chr(asciiValue));
		}
    
		public static bool IsValidFileOrFolderName(string folderPath)
		{
			// Leading or trailing whitespace also makes the name invalid.
			if(folderPath!=folderPath.Trim())
				return false;
			foreach(char c in UTILS.INVALID_CHARS_FOR_FILENAME)
			{
				if(folderPath.IndexOf(c)!=-1)
					return false;
			}
			return true;
		}

		/// <summary>
		/// Backspace (8) always passes; a digit passes while the box holds fewer than maxLength
		/// chars; every other key is suppressed. Returns true when the key is let through.
		/// </summary>
		public static bool OnKeyPressInteger(System.Windows.Forms.TextBox tb, int maxLength, KeyPressEventArgs e)
		{
			if (e.KeyChar == UTILS.Chr(8)[0])
			{
				e.Handled = false;
			}
			else
			{
				if (Char.IsDigit(e.KeyChar))
				{
					if(tb.Text.Length>=maxLength)
						e.Handled=true;
					else
						e.Handled=false;
				}
				else
				{
					e.Handled = true;
				}
			}
			return (!e.Handled);
		}

		public static Control GetControl(System.Windows.Forms.Form f, string strName)
		{
			// Searches depth-first in control order and returns the first name match, ignoring
			// case; the form's own name is not compared.
			foreach(Control c in f.Controls)
			{
				Control o = UTILS.GetControl(c, strName);
				if(o!=null)
					return o;
			}
			return null;
		}

		public static Control GetControl(System.Windows.Forms.Control c, string strName)
		{
			if(strName.ToLower()==c.Name.ToLower())
				return c;
			foreach(Control cc in c.Controls)
			{
				Control o = UTILS.GetControl(cc, strName);
				if(o!=null)
					return o;
			}
			return null;
		}



		//******************************************************
		public static bool ChangeType(object value, Type myChangeType, ref object newValue)
		{
			try
			{
				// Enum names are matched ignoring case; a Color is read by
				// ColorTranslator.FromHtml, so "#FF0000" and "Red" both work; anything else uses
				// Convert.ChangeType.
				if(myChangeType.IsEnum)
				{
					newValue = Enum.Parse(myChangeType, value.ToString(), true);
				}
				else if(myChangeType.FullName == "System.Drawing.Color")
				{
					Color c=System.Drawing.ColorTranslator.FromHtml(value.ToString());
					newValue = c;
				}
				else
				{
					newValue = System.Convert.ChangeType(value, myChangeType);
				}
				return true;
			}
			catch
			{
				// On failure newValue keeps what the caller passed in.
				return false;
			}
		}

		public static string GetURL(string url, int timeOut, string userName, string passWord)
		{
			Http http = new Http(timeOut,false);
			http.UserName=userName;
			http.PassWord=passWord;
			// The Http object gives its Text only when Get reports success; otherwise the result
			// is null.
			if(http.Get(url))
			{
				return http.Text;
			}
			return null;
		}

		public static string GetURLAndSaveItToFile(string url, int timeOut, string userName, string passWord)
		{
			string buff = UTILS.GetURL(url, timeOut, userName, passWord);
			if(buff!=null)
			{
				string fileName = UTILS.ValidFileOrFolderName(url);
				string strTempLocation = string.Format("{0}/{1}", System.Environment.GetEnvironmentVariable("TEMP"),fileName);
				if(UTILS.LogFile(strTempLocation, buff, true))
					return strTempLocation;
			}
			return null;
		}

		public static bool IsURL(string fileName)
		{
			return ((fileName.ToLower().IndexOf("http://") == 0)
				|| (fileName.ToLower().IndexOf("www.") == 0));
		}

		public static string UrlToFileName(string url)
		{
			if(UTILS.IsURL(url))
			{
				return ValidFileOrFolderName(url);
			}
			return url;
		}


		public static  string ValidFileOrFolderName(string folderPath)
		{
			foreach (char c in INVALID_CHARS_FOR_FILENAME)
			{
				folderPath = folderPath.Replace(c.ToString(), "_");
			}
			return folderPath;
		}

		public static void DoEvents()
		{
			System.Windows.Forms.Application.DoEvents();
		}


		public static bool IsDouble(string strText)
		{
			try
			{
				double d = double.Parse(strText);
				return true;
			}
			catch
			{
				return false;
			}
		}

		public static int CInt(string strText, string errorMessageToThrow)
		{
			try
			{
				return int.Parse(strText);
			}
			catch
			{
				// The parse error is replaced by a plain Exception carrying only the caller's
				// message.
				throw new Exception(errorMessageToThrow);
			}
		}

		public static int CInt(string strText)
		{
			return int.Parse(strText);
		}

		public static int CInt(string strText, int defaultValue)
		{
			try
			{
				return int.Parse(strText);
			}
			catch
			{
				return defaultValue;
			}
		}

		public static DateTime EndOfDay(DateTime dd)
		{
			// The date part goes through text with the current time replaced, so the result has
			// zero fractions of a second.
			string s = dd.ToString("yyyy-MM-dd") + " 23:59:59";
			DateTime d = UTILS.CDate(s);
			return d;
		}

		public static DateTime NowEndOfDay()
		{
			// StartOfDay first drops the time, then EndOfDay sets 23:59:59 on the same day.
			return UTILS.EndOfDay(UTILS.StartOfDay(System.DateTime.Now));
		}

		public static DateTime NowBeginOfDay()
		{
			DateTime d = UTILS.StartOfDay(System.DateTime.Now);
			return d;
		}

		public static DateTime StartOfDay(DateTime dd)
		{
			// yyyy-MM-dd 00:00:00:000
			string s = dd.ToString("yyyy-MM-dd");
			// A date string with no time part parses as midnight.
			DateTime d = UTILS.CDate(s);
			return d;
		}
    
		public static DateTime CDate(string strText)
		{
			return System.DateTime.Parse(strText);
		}

		public static bool IsDate(String strDate)
		{
			return IsDate(strDate, Thread.CurrentThread.CurrentCulture);
		}

		public static bool IsDate(String strDate, IFormatProvider cultureInfo)
		{
			try
			{
				// NoCurrentDateDefault makes a time-only string take the default date instead of
				// today; it still counts as a valid date.
				DateTime.Parse(strDate, cultureInfo, System.Globalization.DateTimeStyles.NoCurrentDateDefault);
				return true;
			}
			catch
			{
				return false;
			}
		}

		public static bool IsFileReadOnly(string fileName)
		{
			System.IO.FileInfo info = new System.IO.FileInfo(fileName);
			if((info.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
			{
				return true;
			}
			return false;
		}
    
		/// <summary>
		/// Defines are name and value pairs: each "[name]" is replaced by its value, or removed
		/// when the value is null. Example: PreProcess("Hi [USER]", "USER", "Bob") gives "Hi Bob".
		/// An odd count throws on the missing value.
		/// </summary>
		public static string PreProcess(string strText, params string[] Defines)
		{
			if(strText==null)
			{
				// A null template stops in an attached debugger before returning null.
				if(System.Diagnostics.Debugger.IsAttached)
					System.Diagnostics.Debugger.Break();
				return null;
			}
			for(int i=0;i<Defines.Length;i+=2)
			{
				if(Defines[i+1]==null)
					strText=strText.Replace("["+Defines[i]+"]","");
				else
					strText=strText.Replace("["+Defines[i]+"]",Defines[i+1]);
			}
			return strText;
		}
	}
}
