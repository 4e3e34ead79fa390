/*
 * Detects whether a file is CSV, tab-delimited or a W3C log, learns its column names, and then
 * splits later lines into those columns. Each format test runs once, on first read, and caches its
 * answer in an object field; a test that succeeds fills Columns as a side effect. SetLine then
 * writes each field of a line into a column's Value by position, in the order the keys enumerate.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace LogViewer.Net
{
  /// <summary>
  /// Describes one column: its position in a line, its name, and the value from the last SetLine
  /// call.
  /// </summary>
  public class TabularFileColumnInfo
  {
    public int    Index;
    public string Name;
    public string Value;
  }

  /// <summary>
  /// Keyed by column name, so a repeated name makes Add throw; the load methods catch this, report
  /// it and return false.
  /// </summary>
  public class TabularFileColumnInfos : Dictionary<string, TabularFileColumnInfo>
  {
  }
	
  // Tabular File will try to open:
  // .W3C (IIS Log File)
  // .CSV (Comma Seperated Values)
  // .TAB (Tab delimited values)

  public class TabularFile
  {
    private const string FIELD_MARK = "#Fields:";

    bool   _Header = false;
    string _FileName;
    /// <summary>
    /// null means the test has not run yet; after the first read the field holds a boxed bool.
    /// </summary>
    object _IsCsv = null;
    object _IsTab = null;
    object _IsW3CLogFile = null;

    public bool IsSupportedFile             {
      get
      {
        // Short-circuit evaluation means a CSV file never reaches IsTab or the W3C scan.
        return IsCsv || IsTab || IsW3CLogFile;
      }
    }

    public bool IsCsv
    {
      get
      {
        if (_IsCsv == null )
        {
          if (Path.GetExtension(_FileName).ToLower() == ".csv")
          {
            _IsCsv = LoadCSVColumn(TABULAR_TYPE.CSV);
          }
          else
          {
            _IsCsv = false;
          }
        }
        return (bool)_IsCsv;
      }
    }

    public bool IsTab
    {
      get
      {
        if (_IsTab == null )
        {
          if (Path.GetExtension(_FileName).ToLower() == ".tab")
          {
            _IsTab = LoadCSVColumn(TABULAR_TYPE.TAB);
          }
          else
          {
            _IsTab = false;
          }
        }
        return (bool)_IsTab;
      }
    }

    // W3C
    public bool IsW3CLogFile
    {
      get
      {
        if (_IsW3CLogFile == null)
        {
          // Because LoadColumn tries CSV and TAB first, this is also true for those files even
          // without a W3C field line.
          _IsW3CLogFile = LoadColumn();
        }
        return (bool)_IsW3CLogFile;
      }
    }

    public TabularFileColumnInfos Columns = new TabularFileColumnInfos();

    public TabularFile(string fileName, bool header)
    {
      _FileName = fileName;
      _Header   = header;
    }

    /// <summary>
    /// CSV and TAB are tried first (reading IsCsv or IsTab loads their columns); any other file is
    /// scanned for a W3C field line.
    /// </summary>
    public bool LoadColumn()
    {
      if (IsCsv)
      {
        return true;
      }

      if (IsTab)
      {
        return true;
      }
      
      return LoadW3CFormatColumns();
    }

    /// <summary>
    /// Reads only the first line. With a header declared, its fields become the column names;
    /// otherwise only the field count is used, so a three-field line gives Column0, Column1 and
    /// Column2. An empty file leaves no columns and returns false.
    /// </summary>
    private bool LoadCSVColumn(TABULAR_TYPE tabularType)
    {
      TextReader reader = null;
      try
      {
        reader = new StreamReader(new FileStream(_FileName, FileMode.Open, FileAccess.Read));
        string line = reader.ReadLine();
        if (line != null)
        {
          string[] columns = null;

          switch (tabularType)
          {
            case TABULAR_TYPE.CSV:
              columns = SplitCsvLine(line);
              break;
              
            case TABULAR_TYPE.TAB:
              columns = SplitTabLine(line);
              break;
          }

          int colIndex = 0;
          if (_Header)
          {
            foreach (string columnName in columns)
            {
              TabularFileColumnInfo col = new TabularFileColumnInfo { Index = colIndex,  Name = columnName};
              Columns.Add(col.Name, col);
              colIndex++;
            }
          }
          else
          {
            for (int i = 0; i < columns.Length; i++)
            {
              var col = new TabularFileColumnInfo { Index = i, Name = string.Format("Column{0}", i) };
              Columns.Add(col.Name, col);
            }
          }
        }
        reader.Close();
        return Columns.Count != 0;
      }
      catch (Exception e)
      {
        if (reader != null) reader.Close();
        LogViewer.net.PlugIns.UTILS.ReportException(e);
      }
      return false;
    }

    /// <summary>
    /// Checks at most the first 1001 lines for one that starts with the field mark, and takes the
    /// space-separated names after it.
    /// </summary>
    private  bool LoadW3CFormatColumns()
    {
      TextReader reader = null;
      try
      {
        reader = new StreamReader(new FileStream(_FileName, FileMode.Open, FileAccess.Read, FileShare.Read));
        int lineNumber = 0;
        while (true)
        {
          string line = reader.ReadLine();
          if (line == null)
          {
            break;
          }
          if (line.StartsWith(FIELD_MARK))
          {
            // Example: "#Fields: date time c-ip" yields date, time and c-ip at indexes 0 to 2.
            line = line.Replace(FIELD_MARK, "");
            line = line.Trim();
            int colIndex = 0;
            foreach (string columnName in line.Split(' '))
            {
              TabularFileColumnInfo col = new TabularFileColumnInfo { Index = colIndex, Name = columnName };
              Columns.Add(col.Name, col);
              colIndex++;
            }
            break;
          }
          if (++lineNumber > 1000)
          {
            break;
          }
        }
        reader.Close();
        return Columns.Count != 0;
      }
      catch (Exception e)
      {
        if (reader != null) reader.Close();
        LogViewer.net.PlugIns.UTILS.ReportException(e);
      }
      return false;
    }

    /// <summary>
    /// Splits on tabs and trims each field, so spaces around a value are lost.
    /// </summary>
    public string[] SplitTabLine(string line)
    {
      string[] words = line.Split('\t');

      for (int j = 0; j < words.Length; j++)
      {
        words[j] = words[j].Trim();
      }
      return words;
    }

    public string[] SplitCsvLine(string line)
    {
      try
      {
        if (string.IsNullOrEmpty(line))
        {
          return new string[0];
        }
        // The first alternative matches an unquoted field up to the next comma or the end; the
        // second matches a quoted field that may contain commas and doubled quotes. For example,
        // a,"b,c" gives a and b,c.
        Regex exp = new Regex("(?:(?<=(?:(?:^|,)(?!\")))([^,]*)(?:(?:,|$)))|(?:(?<=(?:(?:^|,)\"))((?:(?:[^\"])|(?:\"\"))*)(?:\"(?:,|$)))");
        MatchCollection matches = exp.Matches(line);
        string[] array = new string[matches.Count];

        for (int i = 0; i < matches.Count; i++)
        {
          // Group 1 holds an unquoted field and group 2 a quoted one; an empty unquoted field
          // falls through to group 2, which is also empty.
          array[i] = string.IsNullOrEmpty(matches[i].Groups[1].Value) ? matches[i].Groups[2].Value : matches[i].Groups[1].Value;
          array[i] = array[i].Replace("\"\"", "\"");
        }
        return array;
      }
      catch (Exception e)
      {
        LogViewer.net.PlugIns.UTILS.ReportException(e);
      }
      return null;
    }

    /// <summary>
    /// Needs a prior format test to fill Columns. For CSV and TAB, fields are assigned by position,
    /// and extra fields are ignored. A line with fewer fields than columns throws, and the
    /// exception is caught, reported and turned into false.
    /// </summary>
    public bool SetLine(string l)
    {
      try
      {
        if (IsCsv)
        {
          string[] columns = SplitCsvLine(l);

          int i = 0;
          foreach (string column in Columns.Keys)
          {
            Columns[column].Value = columns[i];
            i++;
          }
          return true;
        }

        if (IsTab)
        {
          string[] columns = SplitTabLine(l);

          int i = 0;
          foreach (string column in Columns.Keys)
          {
            Columns[column].Value = columns[i];
            i++;
          }
          return true;
        }

        // Any other file is treated as W3C, where a line is accepted only if its space-separated
        // field count equals the column count.
        string[] cols = l.Split(' ');

        if (cols.Length == Columns.Keys.Count)
        {
          int i = 0;
          foreach (string column in Columns.Keys)
          {
            Columns[column].Value = cols[i];
            i++;
          }
          return true;
        }

        // not a valid line in the textfile
        // Any other line clears every value and returns false, so the caller can show it whole.
        foreach (string column in Columns.Keys)
        {
          Columns[column].Value = "";
        }
        return false;
      }
      catch (Exception e)
      {
        LogViewer.net.PlugIns.UTILS.ReportException(e);
      }
      return false;
    }
  }
}
