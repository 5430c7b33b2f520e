// Stand-in for the viewer (a renderer, not rebuilt): starts the Viewer on 127.0.0.1 with the port
// given as the first argument, else ViewerMessengerPort in ViewerServer.exe.config, and its state
// (cache path, user, current project) from the same file; runs until Ctrl+C.
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Threading;

using lanravan;
using Guid = System.Guid;

namespace ViewerServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            NameValueCollection settings = ConfigurationManager.AppSettings;
            int port = int.Parse(args.Length > 0 ? args[0] : settings["ViewerMessengerPort"] ?? "8081");

            string cachePath = settings["CachePath"];
            if (string.IsNullOrEmpty(cachePath))
                cachePath = Path.Combine(Path.GetTempPath(), "ViewerCache");
            if (!cachePath.EndsWith("/"))
                cachePath += "/";
            Directory.CreateDirectory(cachePath);

            User.Builder user = User.CreateBuilder();
            user.UserId = lanravan.Guid.Convert(new Guid(settings["UserId"]));
            user.FirmId = lanravan.Guid.Convert(new Guid(settings["FirmId"]));
            user.UserName = settings["UserName"] ?? "";
            user.UserEmail = settings["UserEmail"] ?? "";
            user.FirmName = settings["FirmName"] ?? "";
            bool online = "true".Equals(settings["UserOnline"], StringComparison.OrdinalIgnoreCase);
            string project = settings["CurrentProject"];
            Guid currentProject = string.IsNullOrEmpty(project) ? Guid.Empty : new Guid(project);

            ManualResetEvent stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };

            Viewer viewer = new Viewer(port, cachePath, user.Build(), online, currentProject);
            viewer.Start();
            Console.WriteLine("ViewerServer: listening on http://127.0.0.1:" + port + "/, session " + viewer.SessionId + ", cache " + cachePath);
            stop.WaitOne();
            viewer.Stop();
            Console.WriteLine("ViewerServer: stopped");
            return 0;
        }
    }
}
