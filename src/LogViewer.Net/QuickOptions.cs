/*
 * Reads typed values from the appSettings section of a .config file at a given path, returning the
 * caller's default whenever the file was not found, the key is missing or the text does not
 * convert. TRACER_OPTIONS layers named tracing settings with fixed defaults on top of those
 * lookups.
 */
using System;
using System.Configuration;
using System.IO;
namespace LogViewer.Net
{
    public class QuickOptions
    {
        private ExeConfigurationFileMap _FileMap = null;
        private Configuration _Config = null;
        private string _FileName;
        /// <summary>
        /// Set only by Reset once the file exists; while false, every lookup returns its default
        /// without touching _Config.
        /// </summary>
        private bool _Initialized = false;

        public QuickOptions(string fileName)
        {
            // Only the exact uppercase token "%WINDIR%" is expanded.
            _FileName = fileName.Replace("%WINDIR%", Environment.GetEnvironmentVariable("WINDIR"));
            this.Reset();
        }

        public string Value(string name)
        {
            return Value(name, null);
        }

        public string Value(string name, string defaultValue)
        {
            try
            {
                if (!_Initialized)
                {
                    return defaultValue;
                }
                else
                {
                    // A missing key makes the indexer yield null, so reading Value throws and the
                    // catch returns the default.
                    object value = _Config.AppSettings.Settings[name].Value;
                    if (value != null)
                    {
                        return value.ToString();
                    }
                }
            }
            catch
            {
            }
            return defaultValue;
        }

        public bool Value(string name, bool defaultValue)
        {
            try
            {
                if (!_Initialized)
                {
                    return defaultValue;
                }
                object value = _Config.AppSettings.Settings[name].Value;
                if (value != null)
                {
                    // Any text other than "true" in any case, e.g. "yes", returns false rather
                    // than the default.
                    return value.ToString().ToLower() == "true";
                }
            }
            catch
            {
            }
            return defaultValue;
        }

        public int Value(string name, int defaultValue)
        {
            try
            {
                if (!_Initialized)
                {
                    return defaultValue;
                }
                object value = _Config.AppSettings.Settings[name].Value;
                if (value != null)
                {
                    // Non-integer text makes int.Parse throw, and the default is returned.
                    return int.Parse(value.ToString());
                }
            }
            catch
            {
            }
            return defaultValue;
        }

        /// <summary>
        /// Calling it again after the file appears loads it; a missing file leaves any earlier
        /// state as it was.
        /// </summary>
        public void Reset()
        {
            if (File.Exists(_FileName))
            {
                _Initialized = true;
                _FileMap = new ExeConfigurationFileMap();
                _FileMap.ExeConfigFilename = _FileName;
                _Config = System.Configuration.ConfigurationManager.OpenMappedExeConfiguration(_FileMap, ConfigurationUserLevel.None);
            }
        }
    }
    /// <summary>
    /// Contains the tracer options to get data from the .exe.config file
    /// </summary>
    public class TRACER_OPTIONS : QuickOptions
    {
        /// <summary>
        /// For internal usage and testing. When set to false, pretends to be off.
        /// </summary>
        public bool INTERNAL_ON = true;

        public TRACER_OPTIONS(string fileName)
            : base(fileName)
        {

        }
        public Boolean TraceOn
        {
            get
            {
                // Both the setting and INTERNAL_ON must be true.
                return base.Value("TraceOn", false) && INTERNAL_ON;
            }
        }
        public Boolean TraceStackOn
        {
            get
            {
                return base.Value("TraceStackOn", false);
            }
        }
        public int TraceStackIndexOffSet
        {
            get
            {
                return base.Value("TraceStackIndexOffSet", 0);
            }
        }
        public int TraceCacheSize
        {
            get
            {
                // With no setting, 32 is used.
                return base.Value("TraceCacheSize", 32);
            }
        }
    }

}
