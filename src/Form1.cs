/*
 * Runs the launcher window. On load it clears leftover temp files, checks the connection, and
 * compares downloaded version text with local version files. It then either starts launcher
 * self-patching or shows the Patch or Start Game button. Patching downloads list files and creates
 * folders, then starts patcher.exe as a child process. It sends that child line commands (DOWN,
 * INST, EXIT) over an anonymous pipe and treats a file that can be opened exclusively as a
 * finished job. The pipe and its writer are form state: PATCH_BUTTON_Click creates them, and
 * FormClose uses them to tell the child to exit.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace newHackGame
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Helper objects used by the handlers: download does the HTTP fetch inside DownloadFile,
        /// and misc supplies the lock test that every wait loop here polls.
        /// </summary>
        private Patch patch = new Patch();
        private Install install = new Install();
        private Misc misc = new Misc();
        private Verify verify = new Verify();
        private Download download = new Download();
        /// <summary>
        /// Version values are raw file text compared with !=, so any difference, including
        /// whitespace or a trailing newline, counts as a new version.
        /// </summary>
        string verGameNew;
        string verGameCur;
        string verLauncherNew;
        string verLauncherCur;
        public const string download_text = "Downloading";
        public const string installing_text = "Installing";
        bool isGameNewVersionAvaliable;
        bool isLauncherNewVersionAvaliable;
        string newGameVersionAvaliable;
        string newLauncherVersionAvaliable;
        string currentGameVersionAvaliable;
        string currentLauncherVersionAvaliable;
        /// <summary>
        /// ALL_STEPS is the progress denominator computed in PATCH_BUTTON_Click; CUR_STEPS goes up
        /// by one for each archive sent for extraction.
        /// </summary>
        public int ALL_STEPS;
        public int CUR_STEPS;
        /// <summary>
        /// The pipe is created in PATCH_BUTTON_Click and a writer is wrapped around it there; until
        /// a patch has run, sw is null.
        /// </summary>
        StreamWriter sw;
        AnonymousPipeServerStream PatchServer;

        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Leftovers from earlier runs are removed; a missing or locked file is ignored so
            // start-up continues.
            try
            {
                File.Delete("temp.exe");
            }
            catch (Exception) { }
            try
            {
                // Every *.dat file in the working directory is deleted, so all version and list
                // files below are fetched fresh on each start.
                string[] filesList = Directory.GetFiles(".", "*.dat");
                if (filesList != null)
                {
                    foreach (string delfile in filesList)
                    {
                        File.Delete(delfile);
                    }
                }
            }
            catch (Exception) { }
            // wininet reports whether any connection exists; without one the launcher quits before
            // attempting a download.
            if (InternetGetConnectedState(out int Desc, 0) == false)
            {
                MessageBox.Show("No internet connection avaliable. Try again later.");
                Application.Exit();
                return;
            }
            if (File.Exists("launcher.version") == false)
            {
                MessageBox.Show("No launcher.version file present. Reinstall this file, create your own or reinstall the launcher!");
                Application.Exit();
                return;
            }
            DownloadFile("https://raw.githubusercontent.com/GarroTix/PatcherRes/master/lNewVersion.txt", "nlver.dat");
            // IsFileLocked also returns true for a file that does not exist, so this empty loop
            // spins until the downloaded file exists and can be opened exclusively.
            while(misc.IsFileLocked("nlver.dat") == true)
            {

            }
            try
            {
                // Only IOException is handled for the temp file; any other read error propagates
                // out of the load handler.
                verLauncherNew = File.ReadAllText("nlver.dat");
            }
            catch (IOException)
            {
                MessageBox.Show("Error while opening temp file. Please close any program that may access this file" +
                    " and start the launcher again!");
                Application.Exit();
                return;
            }
            try
            {
                verLauncherCur = File.ReadAllText("launcher.version");
            }
            catch (Exception)
            {
                MessageBox.Show("Error while opening launcher.version. Please close any program that may access this file" +
                    " and start the launcher again!");
                Application.Exit();
                return;
            }
            newLauncherVersionAvaliable = verLauncherNew;
            currentLauncherVersionAvaliable = verLauncherCur;
            L_VERSION.Text = verLauncherCur;
            // Any textual difference triggers self-patching, and the early return skips the button
            // setup and game version check below.
            if (newLauncherVersionAvaliable != currentLauncherVersionAvaliable) { isLauncherNewVersionAvaliable = true; }
            else { isLauncherNewVersionAvaliable = false; }
            if (isLauncherNewVersionAvaliable == true)
            {
                MessageBox.Show("New Launcher Version avaliable!\nCurrent version: " + currentLauncherVersionAvaliable + "\nNew version: " + newLauncherVersionAvaliable + "\n\nPatching automatically...");
                patch.PatchLauncher();
                return;
            }
            // Both buttons stay hidden until the game version comparison decides which one to
            // show.
            PATCH_BUTTON.Visible = false;
            START_GAME_BUTTON.Visible = false;
            // patcher.exe and patcher.version are downloaded together when the patcher is missing,
            // when the remote patcher version differs from the local one, or when either version
            // file cannot be read.
            if (File.Exists("patcher.exe") == false)
            {
                DownloadFile("https://github.com/GarroTix/Launcher/raw/master/patcher_rolling.exe", "patcher.exe");
                DownloadFile("https://github.com/GarroTix/PatcherRes/raw/master/pXNewVersion.txt", "patcher.version");
            }
            else
            {
                DownloadFile("https://github.com/GarroTix/PatcherRes/raw/master/pXNewVersion.txt", "npver.dat");
                try
                {
                    string newPatchVersion = File.ReadAllText("npver.dat");
                    string curPatchVersion = File.ReadAllText("patcher.version");
                    if (newPatchVersion != curPatchVersion)
                    {
                        DownloadFile("https://github.com/GarroTix/Launcher/raw/master/patcher_rolling.exe", "patcher.exe");
                        DownloadFile("https://github.com/GarroTix/PatcherRes/raw/master/pXNewVersion.txt", "patcher.version");
                    }
                }
                catch(Exception)
                {
                    DownloadFile("https://github.com/GarroTix/Launcher/raw/master/patcher_rolling.exe", "patcher.exe");
                    DownloadFile("https://github.com/GarroTix/PatcherRes/raw/master/pXNewVersion.txt", "patcher.version");
                }
            }
            // These libraries are fetched only when absent; an existing copy is never compared or
            // replaced.
            if (File.Exists("Newtonsoft.Json.dll") == false) { DownloadFile("https://github.com/GarroTix/Launcher/raw/master/JSON.dll", "Newtonsoft.Json.dll"); }
            if (File.Exists("System.Threading.Tasks.Dataflow.dll") == false) { DownloadFile("https://github.com/GarroTix/Launcher/raw/master/TasksExt.dll", "System.Threading.Tasks.Dataflow.dll"); }

            DownloadFile("https://raw.githubusercontent.com/GarroTix/PatcherRes/master/pNewVersion.txt", "ngver.dat");
            while (misc.IsFileLocked("ngver.dat") == true)
            {

            }
            try
            {
                verGameNew = File.ReadAllText("ngver.dat");
            }
            catch (IOException)
            {
                MessageBox.Show("Error while opening temp file. Please close any program that may access this file" +
                    " and start the launcher again!");
                Application.Exit();
                return;
            }
            try
            {
                // If game.version is missing or unreadable, verGameCur stays null, which never
                // equals the downloaded text, so the Patch button is shown.
                verGameCur = File.ReadAllText("game.version");
            }
            catch (Exception)
            {
                isGameNewVersionAvaliable = true;
            }
            newGameVersionAvaliable = verGameNew;
            currentGameVersionAvaliable = verGameCur;
            if (newGameVersionAvaliable != currentGameVersionAvaliable) { isGameNewVersionAvaliable = true; }
            else { isGameNewVersionAvaliable = false; START_GAME_BUTTON.Visible = true;}
            // After this step exactly one of Patch and Start Game is visible.
            if (isGameNewVersionAvaliable == true) { PATCH_BUTTON.Visible = true; START_GAME_BUTTON.Visible = false; }
            else { PATCH_BUTTON.Visible = false; START_GAME_BUTTON.Visible = true; }
            CUR_VERSION_VER.Text = currentGameVersionAvaliable;
            NEW_VERSION_VER.Text = newGameVersionAvaliable;
            LOGGED_IN_OUT.Text = "Logged out";
            ResetDESCLabels();

        }

        [DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(out int Description,
                                int ReservedValue);

        /// <summary>
        /// Runs the whole patch synchronously on the UI thread. The window handles input only while
        /// WaitForTimePassed pumps messages, so the user can also click buttons during those waits.
        /// </summary>
        private void PATCH_BUTTON_Click(object sender, EventArgs e)
        {
            // Initialize Patch
            CUR_STEPS = 0;
            // Download: foldertree.dat, filelist.dat, webfilelist.dat, zipfilelist.dat, zipfilefolderlist.dat
            DownloadFile("https://github.com/GarroTix/PatcherRes/raw/master/tree.txt", "foldertree.dat");
            DownloadFile("https://github.com/GarroTix/PatcherRes/raw/master/filelist.txt", "filelist.dat");
            DownloadFile("https://github.com/GarroTix/PatcherRes/raw/master/webfilelist.txt", "webfilelist.dat");
            DownloadFile("https://github.com/GarroTix/PatcherRes/raw/master/zipfilelist.txt", "zipfilelist.dat");
            DownloadFile("https://github.com/GarroTix/PatcherRes/raw/master/zipfilefolderlist.txt", "zipfilefolderlist.dat");

            // DownloadFile already blocks until each file is unlocked; this extra pause pumps UI
            // messages while it waits.
            WaitForTimePassed(5000); // Wait 5 seconds to redeem time for download

            // CAL ALL_STEPS
            ALL_STEPS = File.ReadLines("foldertree.dat").Count() +
                File.ReadLines("webfilelist.dat").Count() + File.ReadLines("zipfilelist.dat").Count() + 0;

            // FOLDER CREATION
            int FOLDER_INSTALL_ITERATIONS;
            string[] folderlist = File.ReadAllLines("foldertree.dat");

            FOLDER_INSTALL_ITERATIONS = File.ReadLines("foldertree.dat").Count();
            // Each line of foldertree.dat is one directory path; Directory.CreateDirectory creates
            // missing parents and does nothing for a folder that already exists.
            for (int i = 0; i < FOLDER_INSTALL_ITERATIONS; i++)
            {
                CreateDirectoryToInstall(folderlist[i]);
            }
            // DOWNLOAD FILES
            // Get Files
            int DOWNLOAD_ITERATIONS;
            string[] webfilelist = File.ReadAllLines("webfilelist.dat");
            // webfilelist.dat and filelist.dat are parallel lists: entry i of the first is a
            // download source and entry i of the second is its local target. filelist.dat
            // therefore needs at least as many lines as webfilelist.dat.
            string[] filelist = File.ReadAllLines("filelist.dat");

            DOWNLOAD_ITERATIONS = File.ReadLines("webfilelist.dat").Count();
            STATE_LAUNCHER_DESC.Text = "Opening PatchClientStream";

            // The server only writes and the child only reads. The inheritable handle lets
            // patcher.exe open the client end from the handle string passed on its command line.
            PatchServer = new AnonymousPipeServerStream(PipeDirection.Out, HandleInheritability.Inheritable);

            try
            {
                // Byte mode is the only mode anonymous pipes support; if this throws
                // NotSupportedException, a message box reports it and patching continues.
                PatchServer.ReadMode = PipeTransmissionMode.Byte;
            }
            catch (NotSupportedException eNotSupp)
            {
                MessageBox.Show("Exception caught in PatchServer_CreateClient()\n" + eNotSupp.Message);
            }

            PatchClientInit();

            // The child has already inherited the client handle, so the parent releases its own
            // copy. Once the child exits, the pipe breaks and the next write raises IOException,
            // which the restart loop below catches.
            PatchServer.DisposeLocalCopyOfClientHandle();

            string[] zipfilelist = File.ReadAllLines("zipfilelist.dat");
            string[] zipfilefolderlist = File.ReadAllLines("zipfilefolderlist.dat");

            // DOWNLOAD_ITERATIONS now holds the number of archives listed in zipfilelist.dat, not
            // the number of web files.
            DOWNLOAD_ITERATIONS = File.ReadLines("zipfilelist.dat").Count();
            int PatcherRestarts = 0;
            // Each pass resends every download and install command from the start. An IOException
            // restarts patcher.exe and adds one to the restart counter.
            while (true)
            {
                sw = null;
                try
                {
                    // A fresh writer is wrapped around the same pipe on every pass.
                    sw = new StreamWriter(PatchServer);
                    DownloadFileBulk(webfilelist, filelist);
                    // DownloadFileBulk has already waited on each target; this loop checks the
                    // last one again before extraction starts.
                    while (misc.IsFileLocked(filelist[webfilelist.Length - 1]) == true)
                    {
                        WaitForTimePassed(500);
                    }
                    // DECOMPRESS FILES
                    for (int i = 0; i < DOWNLOAD_ITERATIONS; i++)
                    {
                        // Archives 0 to 58 use the extract folder at the same index, and every
                        // later archive uses entry 59. For example, with 70 archives, archives 59
                        // to 69 all extract to zipfilefolderlist[59], so that list needs at least
                        // 60 lines once there are more than 59 archives.
                        if (i < 59)
                        {
                            DecompressZipFile(zipfilelist[i], zipfilefolderlist[i]);
                        }
                        else
                        {
                            DecompressZipFile(zipfilelist[i], zipfilefolderlist[59]);
                        }
                    }
                }
                catch (IOException)
                {
                    PatchClientInit();
                    if (PatcherRestarts != 5)
                    {
                        PatcherRestarts++;
                        continue;
                    }
                }
                break;
            }
            // Whenever the counter ends at 5, the handler throws, and the game version update
            // below is not reached.
            if (PatcherRestarts == 5)
            {
                throw new ApplicationException("Child Patcher process died 5 times... there IS a bug in there!");
            }
            // Wait for last decompress
            if (misc.IsFileLocked(zipfilelist[DOWNLOAD_ITERATIONS - 1]) == true)
            {
                // If the last archive is still locked, the handler waits a single half second and
                // does not check again. zipfilelist.dat must have at least one line, because the
                // index used is the count minus one.
                WaitForTimePassed(500);
            }
            try
            {
                // EXIT tells the child to end; if the pipe is already broken, every process named
                // patcher is killed instead.
                SendSWMessage("EXIT");
            }
            catch (IOException)
            {
                foreach (Process p in Process.GetProcessesByName("patcher")) { p.Kill(); }
            }

            // Update Game Version
            patch.UpdateGameVersion();
            PATCH_BUTTON.Visible = false;
            START_GAME_BUTTON.Visible = true;
        }
        /// <summary>
        /// Starts patcher.exe with the client handle string as its only argument. UseShellExecute
        /// must be false for the child to inherit the pipe handle. Any start failure is rethrown as
        /// ApplicationException with an InvalidProgramException inside.
        /// </summary>
        private void PatchClientInit()
        {
            Process Patcher = new Process();
            try
            {
                Patcher.StartInfo.FileName = "patcher.exe";
                Patcher.StartInfo.Arguments = PatchServer.GetClientHandleAsString();
                Patcher.StartInfo.UseShellExecute = false;
                Patcher.Start();
            }
            catch(Win32Exception)
            {
                throw new ApplicationException("BUG in PatchClientInit() (Win32Exception)",
                    new System.InvalidProgramException());
            }
            catch (Exception)
            {
                throw new ApplicationException("BUG in PatchClientInit() (whyever...)",
                    new System.InvalidProgramException());
            }
        }
        /// <summary>
        /// Starts main.exe from the working directory and closes the launcher once the start call
        /// returns; a failure to start is rethrown as ApplicationException.
        /// </summary>
        private void START_GAME_BUTTON_Click(object sender, EventArgs e)
        {
            Process MainGame = new Process();
            try
            {
                MainGame.StartInfo.FileName = "main.exe";
                MainGame.StartInfo.UseShellExecute = false;
                MainGame.Start();
                Application.Exit();
            }
            catch (Win32Exception)
            {
                throw new ApplicationException("BUG in StartGame() (Win32Exception)",
                    new System.InvalidProgramException());
            }
            catch (Exception)
            {
                throw new ApplicationException("BUG in StartGame() (whyever...)",
                    new System.InvalidProgramException());
            }
        }

        // DOWNLOAD WITH DOWNLOADER
        private void DownloadFile(string file, string downLoc = "temp.dat")
        {
            // Connectivity is checked once, then the async download is awaited synchronously. An
            // ApplicationException is retried: the first five failures raise i to 5, and the sixth
            // failure shows a message and throws. An InvalidOperationException ends the attempt
            // without a retry.
            if (InternetGetConnectedState(out int Desc, 0) == false)
            {
            throw new ApplicationException("In DownloadFile()", new System.Net.WebException("No internet connection avaliable!"));
            }
            int i = 0;
            while (true)
            {
                try
                {
                    CUR_FILE_DESC.Text = file;
                    STATE_LAUNCHER_DESC.Text = download_text;
                    download.DownloadFile(file, downLoc).GetAwaiter().GetResult();
                }
                catch (ApplicationException)
                {
                    if (i == 5)
                    {
                        MessageBox.Show("Application raised ApplicationException in DownloadEngine of too high a value!", "Exception");
                        throw new SystemException("In UnZipEngine, file " + downLoc, new ApplicationException("DOWNENGINE: FILE DAMAGED OR INACCESSIBLE", new AccessViolationException(downLoc)));
                    }
                    else
                    {
                        i++;
                        continue;
                    }
                    
                }
                catch(InvalidOperationException)
                {
                }
                break;
            }
            // This wait sleeps without pumping messages, and because a missing file counts as
            // locked, it lasts until downLoc exists and can be opened exclusively.
            while (misc.IsFileLocked(downLoc) == true)
            {
                Thread.Sleep(500);
            }
        }
        /// <summary>
        /// Sends one DOWN command per source and target pair to the child, then waits until that
        /// target exists and is unlocked before sending the next command.
        /// </summary>
        private void DownloadFileBulk(string[] files, string[] locs)
        {
            // DOWNLOAD A BULK OF FILES
            for(int i = 0; i < files.Count(); i++)
            {
                try
                {
                    // The command line is DOWN, the URL and the target path, separated by single
                    // spaces.
                    SendSWMessage("DOWN "+files[i]+" "+locs[i]);
                    while (misc.IsFileLocked(locs[i]) == true)
                    {
                        WaitForTimePassed(500);
                    }
                }
                catch (IOException e)
                {
                    // Pipe failures surface as IOException, so the restart loop in
                    // PATCH_BUTTON_Click catches them.
                    throw new IOException("Pipe broken", e.HResult);
                }
            }
        }

        /// <summary>
        /// Writes one line to the child, flushes it into the pipe, and blocks in WaitForPipeDrain
        /// until the child has read it. An IOException is rethrown with the same HResult but
        /// without the original as inner exception. A null sw throws NullReferenceException, which
        /// passes through unchanged.
        /// </summary>
        private void SendSWMessage(string message)
        {
            try
            {
                sw.WriteLine(message);
                sw.Flush();
                PatchServer.WaitForPipeDrain();
            }
            catch (IOException e)
            {
                throw new IOException("Pipe broken", e.HResult);
            }
        }

        // ======================================
        // Other misc functions
        // ======================================

        private void ResetDESCLabels()
        {
            CUR_FILE_DESC.Text = "";
            STATE_LAUNCHER_DESC.Text = "";
            TOTAL_PERCENTAGE_LABEL.Text = "";
        }
        /// <summary>
        /// Scales percentage by current_operation / operation_amount using integer division, which
        /// truncates: 100 * 7 / 23 = 700 / 23 = 30. A current_operation above operation_amount
        /// throws, and an operation_amount of 0 with a current_operation of 0 divides by zero.
        /// </summary>
        private void UpdatePercentage(int percentage, int operation_amount = 1, int current_operation = 1)
        {
            if (operation_amount < current_operation) { throw new ArgumentException("BUG in UpdatePercentage - wrong argument!", "operation_amount"); }
            else
            {
                int newPercent = percentage * current_operation / operation_amount;
                progressBar2.Value = newPercent;
                TOTAL_PERCENTAGE_LABEL.Text = progressBar2.Value + "%";
            }
        }

        private void CreateDirectoryToInstall(string directory)
        {
            install.CreateDirectoryToInstall(directory);
        }

        private void DecompressZipFile(string zipfile, string extractpath)
        {
            STATE_LAUNCHER_DESC.Text = installing_text;
            CUR_FILE_DESC.Text = zipfile;
            try
            {
                // The INST command carries the archive path, the extract path and a trailing 1;
                // the wait ends once the archive can be opened exclusively.
                SendSWMessage("INST " + zipfile + " " + extractpath + " 1");
                while (misc.IsFileLocked(zipfile) == true)
                {
                    WaitForTimePassed(500);
                }
            }
            catch(IOException e)
            {
                throw new IOException("Pipe broken", e.HResult);
            }
            
            CUR_STEPS++;
            // The numerator counts only archives, while ALL_STEPS also counts folders and
            // downloads. For example, 3 folders, 10 downloads and 10 archives give an ALL_STEPS of
            // 23, and the bar finishes at 100 * 10 / 23 = 43.
            UpdatePercentage(100, ALL_STEPS, CUR_STEPS);
        }
        /// <summary>
        /// Polls the clock in 1 ms sleeps and calls DoEvents on each pass, so repaints and clicks
        /// are handled during the wait. Values below 1 return at once.
        /// </summary>
        private void WaitForTimePassed(int milliseconds)
        {
            DateTime time;
            if (milliseconds < 1) { return; }
            time = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < time)
            {
                
                Thread.Sleep(1);
                Application.DoEvents();
                
            }
        }

        /// <summary>
        /// Tells the child patcher to exit when the window closes. Any failure is ignored,
        /// including the null writer when no patch has run.
        /// </summary>
        private void FormClose(object sender, FormClosedEventArgs e)
        {
            try
            {
                SendSWMessage("EXIT");
            }
            catch (Exception) { }
            
        }

        /// <summary>
        /// Posts the username and password to the URL in the LoginServer app setting and shows
        /// Logged in only when the JSON reply has success set to true. A missing or null success
        /// value shows Logged out. Network errors and replies that are not a JSON object propagate
        /// out of the handler.
        /// </summary>
        private void LOGIN_BUTTON_Click(object sender, EventArgs e)
        {
            Dictionary<string, string> param = new Dictionary<string, string>();
            param.Add("username", Username_TextBox.Text);
            param.Add("password", Password_TextBox.Text);
            JObject answer = (JObject)JSONParser(MakeHttpRequest(ConfigurationManager.AppSettings["LoginServer"], "POST", param));
            if ((bool?)answer["success"] == true) { LOGGED_IN_OUT.Text = "Logged in"; }
            else { LOGGED_IN_OUT.Text = "Logged out"; }
        }

        private string MakeHttpRequest(string url, string method, Dictionary<string, string> param)
        {
            HttpWebRequest webrReq = (HttpWebRequest)WebRequest.Create(url);
            webrReq.UserAgent = "NHGameLauncher v1 LoginL";
            webrReq.Method = method;
            webrReq.ContentType = "application/x-www-form-urlencoded";
            // Percent-encoding turns every key and value into pure ASCII before they are joined as
            // key=value pairs with &, for example username=a%20b&password=x.
            byte[] body = Encoding.ASCII.GetBytes(string.Join("&", param.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value))));
            using (Stream streamReq = webrReq.GetRequestStream())
            {
                streamReq.Write(body, 0, body.Length);
            }
            // The response is read in 4 KB chunks until Read returns 0. Decoding each chunk
            // separately is sound because ASCII maps each byte to exactly one character.
            Stream streamResp = webrReq.GetResponse().GetResponseStream();
            StringBuilder bsBuilder = new StringBuilder();

            byte[] buffer = new byte[4096];
            int count = 0;

            do
            {
                count = streamResp.Read(buffer, 0, buffer.Length);

                if (count != 0)
                {
                    // Skip over malformed chararacters by replacing these bytes with '?' characters
                    bsBuilder.Append(Encoding.ASCII.GetString(buffer, 0, count));
                }
            } while (count > 0);
            streamResp.Close();

            return bsBuilder.ToString();
        }

        private object JSONParser(string json)
        {
            // LOGIN_BUTTON_Click casts this result back to JObject; JObject.Parse throws if the
            // text is not a JSON object.
            return JObject.Parse(json);
        }
    }
}
