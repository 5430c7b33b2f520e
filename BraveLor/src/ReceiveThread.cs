using System;

//
// ReceiveThread runs on a separate thread
//

using System.Threading;
using System.IO;
using System.Net;
using System.IO.Compression;

using Google.ProtocolBuffers;  // This is GOOGLE_PROTOCOL_BUFFERS stuff (including *.Parse())
using lanravan;                 // This is RALDEVAN Web Message stuff
using Guid = System.Guid;

namespace BraveLor
{
    class ReceiveThread : RPC_Thread
    {
        private Thread receiveThread;
        private volatile bool exitThread;

        public ReceiveThread(Messenger messenger, Connection connection, IMessageHandler messageHandler, Uri serverUrl)
            : base(messenger, connection, messageHandler, serverUrl, false)
        {
            receiveThread = new Thread(new ThreadStart(run));
            exitThread = false;
            receiveThread.Start();
        }

        private void run()
        {
            while (!exitThread)
            {
                getNextMessageBundle();
            }
        }

        //Get a message bundle
        private void getNextMessageBundle()
        {
            WebResponse resp = null;
            try
            {
                // create the request
                HttpWebRequest wr = (HttpWebRequest)System.Net.WebRequest.Create(serverURL_Incoming);
                wr.Method = "GET";
                this.prepareRequest(wr, Guid.Empty, "", 0);

                // send the request and obtain the response
                resp = wr.GetResponse();

                // Must ensure that we've posted to the correct Uri, since the HTTP protocol 
                // will cause a "Moved Temporarily" response, and inexplicably will have
                // also performed a new "GET" operation with no data, and returned THAT result
                if (resp.ResponseUri == serverURL_Incoming)
                {
                    // Success.
                    MessageBundle mbIn = MessageBundle.ParseFrom(new GZipStream(resp.GetResponseStream(),CompressionMode.Decompress));
                    processIncomingMessageBundle(mbIn);
                    if (mbIn.SenderDisconnecting)
                    {
                        System.Console.WriteLine("ReceiveThread: Sender is disconnecting");
                        exitThread = true;

                        // tell the client the host closed the connection
                        // (quick and dirty way to inform user of why connection died)
                        this.messageHandler.HandleException(this.connection.GetRemoteSessionId(), new Exception("Server closed session"));
                    }
                }
                else
                {
                    throw new Exception("expected serverURL_Incoming from response uri, received: " + resp.ResponseUri);
                }

                resp.Close();
            }
            catch (WebException e)
            {
                if (!exitThread)
                {
                    exitThread = true;
                    if (!e.Message.Equals("The operation has timed out"))
                        Console.WriteLine(e);
                    messageHandler.HandleException(this.connection.GetRemoteSessionId(), e);
                }
            }
            catch (Exception e)
            {
                if (!exitThread)
                {
                    exitThread = true;
                    Console.WriteLine(e);
                    messageHandler.HandleException(this.connection.GetRemoteSessionId(), e);
                }
            }
            finally
            {
                if (resp != null)
                    resp.Close();
            }
        }


        private void processIncomingMessageBundle(MessageBundle mb)
        {
            for (int i = 0; i < mb.MessageCount; ++i)
            {
                lanravan.Message m = mb.MessageList[i];
                if (m.Type == lanravan.Message.Types.MessageType.MSG_CONNECTION_STATUS)
                {
                    System.Console.WriteLine("ReceiveThread swallowing a Msg_ConnectionStatus");
                }
                else
                {
                    try
                    {
                        messageHandler.HandleMessage(this.connection.GetRemoteSessionId(), m);
                    }
                    catch (Exception e)
                    {
                        System.Console.WriteLine(e);
                    }
                }
            }
        }

        //
        // This is called when the connection ends
        public void Disconnect()
        {
            exitThread = true;
        }
    }
}
