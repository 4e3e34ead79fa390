/*
 * Reads and writes string settings in an INI file through the Win32 private profile API. Calls
 * without a section use Section, which is "DEFAULT" after construction. Form bounds are stored
 * under a section named after the form. The form constructor builds the file path from the TEMP
 * variable and the form name, then passes it to the path constructor.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace LogViewer.net.PlugIns
{
   internal class CIniFile
   {
      public const int DEFAULT_MAX_STRING_SIZE=4096;
       
      string m_strSection;
      string m_strFileName;

      [DllImport("kernel32")]
      private static extern long WritePrivateProfileString(
         string section,
         string key,
         string val,
         string filePath);

      [DllImport("kernel32")]
      private static extern int GetPrivateProfileString(
         string section,
         string key,
         string def,
         StringBuilder retVal,
         int size,
         string filePath);

      private void Init()
      {
         Section="DEFAULT";
      }

      /// <summary>
      /// For a form named MainForm with TEMP set to C:\Tmp, the file is
      /// C:\Tmp/MainForm.LogViewer.Net.PlugIn.
      /// </summary>
      public CIniFile(System.Windows.Forms.Form f)
          : this(string.Format("{0}/{1}.LogViewer.Net.PlugIn", System.Environment.GetEnvironmentVariable("TEMP"), f.Name))
      {
      }


      public CIniFile(string strIniFile)
      {
         Init();
         FileName=strIniFile;
      }

      public string Section
      {
         get
         {
            return m_strSection;
         }
         set
         {
            m_strSection=value;
         }
      }

      public string FileName
      {
         get
         {
            return m_strFileName;
         }

         set
         {
            m_strFileName=value;
         }
      }

      public void SaveFormInfo(System.Windows.Forms.Form f)
      {
         SetVar(f.Name,"Left",f.Left.ToString());
         SetVar(f.Name, "Top", f.Top.ToString());
         SetVar(f.Name, "Width",f.Width.ToString());
         SetVar(f.Name, "Height",f.Height.ToString());
      }

      public void ReadFormInfo(System.Windows.Forms.Form f)
      {

         // The current bounds serve as defaults, so a missing key leaves that bound unchanged,
         // while a stored non-numeric value makes int.Parse throw.
         f.Left=int.Parse(GetVar(f.Name, "Left", f.Left.ToString()));
         f.Top=int.Parse(GetVar(f.Name,"Top",f.Top.ToString()));
         f.Width=int.Parse(GetVar(f.Name,"Width",f.Width.ToString()));
         f.Height=int.Parse(GetVar(f.Name,"Height",f.Height.ToString()));

      }

      public bool SetVar(string strVarName, string strVarValue)
      {         
        return SetVar(Section, strVarName, strVarValue);
      }

      public bool SetVar(string section, string strVarName, string strVarValue)
      {
          // A null value is written as an empty string, which GetVar later returns as the caller's
          // default.
          if (strVarValue == null) strVarValue = "";
          WritePrivateProfileString(section, strVarName, strVarValue, FileName);
          // The write's return value is ignored, so this reports true even when the write fails.
          return true;
      }

      public string GetVar(string strVarName, string strDefaultValue)
      {
          return GetVar(Section, strVarName, strDefaultValue);
      }

      public string GetVar(string section, string strVarName, string strDefaultValue)
      {
          StringBuilder tmpVarRetVal = new StringBuilder(DEFAULT_MAX_STRING_SIZE);
          // The API gets an empty default, so an empty value and a missing key both return
          // strDefaultValue; a value longer than the buffer minus its terminator comes back cut.
          GetPrivateProfileString(section, strVarName, "", tmpVarRetVal, DEFAULT_MAX_STRING_SIZE, FileName);
          if (tmpVarRetVal.ToString().Length == 0) return strDefaultValue;
          return tmpVarRetVal.ToString();
      }
   }
}
