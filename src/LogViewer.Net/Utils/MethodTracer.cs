using System;
using System.Diagnostics;
using System.Reflection;

namespace LogViewer.Net.Utils
{
    /// <summary>
    /// Helper class to generate traces of enter/leave in a method (with its class name)
    /// traces are produced on <see cref="T:System.Diagnostics.Trace" />
    /// </summary>
    public class MethodTracer : IDisposable
    {
        /// <summary>
        /// The associated method.
        /// </summary>
        private MethodBase method;
        private string Message;

        /// <summary>
        /// Traces entry on construction and exit on Dispose, so it is meant to be wrapped in a
        /// using block around the method body.
        /// </summary>
        public MethodTracer(string message)
        {
            _Internal__Method___Tracer(message);
        }
        public MethodTracer()
        {
            _Internal__Method___Tracer(null);
        }
        private void _Internal__Method___Tracer(string message)
        {
            Message = message;
            // The method is captured once here, so Name and ClassName always refer to the method
            // that created the tracer.
            method = GetCallingMethod();
            TraceEntering();
        }
        public string Name
        {
            get
            {
                return method.Name;
            }
        }
        public string ClassName
        {
            get
            {
                return method.ReflectedType.Name;
            }
        }
        private void TraceEntering()
        {
            if (Message == null)
            {
                // The doubled braces emit a literal "{", giving lines like "Form1.Load{" and "} //
                // Form1.Load" that pair up like code blocks.
                UTILS.TRACE(string.Format(@"{0}.{1}{{", this.ClassName, this.Name));
            }
            else
                UTILS.TRACE(string.Format(@"{0}.{1}('{2}'){{", this.ClassName, this.Name, Message));

        }

        private void TraceLeaving()
        {
            if (Message == null)
            {
                UTILS.TRACE(string.Format(@"}} // {0}.{1}", this.ClassName, this.Name));
            }
            else
                UTILS.TRACE(string.Format(@"}} // {0}.{1}('{2}')", this.ClassName, this.Name, Message));
        }

        /// <summary>
        /// Gets the <see cref="T:System.Reflection.MethodBase" /> of the caller.
        /// </summary>
        /// <param name="methodsToIgnore">
        /// The methods to ignore while looking up the calling chain.
        /// </param>
        /// <returns>
        /// The <see cref="T:System.Reflection.MethodBase" /> of the caller.
        /// </returns>
        public static MethodBase GetCallingMethod(params string[] methodsToIgnore)
        {
            MethodBase callingMethod = null;
            // Frame 0 is this method itself, so the search starts at its caller. Of the
            // constructors, only the tracer's own are passed over.
            int offset = 1;
            do
            {
                callingMethod = new StackTrace(true).GetFrame(offset).GetMethod();
                offset++;
            }
            while (UTILS.IsInStringArray(methodsToIgnore, callingMethod.Name) || (callingMethod.Name == ".ctor" && callingMethod.DeclaringType == typeof(MethodTracer)) || callingMethod.Name.ToLower() == "trace" || callingMethod.Name.ToLower() == "reportexception" || callingMethod.Name == "_Internal__Method___Tracer");
            return callingMethod;
        }

        /// <summary>
        /// Gets the <see cref="T:System.Reflection.MethodBase" /> of the caller.
        /// </summary>
        /// <param name="backLevel">
        /// Specifies the level.
        /// </param>
        /// <returns>
        /// The <see cref="T:System.Reflection.MethodBase" /> of the caller.
        /// </returns>
        public static MethodBase GetCallingMethod(int backLevel)
        {

            MethodBase callingMethod = null;
            // backLevel values of 1 or less all return the immediate caller, because the loop runs
            // at least once.
            int offset = 1;
            do
            {
                callingMethod = new StackTrace(true).GetFrame(offset).GetMethod();
                offset++;
            } while (offset <= backLevel);

            return callingMethod;
        }
        public void Dispose()
        {
            TraceLeaving();
        }

    }


}
