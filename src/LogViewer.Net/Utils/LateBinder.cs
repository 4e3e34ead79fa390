using System;
using System.Reflection;

namespace LogViewer.Net.Utils
{
    /// <summary>
    /// Reaches an object's members by name at run time (lvPlugin's plug-ins share no interface with the program).
    /// </summary>
    public class LateBinder
    {
        private object _Instance;

        public LateBinder(object instance)
        {
            _Instance = instance;
        }

        /// <summary>
        /// The value of a public field or property of that name.
        /// </summary>
        public object GetProperty(string name)
        {
            return _Instance.GetType().InvokeMember(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetField | BindingFlags.GetProperty, null, _Instance, null);
        }

        /// <summary>
        /// Calls the public method of that name whose parameters fit the arguments; a void method gives null.
        /// </summary>
        public object ExecuteMethod(string name, params object[] args)
        {
            return _Instance.GetType().InvokeMember(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, _Instance, args);
        }
    }
}
