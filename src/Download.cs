/*
 * Downloads a file over HTTP with retries and repeats the download until a Verify check accepts
 * the saved file. DownloadAndVerifyFileIfNeeded drives the loop: it calls DownloadFile, which
 * checks connectivity and retries DownloadFileMain on a worker thread. After each download it
 * waits until the file can be opened exclusively, then verifies again.
 */
using System;
using System.Configuration;
using System.Net;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace newHackGame
{
    class Download
    {
        [DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(out int Description, int ReservedValue);

        Verify verify = new Verify();

        Task DownloadFileMain(string file, string downLoc)
        {
            string server = ConfigurationManager.AppSettings["UpdateServer"];
            // With an UpdateServer setting, only the file name of the given URL is kept and joined
            // to that server, so server "S/" and a URL ending ".../x.zip" give "S/x.zip".
            if (!string.IsNullOrEmpty(server)) { file = server.TrimEnd('/') + "/" + Path.GetFileName(new Uri(file).AbsolutePath); }
            using (var client = new WebClient())
            {
                client.DownloadFile(new Uri(file), downLoc);
            }
            return null;
        }

        public async Task DownloadFile(string file, string downLoc = "temp.dat")
        {
            int Desc;
            if (!InternetGetConnectedState(out Desc, 0))
            {
                throw new ApplicationException("In DownloadFile()", new WebException("No internet connection avaliable!"));
            }
            int trycount = 0;
            for (; ; )
            {
                try
                {
                    // Task.Run keeps the blocking WebClient call off the caller's thread, and
                    // ConfigureAwait(false) resumes without the captured context, so the blocking
                    // Wait() below does not need that context.
                    await Task.Run(() => DownloadFileMain(file, downLoc)).ConfigureAwait(false);
                    break;
                }
                catch (WebException)
                {
                    // Failures increment trycount from 0 to 5, so the sixth WebException is the
                    // first to reach this branch and ends the retries.
                    if (trycount == 5)
                    {
                        System.Windows.Forms.MessageBox.Show("Application raised ApplicationException in DownloadEngine of too high a value!", "Exception");
                        throw new SystemException("In UnZipEngine, file " + downLoc, new ApplicationException("DOWNENGINE: FILE DAMAGED OR INACCESSIBLE", new AccessViolationException(downLoc)));
                    }
                    else
                        trycount++;
                }
                catch (TaskCanceledException) { break; }
            }
        }
        public void DownloadAndVerifyFileIfNeeded(string url, string savefile)
        {
            // Verifying first skips the download when a valid file already exists; the loop has no
            // round limit beyond DownloadFile's exceptions.
            do
            {
                if (verify.VerifyFile(savefile))
                    break;
                DownloadFile(url, savefile).Wait();
                while (IsFileLocked(savefile)) { } //wait for file to unlock
            } while (!verify.VerifyFile(savefile));
        }
        bool IsFileLocked(string filename)
        {
            FileInfo file = new FileInfo(filename);
            FileStream stream = null;

            try
            {
                // FileShare.None makes the open throw IOException while another handle is open,
                // which counts as locked.
                stream = file.Open(FileMode.Open, FileAccess.Read, FileShare.None);
            }
            catch (IOException)
            {
                //file is locked
                return true;
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }

            return false; //file is unlocked
        }
    }
}
