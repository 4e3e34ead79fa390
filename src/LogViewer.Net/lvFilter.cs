/*
 * Defines a named line filter, saved as a text settings file under the filter path and matched
 * against lines by one of three methods. BeforeExecution must run before Execute is called. It
 * binds Execute to the simple, regular-expression or plug-in matcher, compiling the pattern or
 * loading the plug-in on the way. IsValidFilter runs the same preparation and turns any failure
 * into a message.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace LogViewer.Net
{
    /// <summary>
    /// Tells whether a line passes the filter; BeforeExecution sets it to the method of the match type.
    /// </summary>
    public delegate bool lvFilterExecute(string line);

    public enum lvFilterMatchType
    {
        Simple,
        RegularExpression,
        IronPythonPlugIn
    }

    /// <summary>
    /// Standard keeps only the matching lines; Bookmark keeps every line and bookmarks the matching ones.
    /// </summary>
    public enum lvFilterType
    {
        Standard,
        Bookmark
    }

    public class lvFilter : COptionsManager
    {
        /// <summary>
        /// Execute stays null until BeforeExecution sets it.
        /// </summary>
        public lvFilterExecute Execute;
        /// <summary>
        /// Exclude inverts the simple and regular-expression results; the plug-in result is
        /// returned unchanged.
        /// </summary>
        public bool Exclude;

        public lvFilterMatchType FilterMatchType;
        public lvFilterType FilterType;

        private COptions _Options = null;
        private System.Text.RegularExpressions.Regex _CompiledRegularExpressions = null;
        private IronPythonPlugIn _IronPythonPlugIn = null;

        public String Name = "";
        public String PlugInFileName = "";
        public String Expression = "";
        /// <summary>
        /// Only the regular expression uses IgnoreCase; simple matching is case-insensitive either
        /// way.
        /// </summary>
        public Boolean IgnoreCase = true;

        public lvFilter(COptions options)
        {
            this._Options = options;
        }

        public lvFilter(COptions options, string name)
        {
            this._Options = options;
            this.Name = name;
            // The stored settings for this name are loaded immediately.
            Read();
        }

        public void Delete()
        {
            File.Delete(FileName);
        }

        public string FilterPath
        {
            get { return _Options.FilterPath; }
        }

        override public bool Save()
        {
            // The settings path follows Name, so it is set again on every Save and Read.
            base.SetIniFile(this.FileName);
            return base.Save();
        }

        public override bool Read()
        {
            base.SetIniFile(this.FileName);
            if (base.Read())
            {
                // A stored plug-in path may contain %APPDATA%; it is expanded after each read.
                this.PlugInFileName = this.PlugInFileName.Replace("%APPDATA%", System.Environment.GetEnvironmentVariable("APPDATA"));
                return true;
            }
            return false;
        }

        public string FileName
        {
            get
            {
                // For the name "Errors" this gives FilterPath/Errors.txt, after
                // UTILS.ValidFileOrFolderName has processed the name.
                return this.FilterPath + "/" + UTILS.ValidFileOrFolderName(this.Name) + ".txt";
            }
        }



        /// <summary>
        /// compile the lofFilter expression into the internal executable state.
        /// </summary>
        public void BeforeExecution()
        {
            switch (FilterMatchType)
            {
                case lvFilterMatchType.Simple:
                    this.Execute = ExecuteSimple;
                    break;

                case lvFilterMatchType.IronPythonPlugIn:
                    // The plug-in is loaded once for its file name. The type check and Execute
                    // are done on every call, so a switch to another type and back, or a second
                    // validation, sees the plug-in again.
                    if (_IronPythonPlugIn == null || _IronPythonPlugIn.FileName != this.PlugInFileName)
                    {
                        this._IronPythonPlugIn = new IronPythonPlugIn(this.PlugInFileName);
                    }

                    if (this._IronPythonPlugIn.PlugInType.ToLower() != "filter")
                    {
                        throw new Exception(string.Format("ERR_5010-IronPython plug in '{0}' is not a filter", this.PlugInFileName));
                    }

                    this.Execute = ExecutePlugIn;

                    break;

                case lvFilterMatchType.RegularExpression:
                    this.CompileRegularExpressions();
                    this.Execute = ExecuteRegularExpression;
                    break;

                default:
                    // This case is reached only for a value outside the enum, such as one cast
                    // from an int.
                    throw new Exception("Invalid plug in type");
            }
        }

        public bool IsValidFilter(ref string errorMessage)
        {
            try
            {
                this.BeforeExecution();
                return true;
            }
            catch (Exception ex)
            {
                // A bad pattern or a plug-in that is not a filter both end here as the message
                // text.
                errorMessage = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// remove the internal structure after terminating the log filter
        /// </summary>
        public void AfterExecution()
        {
        }

        private void CompileRegularExpressions()
        {
            Boolean isMultiLine = false;

            // Because isMultiLine is false, Singleline applies and "." also matches a line break.
            // Compiled makes the first build slower in exchange for faster matching over many
            // lines.
            RegexOptions options = (isMultiLine ? RegexOptions.Multiline : RegexOptions.Singleline) |
             (IgnoreCase ? RegexOptions.IgnoreCase : RegexOptions.None) |
             RegexOptions.Compiled;

            this._CompiledRegularExpressions = new Regex(this.Expression, options);
        }

        private bool ExecutePlugIn(String s)
        {
            return _IronPythonPlugIn.Execute(s);
        }

        private bool ExecuteRegularExpression(String s)
        {
            bool isMatch = this._CompiledRegularExpressions.IsMatch(s);
            if (Exclude)
            {
                isMatch = !isMatch;
            }
            return isMatch;
        }

        private bool ExecuteSimple(string s)
        {
            // An empty Expression matches every line, and with Exclude it matches none.
            bool isMatch = s.ToLower().IndexOf(this.Expression.ToLower()) >= 0;
            if (Exclude)
            {
                isMatch = !isMatch;
            }

            return isMatch;
        }

        public override string ToString()
        {
            return this.Name;
        }

        public void UpdateFrom(lvFilter f)
        {
            // Every setting is copied except Name, so this filter keeps its own name and settings
            // file.
            this.PlugInFileName = f.PlugInFileName;
            this.Expression = f.Expression;
            this.IgnoreCase = f.IgnoreCase;
            this.Exclude = f.Exclude;
            this.FilterMatchType = f.FilterMatchType;
            this.FilterType = f.FilterType;
        }

        public void Select(ToolStripComboBox cbo)
        {
            // Every item must be an lvFilter, or the cast in the loop throws. The name comparison
            // here is case-sensitive.
            foreach (lvFilter f in cbo.Items)
            {
                if (f.Name == this.Name)
                {
                    cbo.SelectedItem = f;
                    break;
                }
            }
        }
    }
}
