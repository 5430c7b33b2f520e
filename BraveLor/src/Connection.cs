/*
 * Connection ties one server URI to a send worker and, optionally, a receive worker. Both workers
 * are created and start their threads in the constructor. The remote session id is fetched lazily
 * from the send worker and cached until End clears it. End must be the last call on a connection.
 */
using System;

namespace BraveLor
{
    //Internal class
    class Connection
    {

        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private Uri serverUri;
        private Messenger messenger;
        private IMessageHandler messageHandler;
        /// <summary>
        /// Guid.Empty here means "not fetched yet"; GetRemoteSessionId fills it and End resets it.
        /// </summary>
        private Guid remoteSessionId;
        private ReceiveThread rpcReceiveThread = null;
        private SendThread rpcSendThread = null;

        public Connection(Uri serverUri, Messenger messenger, IMessageHandler messageHandler, bool useReceiveThread)
        {
            this.serverUri = serverUri;
            this.messenger = messenger;
            this.messageHandler = messageHandler;
            this.remoteSessionId = Guid.Empty;

            Logger.Info("Connection[" + serverUri.Host + ":" + serverUri.Port + "] being initiated");

            rpcReceiveThread = null;
            // Without a receive worker, no server messages are polled until StartReceiveThread
            // creates one.
            if (useReceiveThread)
                rpcReceiveThread = new ReceiveThread(messenger, this, messageHandler, serverUri);
            rpcSendThread = new SendThread(messenger, this, messageHandler, serverUri);
        }


        /// <summary>
        /// Retrieve the serverUri associated with this connection
        /// </summary>
        public Uri ServerUri
        {
            get { return (this.serverUri); }
        }
        /// <summary>
        /// Once a connection has been made, obtain the sessionId of the remote messenger.
        /// </summary>
        public Guid GetRemoteSessionId()
        {
            if (this.remoteSessionId == Guid.Empty)
            {
                // This is a blocking HTTP GET that can throw; if the server's answer parses to
                // Guid.Empty, the next call asks again.
                this.remoteSessionId = rpcSendThread.GetRemoteSessionId();
            }
            return (this.remoteSessionId);
        }


        /// <summary>
        /// Begin a receive thread if it was not already started when the connection was initiated.
        /// </summary>
        public void StartReceiveThread()
        {
            if (rpcReceiveThread == null)
                rpcReceiveThread = new ReceiveThread(this.messenger, this, this.messageHandler, this.serverUri);
        }

        public void SendMessage(lanravan.Message message)
        {
            // Only queues the message and wakes the send thread; it returns before any HTTP
            // traffic.
            rpcSendThread.SendMessage(message);
        }

        public void SendSynchronousMessage(lanravan.Message message, ref lanravan.Message reply)
        {
            // Blocks on an HTTP POST; transport errors go to the message handler rather than to
            // the caller.
            rpcSendThread.SendSynchronousMessage(message, ref reply);
        }

        internal void End(bool forcedOrException)
        {
            // With false, the sender drains its queue, joins its thread and posts a disconnecting
            // bundle; with true, it only sets its exit flag.
            rpcSendThread.Disconnect(forcedOrException);
            this.rpcSendThread = null;
            if (rpcReceiveThread != null)
            {
                // This only sets a flag, so the receive thread stops after its current GET
                // returns.
                rpcReceiveThread.Disconnect();
                this.rpcReceiveThread = null;
            }
            this.remoteSessionId = Guid.Empty;
        }
    }
}
