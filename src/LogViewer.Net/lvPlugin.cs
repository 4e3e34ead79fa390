/*
 * Adapts a .NET type found in a plug-in assembly to `IlvPlugin`. It creates one instance of the
 * type on first use and reaches its properties and methods by name through `LateBinder`. Property
 * getters catch every failure, including a failed construction, and fall back to defaults: an
 * empty string, `true` for `AutoOpen`, or the type name for `Text`. `Open`, `Execute` and `Close`
 * do not catch, so their exceptions reach the caller.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;
using LogViewer.Net.Utils;

namespace LogViewer.Net
{
    public class lvPlugin : IlvPlugin
    {
        /// <summary>
        /// The type discovered in the assembly; `Name` and instance creation both derive from it.
        /// </summary>
        System.Type _Type;
        /// <summary>
        /// Created lazily by `Instance` and reused by every later member call.
        /// </summary>
        object _Instance;
        public string FileName;

        public override String ToString()
        {
            return Name;
        }

        public lvPlugin(System.Type type, string fileName)
        {
            FileName = fileName;
            _Type = type;
        }

        public object Instance
        {
            get
            {
                if (_Instance == null)
                {
                    // `CreateInstance` with null arguments calls the type's parameterless
                    // constructor, public or not. If it throws, `_Instance` stays null and the
                    // next access tries again.
                    _Instance = _Type.InvokeMember(_Type.Name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.CreateInstance, null, null, null);
                }
                return _Instance;
            }
        }

        #region IlvPlugin Members

        public IlvPlugin Clone
        {
            get
            {
                // The clone gets the same type but no instance, so it builds its own object on
                // first use.
                return new lvPlugin(_Type, FileName);
            }
        }

        public string Name
        {
            get
            {
                // The full type name, e.g. "MyPlugins.CsvReader", is the key that
                // `lvPlugins.GetPlugIn` and the menu-selection checks compare against.
                return _Type.FullName;
            }
        }

        public string PlugInType
        {
            get
            {
                try
                {
                    LateBinder binder = new LateBinder(this.Instance);
                    return binder.GetProperty("PlugInType").ToString();
                }
                catch
                {
                    // A type without `PlugInType` reports "", so `GetPluginsOfType` includes it
                    // only when filtering with null or "".
                    return "";
                }
            }
        }

        public bool AutoOpen
        {
            get
            {
                try
                {
                    LateBinder binder = new LateBinder(this.Instance);
                    return (bool)binder.GetProperty("AutoOpen");
                }
                catch
                {
                    // A type without a readable `AutoOpen` is treated as auto-opening.
                    return true;
                }
            }
        }

        public bool SupportExtension(string ext)
        {
            // Same comma split as the IronPython plug-in; with the "" fallback from `Extensions`,
            // the list is {""}.
            return UTILS.IsInStringArray(this.Extensions.Split(','), ext);
        }

        public string Extensions
        {
            get
            {
                try
                {
                    LateBinder binder = new LateBinder(this.Instance);
                    return binder.GetProperty("Extensions").ToString();
                }
                catch
                {
                    return "";
                }
            }
        }

        public string UserMessage
        {
            get { 
                try
                {
                    LateBinder binder = new LateBinder(this.Instance);
                    return binder.GetProperty("UserMessage").ToString();
                }
                catch
                {
                    return "";
                }
            }
        }

        public string Text
        {
            get
            {
                try
                {
                    LateBinder binder = new LateBinder(this.Instance);
                    return binder.GetProperty("Text").ToString();
                }
                catch
                {
                    // Without a `Text` property, the full type name is shown as the display text.
                    return this.Name;
                }
            }
        }


        public bool Execute(string s)
        {
            LateBinder binder = new LateBinder(this.Instance);
            // There is no catch here: binding errors and a non-bool result reach the caller.
            return (bool)binder.ExecuteMethod("Execute", s);
        }

        public bool Execute(string s, System.Drawing.Color textColor)
        {
            LateBinder binder = new LateBinder(this.Instance);
            // The color is passed as a `Color` value, unlike the IronPython plug-in, which passes
            // an HTML string.
            return (bool)binder.ExecuteMethod("Execute", s, textColor);
        }

        public bool Open(string fileName, Color backGroundColor, Color textGroundColor, Font font)
        {
                LateBinder binder =  new LateBinder(this.Instance);
                // The colors and the `Font` object are passed through unchanged to the type's own
                // `Open`.
                return (bool)binder.ExecuteMethod("Open", fileName, backGroundColor, textGroundColor, font) ;
        }

        public string[] Open(string fileName)
        {
            LateBinder binder = new LateBinder(this.Instance);
            // The cast requires the type's `Open(string)` to return a `string[]` or null.
            return (string[]) binder.ExecuteMethod("Open", fileName);
        }

        public string Close()
        {
            LateBinder binder = new LateBinder(this.Instance);
            object ret = binder.ExecuteMethod("Close");
            // A null result stays null; anything else is converted with `ToString`.
            return ret == null ? null : ret.ToString();
        }

        #endregion
    }
}
