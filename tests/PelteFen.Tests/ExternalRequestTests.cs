/*
 * Tests the external-request path from end to end. A Viewer listens on a free loopback port and
 * receives requests that ExternalRequestHelper sends to it. Each test checks the reply the helper
 * reports and the requests the viewer stores, which are keyed by session guid. The second test
 * sends to a port where nothing listens and checks the failure result the helper gives back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using ViewerServer;
using Xunit;

namespace PelteFen.Tests
{
    public class ExternalRequestTests
    {
        private static int freePort()
        {
            // Binding to port 0 lets the system choose an unused port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            // The listener is stopped so the port is free again: the Viewer takes it in the first
            // test, and nothing takes it in the second.
            listener.Stop();
            return port;
        }

        [Fact]
        public void SelectRequestReachesTheViewerWithItsSession()
        {
            int port = freePort();
            lanravan.User user = lanravan.User.CreateBuilder()
                .SetUserId(lanravan.Guid.Convert(Guid.NewGuid())).SetFirmId(lanravan.Guid.Convert(Guid.NewGuid())).Build();
            Viewer viewer = new Viewer(port, Path.GetTempPath(), user, false, Guid.Empty);
            viewer.Start();
            try
            {
                Guid session = Guid.NewGuid();
                Guid project = Guid.NewGuid();
                ExternalRequestHelperResult result = ExternalRequestHelper.RequestSelectVeoIdList(
                    new List<string> { "a", "b" }, "127.0.0.1:" + port, session.ToString(), true, project, Guid.Empty);

                Assert.True(result.Success, result.ErrorMessage);
                Assert.StartsWith("OK", result.Response);
                // Assert.Single proves that exactly one request was stored before the second send,
                // so index 1 below is the select-tag request.
                KeyValuePair<Guid, string> request = Assert.Single(viewer.ExternalRequests);
                Assert.Equal(session, request.Key);
                Assert.StartsWith("SELECT VEO_ID", request.Value);
                Assert.Contains("ProjectId={" + project + "}", request.Value);
                Assert.Contains("ids=a,b,", request.Value);

                // a tag value with an accented letter reaches the viewer as it was typed
                ExternalRequestHelper.RequestSelectTag(new TagNameValuePair("Room", "Café"), "127.0.0.1:" + port, session.ToString(), false, project, Guid.Empty);
                Assert.Contains("tagValue=Café", viewer.ExternalRequests[1].Value);
            }
            finally
            {
                // Stopping in finally frees the port even when an assertion fails.
                viewer.Stop();
            }
        }

        [Fact]
        public void RequestToAbsentViewerReportsNoContact()
        {
            // freePort gives a port with no listener, so the connection is refused and the helper
            // returns its no-contact message.
            ExternalRequestHelperResult result = ExternalRequestHelper.RequestSelectVeoIdList(
                new List<string> { "a" }, "127.0.0.1:" + freePort(), "s", false, Guid.Empty, Guid.Empty);

            Assert.False(result.Success);
            Assert.Equal("Cannot connect to VEO Viewer.  Is VEO running?", result.ErrorMessage);
        }
    }
}
