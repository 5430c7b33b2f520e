/*
 * Talks to a viewer process over a local HTTP endpoint through a BraveLor.Messenger client,
 * sending request messages and checking their replies. The constructor reads the port from the
 * executing assembly's .config file and builds the localhost URI. IsOpen starts the client and
 * caches the remote session id that every later send targets, so it must succeed before the
 * request methods are used. Most request methods fill a Message with a type and subtype, send it
 * synchronously and throw when the reply's type, subtype or payload does not match. The sync
 * request expects no reply, and the catalog send reports failure as false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using PelteFen;
using NorbeTec;
using BraveLor;
using System.Reflection;

using log4net;
using lanravan;
using Guid = System.Guid;
using User = PelteFen.User;
using PersistenceManagerItem = NorbeTec.PersistenceManagerItem;

namespace ExportUI.Interop
{
    public class ViewerClientMessenger : IDisposable
    {
        /// <summary>
        /// One logger per class, named after the declaring type found through reflection.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private BraveLor.Messenger messenger;
        private Uri viewerUri;
        /// <summary>
        /// Target of every send; it keeps the Guid default of Guid.Empty until IsOpen succeeds, and
        /// is reset to Guid.Empty when a connection attempt fails.
        /// </summary>
        private Guid viewerSessionId;

        /// <summary>
        /// Set once StartClient succeeds; nothing here clears it again, so later IsOpen calls
        /// return true without contacting the viewer.
        /// </summary>
        private bool _isOpen;

        public ViewerClientMessenger()
        {
            // Default port, kept whenever the setting is absent or cannot be parsed.
            int viewerMessengerPort = 8081;
            ExeConfigurationFileMap configMap = new ExeConfigurationFileMap();
            // Maps the config file as the assembly path plus ".config", e.g. Export.dll gives
            // Export.dll.config, so the setting is read from the assembly's own file rather than
            // the host process's file.
            configMap.ExeConfigFilename = Assembly.GetExecutingAssembly().Location + ".config";
            Configuration config = ConfigurationManager.OpenMappedExeConfiguration(configMap, ConfigurationUserLevel.None);
            foreach (KeyValueConfigurationElement key in config.AppSettings.Settings)
            {
                // The key match is an exact, case-sensitive string comparison.
                if (key.Key.Equals("ViewerMessengerPort"))
                {
                    try
                    {
                        viewerMessengerPort = int.Parse(key.Value);
                        // Stops at the first value that parses; if an earlier duplicate key fails
                        // to parse, a later one can still be used.
                        break;
                    }
                    catch (Exception e)
                    {
                        // A bad value such as "abc" is only logged, so the loop goes on and the
                        // port stays 8081 unless another entry parses.
                        logger.Error(e.Message);
                    }
                }
            }          
            logger.Debug("Using port " + viewerMessengerPort);


            UriBuilder viewerUriBuilder = new UriBuilder("http", "localhost", viewerMessengerPort);
            viewerUri = viewerUriBuilder.Uri;
            messenger = new Messenger(null);
            
            
        }

        public void Dispose()
        {
            if (messenger != null)
            {
                // Stops the client for the same URI the constructor built.
                messenger.StopClient(viewerUri, false);
            }

        }

        /// <summary>
        /// Returns the cached true without reconnecting; otherwise tries StartClient and, on
        /// success, fetches the remote session id.
        /// </summary>
        public bool IsOpen()
        {
            if (_isOpen)
            {
                return true;
            }

            // Only WebException is treated as "not open"; any other exception from StartClient
            // propagates to the caller.
            try
            {
                logger.Debug("Trying to eatablish a new RALDEVANConnection");
                messenger.StartClient(viewerUri);
                _isOpen = true;
                logger.Debug("Trying to eatablish a new RALDEVANConnection succeeded");
            }
            catch (System.Net.WebException)
            {
                // Clears the session id so no stale id is kept after a failed attempt.
                viewerSessionId = Guid.Empty;
                _isOpen = false;
                logger.Debug("Trying to eatablish a new RALDEVANConnection failed");
                return false;
            }
            // Fetched after the flag is set, so an exception here still leaves the messenger
            // marked open without a valid session id.
            viewerSessionId = messenger.GetRemoteSessionId(viewerUri);
            return true;
        }

        /// <summary>
        /// Asks the viewer for its cache path and returns the CachePath string from the reply.
        /// </summary>
        public string RequestCachePath()
        {

            Message.Builder messageBuilder = Message.CreateBuilder();
            messageBuilder.Type = Message.Types.MessageType.MSG_REVIT_PLUGIN;
            // Each request carries the converted Guid.Empty as its message id rather than a fresh
            // id.
            messageBuilder.MessageId = lanravan.Guid.Convert(System.Guid.Empty);
            Msg_RevitPlugin.Builder revitPluginMessageBuilder = Msg_RevitPlugin.CreateBuilder();

            revitPluginMessageBuilder.Subtype = Msg_RevitPlugin.Types.Subtype.RequestViewerCachePath;

            messageBuilder.MsgRevitPlugin = revitPluginMessageBuilder.Build();

            // Checked on the builder before Build, so an incomplete request throws here without
            // reaching the messenger.
            if (!messageBuilder.IsInitialized)
            {
                logger.Error("Msg_RevitPlugin RequestViewerCachePath request not initialized");
                throw new Exception("Msg_RevitPlugin RequestViewerCachePath request not initialized");
            }

            Message requestMsg = messageBuilder.Build();

            Message replyMsg = null;

            // Blocks until replyMsg is filled by the messenger.
            messenger.SendSynchronousMessage(viewerSessionId, requestMsg, ref replyMsg);

            // Requires all three: the plugin message type, the matching reply subtype and a
            // present cache path.
            if (replyMsg.Type != Message.Types.MessageType.MSG_REVIT_PLUGIN ||
                replyMsg.MsgRevitPlugin.Subtype != Msg_RevitPlugin.Types.Subtype.RequestViewerCachePathReply ||
                !replyMsg.MsgRevitPlugin.HasCachePath)
            {
                logger.Error("Invalid reply to Msg_RevitPlugin RequestViewerCachePath request");
                throw new Exception("Invalid reply to Msg_RevitPlugin RequestViewerCachePath request");
            }

            return replyMsg.MsgRevitPlugin.CachePath;
        }

        /// <summary>
        /// Returns the user from the viewer and reports through isOnline whether that user is
        /// online.
        /// </summary>
        public User RequestUser(out bool isOnline)
        {
            Message.Builder messageBuilder = Message.CreateBuilder();
            messageBuilder.Type = Message.Types.MessageType.MSG_REVIT_PLUGIN;
            messageBuilder.MessageId = lanravan.Guid.Convert(System.Guid.Empty);
            Msg_RevitPlugin.Builder revitPluginMessageBuilder = Msg_RevitPlugin.CreateBuilder();

            revitPluginMessageBuilder.Subtype = Msg_RevitPlugin.Types.Subtype.RequestUser;

            messageBuilder.MsgRevitPlugin = revitPluginMessageBuilder.Build();

            if (!messageBuilder.IsInitialized)
            {
                // the message is invalid
                logger.Error("Msg_RevitPlugin identifiers request not initialized");
                throw new Exception("Msg_RevitPlugin identifiers request not initialized");
            }

            Message requestMsg = messageBuilder.Build();

            Message replyMsg = null;

            // Created before the send so that a WebException still yields a User object, left as
            // the default-constructed instance.
            User user = new User();

            // The invalid-reply exception thrown inside this try is not a WebException, so it
            // escapes to the caller and is not turned into an empty user.
            try
            {
                messenger.SendSynchronousMessage(viewerSessionId, requestMsg, ref replyMsg);

                if (replyMsg.Type != Message.Types.MessageType.MSG_REVIT_PLUGIN ||
                    replyMsg.MsgRevitPlugin.Subtype != Msg_RevitPlugin.Types.Subtype.RequestUserReply ||
                    !replyMsg.MsgRevitPlugin.HasUser)
                {
                    logger.Error("Invalid reply to Msg_RevitPlugin identifiers request");
                    throw new Exception("Invalid reply to Msg_RevitPlugin identifiers request");
                }

                user.FromProtoBuf(replyMsg.MsgRevitPlugin.User);
                isOnline = replyMsg.MsgRevitPlugin.IsUserOnline;

            }
            catch (System.Net.WebException)
            {
                // On a connection failure the caller gets the empty user with isOnline set to
                // false instead of an exception.
                logger.Error("WebException on requesting user from RALDEVAN. The connection to RALDEVAN may be broken or lost.");
                isOnline = false;
            }


            return user;
        }

        /// <summary>
        /// Returns the viewer's current project id, converted from the reply's CurrentProject field
        /// into a System.Guid.
        /// </summary>
        internal Guid RequestProjectLoaded()
        {

            Message.Builder messageBuilder = Message.CreateBuilder();
            messageBuilder.Type = Message.Types.MessageType.MSG_REVIT_PLUGIN;
            messageBuilder.MessageId = lanravan.Guid.Convert(System.Guid.Empty);
            Msg_RevitPlugin.Builder revitPluginMessageBuilder = Msg_RevitPlugin.CreateBuilder();

            revitPluginMessageBuilder.Subtype = Msg_RevitPlugin.Types.Subtype.RequestCurrentProject;

            messageBuilder.MsgRevitPlugin = revitPluginMessageBuilder.Build();

            if (!messageBuilder.IsInitialized)
            {
                // the message is invalid
                logger.Error("Msg_RevitPlugin current project request not initialized");
                throw new Exception("Msg_RevitPlugin current project request not initialized");
            }

            Message requestMsg = messageBuilder.Build();

            Message replyMsg = null;

            messenger.SendSynchronousMessage(viewerSessionId, requestMsg, ref replyMsg);

            if (replyMsg.Type != Message.Types.MessageType.MSG_REVIT_PLUGIN ||
                replyMsg.MsgRevitPlugin.Subtype != Msg_RevitPlugin.Types.Subtype.RequestCurrentProjectReply ||
                !replyMsg.MsgRevitPlugin.HasCurrentProject)
            {
                logger.Error("Invalid reply to Msg_RevitPlugin current project request");
                throw new Exception("Invalid reply to Msg_RevitPlugin current project request");
            }

            return lanravan.Guid.Convert(replyMsg.MsgRevitPlugin.CurrentProject);
        }


        /// <summary>
        /// Fire-and-forget: it has no initialization check, sends with SendMessage and waits for no
        /// reply.
        /// </summary>
        public void RequestViewerToInitSync()
        {
            Message.Builder messageBuilder = Message.CreateBuilder();
            messageBuilder.Type = Message.Types.MessageType.MSG_REVIT_PLUGIN;
            messageBuilder.MessageId = lanravan.Guid.Convert(System.Guid.Empty);
            Msg_RevitPlugin.Builder revitPluginMessageBuilder = Msg_RevitPlugin.CreateBuilder();

            revitPluginMessageBuilder.Subtype = Msg_RevitPlugin.Types.Subtype.RequestViewerSync;

            messageBuilder.MsgRevitPlugin = revitPluginMessageBuilder.Build();

            Message requestMsg = messageBuilder.Build();

            messenger.SendMessage(viewerSessionId, requestMsg);
        }

        /// <summary>
        /// Sends the given items as one partial catalog for a single project and returns the
        /// success flag from the viewer's acknowledgement.
        /// </summary>
        public bool SendViewerIncrementalItemCatalog(List<PersistenceManagerItem> itemList, Guid projectId, User user)
        {
            try
            {
                Message.Builder messageBuilder = Message.CreateBuilder();
                messageBuilder.Type = Message.Types.MessageType.MSG_PM_ITEM_CATALOG;
                messageBuilder.MessageId = lanravan.Guid.Convert(System.Guid.Empty);

                // create the PersistenceManagerItemCatalog message and add a new project item catalog to it
                Msg_PersistenceManagerItemCatalog.Builder percMessage = Msg_PersistenceManagerItemCatalog.CreateBuilder();
                // A null user throws here; the outer catch logs it and the method returns false.
                percMessage.User = user.ToProtoBuf();

                PersistenceManagerItemCatalog.Builder pmiCatalogBuilder = PersistenceManagerItemCatalog.CreateBuilder();
                // Each call gets a new catalog id, so repeated sends of the same items are
                // distinct catalogs.
                pmiCatalogBuilder.Id = lanravan.Guid.Convert(System.Guid.NewGuid());
                // Marks the catalog as a delta, so the viewer receives only these items rather
                // than a full replacement.
                pmiCatalogBuilder.IsFullCatalog = false;

                // send only new delta pm items, let Viewer decide if updating. Viewer could for example decide
                // to wait until all pm items are exported before updating.
                // and add the items to it
                ProjectItemCatalog.Builder projectCatalog = ProjectItemCatalog.CreateBuilder();
                projectCatalog.ProjectId = lanravan.Guid.Convert(projectId);
                // An empty list still sends a project catalog with zero items.
                foreach (PersistenceManagerItem item in itemList)
                {
                    projectCatalog.AddItem(item.ToProtoBuf());
                }
                pmiCatalogBuilder.AddProjectCatalog(projectCatalog.Build());


                percMessage.Catalog = pmiCatalogBuilder.Build();

                messageBuilder.MsgPmItemCatalog = percMessage.Build();

                Message reply = null;

                messenger.SendSynchronousMessage(viewerSessionId, messageBuilder.Build(), ref reply);

                // Only an acknowledgement reply yields its Success value; any other reply type
                // falls through to false.
                if (reply.Type == Message.Types.MessageType.MSG_ACK)
                {
                    return reply.MsgAck.Success;
                }
            }
            catch(Exception e)
            {
                // Every exception, including a failed send or a null list, is logged and reported
                // as false rather than propagated.
                logger.Error(e.Message);
                return false;
            }
            return false;
        }

        /// <summary>
        /// Sends the host project and the future project and scene versions, copies the project
        /// from the reply into projectOut and returns the viewer's loaded flag.
        /// </summary>
        public bool RequestViewerLoadSceneGraph(Project project_pb, Guid futureProjectVersion, Guid futureSceneVersion, bool isFirstVersion, out Project projectOut)
        {
            Message.Builder messageBuilder = Message.CreateBuilder();
            messageBuilder.Type = Message.Types.MessageType.MSG_REVIT_PLUGIN;
            messageBuilder.MessageId = lanravan.Guid.Convert(System.Guid.Empty);
            Msg_RevitPlugin.Builder revitPluginMessageBuilder = Msg_RevitPlugin.CreateBuilder();

            revitPluginMessageBuilder.Subtype = Msg_RevitPlugin.Types.Subtype.RequestViewerLoadSceneGraph;
            revitPluginMessageBuilder.HostProject = project_pb;
            revitPluginMessageBuilder.FutureProjectVersion = lanravan.Guid.Convert(futureProjectVersion);
            revitPluginMessageBuilder.FutureSceneVersion = lanravan.Guid.Convert(futureSceneVersion);
            revitPluginMessageBuilder.IsFirstVersion = isFirstVersion;

            messageBuilder.MsgRevitPlugin = revitPluginMessageBuilder.Build();

            if (!messageBuilder.IsInitialized)
            {
                // the message is invalid
                logger.Error("Msg_RevitPlugin load scene graph request not initialized");
                throw new Exception("Msg_RevitPlugin load scene graph request not initialized");
            }

            
            Message requestMsg = messageBuilder.Build();

            Message replyMsg = null;

            messenger.SendSynchronousMessage(viewerSessionId, requestMsg, ref replyMsg);


            // Only the type and subtype are checked here; unlike the other requests, there is no
            // presence check on the reply payload.
            if (replyMsg.Type != Message.Types.MessageType.MSG_REVIT_PLUGIN ||
                replyMsg.MsgRevitPlugin.Subtype != Msg_RevitPlugin.Types.Subtype.RequestViewerLoadSceneGraphReply)
            {
                logger.Error("Invalid reply to Msg_RevitPlugin load scene graph request");
                throw new Exception("Invalid reply to Msg_RevitPlugin load scene graph request");
            }
            
            // projectOut is assigned only on this path; the throwing paths above leave the call
            // without a result.
            projectOut = replyMsg.MsgRevitPlugin.HostProject;
            return replyMsg.MsgRevitPlugin.ViewerLoadedSceneGraph;
        }
    }
}
