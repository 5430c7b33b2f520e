/*
 * Wraps a native export UI library through P/Invoke; the constructor creates the native UI and
 * Dispose deletes it, so every other call belongs between the two. Structured data crosses the
 * boundary as serialized protocol buffer messages: outgoing messages are flattened to a byte array
 * and passed with its length, and incoming ones come back as a native pointer plus size, which is
 * read through an UnmanagedMemoryStream and parsed. A zero pointer means no data, which maps to a
 * default user, an empty path, an empty list or false. SendViewerPMItemCatalog builds one catalog
 * message from the user and project id fetched from the native side together with the given items.
 */
using Google.ProtocolBuffers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using PelteFen;
using lanravan;
using NorbeTec;
using Guid = System.Guid;
using User = PelteFen.User;
using PersistenceManagerItem = NorbeTec.PersistenceManagerItem;

namespace ZenleNia.Interop
{

    public class ModelExporterUI_Interop : IDisposable
    {
        /// <summary>
        /// Resolved by file name on the first call, so the DLL must be loadable from the process's
        /// search path.
        /// </summary>
        private const string importDLL = "ModelExporterUI_Interop.dll";

        [DllImport(importDLL)]
        static extern private void createModelExporterUI(string hostApp, string pluginVersion);

        [DllImport(importDLL)]
        static extern private void deleteModelExporterUI();

        [DllImport(importDLL)]
        static extern private void closeExporter();

        [DllImport(importDLL)]
        static extern private IntPtr getUser(out int size);

        [DllImport(importDLL)]
        static extern private Guid getProjectId();

        [DllImport(importDLL)]
        static extern private IntPtr getCachePath();

        /// <summary>
        /// Marshals the return value as a one-byte bool instead of the default four-byte Win32
        /// BOOL.
        /// </summary>
        [DllImport(importDLL)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern private bool isExportSelected();

        [DllImport(importDLL)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern private bool validateSession();

        [DllImport(importDLL)]
        static extern private IntPtr setupExportFiles(byte[] data, int size, out int sizeret);

        [DllImport(importDLL)]
        static extern private IntPtr selectExportFiles(out int sizeret);

        [DllImport(importDLL)]
        static extern private void updateProgressLabel(string sourcefile, string label);

        [DllImport(importDLL)]
        static extern private void updateProgress(string sourcefile, int count, int endCount);

        [DllImport(importDLL)]
        static extern private void exportFailed(string sourcefile);

        /// <summary>
        /// hasError likewise crosses the boundary as a single byte.
        /// </summary>
        [DllImport(importDLL)]
        static extern private void exportComplete(string sourcefile, Guid newVersion, [MarshalAs(UnmanagedType.I1)] bool hasError);

        [DllImport(importDLL)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern private bool isStopped();

        [DllImport(importDLL)]
        static extern private void setWarnUserToSaveProjectFlag();

        [DllImport(importDLL)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern private bool sendViewerPMItemCatalog(byte[] data, int size);

        public ModelExporterUI_Interop(string hostApp, string pluginVersion)
        {
            createModelExporterUI(hostApp, pluginVersion);
        }

        /// <summary>
        /// This class has no finalizer, so the native UI is deleted only when Dispose is called.
        /// </summary>
        public void Dispose()
        {
            deleteModelExporterUI();
        }

        public bool ValidateSession()
        {
            return validateSession();
        }

        public void CloseExporter()
        {
            closeExporter();
        }

        /// <summary>
        /// When the native side returns no data, the caller gets a default User with empty Guids
        /// and an empty name, never null.
        /// </summary>
        public User GetUser()
        {
            User user = new User();

            IntPtr buf = IntPtr.Zero;
            unsafe
            {
                int size = 0;
                buf = getUser(out size);
                if (IntPtr.Zero != buf)
                {
                    lanravan.User protoUser;
                    protoUser = lanravan.User.ParseFrom(
                        new UnmanagedMemoryStream((byte*)(void*)buf, size));

                    // Settings are not part of the message and stay null.
                    user.FromProtoBuf(protoUser);
                }
            }

            return user;
        }

        public Guid GetProjectId()
        {
            return getProjectId();
        }

        public string GetCachePath()
        {
            IntPtr ipPath = getCachePath();
            // The text is read as ANSI, one byte per character; a zero pointer gives an empty
            // string rather than null.
            return (IntPtr.Zero == ipPath ? string.Empty : Marshal.PtrToStringAnsi(ipPath));
        }

        public bool IsExportSelected()
        {
            return isExportSelected();
        }

        public void SetWarnUserToSaveProjectFlag()
        {
            setWarnUserToSaveProjectFlag();
        }

        /// <summary>
        /// The list is in-out: its files are sent to the native side, and the list is then refilled
        /// with the reply.
        /// </summary>
        public void SetupExportFiles(List<ExportFile> exportFilesInOut)
        {
            ExportFiles.Builder exportFilesPBBuilder = ExportFiles.CreateBuilder();

            foreach (
                var exportFile
                in exportFilesInOut)
            {
                exportFilesPBBuilder.AddExportFile(exportFile);
            }

            byte[] data = exportFilesPBBuilder.Build().ToByteArray();
            int size;
            IntPtr intPtr = setupExportFiles(data, data.Length, out size);

            // The list is cleared before the pointer check, so a failed call leaves the caller
            // with an empty list and no stale entries.
            exportFilesInOut.Clear();

            if (IntPtr.Zero == intPtr)
                return;

            unsafe
            {
                var exportFilesPB = ExportFiles.ParseFrom(new UnmanagedMemoryStream((byte*)intPtr, size));

                foreach (
                    var eachExportFile
                    in exportFilesPB.ExportFileList)
                {
                    exportFilesInOut.Add(eachExportFile);
                }
            }
        }

        public bool SelectExportFiles(out List<ExportFile> exportFilesOut)
        {
            int sizeret;
            IntPtr intPtr = selectExportFiles(out sizeret);

            // A new list is assigned even when the method returns false, so the out list is never
            // null.
            exportFilesOut = new List<ExportFile>();

            if (IntPtr.Zero == intPtr)
                return false;

            unsafe
            {
                var exportFilesPB = ExportFiles.ParseFrom(new UnmanagedMemoryStream((byte*)intPtr, sizeret));

                foreach (
                    var exportFile
                    in exportFilesPB.ExportFileList)
                {
                    exportFilesOut.Add(exportFile);
                }

                return true;
            }
        }

        public void UpdateProgress(string sourcefile, int count, int endCount)
        {
            updateProgress(sourcefile, count, endCount);
        }

        public void ExportFailed(string sourceFile)
        {
            exportFailed(sourceFile);
        }

        public void ExportComplete(string sourceFile, Guid newVersion, bool hasError)
        {
            exportComplete(sourceFile, newVersion, hasError);
        }

        public bool IsStopped()
        {
            return isStopped();
        }

        /// <summary>
        /// isLast is copied into the catalog message unchanged, and the item list may be empty,
        /// which still sends a catalog holding only the project id.
        /// </summary>
        public bool SendViewerPMItemCatalog(List<PersistenceManagerItem> pmItems, bool isLast)
        {
            // prepare message with an empty message id.

            Message.Builder protoMsgBuilder = Message.CreateBuilder();
            protoMsgBuilder.SetType(Message.Types.MessageType.MSG_PM_ITEM_CATALOG);
            protoMsgBuilder.SetMessageId(lanravan.Guid.Convert(Guid.Empty));

            Msg_PersistenceManagerItemCatalog.Builder protoMsgCatalogBuilder = Msg_PersistenceManagerItemCatalog.CreateBuilder();

            // The user and, below, the project id are queried from the native side on every call.
            User user = GetUser();
            protoMsgCatalogBuilder.SetUser(user.ToProtoBuf());
            protoMsgCatalogBuilder.SetIsLast(isLast);

            PersistenceManagerItemCatalog.Builder protoCatalogBuilder = PersistenceManagerItemCatalog.CreateBuilder();
            // Each call gets a new random catalog id, so two calls with the same items still
            // produce different messages.
            protoCatalogBuilder.SetId(lanravan.Guid.Convert(Guid.NewGuid()));
            // Marked as not full, because it carries only the given items.
            protoCatalogBuilder.SetIsFullCatalog(false);

            ProjectItemCatalog.Builder protoProjCatalogBuilder = ProjectItemCatalog.CreateBuilder();
            Guid projectId = GetProjectId();
            protoProjCatalogBuilder.SetProjectId(lanravan.Guid.Convert(projectId));
            foreach (var item in pmItems)
                protoProjCatalogBuilder.AddItem(item.ToProtoBuf());

            protoCatalogBuilder.AddProjectCatalog(protoProjCatalogBuilder);
            protoMsgCatalogBuilder.SetCatalog(protoCatalogBuilder);
            protoMsgBuilder.SetMsgPmItemCatalog(protoMsgCatalogBuilder);

            // serialize
            byte[] data = protoMsgBuilder.Build().ToByteArray();

            // send, and return whether it was successful.
            return sendViewerPMItemCatalog(data, data.Length);
        }
    }
}
