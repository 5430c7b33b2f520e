using System;
using System.Collections.Generic;
using System.Text;

//
// SendThread runs on a separate thread
//

using System.Threading;
using System.IO;
using System.Net;
using System.IO.Compression;
using System.Reflection;
using System.Web;

using Google.ProtocolBuffers;  // This is GOOGLE_PROTOCOL_BUFFERS stuff (including *.Parse())
using lanravan;                 // This is RALDEVAN Web Message stuff
using Guid = System.Guid;

namespace BraveLor
{
    class SendThread : RPC_Thread
    {
        //---------------------------- State -------------------------------
        private uint nextSequenceNum_Async;
        private uint nextSequenceNum_Sync;
        private int maxMessagesPerBundle;
        private Queue<lanravan.Message> messageQueue;
        private EventWaitHandle waitHandle;
        private Thread sendThread;
        private volatile bool exitThread;

        //------------------------------- Methods --------------------------------
        public SendThread(Messenger messenger, Connection connection, IMessageHandler messageHandler, Uri serverUrl)
            : base(messenger, connection, messageHandler, serverUrl, true)
        {
            nextSequenceNum_Async = 1;
            nextSequenceNum_Sync = 1;
            maxMessagesPerBundle = 4;
            messageQueue = new Queue<lanravan.Message>();
            waitHandle = new EventWaitHandle(false, EventResetMode.AutoReset);
            sendThread = new Thread(new ThreadStart(run));
            exitThread = false;
            sendThread.Start();
        }

        private void run()
        {
            while (!exitThread)
            {
                waitHandle.WaitOne(-1);
                while (processOutQueue())
                    ;
            }
            while (processOutQueue()) ;
        }

        // build and transmit a single message bundle asynchronous
        private bool processOutQueue()
        {
            // build a list out messages to send
            List<lanravan.Message> msgList = new List<lanravan.Message>();
            int j = 0;
            lock (messageQueue)
            {
                while (messageQueue.Count > 0 &&
                        j < maxMessagesPerBundle)
                {
                    msgList.Add(messageQueue.Dequeue());
                    j++;
                }
            }

            // if there are no messages to send, we are done
            if (j == 0)
                return (false);

            // build a message bundle
            lanravan.MessageBundle.Builder mbb = lanravan.MessageBundle.CreateBuilder();

            // assign a sequence number to each message & add the messages 
            foreach (lanravan.Message msg in msgList)
            {
                lanravan.Message.Builder mb = lanravan.Message.CreateBuilder(msg);
                mb.SequenceNum = nextSequenceNum_Async++;

                // make a messageId here instead of relying on the application to do it.
                mb.MessageId = lanravan.Guid.Convert(System.Guid.NewGuid());
                mbb.AddMessage(mb.Build());
            }

            // if the message is valid, transmit it.  Otherwise throw an error.
            if (mbb.IsInitialized)
            {
                this.sendMessageBundle(mbb.Build());
            }
            else
            {
                throw new Exception("MessageBundle is not initialized.");
            }
            return true;
        }

        public void SendMessage(lanravan.Message message)
        {
            lock (messageQueue)
            {
                messageQueue.Enqueue(message);
            }
            waitHandle.Set();
        }

        public void SendSynchronousMessage(lanravan.Message message, ref lanravan.Message reply)
        {
            lanravan.Message.Builder msgBuilder = lanravan.Message.CreateBuilder(message);

            // build a synchronous message and post it.
            Guid messageId = Guid.NewGuid();
            msgBuilder.MessageId = lanravan.Guid.Convert(messageId);
            msgBuilder.SessionId = lanravan.Guid.Convert(this.messenger.SessionId);
            msgBuilder.SequenceNum = nextSequenceNum_Sync++;

            if (!msgBuilder.IsInitialized)
                throw new Exception("lanravan.Message not initialized");


            // Compress and create a byte stream
            MemoryStream ms = new MemoryStream();
            using (GZipStream gZipStream = new GZipStream(ms, CompressionMode.Compress))
            {
                msgBuilder.Build().WriteTo(gZipStream);
            }
            byte[] data = ms.ToArray();

            // create an HTTP "Post" and write it to the server
            HttpWebRequest wr = (HttpWebRequest)System.Net.WebRequest.Create(serverURL_Synchronous);
            wr.Method = "POST";
            this.prepareRequest(wr, messageId, "application/octet-stream", data.Length);

            Stream dataStream = wr.GetRequestStream();
            dataStream.Write(data, 0, data.Length);
            dataStream.Close();

            // wait for a response - we block here
            WebResponse resp = null;
            try
            {
                resp = wr.GetResponse();
                // Must ensure that we've posted to the correct Uri, since the HTTP protocol 
                // will cause a "Moved Temporarily" response, and inexplicably will have
                // also performed a new "POST" operation with no data, and returned THAT result
                if (resp.ResponseUri == serverURL_Synchronous)
                {
                    reply = lanravan.Message.ParseFrom(new GZipStream(resp.GetResponseStream(), CompressionMode.Decompress));
                    //If the message status isn't a failure (set by web server), something is wrong, the web server created something that violates the contract
                    if (reply.Status != lanravan.Message.Types.MessageStatus.STATUS_ERROR)
                    {
                        lanravan.Message.Builder msgBuilderReply = lanravan.Message.CreateBuilder(reply);
                        if (reply.Status == lanravan.Message.Types.MessageStatus.STATUS_COMPLETE)
                        {
                            msgBuilderReply.Status = lanravan.Message.Types.MessageStatus.STATUS_UNKNOWN;
                        }
                        else
                        {
                            msgBuilderReply.Status = lanravan.Message.Types.MessageStatus.STATUS_ERROR;
                            msgBuilderReply.ErrorString = "No reply from Server.";
                        }
                        reply = msgBuilderReply.Build();
                    }
                }
                else
                {
                    throw new Exception("expected serverURL_Synchronous from response uri, received: " + resp.ResponseUri);
                }

                resp.Close();
            }
            catch (Exception e)
            {
                exitThread = true;
                messageHandler.HandleException(this.connection.GetRemoteSessionId(), e);
            }
            finally
            {
                if (resp != null)
                    resp.Close();
            }
        }

        //Send a message bundle
        private void sendMessageBundle(MessageBundle mb)
        {
            // compress the message bundle
            MemoryStream ms = new MemoryStream();
            using (GZipStream gZipStream = new GZipStream(ms, CompressionMode.Compress))
            {
                mb.WriteTo(gZipStream);
            }
            byte[] data = ms.ToArray();

            // create an HTTP "post" and write it to the server on the "outgoing" url / socket
            HttpWebRequest wr = (HttpWebRequest)System.Net.WebRequest.Create(serverURL_Outgoing);
            wr.Method = "POST";
            this.prepareRequest(wr, Guid.NewGuid(), "application/octet-stream", data.Length);

            WebResponse resp = null;
            try
            {
                Stream dataStream = wr.GetRequestStream();
                dataStream.Write(data, 0, data.Length);
                dataStream.Close();

                // await response.  Note this blocks the current (SendThread) thread until the server responds.
                resp = wr.GetResponse();
                // Must ensure that we've posted to the correct Uri, since the HTTP protocol 
                // will cause a "Moved Temporarily" response, and inexplicably will have
                // also performed a new "POST" operation with no data, and returned THAT result
                if (resp.ResponseUri == serverURL_Outgoing)
                {
                    // success.  The acknowledgement is parsed but otherwise not processed.
                    Msg_Ack.ParseFrom(new GZipStream(resp.GetResponseStream(), CompressionMode.Decompress));
                }
                else
                {
                    throw new Exception("expected serverURL_Outgoing from response uri, received: " + resp.ResponseUri);
                }

                resp.Close();
            }
            catch (Exception e)
            {
                exitThread = true;
                if (messageHandler != null)
                    messageHandler.HandleException(this.connection.GetRemoteSessionId(), e);
            }
            finally
            {
                if (resp != null)
                    resp.Close();
            }
        }

        public Guid GetRemoteSessionId()
        {
            // build a connection request
            HttpWebRequest wr = (HttpWebRequest)System.Net.WebRequest.Create(serverURL_GetRemoteSessionId);
            wr.Method = "GET";
            this.prepareRequest(wr, Guid.Empty, "", 0);
            WebResponse resp = wr.GetResponse();

            // read back results...
            Byte[] byteArray;
            using (Stream respStream = resp.GetResponseStream())
            using (MemoryStream received = new MemoryStream())
            {
                byte[] chunk = new byte[4096];
                int count;
                while ((count = respStream.Read(chunk, 0, chunk.Length)) > 0)
                {
                    received.Write(chunk, 0, count);
                }
                byteArray = received.ToArray();
            }
            resp.Close();

            // convert post data to guid
            string sGuid = HttpUtility.UrlDecode(byteArray, Encoding.UTF8);

            return new Guid(sGuid);
        }


        //
        // This is called when the connection ends
        internal void Disconnect(bool forcedOrException)
        {
            exitThread = true;
            if (!forcedOrException)
            {
                // Wake the thread so it can exit.
                waitHandle.Set();
                sendThread.Join();

                // Send a message to the server that says, we are disconnecting
                lanravan.MessageBundle.Builder mbb = lanravan.MessageBundle.CreateBuilder();
                mbb.SenderDisconnecting = true;
                try
                {
                    this.sendMessageBundle(mbb.Build());
                }
                catch (Exception e)
                {
                    logger.Error("Exception in Disconnect(): " + e.Message);
                }
            }
        }

        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

    }
}
