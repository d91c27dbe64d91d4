/*
 * Compares a local file's MD5 digest with a reference digest downloaded from the update server,
 * and deletes the local file when they differ. Only a missing local file returns false before any
 * download; other errors propagate to the caller.
 */
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;

namespace newHackGame
{
    class Verify
    {
        Misc misc = new Misc();

        public bool VerifyFile(string filename) //<--- Hashes the file, downloads its hashfile from the server and compares both; deletes the file on mismatch.
        {
            string FHash;
            try
            {
                FHash = BitConverter.ToString(MD5.Create().ComputeHash(File.ReadAllBytes(filename)));
                // Both sides keep only the first 31 of the 32 uppercase hex digits, so
                // "AB-CD-EF..." becomes "ABCDEF..." with its last digit dropped.
                FHash = FHash.Replace("-", "").Trim('\0').ToUpper().Substring(0, 31);
            }
            catch (FileNotFoundException)
            {
                // A missing file counts as not verified.
                return false;
            }

            using (WebClient client = new WebClient())
            {
                client.DownloadFile(new Uri("https://updates.example/hash/master/" + filename + ".hash"), filename + ".hash");
            }

            // Spins without sleeping until the downloaded hash file can be opened.
            while (misc.IsFileLocked(filename + ".hash")) { }

            string CompareValue = File.ReadAllText(filename + ".hash").Trim('\0').ToUpper().Substring(0, 31);
            File.Delete(filename + ".hash");

            if (CompareValue == FHash)
            {
                return true;
            }
            else
            {
                File.Delete(filename);
                return false;
            }
        }
    }
}
