/*
 * Gives each test one Viewer on a loopback port that was free at construction, with its own
 * temporary cache folder and a generated user named Test User. It rewrites the config file beside
 * the ViewerClientMessenger assembly so that the messenger connects to that port. Dispose stops
 * the Viewer if it was started and deletes the folder.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;

using ExportUI.Interop;
using ViewerServer;
using Xunit;
using Guid = System.Guid;

namespace ExportUITests
{
    /// <summary>
    /// The viewer stand-in on a free port of 127.0.0.1 with a new cache folder, and ExportUI.dll.config
    /// naming that port as ViewerClientMessenger reads it. Tests using it share one collection, since
    /// the config file and VEOInterop's singleton are shared.
    /// </summary>
    public sealed class ViewerSession : IDisposable
    {
        public readonly Viewer Viewer;
        public readonly string CachePath;
        public readonly lanravan.User User;
        public readonly Guid CurrentProject = Guid.NewGuid();
        /// <summary>
        /// Records whether Viewer.Start ran, so StopViewer stops only a running Viewer and can be
        /// called again from Dispose after a test has already called it.
        /// </summary>
        private bool started;

        public ViewerSession(bool start)
        {
            // A trailing slash is appended; tests compare this exact string with the cache path
            // the Viewer reports.
            CachePath = Path.Combine(Path.GetTempPath(), "exportui-tests-" + Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(CachePath);
            lanravan.User.Builder user = lanravan.User.CreateBuilder();
            user.UserId = lanravan.Guid.Convert(Guid.NewGuid());
            user.FirmId = lanravan.Guid.Convert(Guid.NewGuid());
            user.UserName = "Test User";
            User = user.Build();

            // The port is picked before the config file is written and the Viewer is built, so
            // both name the same number.
            int port = freePort();
            File.WriteAllText(typeof(ViewerClientMessenger).Assembly.Location + ".config",
                "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<configuration>\n  <appSettings>\n" +
                "    <add key=\"ViewerMessengerPort\" value=\"" + port + "\" />\n  </appSettings>\n</configuration>\n");
            Viewer = new Viewer(port, CachePath, User, true, CurrentProject);
            started = start;
            if (start)
                Viewer.Start();
        }

        public void StopViewer()
        {
            if (started)
                Viewer.Stop();
            started = false;
        }

        public void Dispose()
        {
            StopViewer();
            // An IOException from the deletion is swallowed so that a failed cleanup doesn't fail
            // the test.
            try { Directory.Delete(CachePath, true); } catch (IOException) { }
        }

        private static int freePort()
        {
            // Binding to port 0 lets the operating system choose a free port, which is read back
            // from the endpoint before the listener is stopped.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }

    /// <summary>
    /// The name matches the Collection attribute on the test classes, and xUnit runs the tests of
    /// one collection one at a time.
    /// </summary>
    [CollectionDefinition("Viewer")]
    public class ViewerCollection
    {
    }
}
