// Plain stand-in for the host programs that are not rebuilt: the game (main.exe) and the launcher's
// updater (downloader_l.exe, started as temp.exe). It shows under which name it ran: a line on its
// output and a file named after itself, <name>.ran, in the current folder.
using System;
using System.IO;
using System.Reflection;

namespace Host
{
    static class Program
    {
        static void Main()
        {
            string name = Path.GetFileName(Assembly.GetEntryAssembly().Location);
            Console.WriteLine(name + " ran in " + Environment.CurrentDirectory);
            File.WriteAllText(name + ".ran", DateTime.Now + Environment.NewLine);
        }
    }
}
