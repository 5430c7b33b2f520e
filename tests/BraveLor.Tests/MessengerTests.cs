/*
 * Tests the Messenger client against a Viewer that the constructor starts on a free loopback port
 * and Dispose stops, so each test talks to its own viewer. The tests cover the session id lookup,
 * a synchronous request with its reply, numbered one-way sends, and messages queued by the viewer
 * reaching an IMessageHandler. They also cover thread shutdown on StopClient, read through private
 * fields by reflection, and the failures when nothing listens. Replies that arrive on the
 * messenger's own threads are collected by RecordingHandler under locks, and waitFor polls them
 * for up to about ten seconds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;

using BraveLor;
using lanravan;
using ViewerServer;
using Xunit;
using Guid = System.Guid;

namespace BraveLor.Tests
{
    /// <summary>
    /// Messenger against the viewer stand-in, started for each test on a free port of 127.0.0.1.
    /// </summary>
    public class MessengerTests : IDisposable
    {
        /// <summary>
        /// The viewer is given this path and the cache-path test expects it back as the same
        /// string, so the trailing slash has to match too.
        /// </summary>
        private const string CACHE_PATH = "/tmp/viewer-cache/";

        private readonly Viewer viewer;
        private readonly Uri uri;

        public MessengerTests()
        {
            int port = freePort();
            uri = new Uri("http://localhost:" + port);
            // user() makes fresh random user and firm ids, so no test depends on a fixed identity.
            viewer = new Viewer(port, CACHE_PATH, user(), false, Guid.Empty);
            viewer.Start();
        }

        /// <summary>
        /// xunit calls Dispose after each test, so the viewer from the constructor is stopped even
        /// when an assertion has failed.
        /// </summary>
        public void Dispose()
        {
            viewer.Stop();
        }

        [Fact]
        public void GetRemoteSessionId_IsTheViewersSession_OrEmptyForAServerNotStarted()
        {
            Messenger messenger = new Messenger(null);
            messenger.StartClient(uri);

            Assert.Equal(viewer.SessionId, messenger.GetRemoteSessionId(uri));
            // A newly found free port has no server, and the assertion shows that the lookup then
            // returns Guid.Empty instead of throwing.
            Assert.Equal(Guid.Empty, messenger.GetRemoteSessionId(new Uri("http://localhost:" + freePort())));
            messenger.StopClient(uri, false);
        }

        [Fact]
        public void SynchronousRequest_IsAnsweredWithTheViewersCachePath()
        {
            Messenger messenger = new Messenger(null);
            messenger.StartClient(uri);
            Message reply = null;

            // The request carries Guid.Empty as its MessageId (see revitPlugin), and the reply
            // comes back through the ref parameter.
            messenger.SendSynchronousMessage(messenger.GetRemoteSessionId(uri), revitPlugin(Msg_RevitPlugin.Types.Subtype.RequestViewerCachePath), ref reply);

            Assert.Equal(Message.Types.MessageType.MSG_REVIT_PLUGIN, reply.Type);
            Assert.Equal(Msg_RevitPlugin.Types.Subtype.RequestViewerCachePathReply, reply.MsgRevitPlugin.Subtype);
            Assert.Equal(CACHE_PATH, reply.MsgRevitPlugin.CachePath);
            // the viewer's STATUS_COMPLETE is handed on as STATUS_UNKNOWN
            Assert.Equal(Message.Types.MessageStatus.STATUS_UNKNOWN, reply.Status);
            messenger.StopClient(uri, false);
        }

        [Fact]
        public void SynchronousRequest_RefusedByTheViewer_KeepsItsErrorStatus()
        {
            Messenger messenger = new Messenger(null);
            messenger.StartClient(uri);
            // A heartbeat is sent as a synchronous request, and the viewer answers it with
            // STATUS_ERROR and an error string naming the type.
            Message.Builder heartbeat = Message.CreateBuilder();
            heartbeat.Type = Message.Types.MessageType.MSG_HEARTBEAT;
            heartbeat.MessageId = lanravan.Guid.Convert(Guid.Empty);
            Message reply = null;

            messenger.SendSynchronousMessage(messenger.GetRemoteSessionId(uri), heartbeat.Build(), ref reply);

            Assert.Equal(Message.Types.MessageStatus.STATUS_ERROR, reply.Status);
            Assert.Contains("MSG_HEARTBEAT", reply.ErrorString);
            messenger.StopClient(uri, false);
        }

        [Fact]
        public void AsyncMessages_ReachTheViewer_NumberedAndWithTheirOwnIds()
        {
            Messenger messenger = new Messenger(null);
            messenger.StartClient(uri);
            Guid viewerSession = messenger.GetRemoteSessionId(uri);

            messenger.SendMessage(viewerSession, revitPlugin(Msg_RevitPlugin.Types.Subtype.RequestViewerSync));
            messenger.SendMessage(viewerSession, revitPlugin(Msg_RevitPlugin.Types.Subtype.RequestViewerSync));

            // SendMessage returns before the viewer has the messages, so the count is polled
            // instead of checked once.
            Assert.True(waitFor(() => viewer.Received.Count == 2));
            List<Message> received = viewer.Received;
            Assert.All(received, m => Assert.Equal(Msg_RevitPlugin.Types.Subtype.RequestViewerSync, m.MsgRevitPlugin.Subtype));
            // Sequence numbers start at 1 and go up by one per message on this connection, so the
            // first two sends carry 1 and 2.
            Assert.Equal(new uint[] { 1, 2 }, received.Select(m => m.SequenceNum));
            List<Guid> ids = received.Select(m => lanravan.Guid.Convert(m.MessageId)).ToList();
            // Both messages were built with Guid.Empty ids, so ids that are non-empty and distinct
            // show that the messenger gives each message its own.
            Assert.DoesNotContain(Guid.Empty, ids);
            Assert.NotEqual(ids[0], ids[1]);
            messenger.StopClient(uri, false);
        }

        [Fact]
        public void QueuedMessage_IsHandedToTheHandler_ConnectionStatusIsSwallowed()
        {
            RecordingHandler handler = new RecordingHandler();
            Messenger messenger = new Messenger(handler);
            // The overload with true is used wherever the handler must receive messages that the
            // viewer queues.
            messenger.StartClient(uri, true);
            Message.Builder status = Message.CreateBuilder();
            status.Type = Message.Types.MessageType.MSG_CONNECTION_STATUS;
            status.MessageId = lanravan.Guid.Convert(Guid.NewGuid());
            Message.Builder heartbeat = Message.CreateBuilder();
            heartbeat.Type = Message.Types.MessageType.MSG_HEARTBEAT;
            heartbeat.MessageId = lanravan.Guid.Convert(Guid.NewGuid());
            heartbeat.MsgHeartbeat = Msg_Heartbeat.CreateBuilder().SetCode(7).Build();

            // The connection-status message is queued ahead of the heartbeat with code 7, so
            // Single() below proves that only the heartbeat was passed on.
            viewer.QueueMessage(status.Build());
            viewer.QueueMessage(heartbeat.Build());

            // The wait ends at the first handled message, and Single() then fails if the status
            // message had also been passed on.
            Assert.True(waitFor(() => handler.Messages.Count > 0));
            KeyValuePair<Guid, Message> handled = handler.Messages.Single();
            Assert.Equal(viewer.SessionId, handled.Key);
            Assert.Equal(7, handled.Value.MsgHeartbeat.Code);
            messenger.StopClient(uri, false);
        }

        [Fact]
        public void StopClient_EndsTheSendAndReceiveThreads()
        {
            RecordingHandler handler = new RecordingHandler();
            Messenger messenger = new Messenger(handler);
            messenger.StartClient(uri, true);
            // The threads are private, so they are reached through connectionMap and the rpc
            // objects by reflection (see connectionThread).
            Thread sendThread = connectionThread(messenger, "rpcSendThread", "sendThread");
            Thread receiveThread = connectionThread(messenger, "rpcReceiveThread", "receiveThread");
            Assert.True(sendThread.IsAlive && receiveThread.IsAlive);

            messenger.StopClient(uri, false);

            // Join with a 10 s timeout returns false if a thread is still running, so a thread
            // left behind fails the test instead of hanging it.
            Assert.True(sendThread.Join(10000));
            Assert.True(receiveThread.Join(10000));
            // Once stopped, the session lookup falls back to Guid.Empty, the same as for a server
            // that was never started.
            Assert.Equal(Guid.Empty, messenger.GetRemoteSessionId(uri));
        }

        [Fact]
        public void SynchronousAndOneWaySends_WhereNothingListens_Fail()
        {
            // nothing to start a client on
            Assert.Throws<WebException>(() => new Messenger(null).StartClient(new Uri("http://localhost:" + freePort())));

            // a client (without a handler, as ExportUI makes it) whose viewer has gone: the post
            // itself fails, before any reply is involved
            int port = freePort();
            Uri goneUri = new Uri("http://localhost:" + port);
            // A second viewer on its own port can be stopped without touching the viewer that the
            // fixture owns.
            Viewer gone = new Viewer(port, CACHE_PATH, user(), false, Guid.Empty);
            gone.Start();
            Messenger messenger = new Messenger(null);
            messenger.StartClient(goneUri);
            Guid goneSession = messenger.GetRemoteSessionId(goneUri);
            RecordingHandler handler = new RecordingHandler();
            Messenger told = new Messenger(handler);
            // Both clients connect while this viewer is running, so each has a session id before
            // the viewer goes away at the next step.
            told.StartClient(goneUri);
            gone.Stop();
            Message reply = null;

            // A synchronous send fails on the caller's thread with the WebException itself.
            WebException e = Assert.Throws<WebException>(() => messenger.SendSynchronousMessage(goneSession, revitPlugin(Msg_RevitPlugin.Types.Subtype.RequestUser), ref reply));

            Assert.Equal(WebExceptionStatus.ConnectFailure, e.Status);
            // The exception is thrown before anything is assigned, so reply keeps its null.
            Assert.Null(reply);

            // a one-way message to it fails on the send thread, which tells the handler
            told.SendMessage(told.GetRemoteSessionId(goneUri), revitPlugin(Msg_RevitPlugin.Types.Subtype.RequestUser));
            // A one-way send does not throw to the caller; the failure arrives through
            // HandleException, so it is polled for like a message.
            Assert.True(waitFor(() => handler.Exceptions.OfType<WebException>().Any(x => x.Status == WebExceptionStatus.ConnectFailure)));
        }

        #region helpers

        /// <summary>
        /// The messenger's threads call this handler while the test thread reads it, so each list
        /// is locked and the getters return copies that the polling in waitFor can enumerate
        /// safely.
        /// </summary>
        private class RecordingHandler : IMessageHandler
        {
            private readonly List<KeyValuePair<Guid, Message>> messages = new List<KeyValuePair<Guid, Message>>();
            private readonly List<Exception> exceptions = new List<Exception>();

            public List<KeyValuePair<Guid, Message>> Messages { get { lock (messages) return messages.ToList(); } }

            public void HandleMessage(Guid sessionId, Message m)
            {
                lock (messages) messages.Add(new KeyValuePair<Guid, Message>(sessionId, m));
            }

            public List<Exception> Exceptions { get { lock (exceptions) return exceptions.ToList(); } }

            public void HandleException(Guid sessionId, Exception e)
            {
                lock (exceptions) exceptions.Add(e);
            }
        }

        /// <summary>
        /// Builds a plugin message of the given subtype with Guid.Empty as its id, which several
        /// tests rely on when they check ids.
        /// </summary>
        private static Message revitPlugin(Msg_RevitPlugin.Types.Subtype subtype)
        {
            Message.Builder message = Message.CreateBuilder();
            message.Type = Message.Types.MessageType.MSG_REVIT_PLUGIN;
            message.MessageId = lanravan.Guid.Convert(Guid.Empty);
            message.MsgRevitPlugin = Msg_RevitPlugin.CreateBuilder().SetSubtype(subtype).Build();
            return message.Build();
        }

        private static User user()
        {
            User.Builder user = User.CreateBuilder();
            user.UserId = lanravan.Guid.Convert(Guid.NewGuid());
            user.FirmId = lanravan.Guid.Convert(Guid.NewGuid());
            return user.Build();
        }

        private static int freePort()
        {
            // Port 0 lets the OS pick a free loopback port, and the listener is stopped right away
            // so that the viewer can bind that port.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static bool waitFor(Func<bool> condition)
        {
            // Checks up to 100 times with 100 ms sleeps, about 10 s in all, and returns at once
            // when the condition already holds; the last call gives the result after the loop.
            for (int i = 0; i < 100 && !condition(); i++)
                Thread.Sleep(100);
            return condition();
        }

        // The thread behind a Messenger's only connection (the fields are private to BraveLor).
        private static Thread connectionThread(Messenger messenger, string rpcField, string threadField)
        {
            const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            IDictionary connections = (IDictionary)typeof(Messenger).GetField("connectionMap", flags).GetValue(messenger);
            // Single() throws unless the messenger holds exactly one connection, which is the case
            // after a single StartClient.
            object connection = connections.Values.Cast<object>().Single();
            // The field names passed in select the send or the receive side, and then the thread
            // object inside it.
            object rpc = connection.GetType().GetField(rpcField, flags).GetValue(connection);
            return (Thread)rpc.GetType().GetField(threadField, flags).GetValue(rpc);
        }

        #endregion
    }
}
