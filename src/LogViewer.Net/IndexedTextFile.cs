using System;
using System.Collections.Generic;
using System.IO;

namespace LogViewer.Net
{
    /// <summary>
    /// Where one indexed line lies in the file, in bytes without its line ending, and its number in the file
    /// (zero-based), which differs from its place in the index when a filter left lines out.
    /// </summary>
    public class TextFileIndexEntry
    {
        public long Position;
        public int Length;
        public uint LineNumber;

        public TextFileIndexEntry(long position, int length, uint lineNumber)
        {
            Position = position;
            Length = length;
            LineNumber = lineNumber;
        }
    }

    public class TextFileIndex
    {
        public List<TextFileIndexEntry> Indexes = new List<TextFileIndexEntry>();

        public int Count
        {
            get { return Indexes.Count; }
        }
    }

    /// <summary>
    /// The indexes of the lines that a Bookmark filter marked.
    /// </summary>
    public class TextFileBookmarks
    {
        private HashSet<int> _Indexes = new HashSet<int>();

        public int Count
        {
            get { return _Indexes.Count; }
        }

        public void Add(int index)
        {
            _Indexes.Add(index);
        }

        public void Remove(int index)
        {
            _Indexes.Remove(index);
        }

        public bool IsBookmarked(int index)
        {
            return _Indexes.Contains(index);
        }

        public void Clear()
        {
            _Indexes.Clear();
        }
    }

    /// <summary>
    /// A text file read through an index of its lines, so that any line is read on demand. LoadIndex scans the
    /// file once; when the file grows, LoadIndex(true) indexes only what was added.
    /// </summary>
    public class IndexedTextFile
    {
        private const byte CR = 13;
        private const byte LF = 10;
        /// <summary>
        /// Lines between two progress reports.
        /// </summary>
        private const int PROGRESS_STEP = 4096;

        private string _FileName;
        private int _Encoding;
        /// <summary>
        /// The encoding lvFileStream found when the file was opened with _Encoding.
        /// </summary>
        private int _ReadEncoding;
        private lvFileStream _Reader;

        /// <summary>
        /// Where the next update starts: the end of the last line that has its line ending.
        /// </summary>
        private long _NextPosition;
        private uint _NextLineNumber;
        /// <summary>
        /// The last line had no line ending yet: an update indexes it again from its start.
        /// </summary>
        private bool _LastLineOpen;
        /// <summary>
        /// The file length that was indexed, and its last bytes, to tell growth from replacement.
        /// </summary>
        private long _IndexedLength;
        private byte[] _IndexedTail = new byte[0];
        private lvLast64KFile _Last64K;

        public TextFileIndex Index = new TextFileIndex();
        public TextFileBookmarks Bookmarks = new TextFileBookmarks();
        /// <summary>
        /// Seconds the last LoadIndex took.
        /// </summary>
        public double LoadIndexTime;

        /// <param name="encoding">As lvFileStream takes it: 0 detects UTF-16LE by its byte order mark and reads other files
        /// as ASCII, -1 is UTF-16LE, any other number a code page.</param>
        public IndexedTextFile(string fileName, int encoding)
        {
            _FileName = fileName;
            _Encoding = encoding;
        }

        public string FileName
        {
            get { return _FileName; }
        }

        /// <summary>
        /// Indexes the file, or with updateIndex only what was added since the last call. Returns false when the file
        /// cannot be read or informProgress asked to stop.
        /// </summary>
        public bool LoadIndex(bool updateIndex, InformProgress informProgress, lvFilter filter)
        {
            int startTime = Environment.TickCount;
            // The reader is opened again on the file as it is now, which may have been replaced.
            CloseFile();
            if (!updateIndex)
            {
                Index.Indexes.Clear();
                Bookmarks.Clear();
                _NextPosition = 0;
                _NextLineNumber = 0;
                _LastLineOpen = false;
            }
            else if (_LastLineOpen)
            {
                int last = Index.Count - 1;
                if (last >= 0 && Index.Indexes[last].LineNumber == _NextLineNumber)
                {
                    Index.Indexes.RemoveAt(last);
                    Bookmarks.Remove(last);
                }
                _LastLineOpen = false;
            }
            if (!File.Exists(_FileName))
            {
                return false;
            }
            if (filter != null)
            {
                filter.BeforeExecution();
            }

            lvFileStream fs = new lvFileStream();
            bool indexed = true;
            try
            {
                // OpenFile is false for an empty file, which has no line to index.
                _IndexedLength = 0;
                if (fs.OpenFile(_FileName, _Encoding))
                {
                    _ReadEncoding = fs.Encoding;
                    if (updateIndex)
                    {
                        fs.SeekPosition(_NextPosition);
                    }
                    // The lines indexed before a stop stay, and the next update goes on after them.
                    indexed = IndexLines(fs, informProgress, filter);
                    _IndexedLength = indexed ? fs.Position : _NextPosition;
                }
            }
            finally
            {
                fs.CloseFile();
                if (filter != null)
                {
                    filter.AfterExecution();
                }
                LoadIndexTime = (Environment.TickCount - startTime) / 1000.0;
            }
            _IndexedTail = ReadIndexedTail();
            if (indexed || _Last64K == null)
            {
                // A stopped update keeps the snapshot of the file as it was, which still differs, so FileChanged
                // reports the rest; a stopped load takes one, and the rest is indexed once the file changes.
                _Last64K = new lvLast64KFile(_FileName);
            }
            return indexed;
        }

        private bool IndexLines(lvFileStream fs, InformProgress informProgress, lvFilter filter)
        {
            int charSize = fs.Encoding == lvFileStream.ENCODING_UNICODE ? 2 : 1;
            MemoryStream line = new MemoryStream();
            long lineStart = fs.Position;
            bool afterCR = false;
            if (informProgress != null && !informProgress(fs.PercentRead, _NextLineNumber))
            {
                return false;
            }
            while (!fs.EOF)
            {
                long charStart = fs.Position;
                int c = ReadChar(fs, charSize, filter != null ? line : null);
                if (afterCR && c == LF)
                {
                    // The LF of a CR LF ending.
                    afterCR = false;
                    line.SetLength(0);
                    lineStart = _NextPosition = fs.Position;
                    continue;
                }
                afterCR = c == CR;
                if (c != CR && c != LF)
                {
                    continue;
                }
                AddLine(lineStart, charStart, line, fs, filter);
                lineStart = _NextPosition = fs.Position;
                if (informProgress != null && (_NextLineNumber % PROGRESS_STEP) == 0
                    && !informProgress(fs.PercentRead, _NextLineNumber))
                {
                    // A CR LF ending is not split between this load and the next update.
                    if (afterCR && !fs.EOF && ReadChar(fs, charSize, null) == LF)
                    {
                        _NextPosition = fs.Position;
                    }
                    return false;
                }
            }
            if (fs.Position > lineStart)
            {
                // The last line has no line ending: it counts, and an update reads it again.
                AddLine(lineStart, fs.Position, line, fs, filter);
                _NextLineNumber--;
                _LastLineOpen = true;
            }
            return true;
        }

        /// <summary>
        /// Reads one character and returns its code; its bytes go to line when the line's text is needed.
        /// </summary>
        private static int ReadChar(lvFileStream fs, int charSize, MemoryStream line)
        {
            int c = 0;
            for (int i = 0; i < charSize && !fs.EOF; i++)
            {
                byte b = fs.CurrentByte;
                c |= b << (8 * i);
                if (line != null)
                {
                    line.WriteByte(b);
                }
                fs.NextByte();
            }
            return c;
        }

        private void AddLine(long lineStart, long lineEnd, MemoryStream line, lvFileStream fs, lvFilter filter)
        {
            TextFileIndexEntry entry = new TextFileIndexEntry(lineStart, (int)(lineEnd - lineStart), _NextLineNumber++);
            if (filter == null)
            {
                Index.Indexes.Add(entry);
                return;
            }
            string text = fs.ConvertBuffer(line.GetBuffer(), entry.Length);
            line.SetLength(0);
            bool match = filter.Execute(text);
            if (filter.FilterType == lvFilterType.Bookmark)
            {
                if (match)
                {
                    Bookmarks.Add(Index.Count);
                }
                Index.Indexes.Add(entry);
            }
            else if (match)
            {
                Index.Indexes.Add(entry);
            }
        }

        /// <summary>
        /// Line i of the index, or null past its end.
        /// </summary>
        public string Lines(int i)
        {
            if (i < 0 || i >= Index.Count)
            {
                return null;
            }
            if (_Reader == null)
            {
                _Reader = new lvFileStream();
                _Reader.OpenFile(_FileName, _ReadEncoding);
            }
            string line = null;
            _Reader.ReadLine(ref line, Index.Indexes[i]);
            return line;
        }

        /// <summary>
        /// The number in the file of line i of the index, zero-based.
        /// </summary>
        public uint GetLineNumber(int i)
        {
            return Index.Indexes[i].LineNumber;
        }

        /// <summary>
        /// Releases the file, so that it can be deleted; a later Lines call opens it again.
        /// </summary>
        public void CloseFile()
        {
            if (_Reader != null)
            {
                _Reader.CloseFile();
                _Reader = null;
            }
        }

        /// <summary>
        /// How the file differs from what was indexed.
        /// </summary>
        public FileChangeDetectedType FileChanged
        {
            get
            {
                try
                {
                    if (_Last64K == null || !File.Exists(_FileName) || !_Last64K.FileChanged())
                    {
                        return FileChangeDetectedType.None;
                    }
                    long length = new FileInfo(_FileName).Length;
                    if (length < _IndexedLength)
                    {
                        return FileChangeDetectedType.Decreased;
                    }
                    if (!lvLast64KFile.CompareBuffer(ReadIndexedTail(), _IndexedTail))
                    {
                        return FileChangeDetectedType.ReCreated;
                    }
                    return length > _IndexedLength ? FileChangeDetectedType.Increased : FileChangeDetectedType.None;
                }
                catch (IOException)
                {
                    return FileChangeDetectedType.None;
                }
            }
        }

        /// <summary>
        /// The last indexed bytes (at most 64 KB) as the file holds them now.
        /// </summary>
        private byte[] ReadIndexedTail()
        {
            long start = Math.Max(0, _IndexedLength - 65536);
            byte[] tail = new byte[_IndexedLength - start];
            lvFileStream fs = new lvFileStream();
            try
            {
                if (tail.Length > 0 && fs.OpenFile(_FileName, lvFileStream.ENCODING_UNICODE))
                {
                    fs.SeekPosition(start);
                    for (int i = 0; i < tail.Length && !fs.EOF; i++)
                    {
                        tail[i] = fs.CurrentByte;
                        fs.NextByte();
                    }
                }
            }
            finally
            {
                fs.CloseFile();
            }
            return tail;
        }
    }
}
