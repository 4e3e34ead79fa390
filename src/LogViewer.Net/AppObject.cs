/*
 * Builds trace and error messages tagged with the runtime type name and the calling method. It
 * sends them to the UTILS trace and, when the static flag is set, to the console. RAISEERROR
 * passes through TRACEERROR and TRACE to TRACEMESSAGE, then throws an Exception carrying the
 * resulting text.
 */
using LogViewer.Net.Utils;
using System;

namespace LogViewer.Net
{
    public class AppObject
    {
        protected static bool TraceToConsole = false;

        public AppObject()
        {
        }

        public virtual void RAISEERROR(string s, params object[] Defines)
        {
            string ss = this.TRACEERROR(s, Defines);
            throw new Exception(ss);
        }

        protected virtual string TRACEERROR(string s, params object[] Defines)
        {
            return this.TRACE("[ERROR]" + s, Defines);
        }

        protected virtual string TRACEMESSAGE(string s, params object[] Defines)
        {
            int calledfromnum = 2; //the 2 means that the function to track is the one that called the TRACE function (two level before)
            System.Reflection.MethodBase mi = MethodTracer.GetCallingMethod(calledfromnum);
            // Climbs past frames named ASSERT, TRACE, TRACEERROR or RAISEERROR so the tag names
            // the real caller: RAISEERROR("bad {0}", 5) inside Bar.Foo gives "[Bar.Foo][ERROR]bad
            // 5".
            while (mi.Name == "ASSERT" || mi.Name == "TRACE" || mi.Name == "TRACEERROR" || mi.Name == "RAISEERROR")
            {
                calledfromnum++;
                mi = MethodTracer.GetCallingMethod(calledfromnum);
            }

            // Formats only when arguments are given, so braces in a message without arguments are
            // kept as written.
            if (Defines.Length > 0)
                s = String.Format(s, Defines);
            s = "[" + this.GetType().Name + "." + mi.Name + "]" + s;
            return s;
        }
        protected bool TraceOn = true;

        protected virtual string TRACE(string s, params object[] Defines)
        {
            s = TRACEMESSAGE(s, Defines);
            if (this.TraceOn)
            {
                UTILS.TRACE(s);
            }
            if (TraceToConsole)
            {
                Console.WriteLine(s);
            }
            return UTILS.RemoveCRLF(s);
        }

        protected void ReportException(Exception ex)
        {
            UTILS.ReportException(ex);
        }
    }
}
