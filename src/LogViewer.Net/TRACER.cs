/*
 * Static tracer whose work is gated on Options.TraceOn. TRACE formats a message, walks the stack
 * to find the first caller that is not a trace method, and prefixes that caller's type and method
 * name. It indents the message by stack depth, timestamps it and queues it in an in-memory cache.
 * When the cache grows past Options.TraceCacheSize, Log2Cache appends every queued entry to a log
 * file in the system TEMP folder and clears the cache. TRACE_ERROR and TRACE_METHOD build their
 * text and pass it through TRACE, and failures are swallowed so tracing never throws to its
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Collections;
using System.Text;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Data;

namespace LogViewer.Net
{
    //----------------------------------------------------------------------------
    //----------------------------------------------------------------------------
    public class TRACER
    {
        //------------------------------------------------------------------------
        public static TRACER_OPTIONS Options = new TRACER_OPTIONS("%WINDIR%\\Temp\\Cynevio.Tracer.Config");

        //------------------------------------------------------------------------
        private static StringCollection _TraceString = new StringCollection();
        //------------------------------------------------------------------------
        //------------------------------------------------------------------------

        //------------------------------------------------------------------------
        private static string GetAssembliesInfo()
        {
            String info = "";
            try
            {
                // GetEntryAssembly can return null; the resulting exception is swallowed and the
                // empty name is returned.
                info = String.Format("{0}", Assembly.GetEntryAssembly().GetName().Name);
            }
            catch { }
            return info;
        }
        //------------------------------------------------------------------------
        private static string GetTempFolder()
        {
            // If SystemRoot is unset, String.Format renders the null as empty and the result is
            // just "\TEMP".
            return String.Format("{0}\\TEMP", Environment.GetEnvironmentVariable("SystemRoot"));
        }
        //------------------------------------------------------------------------
        private static string GetLogFileTRACE()
        {
            return String.Format("{0}\\{1}", GetTempFolder(), "Cynevio.Tracer.Log");
        }
        //------------------------------------------------------------------------
        private static bool Log2Cache(string text)
        {
            // Entries build up until the count exceeds TraceCacheSize. With a size of 100, the
            // 101st entry triggers a flush of all 101. The cache is cleared whether or not LogFile
            // succeeded, and the method always returns true.
            _TraceString.Add(text);
            if (_TraceString.Count > Options.TraceCacheSize)
            {
                StringBuilder sb = new StringBuilder(16384);
                for (int i = 0; i < _TraceString.Count; i++)
                {
                    // Entries are separated by newlines, with none after the last, because
                    // WriteLine in LogFile ends the block.
                    sb.AppendFormat("{0}{1}", _TraceString[i].ToString(), (i < _TraceString.Count - 1) ? Environment.NewLine : "");
                }

                LogFile(GetLogFileTRACE(), sb.ToString(), false);

                _TraceString.Clear();
            }
            return true;
        }
        //------------------------------------------------------------------------
        private static bool LogFile(string fileName, string text, bool CreateFile)
        {
            try
            {
                StreamWriter file;
                FileStream fs;
                // With CreateFile set, the file is deleted and recreated; otherwise the text is
                // appended. FileShare.ReadWrite lets other processes read or write the log while
                // it is open.
                if (CreateFile)
                {
                    try
                    {
                        File.Delete(fileName);
                    }
                    catch { }

                    fs = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
                    file = new StreamWriter(fs);
                }
                else
                {
                    fs = new FileStream(fileName, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                    file = new StreamWriter(fs);
                }
                // The writer and its stream are closed even when the write fails.
                using (file)
                {
                    file.WriteLine(text);
                }
                return true;
            }
            catch { }
            // Reached when opening or writing fails; the caller gets false instead of an
            // exception.
            return false;
        }
        //------------------------------------------------------------------------
        private static string GetStackCall()
        {
            System.Reflection.MethodBase mb = null;
            try
            {
                StackTrace st = new StackTrace(true);
                StringBuilder ss = new StringBuilder();

                int max = st.FrameCount;

                // Starts at frame 1 to skip this method. Trace entry points are skipped by
                // case-insensitive name, and the walk stops at the first frame with no method.
                // Output runs from the innermost caller outwards as "Type.Method -> " pairs.
                for (int i = 1; i < max; i++)
                {
                    mb = st.GetFrame(i).GetMethod();
                    if (mb == null)
                        break;
                    else if (mb.Name.ToLower() != "trace" && mb.Name.ToLower() != "trace_error" && mb.Name.ToLower() != "trace_method")
                        ss.AppendFormat("{1}.{0} -> ", mb.Name, mb.ReflectedType.FullName);
                }

                return ss.ToString();
            }
            catch
            {
            }
            // A frame whose method has no ReflectedType throws, which ends here with null; TRACE
            // then logs just "Stack:".
            return null;
        }
        //------------------------------------------------------------------------
        private static MethodBase GetCallingMethod(ref int stackIndex)
        {
            try
            {
                // stackIndex returns the caller's depth as frames counted from the outermost. With
                // 12 frames and the caller found at i = 2, it becomes 10. On an exception it stays
                // 0 and null is returned.
                stackIndex = 0;
                System.Reflection.MethodBase mb = null;
                for (int i = 1, max = new StackTrace(true).FrameCount; i <= max; i++)
                {
                    mb = new StackTrace(true).GetFrame(i).GetMethod();
                    // Unlike the other names, the internal tracer method is matched
                    // case-sensitively. Nested calls such as TRACE_ERROR(Exception) to
                    // TRACE_ERROR(string) to TRACE are all skipped, so the real caller is
                    // reported.
                    if (mb.Name.ToLower() != "trace" && mb.Name.ToLower() != "trace_method" && mb.Name.ToLower() != "trace_error" && mb.Name != "_Internal__Method___Tracer")
                    {
                        stackIndex = max - i;

                        break;
                    }
                }
                return mb;
            }
            catch
            {
                return null;
            }
        }
        //------------------------------------------------------------------------
        public static string AssemblyLocation(Assembly a)
        {
            try
            {
                // Reading Location can throw; a fixed message is returned instead.
                return a.Location;
            }
            catch
            {
                return "cannot get assenbly location";
            }
        }
        //------------------------------------------------------------------------
        public static string TRACE_ERROR(Exception ex)
        {
            // The exception text goes in as a format argument, not as the format string, so braces
            // in it are not parsed; newlines are flattened to spaces to keep the entry on one
            // line.
            return TRACE_ERROR("Exception:{0}", ex.ToString().Replace(Environment.NewLine, " "));
        }
        //------------------------------------------------------------------------
        public static string TRACE_ERROR(string text, params object[] Defines)
        {
            // "[ERROR]" is prefixed before TRACE formats it once, so text and Defines follow
            // String.Format rules.
            String s = TRACE("[ERROR]" + text, Defines);

            // The check runs on the unformatted text, ignoring case. The tip line does not contain
            // the phrase, so the recursive call adds exactly one extra entry.
            if (text.ToLower().IndexOf("Incorrect syntax near ')'".ToLower()) >= 0)
            {
                TRACE_ERROR("Tip:One of the udi is misspelled or does not exist in the folder.");
            }
            return s;
        }
        //------------------------------------------------------------------------
        public static string TRACE(string text, params object[] Defines)
        {
            try
            {
                string msg = "";
                if (Options.TraceOn)
                {
                    // A null text becomes "null" so String.Format below does not throw.
                    if (text == null)
                        text = "null";

                    // Unmatched braces or too few Defines make Format throw; the catch then
                    // returns "" and nothing is logged.
                    text = String.Format(text, Defines);
                    // Embedded CRLFs become bare LFs, so only the CRLF that WriteLine adds falls
                    // between entries.
                    text = text.Replace(Environment.NewLine, "\n");

                    int stackIndex = 0;
                    MethodBase callingMethod = GetCallingMethod(ref stackIndex);

                    string methodName = callingMethod == null ? "Unknown" : callingMethod.Name;
                    // Indentation is the depth less the configured offset, but never below 1.
                    // Depth 10 with offset 7 gives 3, and " ".PadLeft(9) yields nine spaces.
                    stackIndex -= Options.TraceStackIndexOffSet;
                    if (stackIndex < 1) stackIndex = 1;

                    string assemblyName = callingMethod == null || callingMethod.ReflectedType == null ? "Unknown" : callingMethod.ReflectedType.FullName;

                    // No separator is added between the method name and the text: a caller
                    // LoadFile tracing "[ERROR]x" yields "Ns.Form1.LoadFile[ERROR]x", and
                    // TRACE_METHOD's "(...)" reads as a call.
                    text = String.Format("{0}.{1}{2}",
                        assemblyName,
                        methodName,
                        text);

                    msg = DateTime.Now.ToString() + " ".PadLeft(stackIndex * 3) + text;

                    // The message is only cached here; it reaches the file at the next flush, and
                    // the stack line below counts toward the same cache size.
                    Log2Cache(msg);

                    if (Options.TraceStackOn)
                        Log2Cache("Stack:" + GetStackCall() + "\n");
                }

                // When tracing is off, msg stays empty and "" is returned.
                return msg;
            }
            catch { }

            return "";
        }
        //------------------------------------------------------------------------
        public static String ArrayToString(Array arr)
        {
            StringBuilder sb = new StringBuilder(16384);
            try
            {
                // Produces " { 'a','b' } "; nulls print as 'Null', DBNull as 'DBNull', and nested
                // arrays through their own ToString. [1, null] gives " { '1','Null' } ".
                if (arr == null)
                    return "Null";

                // TRACE_METHOD hands its result to TRACE as an argument, so the braces stay single.
                sb.Append(" { ");
                int i;
                for (i = 0; i < arr.Length; i++)
                {
                    sb.AppendFormat("'{0}'", NullValue(arr.GetValue(i)));
                    sb.AppendFormat("{0}", (i < arr.Length - 1) ? "," : "");
                }
                sb.Append(" } ");
                return sb.ToString();
            }
            catch (Exception ex)
            {
                // On failure the text built so far is included.
                return String.Format("cannot read array value object:{0}, Exception:{1}, partial array values:{2}",
                    arr.ToString(), ex, sb.ToString());
            }
        }
        //------------------------------------------------------------------------
        private static object NullValue(object o)
        {
            if (o == null)
                return "Null";
            else if (o == DBNull.Value)
                return "DBNull";
            else return o;
        }
        //------------------------------------------------------------------------
        public static string TRACE_METHOD(params object[] Values)
        {
            String msg = "";
            // Each value is labelled with the calling method's parameter name at the same
            // position. Foo(int a, string b) calling TRACE_METHOD(5, null) logs "Foo(a:'5',
            // b:'Null')". More values than parameters makes the index throw, and the catch appends
            // the error to the partial list.
            if (Options.TraceOn)
            {

                try
                {
                    bool isArray = false;
                    int stackIndex = 0;
                    MethodBase callingMethod = GetCallingMethod(ref stackIndex);
                    ParameterInfo[] pi = null;
                    int pIndex = 0;
                    if (callingMethod != null)
                        pi = callingMethod.GetParameters();

                    foreach (object o in Values)
                    {
                        object p = NullValue(o);
                        String txt = "";

                        // Arrays are left unquoted because ArrayToString already quotes each
                        // element.
                        if (p.GetType().IsArray)
                        {
                            isArray = true;
                            txt = ArrayToString((Array)p);
                        }
                        else
                        {
                            isArray = false;
                            txt = p.ToString();
                        }

                        if (pi != null)
                            msg += String.Format("{0}:", pi[pIndex++].Name);

                        if (isArray)
                            msg += String.Format("{0}, ", txt);
                        else
                            msg += String.Format("'{0}', ", txt);
                    }

                    // Trims the trailing ", " left after the last value.
                    if (msg.Length > 0)
                        msg = msg.Substring(0, msg.Length - 2);
                }
                catch (Exception ex)
                {
                    msg += String.Format("Exception in TRACE_METHOD:{0}", ex.Message);
                }

                // msg is passed as an argument so braces from ArrayToString are not read as format
                // items.
                return TRACE("({0})", msg);
            }

            return "";
        }
        //------------------------------------------------------------------------
    }
}
