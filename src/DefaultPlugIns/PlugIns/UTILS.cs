/*
 * Shared plug-in helpers: ASCII-only HTML encoding, message boxes titled with the application's
 * product name, and exception reporting. The reporting walks the stack to find the real caller and
 * shows the error details in an error box. The file helpers swallow exceptions and return success
 * as a bool. FileWriter owns a StreamWriter that it opens on construction and releases once,
 * through Close or Dispose.
 */
using System;
using System.Text;
using System.Reflection;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Web;

namespace LogViewer.net.PlugIns
{
    public class UTILS
    {
        public static string HtmlEncode(string text)
        {
            // HttpUtility first escapes markup characters, such as '<' to "&lt;". The text must
            // not be null, because ToCharArray and text.Length are used on it.
            char[] rawChars = HttpUtility.HtmlEncode(text).ToCharArray();
            // Initial capacity is the length plus 10%, so 100 characters reserve 110. The builder
            // still grows if the entities need more room.
            StringBuilder sb = new StringBuilder(text.Length + (int)(text.Length * 0.1));
            int i;
            // Characters above 127 become numeric entities so the result is plain ASCII. For
            // example, 'é' (233) becomes "&#233;".
            foreach (char c in rawChars)
            {
                i = Convert.ToInt32(c);
                if (i > 127) sb.AppendFormat("&#{0};", i);
                else sb.Append(c);
            }
            return sb.ToString();
            
        }
        public static bool MsgBoxYesNo(string text)
        {
            return (MessageBox.Show(text, Application.ProductName, MessageBoxButtons.YesNo) == DialogResult.Yes);
        }
        public static void MsgBoxError(string text)
        {
            MessageBox.Show(text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// <summary>
        /// Starts at frame 1 to skip this method. It climbs past constructors, methods named trace
        /// or reportexception (case-insensitive) and the tracer helper. For Foo calling
        /// ReportException(ex), frames 1 and 2 are the two ReportException overloads, and frame 3,
        /// Foo, is returned.
        /// </summary>
        public static MethodBase GetCallingMethod()
        {
            MethodBase cm = null;
            int i = 1;
            while (true)
            {
                cm = (new StackTrace(true)).GetFrame(i).GetMethod();
                if (cm.Name != ".ctor"
                    && cm.Name.ToLower() != "trace"
                    && cm.Name.ToLower() != "reportexception"
                    && cm.Name != "_Internal__Method___Tracer")
                    break;
                i++;
            }
            return cm;
        }
        public static void ReportException(Exception ex)
        {
            ReportException(ex, null);
        }
        public static void ReportException(Exception ex, string message)
        {
            MethodBase mb = UTILS.GetCallingMethod();
            string method = mb.Name;
            // A null exception still produces a report, showing "NoException" and an empty details
            // section.
            string errorMessage = ex != null ? ex.Message : "NoException";
            string messageBoxMessage = null;
            string messageFormat;
            if (message == null)
            {
                // Argument {5} is the declaring class of the caller, {6} is a 60-dash separator
                // line and {7} is the full exception text with its stack trace.
                messageFormat = "Error:'{0}', Class:{5}, Method:{1}, Machine:{2}, User:{3}, OS:{4}\r\n{6}\r\n{7}";
                messageBoxMessage = String.Format(messageFormat, errorMessage, method, Environment.MachineName, Environment.UserName, Environment.OSVersion, mb.ReflectedType.ToString(), "".PadLeft(60, '-'), ex != null ? ex.ToString() : "");
            }
            else
            {
                // The caller's message comes first, then two newlines, then the same details line
                // with a lowercase "error:".
                messageFormat = "{6}{7}{7}error:'{0}', Class:{5}, Method:{1}, Machine:{2}, User:{3}, OS:{4}\r\n{8}\r\n{9}";
                messageBoxMessage = String.Format(messageFormat, errorMessage, method, Environment.MachineName, Environment.UserName, Environment.OSVersion, mb.ReflectedType.ToString(), message, Environment.NewLine, "".PadLeft(60, '-'), ex != null ? ex.ToString() : "");
            }
            UTILS.MsgBoxError(messageBoxMessage);
        }

        /// <summary>
        /// Unlike the other helpers, this one is an instance method. It returns true when the file
        /// did not exist, and false on any exception.
        /// </summary>
        public bool DeleteFile(string fileName)
        {
            try
            {
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        public static bool CreateFile(string fileName, string text)
        {
            try
            {
                // A failed delete of the existing file returns false before any writing is
                // attempted.
                try
                {
                    if (File.Exists(fileName))
                    {
                        File.Delete(fileName);
                    }
                }
                catch
                {
                    return false;
                }
                // FileShare.ReadWrite lets other readers and writers open the file while it is
                // being written.
                StreamWriter sw = new StreamWriter(new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite));
                // WriteLine appends a newline after the text.
                sw.WriteLine(text);
                sw.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
    internal class FileWriter : IDisposable
    {
        StreamWriter _StreamWriter;

        public FileWriter(string fileName)
        {
            _StreamWriter = new StreamWriter(new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite));
        }
        public void Write(string s)
        {
            _StreamWriter.Write(s);
        }
        public void WriteLine(string s)
        {
            _StreamWriter.WriteLine(s);
        }
        /// <summary>
        /// Setting the field to null makes a repeated Close or Dispose do nothing. Write or
        /// WriteLine after Close throws a NullReferenceException.
        /// </summary>
        public void Close()
        {
            if (_StreamWriter != null)
            {
                _StreamWriter.Close();
                _StreamWriter = null;
            }
        }
        public void Dispose()
        {
            Close();
        }
    }
}
