/*
 * Wraps a Python script file as a plug-in by giving it its own engine, runtime and scope, running
 * the file's code, and calling the `PlugIn` object it defines to get an instance. Every property
 * and method then works on that one instance through the engine's `ObjectOperations`. Properties
 * read the instance's attributes directly. `Open`, `Close` and `Execute` look up the Python method
 * by name and invoke it, passing colors as HTML strings and the font as its family name. Errors in
 * these calls are reported and turned into `false` or `null`, while errors in the constructor or
 * in property reads reach the caller.
 */
using System;
using System.Runtime.Remoting;
using System.Reflection;
using System.IO;
using System.Linq;
using System.Drawing;

using Microsoft.Scripting;
using Microsoft.Scripting.Hosting;
using IronPython;
using IronPython.Hosting;
using IronPython.Runtime;

namespace LogViewer.Net
{
    public partial class IronPythonPlugIn : IlvPlugin, IDisposable
    {
        /// <summary>
        /// Each plug-in creates its own engine and scope, so scripts loaded from different files do
        /// not share module globals.
        /// </summary>
        private ScriptEngine _IronPythonEngine;
        private ScriptRuntime _IronPythonRunTime;
        private ScriptScope _IronPythonScope;
        private ScriptSource _IronPythonSource;
        private ObjectOperations _IronPythonOperation;
        /// <summary>
        /// The object bound to the name `PlugIn` in the script's scope; calling it produces
        /// `_IronPythonPlugInInstance`.
        /// </summary>
        private object _IronPythonPlugInClass;
        /// <summary>
        /// The Python object that every member lookup and invocation in this class targets.
        /// </summary>
        private object _IronPythonPlugInInstance;
        public string FileName;

        public bool AutoOpen
        {
            get
            {
                // The cast unboxes the attribute, so the script's `AutoOpen` must be a Python
                // bool; anything else throws here, because the property getters have no try/catch.
                return (bool)GetMemberValue("AutoOpen");
            }
        }

        public string Text
        {
            get
            {
                // The attribute's value is converted with `ToString`, so the script may hold a
                // non-string value here.
                return GetMemberValue("Text").ToString();
            }
        }

        public string UserMessage
        {
            get
            {
                return GetMemberValue("UserMessage").ToString();
            }
        }

        public string Extensions
        {
            get
            {
                return GetMemberValue("Extensions").ToString();
            }
        }

        public string Name
        {
            get
            {
                // The name comes from the script's file name, not from the script:
                // "C:\plugins\Csv.py" gives "Csv".
                return Path.GetFileNameWithoutExtension(this.FileName);
            }
        }

        public override string ToString()
        {
            return string.Format("IronPython - {0}", this.Name);
        }

        public bool SupportExtension(string ext)
        {
            // `Extensions` is a comma-separated list, e.g. "log,txt" gives {"log","txt"}; entries
            // are not trimmed, so "log, txt" yields " txt".
            return UTILS.IsInStringArray(this.Extensions.Split(','), ext);
        }

        public string PlugInType
        {
            get
            {
                return GetMemberValue("PlugInType").ToString();
            }
        }

        #region IlvPlugin Members

        public IlvPlugin Clone
        {
            get
            {
                // Cloning reloads and re-executes the script file, giving a new engine and
                // instance that share no state with this one.
                return new IronPythonPlugIn(this.FileName);
            }
        }

        public string[] Open(string fileName)
        {
            // The string-array form of `Open` is not passed to the script and returns null.
            return null;
        }

        public bool Open(string fileName, Color backGroundColor, Color textGroundColor, Font font)
        {
            object method;

            try
            {
                method = _IronPythonOperation.GetMember(_IronPythonPlugInInstance, "Open");

                // Colors go to the script as HTML strings, e.g. `Color.FromArgb(255,0,0)` becomes
                // "#FF0000". The font goes only as its family name, so size and style do not reach
                // the script.
                return (bool)_IronPythonOperation.Invoke(method, fileName
                                                       , ColorTranslator.ToHtml(backGroundColor)
                                                       , ColorTranslator.ToHtml(textGroundColor)
                                                       , font.Name);

            }
            catch (Exception e)
            {
                // The message takes the method name from reflection and the plug-in name from the
                // file; control then falls through to return `false`.
                UTILS.ReportException(e, string.Format("Error '{2}' while executing {0}() method, from IronPython plug in '{1}'", MethodBase.GetCurrentMethod().Name, this.Name, e.Message));
            }
            return false;
        }

        public string Close()
        {
            try
            {
                object method = _IronPythonOperation.GetMember(_IronPythonPlugInInstance, "Close");

                object ret = _IronPythonOperation.Invoke(method);
                // A `None` result from the script maps to null; any other value is converted with
                // `ToString`.
                return ret == null ? null : ret.ToString();
            }
            catch (Exception e)
            {
                UTILS.ReportException(e, string.Format("Error '{2}' while executing {0}() method, from IronPython plug in '{1}'", MethodBase.GetCurrentMethod().Name, this.Name, e.Message));
            }
            return null;
        }

        /// <summary>
        /// Cache of the bound `Execute` member, fetched on first use and shared by both `Execute`
        /// overloads.
        /// </summary>
        object __ExecuteMethod;
        object ExecuteMethod
        {
            get
            {
                if(__ExecuteMethod == null)
                {
                    __ExecuteMethod = _IronPythonOperation.GetMember(_IronPythonPlugInInstance, "Execute");
                }
                return __ExecuteMethod;
            }
        }
        public bool Execute(string s)
        {
            try
            {
                // Both overloads call the same Python method, with one or two arguments, so the
                // script's `Execute` must accept an optional second argument if both forms are
                // used.
                return (bool)_IronPythonOperation.Invoke(this.ExecuteMethod, s);
            }
            catch (Exception e)
            {
                UTILS.ReportException(e, string.Format("Error '{2}' while executing {0}() method, from IronPython plug in '{1}'", MethodBase.GetCurrentMethod().Name, this.Name, e.Message));
            }
            return false;
        }

        public bool Execute(string s, Color textColor)
        {
            try
            {
                // The text color is passed as an HTML string, the same conversion `Open` uses.
                return (bool)_IronPythonOperation.Invoke(this.ExecuteMethod, s, ColorTranslator.ToHtml(textColor));
            }
            catch (Exception e)
            {
                UTILS.ReportException(e, string.Format("Error '{2}' while executing {0}() method, from IronPython plug in '{1}'", MethodBase.GetCurrentMethod().Name, this.Name, e.Message));
            }
            return false;
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion

        public IronPythonPlugIn(string pyFile)
        {
            FileName = pyFile;
            // Order matters: the script must run in the scope before `PlugIn` can be read from it.
            // A syntax error, a runtime error or a missing `PlugIn` throws out of the constructor.
            _IronPythonEngine = Python.CreateEngine();
            _IronPythonRunTime = _IronPythonEngine.Runtime;
            _IronPythonScope = _IronPythonRunTime.CreateScope();
            string code = UTILS.LoadFile(pyFile);
            // `Statements` runs the whole file as a module body, so the class definitions it
            // contains land in `_IronPythonScope`.
            _IronPythonSource = _IronPythonEngine.CreateScriptSourceFromString(code, SourceCodeKind.Statements);
            _IronPythonSource.Execute(_IronPythonScope);
            _IronPythonOperation = _IronPythonEngine.Operations;
            _IronPythonPlugInClass = _IronPythonScope.GetVariable("PlugIn");
            // Calling the class object with no arguments constructs the instance, so the script's
            // `PlugIn` must be callable without parameters.
            _IronPythonPlugInInstance = _IronPythonOperation.Invoke(_IronPythonPlugInClass);
        }

        private object GetMemberValue(string name)
        {
            // A missing attribute makes `GetMember` throw, and the calling property passes that
            // exception on.
            return _IronPythonOperation.GetMember(_IronPythonPlugInInstance, name);
        }
    }
}
