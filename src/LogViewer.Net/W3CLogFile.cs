using System.IO;
using System.Collections.Generic;
using System;

#region W3CLogFileColumnInfo
namespace LogViewer.Net
{
    public class W3CLogFileColumnInfo
    {
        public int Index = 0;
        public string Name;
        public string Value;
    }
}
#endregion

#region W3CLogFileColumnInfos
namespace LogViewer.Net
{
    /// <summary>
    /// Collection of W3CLogFileColumnInfo
    /// </summary>
    public class W3CLogFileColumnInfos : Dictionary<string, W3CLogFileColumnInfo>
    {
    }
}
#endregion

#region W3CLogFile
namespace LogViewer.Net
{
    public class W3CLogFile
    {
        /// <summary>
        /// Marks the line that holds the field names
        /// </summary>
        private const string FIELD_MARK = "#Fields:";

        private string _FileName;
        public W3CLogFileColumnInfos Columns = new W3CLogFileColumnInfos();

        public W3CLogFile(string fileName)
        {
            _FileName = fileName;
            LoadColumn();
        }

        /// <summary>
        /// Look for column name
        /// </summary>
        public void LoadColumn()
        {
            // Only the first "#Fields:" line defines the columns; the reader is closed on every exit.
            using (TextReader tr = new StreamReader(new FileStream(_FileName, FileMode.Open, FileAccess.Read)))
            {
                string l;
                do
                {
                    l = tr.ReadLine();
                    // With no field line, Columns stays empty.
                    if (l == null)
                        return;
                } while (!l.StartsWith(FIELD_MARK));
                l = l.Replace(FIELD_MARK, "");
                l = l.Trim();

                int cpt = 0;
                // Names come from single-space splitting, so doubled spaces produce an empty name and
                // a repeated name makes Add throw.
                foreach (string s in l.Split(' '))
                {
                    W3CLogFileColumnInfo info = new W3CLogFileColumnInfo { Index = cpt, Name = s };
                    Columns.Add(info.Name, info);
                    cpt++;
                }
            }
        }

        /// <summary>
        /// Set All current Values for columns
        /// </summary>
        /// <param name="l"></param>
        public void SetLine(string l)
        {
            string[] vals = l.Split(' ');
            int cpt = 0;
            // Values are matched to columns by dictionary enumeration order, and a line with fewer
            // fields than columns throws IndexOutOfRangeException.
            foreach (string s in Columns.Keys)
            {
                Columns[s].Value = vals[cpt];
                cpt++;
            }
        }
    }
}
#endregion
