using System;

using System.Web;
using System.Net;
using System.IO.Compression;
using System.IO;

namespace BraveLor
{/// <summary>
    /// Base class for SendThread and ReceiveThread (which, despte their names, have much in common).
    /// </summary>
    class RPC_Thread
    {
        // These "constant" URL tags are exact implementations of what appear on the App_Connector
        public static readonly String URL_SYNCHRONOUS = "/MessageProcessor/Synchronous";
        public static readonly String REQUEST_STR_URL_SYNCHRONOUS = "POST " + URL_SYNCHRONOUS;

        public static readonly String URL_NEXT_MESSAGE_BUNDLE = "/MessageProcessor/NextMessageBundle";
        public static readonly String REQUEST_STR_URL_NEXT_MESSAGE_BUNDLE = "GET " + URL_NEXT_MESSAGE_BUNDLE;

        public static readonly String URL_POST_MESSAGE_BUNDLE = "/MessageProcessor/PostMessageBundle";
        public static readonly String REQUEST_STR_URL_POST_MESSAGE_BUNDLE = "POST " + URL_POST_MESSAGE_BUNDLE;

        public static readonly String URL_GET_SESSION_ID = "/MessageProcessor/SessionId";
        public static readonly String REQUEST_STR_URL_GET_SESSION_ID = "GET " + URL_GET_SESSION_ID;

        /// <summary>
        /// the core http/server url specified by the environment
        /// </summary>
        protected Uri serverUrl;

        /// <summary>
        /// Four URL/URI are required: one for obtaining the remote session id, one specifically for sending messages,
        /// one specifically for requesting message bundles, and one specifically dedicated to handling
        /// synchronous messages (immediate reply required).
        /// </summary>
        protected Uri serverURL_GetRemoteSessionId;
        protected Uri serverURL_Incoming;
        protected Uri serverURL_Outgoing;
        protected Uri serverURL_Synchronous;

        protected IMessageHandler messageHandler;
        /// <summary>
        ///  The Messenger Object is available to retrieve SessionId and is also
        ///  needed for associating messages from the "server" to the right client.
        /// </summary>
        protected Messenger messenger;

        protected Connection connection;

        protected bool isSendThread;
        public RPC_Thread(Messenger messenger, Connection connection, IMessageHandler messageHandler, Uri serverUrl, bool isSendThread)
        {
            this.messenger = messenger;
            this.connection = connection;
            this.messageHandler = messageHandler;
            this.isSendThread = isSendThread;
            setServerURL(serverUrl);
        }

        /// <summary>
        /// Sets server URLs for get remote messenger, post and synchronous messages.
        /// </summary>
        /// <param name="uri">core uri that was specified from the environment. Includes host:port/path</param>
        private void setServerURL(Uri uri)
        {
            serverUrl = uri;

            // build a url to obtain the remote session id
            UriBuilder ub = new UriBuilder(uri);
            ub.Path = URL_GET_SESSION_ID;
            serverURL_GetRemoteSessionId = ub.Uri;

            ub.Path = URL_NEXT_MESSAGE_BUNDLE;
            serverURL_Incoming = ub.Uri;

            ub.Path = URL_POST_MESSAGE_BUNDLE;
            serverURL_Outgoing = ub.Uri;

            ub.Path = URL_SYNCHRONOUS;
            serverURL_Synchronous = ub.Uri;
        }

        /// <summary>
        /// Prepares an HttpWebRequest to send an HTTP Request to the server.
        /// </summary>
        /// <param name="request"></param>
        /// <param name="messageId"></param>
        /// <param name="contentType"></param>
        protected void prepareRequest(HttpWebRequest request, Guid messageId, string contentType, int contentLength)
        {
            // These make Sockets Exception SocketError.AddressNotAvailable get thrown significantly less often.
            if (request.Method.Equals("POST"))
            {
                request.ServicePoint.Expect100Continue = false;
                request.AllowWriteStreamBuffering = false;
                request.Pipelined = false;
                request.KeepAlive = false;
                request.SendChunked = false;
            }
            request.UserAgent = "RALDEVAN 1.0";
            request.Headers.Add("SessionId", messenger.SessionId.ToString());
            request.Headers.Add("MessageId", messageId.ToString());

            // Sometimes a request does not include data; content length and type are only set when there is data.
            if (contentLength > 0)
            {
                request.ContentLength = contentLength;
                request.ContentType = contentType;
            }

            // Set the timeout multiple of 60 seconds.
            request.ReadWriteTimeout = 60 * 1000;  
            request.Timeout = 60 * 1000;
        }

    }

}
