/*
 * Tests whether a file can be opened for exclusive reading.
 */
using System;
using System.IO;

namespace newHackGame
{
    internal class Misc
    {
        public virtual bool IsFileLocked(string filename)
        {
            FileInfo file = new FileInfo(filename);
            FileStream stream = null;

            try
            {
                // Any exception, including one for a missing file, makes the method report the
                // file as locked.
                stream = file.Open(FileMode.Open, FileAccess.Read, FileShare.None);
            }
            catch (Exception) { return true; }
            finally { if (stream != null) { stream.Close(); } }
            return false;
        }
    }
}
