/*
 * Replaces the launcher by downloading a new executable as temp.dat, renaming it to temp.exe,
 * starting it and exiting, and separately promotes an already downloaded ngver.dat to
 * game.version. PatchLauncher blocks until the download finishes, then pauses before the rename.
 */
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace newHackGame
{
    class Patch
    {
        Download down = new Download();
        Install install = new Install();

        public void PatchLauncher() // <--- Downloads the new downloader, starts it and closes the Launcher.
        {
            down.DownloadFile(@"https://updates.example/Launcher/master/downloader_l.exe", "temp.dat").Wait();
            Thread.Sleep(3000);
            File.Move("temp.dat", "temp.exe");
            Process Proc = new Process();
            Proc.StartInfo.FileName = "temp.exe";
            Proc.StartInfo.UseShellExecute = false;
            MessageBox.Show("The Launcher is being updated. It will close and then restart after a brief delay. Please wait...");
            Proc.Start();
            // Exit comes after Start, so the new process is already running when the launcher
            // closes.
            Application.Exit();
        }
            
        public void UpdateGameVersion() // <--- Replaces the game.version file with the downloaded ngver.dat.
        {
            // Deleting first lets the move succeed, because File.Move refuses an existing
            // destination.
            File.Delete("game.version");
            File.Move("ngver.dat", "game.version");
            File.Delete("ngver.dat");
        }
    }
}
