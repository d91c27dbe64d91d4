// Working replacement for patcher.exe, the maker's patcher, which can't be had; the update-server
// stand-in serves it as patcher_rolling.exe. Started as "patcher.exe <handle>", it reads commands from
// the anonymous pipe with that handle (0 is standard input) and finishes each before the next:
// "DOWN <address> <file>" downloads the address into the file, "INST <zip> <folder> 1" extracts the
// zip into the folder, "EXIT" ends it.
using System;
using System.IO;
using System.IO.Compression;
using System.IO.Pipes;
using System.Net;

namespace Patcher
{
    static class Program
    {
        static void Main(string[] args)
        {
            using (StreamReader commands = new StreamReader(new AnonymousPipeClientStream(PipeDirection.In, args[0])))
            {
                string line;
                while ((line = commands.ReadLine()) != null)
                {
                    string[] parts = line.Split(' ');
                    Console.WriteLine(line);
                    if (parts[0] == "DOWN")
                    {
                        using (WebClient client = new WebClient())
                        {
                            client.DownloadFile(parts[1], parts[2]);
                        }
                    }
                    else if (parts[0] == "INST")
                    {
                        using (ZipArchive zip = ZipFile.OpenRead(parts[1]))
                        {
                            foreach (ZipArchiveEntry entry in zip.Entries)
                            {
                                string path = Path.Combine(parts[2], entry.FullName);
                                Directory.CreateDirectory(Path.GetDirectoryName(path));
                                if (entry.Name != "") { entry.ExtractToFile(path, true); }
                            }
                        }
                    }
                    else if (parts[0] == "EXIT")
                    {
                        return;
                    }
                }
            }
        }
    }
}
