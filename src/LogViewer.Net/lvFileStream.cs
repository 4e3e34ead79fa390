/*
 * Reads a file as bytes in two ways: sequentially through a buffer of up to 64 KB, or at byte
 * ranges taken from index entries. It turns those bytes into strings. OpenFile chooses the
 * encoding, opens a shared read stream and loads the first buffer. NextByte and NextChar then
 * advance BufferIndex and the absolute Position, loading the next buffer when the current one is
 * used up. ReadLine and LoadLast64K seek the stream themselves, so sequential reading has to
 * restart through SeekPosition.
 */
using System;
using System.Text;
using System.IO;

namespace LogViewer.Net
{
    public class lvFileStream
    {
        public const int ENCODING_UNICODE = -1;
        public const int ENCODING_DEFAULT = 0;

        private const int BUFFER_MAX = 65536;
        private System.IO.FileStream _FileStream = null;
        /// <summary>
        /// This is the sequential buffer. BufferIndex is the current byte in it and BufferMax is
        /// the number of bytes actually read.
        /// </summary>
        private Byte[] BUFFER;
        private bool _EOF = false;
        private long _Position = 0;
        private string _FileName;
        public int Encoding;

        public int BufferIndex;
        public int BufferMax;

        public int BufferRead;

        public byte[] LoadLast64K()
        {
            FileInfo fi = new FileInfo(_FileName);
            long size = fi.Length;
            // At most 64 KB is read from the end. A 10,000-byte file is read whole, while a larger
            // file gives only its final 65,536 bytes. The returned copy has exactly the length
            // that was read.
            long offset = BUFFER_MAX < size ? BUFFER_MAX : size;

            _FileStream.Seek(-offset, SeekOrigin.End);
            BufferRead = 0;
            BufferIndex = 0;

            BUFFER = new Byte[BUFFER_MAX];
            BufferMax = this._FileStream.Read(BUFFER, 0, BUFFER.Length);
            byte[] buf = new Byte[BufferMax];
            Buffer.BlockCopy(BUFFER, 0, buf, 0, BufferMax);

            return buf;
        }

        public bool LoadBuffer(int bufferMax)
        {
            // BufferRead counts loads. A read shorter than the buffer sets _EOF: for a
            // 100,000-byte file the first load gets 65,536 bytes and the second gets 34,464. The
            // method returns false only when nothing was read.
            BufferRead++;
            BufferIndex = 0;
            BUFFER = new Byte[bufferMax];
            this.BufferMax = this._FileStream.Read(BUFFER, 0, BUFFER.Length);

            this._EOF = this.BufferMax < BUFFER.Length;

            return this.BufferMax > 0;
        }

        public void SeekPosition(long newPosition)
        {
            this._FileStream.Seek(newPosition, SeekOrigin.Begin);
            this._Position = newPosition;
            LoadBuffer(BUFFER_MAX);
        }

        public bool ReadLine(ref string line, TextFileIndexEntry e)
        {
            // Reads exactly the entry's byte range. It does not change the buffer, BufferIndex or
            // Position.
            this._FileStream.Seek((long)e.Position, SeekOrigin.Begin);
            Byte[] buffer = new Byte[(int)e.Length];
            this._FileStream.Read(buffer, 0, (int)e.Length);
            line = this.ConvertBuffer(buffer, (int)e.Length);

            return true;
        }

        public String ConvertBuffer(byte[] buffer, int len)
        {
            // The value -1 means UTF-16 little endian, 0 means ASCII, and any other value is a
            // code page number.
            if (this.Encoding == ENCODING_UNICODE)
            {
                return System.Text.Encoding.Unicode.GetString(buffer, 0, len);
            }
            else if (this.Encoding == ENCODING_DEFAULT)
            {
                return System.Text.Encoding.ASCII.GetString(buffer, 0, len);
            }
            else
            {
                return System.Text.Encoding.GetEncoding(this.Encoding).GetString(buffer, 0, len);
            }
        }

        public bool OpenFile(string fileName)
        {
            return OpenFile(fileName, ENCODING_DEFAULT);
        }

        public bool OpenFile(string fileName, int encoding)
        {
            Boolean isUnicode = false;
            if (File.Exists(fileName))
            {
                if (encoding == ENCODING_DEFAULT)
                {
                    // The encoding is detected here, and isUnicode marks that detection ran. The
                    // two byte-order-mark bytes are therefore skipped for a detected UTF-16 file,
                    // but not when -1 is passed in.
                    this.Encoding = GetFileEncoding(fileName);
                    isUnicode = true;
                }
                else
                {
                    this.Encoding = encoding;
                }

                this._FileStream = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
                this._FileName = fileName;

                // An empty file reads no bytes, so OpenFile returns false even though the stream
                // is open; CloseFile still releases it.
                if (this.LoadBuffer(BUFFER_MAX))
                {
                    if (this.Encoding == lvFileStream.ENCODING_UNICODE)
                    {
                        if (isUnicode)
                        {
                            this.NextByte(2);
                        }
                    }

                    return true;
                }
                else
                {
                    return false;
                }
            }

            return false;
        }

        public static int GetFileEncoding(string srcFile)
        {
            Int32 retval = ENCODING_DEFAULT;
            try
            {
                byte[] buf = new Byte[20];
                // FileShare.ReadWrite lets this read a file that another program is writing. Any
                // other failure is swallowed and the result stays 0.
                FileStream fs = new FileStream(srcFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                fs.Read(buf, 0, 20);
                fs.Close();

                // FF FE is the UTF-16 little-endian byte order mark. Any other start, including a
                // file shorter than two bytes, keeps 0.
                if (buf[0] == 0xFF && buf[1] == 0xFE)
                {
                    retval = ENCODING_UNICODE;
                }
            }
            catch
            {
            }

            return retval;
        }

        public bool CloseFile()
        {
            // A second call finds the stream null and does nothing.
            if (this._FileStream != null)
            {
                this._FileStream.Close();
                this._FileStream = null;
            }

            return true;
        }

        public void NextByte(int time)
        {
            for (int i = 0; i < time; i++)
            {
                NextByte();
            }
        }

        public void NextChar()
        {
            this.NextByte();

            // A UTF-16 character is two bytes, so the position advances twice.
            if (this.Encoding == ENCODING_UNICODE)
            {
                this.NextByte();
            }
        }

        public void NextByte()
        {
            this.BufferIndex++;
            this._Position++;
            // When the buffer runs out, the next one is loaded at the same size, so Position keeps
            // counting across buffers.
            if (this.EOB)
            {
                this.LoadBuffer(BUFFER.Length);
            }
        }

        public long Position
        {
            get { return this._Position; }
        }

        public byte CurrentByte
        {
            get
            {
                if (this.Encoding == lvFileStream.ENCODING_UNICODE)
                {
                    return this.BUFFER[this.BufferIndex];
                }
                else
                {
                    return this.BUFFER[this.BufferIndex];
                }
            }
        }

        public int PercentRead
        {
            get
            {
                // The result is a whole percent, truncated. Position 32,768 of 65,536 bytes gives
                // 50.
                double p = (double)this._Position / (double)_FileStream.Length * 100;
                return (int)p;
            }
        }

        public Boolean EOF
        {
            get
            {
                return this._EOF && this.EOB;
            }
        }

        public Boolean EOB
        {
            get
            {
                return this.BufferIndex >= this.BufferMax;
            }
        }
    }
}
