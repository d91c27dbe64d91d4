using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace newHackGame.Tests
{
    public class LauncherTests
    {
        /// <summary>
        /// The server runs in this process, so this is also the folder it serves.
        /// </summary>
        static readonly string Served = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "files");
        /// <summary>
        /// Read untrimmed, so labels and files are compared with the exact text, line endings
        /// included.
        /// </summary>
        static readonly string GameVersion = File.ReadAllText(Path.Combine(Served, "pNewVersion.txt"));

        // The update-server stand-in in this process, and the launcher's settings pointed at it as the start command does.
        static LauncherTests()
        {
            // Port 0 lets the system pick a free port; stopping frees it for the server.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // The server's Main loops forever; a background thread keeps it from holding the test
            // process open.
            new Thread(() => UpdateServer.Program.Main(new[] { port.ToString() })) { IsBackground = true }.Start();
            while (true)
            {
                // Retries every 50 ms, without limit, until the listener accepts, so no test meets
                // an unstarted server.
                try { new TcpClient("127.0.0.1", port).Close(); break; }
                catch (SocketException) { Thread.Sleep(50); }
            }
            // Written beside the test host's configuration file, with both addresses on the chosen
            // port.
            File.WriteAllText(Path.Combine(Path.GetDirectoryName(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile), "launcher.local.config"),
                "<appSettings><add key=\"UpdateServer\" value=\"http://127.0.0.1:" + port + "/\" />" +
                "<add key=\"LoginServer\" value=\"http://127.0.0.1:" + port + "/login\" /></appSettings>");
            ConfigurationManager.RefreshSection("appSettings");
        }

        // A fresh working folder whose launcher.version equals the server's.
        static void FreshFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "nhg-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.Copy(Path.Combine(Served, "lNewVersion.txt"), Path.Combine(folder, "launcher.version"));
            // The current directory is process-wide, like the settings, which is why tests run one
            // at a time.
            Environment.CurrentDirectory = folder;
        }

        // Shows Form1 (so Form1_Load runs) on a UI thread of its own, then runs the check.
        static void WithForm(Action<Form1> check)
        {
            // The exception is rethrown on the test thread with its original stack, so a failed
            // assertion fails the test.
            ExceptionDispatchInfo error = null;
            Thread ui = new Thread(() =>
            {
                try
                {
                    Form1 form = new Form1();
                    form.Show();
                    check(form);
                    form.Dispose();
                }
                catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            ui.Join();
            error?.Throw();
        }

        /// <summary>
        /// Handles pending window messages until done is true or time runs out, then once more. It
        /// never fails by itself, so with 2 seconds it is a bounded wait for something that should
        /// not happen.
        /// </summary>
        static void Pump(Func<bool> done, int seconds = 30)
        {
            DateTime until = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
            }
            Application.DoEvents();
        }

        static T Field<T>(Form1 form, string name)
        {
            // Controls are private fields; a wrong name makes GetField return null and the call
            // throw.
            return (T)typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        [Fact]
        public void LoadShowsVersionsAndPatchOrStartGame()
        {
            FreshFolder();
            WithForm(form =>
            {
                Assert.Equal(File.ReadAllText("launcher.version"), form.L_VERSION.Text);
                Assert.Equal(GameVersion, Field<Label>(form, "NEW_VERSION_VER").Text);
                Assert.True(form.PATCH_BUTTON.Visible);
                Assert.False(Field<Button>(form, "START_GAME_BUTTON").Visible);
            });
            // A current patcher is kept: Load reads the downloaded patcher version only once it is there.
            FreshFolder();
            File.WriteAllText("game.version", GameVersion);
            File.WriteAllText("patcher.exe", "kept");
            File.Copy(Path.Combine(Served, "pXNewVersion.txt"), "patcher.version");
            WithForm(form =>
            {
                // Gives any download two seconds to overwrite the file; the next line passes only
                // if none did.
                Pump(() => File.ReadAllText("patcher.exe") != "kept", 2);
                Assert.Equal("kept", File.ReadAllText("patcher.exe"));
                Assert.Equal(GameVersion, Field<Label>(form, "CUR_VERSION_VER").Text);
                Assert.False(form.PATCH_BUTTON.Visible);
                Assert.True(Field<Button>(form, "START_GAME_BUTTON").Visible);
            });
        }

        [Fact]
        public void LoginAsksTheSignInServer()
        {
            FreshFolder();
            WithForm(form =>
            {
                Field<TextBox>(form, "Username_TextBox").Text = "player";
                Field<MaskedTextBox>(form, "Password_TextBox").Text = "secret";
                // The label is checked right after the click, so the request must finish inside
                // the click handler.
                Field<Button>(form, "LOGIN_BUTTON").PerformClick();
                Assert.Equal("Logged in", Field<Label>(form, "LOGGED_IN_OUT").Text);
                Field<MaskedTextBox>(form, "Password_TextBox").Text = "";
                Field<Button>(form, "LOGIN_BUTTON").PerformClick();
                Assert.Equal("Logged out", Field<Label>(form, "LOGGED_IN_OUT").Text);
                // A third request to the same server gets a connection only when the earlier answers were closed.
                Field<MaskedTextBox>(form, "Password_TextBox").Text = "secret";
                Field<Button>(form, "LOGIN_BUTTON").PerformClick();
                Assert.Equal("Logged in", Field<Label>(form, "LOGGED_IN_OUT").Text);
            });
        }

        [Fact]
        public void StartGameRunsMainExe()
        {
            FreshFolder();
            File.WriteAllText("game.version", GameVersion);
            File.Copy(Path.Combine(Served, "downloader_l.exe"), "main.exe");
            // Marks the copied stub executable so the system will start it.
            Process.Start("chmod", "+x main.exe").WaitForExit();
            WithForm(form => Field<Button>(form, "START_GAME_BUTTON").PerformClick());
            // The stub writes main.exe.ran in its working directory, so it appears only if the
            // game starts in this folder.
            Pump(() => File.Exists("main.exe.ran"));
            Assert.True(File.Exists("main.exe.ran"));
        }

        [Fact]
        public void UpdateGameVersionMakesTheDownloadedVersionCurrent()
        {
            FreshFolder();
            File.WriteAllText("game.version", "0.1");
            File.WriteAllText("ngver.dat", GameVersion);
            // The asserts expect ngver.dat's text to become game.version and ngver.dat to be
            // removed.
            new Patch().UpdateGameVersion();
            Assert.Equal(GameVersion, File.ReadAllText("game.version"));
            Assert.False(File.Exists("ngver.dat"));
        }
    }
}
