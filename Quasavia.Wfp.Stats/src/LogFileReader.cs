using Quasavia.Wfp.Data;
using System;
using System.IO;

namespace Quasavia.Wfp.Stats
{
    /// <summary>
    /// Class to read one log file sequentially
    /// </summary>
    public class LogFileReader : IDisposable
    {
        //
        // Privates
        //
        protected FileStream _fin = null;
        /// <summary>
        /// The reader wraps _fin, so seeking _fin before the first read decides where reading
        /// starts.
        /// </summary>
        private StreamReader _reader = null;

        // To detect redundant calls
        private bool disposedValue;

        //
        // Ctor
        //
        public LogFileReader(string file)
        {
            // FileShare.ReadWrite lets the log be read while the proxy still has it open for
            // writing.
            _fin = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            _reader = new StreamReader(_fin);
        }

        //
        // Read entry
        //
        public string ReadOldNotUsed()
        {
            string raw = "";
            while (!_reader.EndOfStream)
            {
                string line = _reader.ReadLine();
                if (line.Length > 0)
                {
                    if (line != "=====")
                    {
                        raw += line;
                        // Stops a run of lines over one million characters from growing without
                        // limit.
                        if (raw.Length > 1024 * 1024)
                        {
                            throw new Exception("Line read from access log is too big");
                        }
                    } else
                    {
                        return raw;
                    }
                }
            }
            return "";
        }

        //
        // Read entry
        //
        public string Read()
        {
            // Returns one line per call and null at end of file; a blank line comes back empty.
            while (!_reader.EndOfStream)
            {
                string line = _reader.ReadLine();
                return line;
            }
            return null;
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
                    // Only the stream is closed; the StreamReader holds no other resource.
                    _fin.Close();
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }
    }
}
