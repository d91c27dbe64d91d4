// Stand-in for the launcher's update server: on 127.0.0.1, at the port given on its command line,
// it serves the files of the folder "files" beside it by file name and answers 404 for any other name.
// It also stands in for the sign-in service: POST /login answers {"success": true} when the form's
// username and password are both non-empty, {"success": false} otherwise.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace UpdateServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "files");
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("Serving " + folder + " on http://127.0.0.1:" + args[0] + "/");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string path = Path.Combine(folder, Path.GetFileName(context.Request.Url.AbsolutePath));
                byte[] content = null;
                if (context.Request.HttpMethod == "POST" && context.Request.Url.AbsolutePath == "/login")
                {
                    string[] fields = new StreamReader(context.Request.InputStream).ReadToEnd().Split('&');
                    bool success = fields.Any(f => f.StartsWith("username=") && f.Length > 9) && fields.Any(f => f.StartsWith("password=") && f.Length > 9);
                    content = Encoding.UTF8.GetBytes("{\"success\": " + (success ? "true" : "false") + "}");
                }
                else if (File.Exists(path))
                {
                    content = File.ReadAllBytes(path);
                }
                if (content == null)
                {
                    context.Response.StatusCode = 404;
                }
                else
                {
                    context.Response.ContentLength64 = content.Length;
                    context.Response.OutputStream.Write(content, 0, content.Length);
                }
                context.Response.Close();
            }
        }
    }
}
