/*
 * Copies files embedded in the application's resources onto disk: support assemblies beside the
 * executable, plugin scripts, colour and filter text files, the default plugin assembly and fonts
 * with their license. Install drives every write through the two "IfNeeded" helpers, which check
 * whether the target exists. They then call CreateBinFile or CreateTextFile, each of which reports
 * its own failure in a message box and returns, so one bad path does not stop the rest. Target
 * folders come from the COptions instance given to the constructor, and from static COptions
 * members for fonts.
 */
using System;
using System.Windows.Forms;
using System.IO;
using LogViewer.Net.Properties;
using System.Reflection;

namespace LogViewer.Net
{
    class EmbeddedInstaller
    {
        /// <summary>
        /// Supplies PlugInsPath, FilterPath and ColorLinesInfoFileName; the font folder and license
        /// file are read from static COptions members instead.
        /// </summary>
        COptions _Options ;
        public EmbeddedInstaller(COptions options)
        {
            _Options = options;
        }

        /// <summary>
        /// With overRide false, only missing files are written, and the default plugin and fonts
        /// are included; with overRide true, every file in the first three groups is rewritten
        /// whether or not it exists, and the last two steps are skipped. For example, an existing
        /// Error.txt is kept by Install(false) and replaced by Install(true).
        /// </summary>
        public void Install(bool overRide)
        {
            // Paths below are joined with '/', which Windows file APIs accept alongside '\'.
            string exepath = Path.GetDirectoryName(Application.ExecutablePath);

            CreateBinFileIfNeeded(string.Format("{0}/{1}", exepath, "IronPython.dll"),
                Resources.IronPython, overRide);
            CreateBinFileIfNeeded(string.Format("{0}/{1}", exepath, "IronPython.Modules.dll"),
                Resources.IronPython_Modules, overRide);
            CreateBinFileIfNeeded(string.Format("{0}/{1}", exepath, "Microsoft.Dynamic.dll"),
                Resources.Microsoft_Dynamic, overRide);
            CreateBinFileIfNeeded(string.Format("{0}/{1}", exepath, "Microsoft.Scripting.Core.dll"),
                Resources.Microsoft_Scripting_Core, overRide);
            CreateBinFileIfNeeded(string.Format("{0}/{1}", exepath, "Microsoft.Scripting.dll"),
                Resources.Microsoft_Scripting, overRide);
            CreateBinFileIfNeeded(string.Format("{0}/{1}", exepath, "Microsoft.Scripting.ExtensionAttribute.dll"),
                Resources.Microsoft_Scripting_ExtensionAttribute, overRide);
            CreateBinFileIfNeeded(string.Format("{0}/ICSharpCode.SharpZipLib.dll", exepath),
                Resources.ICSharpCode_SharpZipLib, overRide);

            // No folder is created here, so PlugInsPath must already exist; otherwise File.Open
            // throws, and CreateBinFile shows that error and moves on to the next file.
            CreateBinFileIfNeeded(string.Format("{0}/ExportAsHtml.py", _Options.PlugInsPath),
                Resources.ExportAsHtml_py, overRide);
            CreateBinFileIfNeeded(string.Format("{0}/ExportAsText.py", _Options.PlugInsPath),
                Resources.ExportAsText_py, overRide);
            CreateBinFileIfNeeded(string.Format("{0}/TextLineViewerPy.py", _Options.PlugInsPath),
                Resources.TextLineViewerPy, overRide);
                

            // These targets are written as text through CreateTextFile, while ErrorFilter.py below
            // goes through the byte writer.
            CreateTextFileIfNeeded(_Options.ColorLinesInfoFileName, Resources.LogViewer_net_colors, overRide);
            CreateTextFileIfNeeded(string.Format("{0}/Error Filter IronPython.txt", _Options.FilterPath),
                Resources.Error_Filter_IronPython, overRide);
            CreateTextFileIfNeeded(string.Format("{0}/Warning.txt", _Options.FilterPath),
                Resources.Warning1, overRide);            
            CreateTextFileIfNeeded(string.Format("{0}/Error.txt", _Options.FilterPath),
                Resources.Error, overRide);
            CreateTextFileIfNeeded(string.Format("{0}/Executables.txt", _Options.FilterPath),
                Resources.Executables, overRide);
            CreateBinFileIfNeeded(string.Format("{0}/ErrorFilter.py", _Options.FilterPath),
                Resources.ErrorFilter_py, overRide);
            
            // Called only with false from here, so inside InstallDefaultPlugIn the delete branch
            // never runs and the assembly is written only when missing.
            if (!overRide) // for overwrite mode desnecessary
                InstallDefaultPlugIn(overRide);

            if (!overRide)
            {
                // Fonts and their license are never refreshed by an override install; they are
                // written only when absent.
                CreateBinFileIfNeeded(string.Format("{0}/Fixedsys500c.ttf", COptions.FontPath),
                    Resources.Fixedsys500c, overRide);
               
                CreateBinFileIfNeeded(string.Format("{0}/DejaVuSansMono.ttf", COptions.FontPath),
                      Resources.DejaVuSansMono, overRide);
                CreateBinFileIfNeeded(string.Format("{0}/DejaVuSansMono-Bold.ttf", COptions.FontPath),
                    Resources.DejaVuSansMono_Bold, overRide);
                                       
                CreateTextFileIfNeeded(COptions.FontFileLicense,
                    Resources.Fixedsys500c_ttf_COPYING_license, overRide);
            }
        }

        /// <summary>
        /// Writes when the file is missing or when overRide forces it; an existing file is
        /// otherwise left untouched.
        /// </summary>
        void CreateTextFileIfNeeded(string fileName, string text,bool overRide)
        {           
            if (!File.Exists(fileName) || overRide)
                CreateTextFile(fileName,text);
        }

        void CreateBinFileIfNeeded(string fileName, Byte[] bytes, bool overRide)
        {
            if (!File.Exists(fileName) || overRide)
                CreateBinFile(fileName,bytes);
        }

        /// <summary>
        /// Callable with true to replace the plugin assembly. The old file must be deleted first;
        /// if UTILS.DeleteFile reports failure, an error box is shown and nothing is written. After
        /// a successful delete the file is absent, so the existence check below lets the write
        /// proceed.
        /// </summary>
        public void InstallDefaultPlugIn(bool overRide)
        {
            string dllFileName = string.Format("{0}/DefaultPlugIns.dll", _Options.PlugInsPath);
            if (overRide && File.Exists(dllFileName) && !UTILS.DeleteFile(dllFileName))
            {
                UTILS.MsgBoxError(string.Format("Cannot delete file '{0}'",dllFileName));
                return;
            }
            if (!File.Exists(dllFileName))
                CreateBinFile(dllFileName,Resources.DefaultPlugIns_dll);                            
        }

        /// <summary>
        /// Removes any existing file, ignoring a failed delete, and then hands the text to
        /// UTILS.LogFile with its create flag set. Any other exception is shown with this method's
        /// name.
        /// </summary>
        void CreateTextFile(string fileName,string text)
        {
            try
            {
                if (File.Exists(fileName))
                {
                    try
                    {
                        File.Delete(fileName);
                    }
                    catch { }
                }
                UTILS.LogFile(fileName, text, true);                                
            }
            catch (Exception ex) { UTILS.MsgBoxError(ex,MethodInfo.GetCurrentMethod()); }
        }

        void CreateBinFile(string fileName, Byte[] bytes)
        {
            try
            {                               
                // FileMode.Create truncates an existing file or creates a new one; disposing the
                // writer closes the stream. BinaryWriter.Write(byte[]) writes the raw bytes with
                // no length prefix.
                using (BinaryWriter bw = new BinaryWriter(File.Open(fileName, FileMode.Create)))
                {
                    bw.Write(bytes);
                }                
            }
            catch (Exception ex) { UTILS.MsgBoxError(ex, MethodInfo.GetCurrentMethod()); }
        }
    }
}
