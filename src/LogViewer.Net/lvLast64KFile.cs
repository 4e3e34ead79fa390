/*
 * Detects a change in a file by keeping a copy of its last 64 KB from construction and comparing
 * it with a fresh read. Appended data shifts that tail, so growth is detected. An edit placed
 * before the last 64 KB of a larger file is not detected.
 */
namespace LogViewer.Net
{
    public class lvLast64KFile
    {
        private string _FileName = null;
        private byte[] _Buffer;

        public lvLast64KFile(string fileName)
        {
            this._FileName = fileName;
            this._Buffer = LoadLast64K();
        }

        public byte[] LoadLast64K()
        {
            lvFileStream fs = new lvFileStream();
            try
            {
                fs.OpenFile(_FileName, lvFileStream.ENCODING_DEFAULT);
                return fs.LoadLast64K();
            }
            finally
            {
                // The file is closed when reading the tail throws too.
                fs.CloseFile();
            }
        }

        public bool FileChanged()
        {
            byte[] buf = LoadLast64K();
            return !CompareBuffer(_Buffer, buf);
        }

        internal static bool CompareBuffer(byte[] b1, byte[] b2)
        {
            // Different lengths, as when a small file grows, count as a change without comparing
            // bytes.
            if (b1.Length != b2.Length) 
            {
                return false;
            }

            for (var i = 0; i< b1.Length; i++) 
            {
				if (b1[i] != b2[i]) 
                {
					return false;
				}
			}
			return true;
        }
    }
}
