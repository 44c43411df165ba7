using System.IO;

namespace Quasavia.Wfp.Stats
{
    /// <summary>
    /// Class to read one log file sequentially
    /// </summary>
    public class TailReader : LogFileReader
    {
        //
        // Ctor
        //
        public TailReader(string file, long tailOffset) : base(file)
        {
            // Seek to end of the file 
            _fin.Seek(0, SeekOrigin.End);

            // Now see how many bytes there
            long size = _fin.Length;

            // Seek from the end the number of bytes requested
            long lastBytes = tailOffset;
            // Starts tailOffset bytes before the end, or at the start when the file is smaller;
            // the first line read may then be partial.
            if (size > lastBytes)
            {
                _fin.Seek(size - lastBytes, SeekOrigin.Begin);
            }
            else
            {
                _fin.Seek(0, SeekOrigin.Begin); 
            }
        }
    }
}
