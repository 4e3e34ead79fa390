/*
 * Builds and extracts zip archives with SharpZipLib. ZipFile writes each input under its bare file
 * name and reports failure as false. ZipFile2 keeps cleaned full paths, reads every file whole to
 * set its CRC first, and rethrows errors after closing the stream. UnzipFile streams each entry
 * into outputFolder, passing both the entry's directory and its file path through IsInsideFolder
 * so that any entry resolving outside that folder is skipped.
 */
using System;
using System.IO;
using System.Collections.Generic;

using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Checksum;
namespace LogViewer.Net
{
    public class lvZipManager
    {
        /// <summary>
        /// Loading a SharpZipLib type by name fails when the assembly cannot be loaded, which is how
        /// its presence is probed; a type named in the code would fail before the try runs.
        /// </summary>
        public static bool ICSharpCodeAvailable()
        {
            try
            {
                Type.GetType("ICSharpCode.SharpZipLib.Checksum.Crc32, ICSharpCode.SharpZipLib", true);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Wraps the single path in a list for the list overload.
        /// </summary>
        public bool ZipFile(string inputFile, string zipFileName)
        {
            List<string> lstFiles = new List<string>();
            lstFiles.Add(inputFile);
            return ZipFile(lstFiles, zipFileName);
        }

        public bool ZipFile(List<string> filesToArchive, string zipFileName)
        {
            try
            {
                using (ZipOutputStream zipstream =
                new ZipOutputStream(File.Create(zipFileName)))
                {
                    // Level 9 is the strongest compression.
                    zipstream.SetLevel(9);
                    // One 16 KB buffer is reused for copying every file.
                    byte[] buffer = new byte[16384];
                    int cpt = 0;
                    foreach (string fileToZip in filesToArchive)
                    {
                        FileInfo fi = new FileInfo(fileToZip);
                        // Only the file name is kept, so folder structure is not stored in the
                        // archive.
                        ZipEntry zipEntry = new ZipEntry(ZipEntry.CleanName(fi.Name));
                        zipEntry.DateTime = fi.LastWriteTime;
                        zipEntry.Comment = string.Format("Zipped by {0}", System.Windows.Forms.Application.ProductName);
                        zipEntry.ZipFileIndex = cpt;
                        zipEntry.Size = fi.Length;
                        cpt++;
                        // The entry header must be put before its data is copied, and CloseEntry
                        // ends it before the next one starts.
                        zipstream.PutNextEntry(zipEntry);
                        using (FileStream fsInput = File.OpenRead(fi.FullName))
                        {
                            ICSharpCode.SharpZipLib.Core.StreamUtils.Copy(fsInput, zipstream, buffer);
                        }
                        zipstream.CloseEntry();
                    }
                    zipstream.Finish();
                    zipstream.Close();
                }
                return true;
            }
            catch
            {
                // Any error, including a missing input, yields false; a partly written archive
                // file is left on disk.
                return false;
            }
        }

        public void ZipFile2(List<string> files, string zipFileName)
        {
            ZipOutputStream s = null;
            try
            {
                if (!ICSharpCodeAvailable())
                    throw new Exception("ICSharpCode is not available");
                // An existing archive is deleted first, so the result holds only the listed files.
                if (File.Exists(zipFileName))
                    File.Delete(zipFileName);

                Crc32 crc = new Crc32();
                s = new ZipOutputStream(File.Create(zipFileName));

                s.SetLevel(9); // 0 - store only to 9 - means best compression
                int cpt = 0;
                foreach (string file in files)
                {
                    
                    if (File.Exists(file))
                    {
                        cpt++;
                        using (FileStream fs = File.OpenRead(file))
                        {
                            // The whole file is loaded into memory because its CRC has to be
                            // computed and set on the entry before PutNextEntry.
                            byte[] buffer = new byte[fs.Length];
                            fs.Read(buffer, 0, buffer.Length);
                            long fslength = fs.Length;
                            fs.Close();
                            // CleanName keeps the path but drops any drive or leading slash, so
                            // entries keep their folders.
                            ZipEntry entry = new ZipEntry(ZipEntry.CleanName(file));
                            entry.DateTime = System.DateTime.Now;
                            entry.Comment = "Attachement";
                            // Indices start at 1 here, since cpt is incremented before use.
                            entry.ZipFileIndex = cpt;
                            entry.Size = fslength;
                            crc.Reset();
                            crc.Update(buffer);
                            entry.Crc = crc.Value;
                            s.PutNextEntry(entry);
                            s.Write(buffer, 0, buffer.Length);
                        }
                    }
                    else
                        throw new Exception(string.Format("Cannot find file '{0}'", file));
                }
                s.Finish();
                s.Close();
            }
            catch
            {
                // The stream is closed so the archive file is released, then the original
                // exception is rethrown to the caller.
                if (s != null)
                    s.Close();
                throw;
            }
        }

        /// <summary>
        /// Returns the full paths of the files written, in archive order; existing files at those
        /// paths are overwritten.
        /// </summary>
        public List<string> UnzipFile(string zipFilePath, string outputFolder)
        {
            List<string> lstFiles = new List<string>();
            using (ZipInputStream s = new ZipInputStream(File.OpenRead(zipFilePath)))
            {
                ZipEntry theEntry;
                while ((theEntry = s.GetNextEntry()) != null)
                {
                    // Zip names use forward slashes; they are turned into Windows separators
                    // before being combined with outputFolder.
                    string directoryName = Path.GetDirectoryName(theEntry.Name).Replace("/","\\");
                    string fileName = Path.GetFileName(theEntry.Name);

                    string directoryPath = Path.Combine(outputFolder, directoryName);
                    // An entry such as "../x.txt" resolves above outputFolder and is skipped
                    // without creating anything.
                    if (!IsInsideFolder(outputFolder, directoryPath))
                        continue;

                    // create directory 
                    Directory.CreateDirectory(directoryPath);

                    // Entries with no file name are directory entries, for which creating the
                    // folder is all that is needed.
                    if (fileName != String.Empty)
                    {
                        string filePath = Path.Combine(outputFolder, theEntry.Name.Replace("/", "\\"));
                        if (!IsInsideFolder(outputFolder, filePath))
                            continue;
                        if (File.Exists(filePath))
                            File.Delete(filePath);
                        lstFiles.Add(filePath);
                        using (FileStream streamWriter = File.Create(filePath))
                        {
                            int size = 16384;
                            byte[] data = new byte[size];
                            while (true)
                            {
                                // ZipInputStream reads only the current entry's data and returns 0
                                // at its end, which stops the copy.
                                size = s.Read(data, 0, data.Length);
                                if (size > 0)
                                {
                                    streamWriter.Write(data, 0, size);
                                }
                                else
                                {
                                    break;
                                }
                            }
                            streamWriter.Close();
                        }
                    }
                }
            }
            return lstFiles;
        }

        /// <summary>
        /// Appending the separator to root keeps a sibling such as "C:\out2" from matching base
        /// "C:\out"; the comparison ignores case. An empty base stands for the current directory.
        /// </summary>
        private static bool IsInsideFolder(string baseFolder, string path)
        {
            string root = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
            string separator = Path.DirectorySeparatorChar.ToString();
            if (!root.EndsWith(separator))
                root += separator;
            string fullPath = Path.GetFullPath(path);
            // The folder itself also counts as inside: "C:\out" plus a separator equals root
            // "C:\out\", which is what entries at the archive root produce.
            if (!fullPath.EndsWith(separator) && string.Equals(fullPath + separator, root, StringComparison.OrdinalIgnoreCase))
                return true;
            return fullPath.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
    }

}
