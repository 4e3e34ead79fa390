/*
 * Persists settings as key=value pairs in a Windows .ini file through the kernel32 private-profile
 * calls, and uses them to remember form geometry and selected object properties. Every read
 * funnels into the three-argument string GetVar, which treats an empty value as absent and returns
 * the caller's default. Typed overloads then convert that text and fall back to the default when
 * it does not parse. Writes funnel into the section-taking SetVar. Overloads without a section use
 * the Section property, which Init sets to "DEFAULT", while the form helpers use the form's Name
 * as the section.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace LogViewer.Net
{
    public class CIniFile
    {
        #region DLL Imports

        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section,
            string key, string val, string filePath);
        /// <summary>
        /// Copies the stored value into retVal, at most size characters including the terminator,
        /// using def when the key is missing.
        /// </summary>
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section,
            string key, string def, StringBuilder retVal,
            int size, string filePath);

        #endregion


        /// <summary>
        /// Capacity of the buffer used by string reads; a longer stored value comes back cut short.
        /// </summary>
        public const int DEFAULT_MAX_STRING_SIZE = 4096;
        /// <summary>
        /// Init sets this to DEFAULT_MAX_STRING_SIZE; raise it before reading longer values.
        /// </summary>
        public int MaxStringSize;

        #region Constructors

        private void Init()
        {
            MaxStringSize = CIniFile.DEFAULT_MAX_STRING_SIZE;
            Section = "DEFAULT";
        }

        /// <summary>
        /// The path is used as given; nothing is opened or created until the first SetVar or
        /// GetVar.
        /// </summary>
        public CIniFile(string strIniFile)
        {
            Init();
            FileName= strIniFile;
        }

        #endregion

        #region Properties

        #region Section
        private string m_strSection;

        public string Section
        {
            get { return m_strSection; }
            set { m_strSection = value; }
        }

        #endregion

        #region FileName
        private string m_strFileName;

        public string FileName
        {
            get { return m_strFileName; }
            set { m_strFileName = value; }
        }
        #endregion

        #endregion

        #region Methode

        /// <summary>
        /// Stores the four bounds as decimal text in a section named after the form, so two forms
        /// with the same Name share one entry.
        /// </summary>
        public void SaveFormInfo(Form f)
        {
            SetVar(f.Name, "Left", f.Left.ToString());
            SetVar(f.Name, "Top", f.Top.ToString());
            SetVar(f.Name, "Width", f.Width.ToString());
            SetVar(f.Name, "Height", f.Height.ToString());
        }
        
        /// <summary>
        /// Each current bound serves as the default, so a missing or non-numeric entry leaves that
        /// bound unchanged; unlike ReadProperty, no minimum is enforced here.
        /// </summary>
        public void ReadFormInfo(Form f)
        {
            f.Left = GetVar(f.Name, "Left", f.Left);
            f.Top = GetVar(f.Name, "Top", f.Top);
            f.Width = GetVar(f.Name, "Width", f.Width);
            f.Height = GetVar(f.Name, "Height", f.Height);
        }

        /// <summary>
        /// A null value is written as an empty string; since reads treat empty as missing, such a
        /// key later yields the caller's default.
        /// </summary>
        public bool SetVar(string section, string strVarName, string strVarValue)
        {
            if (strVarValue == null)
                strVarValue = "";
            WritePrivateProfileString(section, strVarName, strVarValue, FileName);
            return true;
        }

        /// <summary>
        /// Same as the section overload but targets the current Section.
        /// </summary>
        public bool SetVar(string strVarName, string strVarValue)
        {
            if (strVarValue == null)
                strVarValue = "";
            WritePrivateProfileString(Section, strVarName, strVarValue, FileName);
            return true;
        }

        public bool SetVar(string strVarName, int intVarValue)
        {
            return SetVar(strVarName, intVarValue.ToString());
        }

        public bool SetVar(string strVarName, bool booVarValue)
        {
            return SetVar(strVarName, booVarValue.ToString());
        }


        /// <summary>
        /// ToHtml gives a name for known colors, e.g. Color.Red becomes "Red", and "#RRGGBB" text
        /// otherwise.
        /// </summary>
        public bool SetVar(string strVarName, System.Drawing.Color VarColorValue)
        {
            return SetVar(strVarName, System.Drawing.ColorTranslator.ToHtml(VarColorValue));
        }

        /// <summary>
        /// The default is turned into text and passed down, so a missing key comes back as
        /// intDefaultValue.
        /// </summary>
        public int GetVar(string section, string strVarName, int intDefaultValue)
        {
            string strValue = GetVar(section, strVarName, intDefaultValue.ToString());
            if (!UTILS.IsNumeric(strValue))
                return intDefaultValue;
            return UTILS.CInt(strValue);
        }

        public int GetVar(string strVarName, int intDefaultValue)
        {
            string strValue = GetVar(strVarName, intDefaultValue.ToString());
            if (!UTILS.IsNumeric(strValue))
                return intDefaultValue;
            return UTILS.CInt(strValue);
        }

        /// <summary>
        /// Text that UTILS.IsNumeric rejects yields dblDefaultValue instead of being converted.
        /// </summary>
        public double GetVar(string strVarName, double dblDefaultValue)
        {
            string strValue = GetVar(strVarName, dblDefaultValue.ToString());
            if (!UTILS.IsNumeric(strValue))
                return dblDefaultValue;
            return UTILS.CDbl(strValue);
        }

        /// <summary>
        /// The default goes down as "True" or "False"; anything UTILS.IsBoolean rejects gives back
        /// booDefaultValue.
        /// </summary>
        public bool GetVar(string strVarName, bool booDefaultValue)
        {
            string strValue = GetVar(strVarName, booDefaultValue.ToString());
            if (!UTILS.IsBoolean(strValue))
                return booDefaultValue;
            return UTILS.CBool(strValue);
        }

        /// <summary>
        /// Returns "" when the key is missing or stored empty.
        /// </summary>
        public string GetVar(string strVarName)
        {
            return GetVar(strVarName, "");
        }

        public string GetVar(string strVarName, string strDefaultValue)
        {
            return GetVar(Section, strVarName, strDefaultValue);
        }

        /// <summary>
        /// Reads with an empty native default, so a missing key and a key stored as empty cannot be
        /// told apart; both return strDefaultValue.
        /// </summary>
        public string GetVar(string section, string strVarName, string strDefaultValue)
        {
            // Capacity and the size argument both come from MaxStringSize, so the native call is
            // bounded by the buffer it writes into.
            StringBuilder returnString = new StringBuilder(MaxStringSize);
            GetPrivateProfileString(section, strVarName, "", returnString, MaxStringSize, FileName);
            if (returnString.ToString().Length == 0)
                return strDefaultValue;
            return returnString.ToString();
        }

        /// <summary>
        /// The default color is converted to HTML text first so that a missing key converts back to
        /// the same color.
        /// </summary>
        public System.Drawing.Color GetVar(string strVarName, System.Drawing.Color VarColorValue)
        {
            return System.Drawing.ColorTranslator.FromHtml(GetVar(strVarName, System.Drawing.ColorTranslator.ToHtml(VarColorValue)));
        }


        /// <summary>
        /// With a missing key the empty string reaches FromHtml, which returns Color.Empty.
        /// </summary>
        public System.Drawing.Color GetVarHTMLColor(string strVarName)
        {
            return System.Drawing.ColorTranslator.FromHtml(GetVar(strVarName, ""));
        }

        //This procedure call the ReadProperty of all properties in the strPropertiesList paramerter, seperated by comma
        public bool ReadProperties(string strPropertiesList, object o)
        {
            //Get all properties and propertybags
            string[] propItems = strPropertiesList.Split(new char[] { ',', ' ' }, 256);
            // Splitting on both comma and space with a limit of 256 pieces turns adjacent
            // separators into empty pieces, which are skipped; e.g. "Left, Top" gives "Left", "",
            // "Top". Each name is read independently, and a failure on one does not stop the rest.
            foreach (string s in propItems)
                if (s.Length > 0)
                    ReadProperty(o, s);
            return true;
        }
        //This procedure call the WriteProperty of all properties in the strPropertiesList paramerter, seperated by comma
        public bool SaveProperties(string strPropertiesList, object o)
        {
            // Values go to the current Section, with the property name as the key.
            string[] propItems = strPropertiesList.Split(new char[] { ',', ' ' }, 256);
            foreach (string s in propItems)
                if (s.Length > 0)
                    SaveProperty(o, s);
            return true;
        }
        //This procedure try to save a property to an .ini file
        private bool SaveProperty(object o, string strPropertyName)
        {
            // Only public properties are found; an unknown name returns false and writes nothing.
            System.Type type = o.GetType();
            System.Reflection.PropertyInfo pi = type.GetProperty(strPropertyName);
            if (pi != null)
            {
                // The switch keys on the lowercase CLR type name, so Int32, Boolean and String
                // values are written as text through Convert.ToString.
                switch (pi.PropertyType.Name.ToLower())
                {
                    case "int32":
                    case "boolean":
                    case "string":
                        // A null string is saved as an empty value.
                        SetVar(strPropertyName, Convert.ToString(pi.GetValue(o, null)));
                        break;
                    // Any other property type is cast to int and written through the int overload.
                    default:
                        SetVar(strPropertyName, (int)(pi.GetValue(o, null)));
                        break;
                }
                return true;
            }
            else
                return false;
        }
        //This procedure try to read a property value from an .ini file
        private bool ReadProperty(object o, string strPropertyName)
        {
            string strPropertyValue;
            System.Type type;
            System.Reflection.PropertyInfo pi;
            int intValue;
            try
            {
                type = o.GetType();
                pi = type.GetProperty(strPropertyName);
                if (pi != null)
                {
                    // The value is read as text from the current Section before its type is
                    // checked.
                    strPropertyValue = GetVar(strPropertyName);
                    switch (pi.PropertyType.Name.ToLower())
                    {
                        case "int32":
                            // An empty or non-numeric value makes int.Parse throw, which the catch
                            // turns into a false result with the property untouched.
                            intValue = int.Parse(strPropertyValue);
                            // Minimum sanity...
                            switch (strPropertyName.ToLower())
                            {
                                // A stored Left of -5 is set as 0 and a Width of 150 as 200; other
                                // int properties are set as read.
                                case "left":
                                case "top":
                                    if (intValue < 0)
                                        intValue = 0;
                                    break;
                                case "width":
                                case "height":
                                    if (intValue < 200)
                                        intValue = 200;
                                    break;
                            }
                            pi.SetValue(o, intValue, null);
                            break;
                        // bool.Parse accepts "True" or "False" in any case, matching what
                        // SaveProperty writes; other text throws and is caught.
                        case "boolean":
                            pi.SetValue(o, bool.Parse(strPropertyValue), null);
                            break;
                        case "string":
                            pi.SetValue(o, strPropertyValue, null);
                            break;
                        // Other types are not read back, yet the method still reports true.
                        default:
                            break;
                    }
                    return true;
                }
                else
                    return false;
            }
            catch
            {
                // Any exception, from parsing or from the property setter, is reported only as
                // false.
                return false;
            }
        }
        #endregion

        public void Delete()
        {
        }
    }


}
