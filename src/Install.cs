/*
 * Creates install folders and extracts zip archives, retrying a failed extraction a limited number
 * of times.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace newHackGame
{
    class Install
    {
        public void CreateDirectoryToInstall(string directory)
        {
            Directory.CreateDirectory(directory);
        }
        /// <summary>
        /// Extracts synchronously and returns an already completed task, so the await in
        /// DecompressZipFile does no asynchronous work; any failure becomes a bare
        /// ApplicationException.
        /// </summary>
        private Task DecompressZipFileReal(string zip, string ext)
        {
            try
            {
                ZipFile.ExtractToDirectory(zip, ext);
            }
            catch (Exception)
            {
                throw new ApplicationException();
            }
            return Task.CompletedTask;
        }
        public async Task DecompressZipFile(string zipfile, string extractpath)
        {
            // i counts failures: the first five failures raise it and retry, and the sixth failure
            // finds i at 5, shows a message and throws SystemException.
            int i = 0;
            do
            {
                try
                {
                    await DecompressZipFileReal(zipfile, extractpath);
                }
                catch (ApplicationException)
                {
                    if (i == 5)
                    {
                        MessageBox.Show("Application raised ApplicationException in UnZipEngine of too high a value!", "Exception");
                        throw new SystemException("In UnZipEngine, file " + zipfile, new ApplicationException("UNZIP: FILE DAMAGED OR INACCESSIBLE", new AccessViolationException(zipfile)));
                    }
                    else
                    {
                        i++;
                        continue;
                    }
                }
                break;
            } while (true);
        }
    }
}
