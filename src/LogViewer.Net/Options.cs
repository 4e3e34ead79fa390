/*
 * Keeps the application's settings in an INI file and exposes paths, colors and cached helpers
 * built from them. COptionsManager uses reflection to read and write every public instance field
 * of the running type under the Options section, storing Color values in HTML form. It also copies
 * those fields to and from form controls that share their names. COptions adds the concrete
 * settings, the recent-file list, screen colors taken from the color rules file, and data folders
 * under the user's application data folder. It also checks the published version on a background
 * thread. One COptions is created lazily through OptionsInstance.
 */
using LogViewer.Net.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Security.Permissions;
using System.Threading;
using System.ComponentModel;


namespace LogViewer.Net
{
    public class COptionsManager:AppObject
    {
        /// <summary>
        /// Public like the settings below, so it is also written to and read from the INI; Read
        /// then resets it from the install checks.
        /// </summary>
        public bool IsFirstExecution;
        private CIniFile m_objIniFile;
        public string Editor = "notepad.exe";
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string InstallID="";
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string InstallVersionID="";
        /// <summary>
        /// Protected, so the reflection loops skip it and it is never saved to the INI.
        /// </summary>
        protected string InstallTimeStamp="";

        internal CIniFile IniFile
        {
            get 
            {
                return this.m_objIniFile; 
            }
        }

        public COptionsManager()
        {
            // The default INI sits next to the executable, named after it with ".ini" added.
            this.SetIniFile(Application.ExecutablePath + ".ini");
        }

        public COptionsManager(string fileName)
        {
            this.SetIniFile(fileName);
        }

        protected void SetIniFile(string fileName)
        {
            this.m_objIniFile = new CIniFile(fileName);
        }

        public COptionsManager(CIniFile objIniFile)
        {
            this.m_objIniFile = objIniFile;
        }

        private string GetStringValue(object v)
        {
            // Colors are stored in HTML form: Color.Red gives "Red" and an unnamed RGB color gives
            // text like "#FF8000". Null becomes an empty string.
            if (v is Color)
            {
                Color c=(Color)v;
                return System.Drawing.ColorTranslator.ToHtml(c);
            }
            else
            {
                if (v != null)
                {
                    return v.ToString();
                }
                else
                {
                    return "";
                }
            }
        }

        public virtual bool Read() 
        {
            this.m_objIniFile.Section ="Options";
            object hValue;
            string strValue;
            object objValue;
            // Each public instance field, including those declared by subclasses, is read with its
            // current value as the default. A key missing from the file keeps the field's initial
            // value, and text that ChangeType cannot convert also leaves the field as it was.
            foreach(FieldInfo fi in this.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                hValue=GetStringValue(fi.GetValue(this));
                strValue=this.m_objIniFile.GetVar(fi.Name,hValue==null?"":hValue.ToString());
                objValue=null;
                if (UTILS.ChangeType(strValue, fi.FieldType, ref objValue))
                {
                    fi.SetValue(this, objValue);
                }
            }
            this.IsFirstExecution=false;
            // An empty InstallID marks a first run: a new key, time stamp and version are set and
            // FirstExecution runs. A changed stored version counts as a first run too. The new
            // values live only in memory until Save is called.
            if (this.InstallID.Length==0)
            {
                this.InstallID=UTILS.CreateGUIDKey();
                // A 24-hour clock, so morning and evening times differ.
                this.InstallTimeStamp=DateTime.Now.ToString("yyyy-M-dd HH:mm:ss");
                this.InstallVersionID=Application.ProductVersion;
                this.IsFirstExecution=true;
                this.FirstExecution();
            }
            else
            {
                if (this.InstallVersionID!=Application.ProductVersion)
                {
                    this.InstallVersionID=Application.ProductVersion;
                    this.InstallTimeStamp=DateTime.Now.ToString("yyyy-M-dd HH:mm:ss");
                    this.IsFirstExecution=true;
                    this.FirstExecution();
                }
            }
            return true;
        }

        public void SaveFormInfo(Form f)
        {
            this.m_objIniFile.SaveFormInfo(f);
        }
        public void ReadFormInfo(Form f)
        {
            this.m_objIniFile.ReadFormInfo(f);
        }
        protected bool SetVar(string strVarName,string strVarValue) 
        {
            return this.m_objIniFile.SetVar(strVarName, strVarValue);
        }

        protected string GetVar(string strVarName,string defaultValue) 
        {
            return this.m_objIniFile.GetVar(strVarName, defaultValue);
        }

        public virtual bool FirstExecution() 
        {
            return true;
        }

        public virtual bool Save() 
        {
            return this.Save(null);
        }

        public virtual bool Save(string strPropertyName) 
        {
            this.m_objIniFile.Section="Options";
            foreach(FieldInfo fi in this.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                bool ok;
                // A null name saves every field; otherwise only the field whose name matches,
                // ignoring case.
                ok=(strPropertyName==null || strPropertyName.ToLower()==fi.Name.ToLower());
                if (ok)
                {
                    object v=fi.GetValue(this);
                    // Null fields are skipped, so the INI keeps whatever value it already had for
                    // them.
                    if (v!=null)
                    {		
                        // Colors go through the SetVar overload that takes a Color; everything
                        // else is stored as its ToString text.
                        if (v.GetType().FullName=="System.Drawing.Color")
                        {
                            this.m_objIniFile.SetVar(fi.Name,(Color)v);
                        }
                        else
                        {
                            this.m_objIniFile.SetVar(fi.Name,v==null?"":v.ToString());
                        }
                    }
                }
            }
            return true;
        }  
        
        public override string ToString()
        {
            // Starts null, which concatenation treats as empty. The result is one "name=value;"
            // line per public field, or null when there are none.
            string strResult=null;
            foreach(FieldInfo fi in this.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                strResult=strResult + fi.Name +"="+fi.GetValue(this).ToString()+";" + Environment.NewLine;
            }
            return strResult ;	
        }
        
        public bool PopulateForm(Form f)
        {
            string strName;
            string strValue;
            Control c;
            foreach(FieldInfo fi in this.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                strName=fi.Name;
                strValue=fi.GetValue(this).ToString();
                // Controls are matched by a name equal to the field name. The switch tests the
                // exact type name, so a class derived from TextBox, CheckBox or ComboBox is not
                // filled.
                c=UTILS.GetControl(f,strName);
                if (c!=null)
                {
                    switch(c.GetType().Name)
                    {
                        case "TextBox":
                            c.Text=strValue;break;
                        // Bool fields print as "True" or "False", hence the case-insensitive
                        // compare.
                        case "CheckBox":
                            ((CheckBox)c).Checked=(strValue.ToLower()=="true");break;
                        case "ComboBox":
                            c.Text=strValue;break;
                    }
                }
            }
            return true;
        }
        
        public bool PopulateFromForm(Form f)
        {
            string strName;
            Control c;
            string strValue;
            object objValue;
            foreach(FieldInfo fi in this.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                strName=fi.Name;
                c=UTILS.GetControl(f,strName);
                if (c!=null)
                {
                    switch(c.GetType().Name)
                    {
                        case "ComboBox":
                            // The combo text is stored as it is, so a field shown in a ComboBox
                            // must be a string. A field shown in a CheckBox must be a bool, or
                            // SetValue throws.
                            fi.SetValue(this, ((ComboBox)c).Text);break;
                        case "CheckBox":
                            fi.SetValue(this, ((CheckBox)c).Checked);break;
                        case "TextBox":
                            strValue=c.Text;
                            objValue=null;
                            // TextBox text is converted to the field's type; text that does not
                            // convert leaves the field unchanged.
                            if (UTILS.ChangeType(strValue, fi.FieldType, ref objValue))
                            {
                                fi.SetValue(this, objValue);
                            }
                            break;
                    }
                }
            }
            return true;
        }
        
        public bool OpenFileWithEditor(string strFileName,bool booWait)
        {
            // Opens the file with the program named in Editor; booWait is passed on to
            // CTool.ExecProgram.
            CTool.ExecProgram(this.Editor, strFileName, booWait);
            return true;
        }

    }

    public class COptions : COptionsManager
    {
        #region Global Variables

        public string InsertMark = "****************************************************************[ENTER]*** [yyyy-mm-dd hh-mm-ss] **************************************[ENTER]****************************************************************";


        public string ArchivePath = "";
        public bool ArchiveAllowClearFile = false;
        public bool ArchiveBeforeClear = false;
        public bool ArchiveAsZip = false;
        /// <summary>
        /// Holds the single instance handed out by OptionsInstance. Being static, it is outside the
        /// field loops, which read instance fields only.
        /// </summary>
        static COptions __OptionsInstance = null;

        public bool ShowLineNumber = true;

        /// <summary>
        /// Internal fields such as this one are not public, so Read, Save and the form methods
        /// ignore them, and they take their initial values on each start.
        /// </summary>
        internal int ShowLineNumberOffSet = 0;
        public string LineNumberFormat = "000000-";
        public int TabSize = 2;
        public int RefreshEverySeconds = 2;
        public bool ConvertTabToSpace = false;
        public bool DisplayFullNameInWindowTitle = false;
        internal int LineHeightOffSet = 0;
        internal int TopPosition = 0;
        public string CRLFMark = "[crlf]";
        public bool SupportIronPythonPlugIn = true;
        public string PythonEditor = "notepad.exe";
        internal lvPluginsManager PlugInManager;


        public string TextLineViewerPlugInName = "LogViewer.net.PlugIns.TextLineViewer";
        public string FindTextPlugInName = "LogViewer.net.PlugIns.FindText";

        internal int RenderingYSizeDecOffSet = 75;
        internal int RenderingXSizeDecOffSet = 100;

        private ColorLinesInfo _ColorLinesInfo = null;
        private lvFilters _Filters = null;

        public string FontName = "Fixedsys500c";
        public float FontSize = 11;
        #endregion

        #region Color screens
        public Color BackGroundColor
        {
            get
            {
                // Each screen color comes from a system entry in the color rules file, with its
                // own fallback; the first read loads that file.
                return GetColorLinesInfo().GetSystemColor("BackGroundColor", Color.Navy);
            }
        }
        public Color BarColor
        {
            get
            {
                return GetColorLinesInfo().GetSystemColor("BarColor", Color.SteelBlue);
            }
        }
        public Color SelectionBackGroundColor
        {
            get
            {
                return GetColorLinesInfo().GetSystemColor("SelectionBackGroundColor", Color.SteelBlue);
            }
        }
        public Color DefaultTextColor
        {
            get
            {
                return GetColorLinesInfo().GetSystemColor("DefaultTextColor", Color.White);
            }
        }

        public Color LineNumberColor
        {
            get
            {
                return GetColorLinesInfo().GetSystemColor("LineNumberColor", Color.Yellow);
            }
        }

        public Color BookmarkBackGroundColor
        {
            get
            {
                return GetColorLinesInfo().GetSystemColor("BookmarkBackGroundColor", Color.Magenta);
            }
        }

        #endregion

        public string FontFile
        {
            get
            {
                // Reading FontPath creates the Font folder under the data path if it is missing.
                string p = FontPath;
                string ss = null;
                if (this.FontName.Contains("Fixedsys500c"))
                {
                    ss = string.Format("{0}/Font/Fixedsys500c.ttf", DataPath);
                }
                else if (this.FontName.Contains("DejaVuSansMono-Bold"))
                {
                    ss = string.Format("{0}/Font/DejaVuSansMono-Bold.ttf", DataPath);
                }
                else if (this.FontName.Contains("DejaVuSansMono"))
                {
                    ss = string.Format("{0}/Font/DejaVuSansMono.ttf", DataPath);
                }
                else
                {
                    // Any other font name falls back to a fixed path in the Windows fonts folder.
                    ss = @"C:\WINDOWS\Fonts\lucon.ttf";
                }
                return ss;
            }
        }

        #region Web Site and Version Section
        internal string WEBSITE_URL = "http://www.logtools.example/fLogViewer.net";
        internal string WEBSITE_COMMENT_URL = "http://comment.logtools.example";
        internal string EMAIL_URL = "mailto:feedback@logtools.example?Subject=fLogViewer.net Feedback&body=fLogViewer.net version:[VERSION] %0A%0AComment: %0A%0A";

        internal string GET_INFO_URL = "http://www.logtools.example/fLogViewer.net/info.asp";

        public string AssemblyVersion
        {
            get
            {
                Version vr = Assembly.GetExecutingAssembly().GetName().Version;
                string v1 = vr.ToString();
                int index1 = v1.IndexOf(".");
                int index2 = v1.IndexOf(".", index1 + 1);
                string v2 = v1.Substring(0, index2);
                return v2;
            }
        }
        public void CheckForNewVersion()
        {
            Thread mon_thread;
            // Runs on a new thread so the web request and the prompt do not hold up the caller.
            mon_thread = new Thread(__CheckForNewVersion);
            mon_thread.Start();
        }
        public void __CheckForNewVersion()
        {
            string version1 = this.AssemblyVersion;
            // A null reply, returned when no data comes back, fails TryParse, so no prompt
            // appears.
            string version2 = this.GetInfoFromWebSite("version");
            // Compares the versions as numbers, so "10.0" is newer than "9.0"; a reply that is not
            // a version counts as none.
            if (Version.TryParse(version2, out Version newVersion) && newVersion > new Version(version1))
            {
                if (UTILS.MsgBoxYesNo(string.Format("{0} version {1} is available. Do you want to download it ?", Application.ProductName, version2)))
                {
                    this.OpenWebSite();
                }
            }
        }
        private string GetInfoFromWebSite(string name)
        {
            string data = UTILS.GetURL(this.GET_INFO_URL, 5, null, null);
            if (data != null)
            {
                // The reply is read as "name:value" pairs split by '|'. The first pair starting
                // with name gives the text between its first and second colon, so
                // "version:2.6|note:x" gives "2.6" for "version". With no such pair, the whole
                // reply is returned.
                string[] s = data.Split('|');
                foreach (string ss in s)
                {
                    if (ss.StartsWith(name))
                    {
                        string[] s1 = ss.Split(':');
                        return s1[1];
                    }
                }
                return data;
            }
            else
            {
                return null;
            }
        }
        public void OpenWebSite()
        {
            UTILS.ExecFile(this.WEBSITE_URL);
        }
        public void EmailComment()
        {
            // The [VERSION] placeholder in the mail link is replaced by the product version.
            UTILS.ExecFile(this.EMAIL_URL.Replace("[VERSION]", Application.ProductVersion));
        }
        #endregion
        public ColorLinesInfo GetColorLinesInfo(string fileName)
        {
            // fileName is used only when the rules are first created; later calls return the
            // cached object, whatever name they pass.
            if (this._ColorLinesInfo == null)
            {
                this._ColorLinesInfo = new ColorLinesInfo(this, fileName);
            }
            return this._ColorLinesInfo;

        }
        public ColorLinesInfo GetColorLinesInfo()
        {
            if (this._ColorLinesInfo == null)
            {
                return GetColorLinesInfo(this.ColorLinesInfoFileName);
            }
            else
            {
                return this._ColorLinesInfo;
            }
        }

        public string PreProcessLineToTextLineViewer(string s)
        {
            // Turns the CRLFMark text back into line breaks: with the default mark, "a[crlf]b"
            // becomes a, a line break, then b.
            return s.Replace(this.CRLFMark, Environment.NewLine);
        }
        public void ForceToReloadColorLinesInfo()
        {
            // Drops both caches so the next access reloads the rules and the filters from disk.
            this._ColorLinesInfo = null;
            this._Filters = null;
        }
        public string ColorLinesInfoFileName
        {
            get
            {
                string fileName = DataPath + "/LogViewer.net.colors.xml";
                return fileName;
            }
        }

        internal IlvPlugin FindTextPlugIn
        {
            get
            {
                return this.PlugInManager.GetPlugIn(this.FindTextPlugInName);
            }
        }

        public lvFilters Filters
        {
            get
            {
                // Created and loaded on first access, and again after ForceToReloadColorLinesInfo
                // clears it.
                if (this._Filters == null)
                {
                    this._Filters = new lvFilters(this);
                    this._Filters.Load();
                }
                return this._Filters;
            }
        }

        public override bool FirstExecution()
        {
            // Runs from Read whenever a first run or a new version is found.
            UTILS.MsgBox("Thank you for using fLogViewer.net");
            return base.FirstExecution();
        }

        public override bool Read()
        {
            // The base Read fills the public fields first. The recent files are then read from
            // LastFiles0, LastFiles1 and so on, up to the first empty or missing key.
            base.Read();
            int i = 0;
            while (true)
            {
                string f = this.GetVar("LastFiles" + i, "");
                if (f.Length == 0)
                {
                    break;
                }
                // Keys are the lowered paths, so the list is sorted by them and paths that differ
                // only in case share one key.
                this.LastFiles.Add(f.ToLower(), f);
                i++;
            }
            return true;
        }


        /// <summary>
        /// Internal, so the field loops skip it; Read and Save handle it through numbered keys
        /// instead.
        /// </summary>
        internal SortedDictionary<string, string> LastFiles = new SortedDictionary<string, string>();

        public override bool Save()
        {
            base.Save();
            int i = 0;
            foreach (string k in this.LastFiles.Keys)
            {
                this.SetVar("LastFiles" + i, this.LastFiles[k]);
                i++;
            }
            // An empty entry after the last file ends the list for Read, so older entries with
            // higher numbers are not read.
            this.SetVar("LastFiles" + i, "");
            return true;
        }

        public string AppPath
        {
            get
            {
                string f = new FileInfo(Application.ExecutablePath).Directory.FullName;
                return f;
            }
        }

        public static string DataPath
        {
            get
            {
                // Each access builds the folder path from APPDATA and the product name and creates
                // the folder if it is missing.
                string dataPath = string.Format("{0}/{1}", Environment.GetEnvironmentVariable("APPDATA"), Application.ProductName);
                return CreateDir(dataPath);
            }
        }

        public static string FontPath
        {
            get
            {
                string dataPath = DataPath + "/Font";
                return CreateDir(dataPath);
            }
        }

        public string FilterPath
        {
            get
            {
                string dataPath = DataPath + "/Filters";
                return CreateDir(dataPath);
            }
        }

        public static string FontFileLicense
        {
            get
            {
                // Makes sure the Font folder exists; the license file itself is not checked.
                CreateDir(COptions.DataPath + "/Font");
                string ss = string.Format("{0}/Font/Fixedsys500c_ttf_COPYING_license.txt", COptions.DataPath);
                return ss;
            }
        }

        public string PlugInsPath
        {
            get
            {
                string dataPath = DataPath + "/PlugIns";
                return CreateDir(dataPath);
            }
        }

        /// <summary>
        /// Returns p unchanged after creating the folder, so callers can use the path directly.
        /// </summary>
        public static string CreateDir(string p)
        {
            if (!Directory.Exists(p))
            {
                Directory.CreateDirectory(p);
            }
            return p;
        }

        public string ConfigFile
        {
            get
            {
                string dataPath = DataPath;
                return dataPath + "/Options.ini";
            }
        }

        public static COptions OptionsInstance
        {
            get
            {
                // Created on first use; every later call returns the same object.
                if (__OptionsInstance == null)
                {
                    __OptionsInstance = new COptions();
                }
                return __OptionsInstance;
            }
        }

        private COptions()
        {
            // The base constructor has already pointed the INI next to the executable. This line
            // replaces it with Options.ini in the data folder before the embedded installer runs.
            this.SetIniFile(this.ConfigFile);
            new EmbeddedInstaller(this).Install(false);
        }
    }
}
