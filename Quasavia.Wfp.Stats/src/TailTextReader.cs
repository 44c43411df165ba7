using System;
using System.IO;

namespace Quasavia.Wfp.Stats
{
    public class TailTextReader : IDisposable
    {
        //
        // Privates
        //
        protected FileStream _fin = null;
        private StreamReader _reader = null;

        // To detect redundant calls
        private bool disposedValue;

        //
        // Ctor
        //
        public TailTextReader(string file, long limit)
        {
            // Open file
            FileStream fin = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

            // Seek to end of the file 
            fin.Seek(0, SeekOrigin.End);

            // Now see how many bytes there
            long size = fin.Length;

            // The limit is multiplied by 4000 bytes; for example a limit of 250 reads the last
            // 1,000,000 bytes.
            long limitInBytes = 4000 * limit;

            // Seek from the end the number of bytes requested
            if (size > limitInBytes)
            {
                fin.Seek(size - limitInBytes, SeekOrigin.Begin);
            }
            else
            {
                fin.Seek(0, SeekOrigin.Begin);
            }

            _reader = new StreamReader(fin);
            _fin = fin;
        }

        public string Read()
        {
            // Concatenation copies the buffer on every line, so cost grows with the square of the
            // tail size.
            string buffer = "";   
            while (!_reader.EndOfStream)
            {
                string line = _reader.ReadLine();
                // Empty lines are dropped and each kept line ends with CRLF.
                if (line.Length > 0)
                {
                    buffer = buffer + line + "\r\n";
                }

            }
            return buffer;
        }

        //
        // Dispose - clean up the file stream
        //
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    if (_reader != null)
                    {
                        _reader.Dispose();
                        _reader = null;
                    }

                    if (_fin != null)
                    {
                        _fin.Dispose();
                        _fin = null;
                    }
                }

                disposedValue = true;
            }
        }

        // override finalizer only if 'Dispose(bool disposing)' has code to free unmanaged resources
        ~TailTextReader()
        {
            // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
            Dispose(/*disposing: */ false);
        }

        public void Dispose()
        {
            // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
            Dispose(/*disposing: */ true);
        }
    }
}
