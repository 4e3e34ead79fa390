using System;
using System.Reflection;

namespace LogViewer.Net
{
    /// <summary>
    /// The program's name, version and copyright, read from the attributes of its assembly.
    /// </summary>
    public static class CONST
    {
        private static T Attribute<T>() where T : System.Attribute
        {
            return (T)System.Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(T));
        }

        public static string AssemblyTitle
        {
            get { return Attribute<AssemblyTitleAttribute>().Title; }
        }

        public static string AssemblyProduct
        {
            get { return Attribute<AssemblyProductAttribute>().Product; }
        }

        public static string AssemblyCopyright
        {
            get { return Attribute<AssemblyCopyrightAttribute>().Copyright; }
        }

        public static string AssemblyVersion
        {
            get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }

        /// <summary>
        /// Major.minor, e.g. "1.0", or "v 1.0" with the prefix as the splash shows it.
        /// </summary>
        public static string Version(bool withPrefix)
        {
            Version v = Assembly.GetExecutingAssembly().GetName().Version;
            return string.Format("{0}{1}.{2}", withPrefix ? "v " : "", v.Major, v.Minor);
        }
    }
}
