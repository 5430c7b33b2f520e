using System;
using System.Collections.Generic;
using System.Threading;
using System.Reflection;

using lanravan;          // bring in ALL classes, so to speak
using Guid = System.Guid;

namespace BraveLor
{
    /// <summary>
    /// This interface is used by client applications to provide customized handling of message callbacks
    /// and of exceptions that arise due to communication difficulties or errors.
    /// </summary>
    public interface IMessageHandler
    {
        void HandleMessage(Guid sessionId, lanravan.Message m);
        void HandleException(Guid sessionId, Exception e);
    }

    /// <summary>
    /// The Messenger class provides methods for C# clients to connect to, send and receive messages to/from a C++ servers.
    /// </summary>
    public class Messenger
    {
        //---------------------------------- Static ------------------------------------------
        private static readonly string DEFAULT_PREFIX = "http://+:8080/MessageProcessor/";
        private static readonly string PREFIX_TEST_ALT = "http://+:8081/MessageProcessor/"; //alternate port for testing
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);


        private Guid sessionId;
        private Dictionary<Guid, Connection> connectionMap;
        private IMessageHandler messageHandler;

        public Messenger(IMessageHandler handler)
        {
            sessionId = Guid.NewGuid();
            connectionMap = new Dictionary<Guid, Connection>();
            this.messageHandler = handler;
        }


        /// <summary>
        /// Accessor method returns our unique sessionId.
        /// </summary>
        /// <remarks>
        /// This id is randomly generated when the Messenger is 
        /// constructed and is expected to uniquely identify this messenger, e.g., 
        /// when a server determines who sent a given message over the HTTP channel, 
        /// and is in addition to the HTTP protocol's inherent addressing method.
        /// </remarks>
        internal Guid SessionId { get { return sessionId; } }


        /// <summary>
        /// Obtain the sessionId of a remote server, given its uri.
        /// </summary>
        public Guid GetRemoteSessionId(System.Uri uri)
        {
            lock (this.connectionMap)
            {
                foreach (KeyValuePair<Guid, Connection> entry in this.connectionMap)
                {
                    // Check the port and ip of this entry to see if they match
                    // This might return the wrong result if we have an HTTP connection over port 80, and we just ask the IP and not the Port.
                    // We would return the first matching instance _not_ necessarily the HTTP connection.
                    Connection connection = entry.Value;

                    if (uri.Host == connection.ServerUri.Host &&
                        uri.Port == connection.ServerUri.Port)
                    {
                        return connection.GetRemoteSessionId();
                    }
                }
            }
            return (Guid.Empty);
        }

        internal List<System.Uri> ListConnectedServers()
        {
            List<System.Uri> result = new List<System.Uri>();
            lock (this.connectionMap)
            {
                foreach (KeyValuePair<Guid, Connection> entry in this.connectionMap)
                    result.Add(entry.Value.ServerUri);
            }
            return result;
        }


        /// <summary>
        /// A client calls StartClient to initiate a connection to any server.
        /// </summary>
        /// <remarks>
        /// Connections are stateful.  Once started a plug-in client can transmit 
        /// messages (and receive messages via callback functions) considerably 
        /// faster than would be the case if sending/receiving required 
        /// that each message be connected, instantiated, then disconnected via the HTTP protocol.   
        /// </remarks>
        public void StartClient(Uri uri)
        {
            StartClient(uri, false);
        }

        public void StartClient(Uri uri, bool useReceiveThread)
        {
            Logger.Info("Starting client connection to " + uri.ToString());
            StopClient(uri, false);
            Connection conn = new Connection(uri, this, this.messageHandler, useReceiveThread);
            Guid serverSid;
            try
            {
                serverSid = conn.GetRemoteSessionId();
            }
            catch
            {
                conn.End(false);
                throw;
            }
            if (serverSid == Guid.Empty)
            {
                string msg = "Connection to server at ";
                msg += uri.ToString();
                msg += " failed.";
                Logger.Error(msg);
            }
            else
            {
                string msg = "Server at ";
                msg += uri.ToString();
                msg += " has session id ";
                msg += serverSid.ToString();
                Logger.Info(msg);
            }

            lock (this.connectionMap)
            {
                this.connectionMap[serverSid] = conn;
            }
        }

        /// <summary>
        /// Instantiate a receive thread for a client who previously initiated the connection without one.
        /// </summary>
        public void StartClientReceiving(Uri uri)
        {
            Guid remoteSessionId = GetRemoteSessionId(uri);
            StartClientReceiving(remoteSessionId);
        }

        public void StartClientReceiving(Guid remoteSessionId)
        {
            lock (connectionMap)
            {
                if (this.connectionMap.ContainsKey(remoteSessionId))
                {
                    Connection conn = this.connectionMap[remoteSessionId];
                    conn.StartReceiveThread();
                }
            }
        }

        /// <summary>
        ///  Close down the connection with a given server.
        /// </summary>
        public void StopClient(Uri uri, bool forcedOrException)
        {
            Guid remoteSessionId = GetRemoteSessionId(uri);

            lock (connectionMap)
            {
                if (this.connectionMap.ContainsKey(remoteSessionId))
                {
                    Connection conn = this.connectionMap[remoteSessionId];
                    conn.End(forcedOrException);
                    this.connectionMap.Remove(remoteSessionId);
                }
            }
        }


        /// <summary>
        /// SendMessage is used to initiate a "one way" message to a server. 
        /// </summary>
        public void SendMessage(Guid destinationSessionId, lanravan.Message message)
        {
            lock (connectionMap)
            {
                if (!this.connectionMap.ContainsKey(destinationSessionId))
                {
                    Logger.Error("Unknown destination session id:" + destinationSessionId.ToString());
                }
                else
                {
                    Connection conn = this.connectionMap[destinationSessionId];
                    conn.SendMessage(message);
                }
            }
        }

        /// <summary>
        /// SendSynchronousMessage is used to initiate a "synchronous" message to a server. 
        /// </summary>
        public void SendSynchronousMessage(
            Guid destinationSessionId,
            lanravan.Message message,
            ref lanravan.Message reply)
        {
            lock (connectionMap)
            {
                if (!this.connectionMap.ContainsKey(destinationSessionId))
                {
                    Logger.Error("Unknown destination session id:" + destinationSessionId.ToString());
                }
                else
                {
                    Connection conn = this.connectionMap[destinationSessionId];
                    conn.SendSynchronousMessage(message, ref reply);
                }
            }
        }


        /// <summary>
        /// Suspends the calling thread for the given number of milliseconds.
        /// </summary>
        public void SleepMillis(int ms)
        {
            Thread.Sleep(ms);
        }
    }
}
