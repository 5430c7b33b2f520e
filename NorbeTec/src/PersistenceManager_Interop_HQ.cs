/*
 * Forwards project, record-table, pending-diff, offline-user, access-control, file-info and
 * snapshot operations to a native persistence manager in Backplane_Interop.dll, and holds that
 * manager's handle. Arguments cross as serialized protobuf bytes with lengths. Results return in
 * one of three ways: a native pointer with a count or size that is parsed in place, a size from a
 * load call followed by a copy keyed by a request id, or a plain bool or number. Most wrappers
 * pass a fixed-capacity StringBuilder that native code fills with error text, and they log that
 * text on failure. Changing User or CacheDirectory rebuilds the native object and raises
 * PersistenceManagerPointerChanged.
 */
using System;
using System.Text;
using System.Reflection;
using PelteFen.Query;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using System.IO;
using log4net;
using PelteFen;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using NorbeTec.Interfaces;

namespace NorbeTec
{
    public class PersistenceManager_Interop_HQ : IDisposable, IPersistenceManager_Interop_HQ, IQueryResolver
    {
        /// <summary>
        /// A const so that every DllImport attribute in the class can refer to the same library.
        /// </summary>
        private const string BackplaneDll = "Backplane_Interop.dll";
        /// <summary>
        /// One logger for all instances, named after the declaring type.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Starts at zero. init assigns it through RawPtr, and Dispose zeroes it directly.
        /// </summary>
        private IntPtr _pmPtr = IntPtr.Zero;

        /// <summary>
        /// Defaults to true and is re-sent by init, so a rebuilt native object keeps the last value
        /// set through SetRecordTableVersioningPolicy.
        /// </summary>
        private bool _isVersioned = true;
        private User _pmUser = null;
        /// <summary>
        /// Picks which factory init uses. Keeping the delegate in a field also keeps it referenced
        /// while this object lives, because a delegate handed to native code can be collected once
        /// nothing managed refers to it.
        /// </summary>
        private JobProgressReporterCallback _jobProgressReporterCallback = null;
        /// <summary>
        /// A per-instance lock, so QueryPrivate calls on one instance run one at a time while other
        /// instances query in parallel.
        /// </summary>
        private object _queryLock = new object();
        /// <summary>
        /// Callback shape handed to the native factory: a key, a job name and a message, returning
        /// an int to the native caller.
        /// </summary>
        public delegate int JobProgressReporterCallback(string key, string jobName, string message);
        /// <summary>
        /// Static, so LoadUniqueFieldValuesWhereColumn calls are serialized across all instances in
        /// the process, not just within one.
        /// </summary>
        private static readonly object UniqueFieldValueWhereColumnLock = new object();
        /// <summary>
        /// Static, and separate from the lock above, so the two unique-value loads do not block
        /// each other.
        /// </summary>
        private static readonly object UniqueFieldValueLock = new object();
        /// <summary>
        /// A cache from message type to its static ParseFrom(Stream), filled lazily by parseProto,
        /// so reflection runs once per type.
        /// </summary>
        private static Dictionary<Type, Func<Stream, IMessage>> parseFunctionMap = new Dictionary<Type, Func<Stream, IMessage>>();
        private string _cacheDirectory = null;

        #region P/Invoke
        /// <summary>
        /// Static and takes no handle, so it can run before any instance is created. The path is
        /// sent as a wide string.
        /// </summary>
        [DllImport(BackplaneDll, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, EntryPoint = "SetLibraryPath")]
        public static extern void SetLibraryPath([MarshalAs(UnmanagedType.LPWStr)]string path);

        /// <summary>
        /// Used by init when no User is set. It receives only the cache directory.
        /// </summary>
        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private static extern IntPtr createBasicPersistenceManager_SQLite([MarshalAs(UnmanagedType.LPWStr)]string cacheDirectory);
        
        /// <summary>
        /// Used by init when a User is set but no progress callback was given.
        /// </summary>
        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private static extern IntPtr createPersistenceManager_SQLite([MarshalAs(UnmanagedType.LPWStr)]string cacheDirectory, Guid userId, Guid firmId);

        /// <summary>
        /// Used by init when both a User and a progress callback are set. The callback is marshaled
        /// as a native function pointer.
        /// </summary>
        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private static extern IntPtr createPersistenceManager_SQLiteWithJobProgressReporter([MarshalAs(UnmanagedType.LPWStr)]string cacheDirectory, Guid userId, Guid firmId, JobProgressReporterCallback callback);

        /// <summary>
        /// Releases a handle returned by one of the three factories. Dispose is the only caller
        /// here.
        /// </summary>
        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl)]
        private static extern void deletePersistenceManager(IntPtr persistenceManager);

        /// <summary>
        /// These three take only the handle. Pairing start with commit or rollback is left entirely
        /// to the callers of the public wrappers.
        /// </summary>
        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl)]
        private static extern void startTransaction(IntPtr persistenceManager);

        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl)]
        private static extern void commitTransaction(IntPtr persistenceManager);

        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl)]
        private static extern void rollbackTransaction(IntPtr persistenceManager);

        /// <summary>
        /// Receives a serialized ProjectDiffList plus ids. On failure it writes up to
        /// errorMsgCapacity characters of ANSI text into errorMsg. The result is a one-byte bool.
        /// </summary>
        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool storeProjectDiffList(IntPtr persistenceManager, byte[] projectDiffListBytes, int projectDiffListBytesSize, Guid projectId, Guid id, Guid version, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        /// <summary>
        /// Public and static, so it can be called with any handle. Inside this class it runs from
        /// init and SetRecordTableVersioningPolicy.
        /// </summary>
        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl)]
        public static extern void setRecordTableVersioningPolicy(IntPtr pmPtr, bool isVersioned);

        /// <summary>
        /// Returns a pointer to serialized RecordTableQueryResult bytes and reports their length
        /// through the out size. A size of zero is treated by QueryPrivate as an empty result.
        /// </summary>
        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr query(IntPtr persistenceManager, byte[] recordTableQueryBytes, int recordTableQueryBytesSize, out int recordTableQueryResultSize, Guid firmId, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        /// <summary>
        /// Runs a record query whose request bytes carry a request id. It reports only the response
        /// size, and the bytes are fetched afterwards with getRecordQueryResponse.
        /// </summary>
        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool queryRecordTable(IntPtr persistenceManager, byte[] recordQueryRequestBytes, int recordQueryRequestBytesSize, out int recordQueryResponseSize, Guid firmId, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        /// <summary>
        /// Returns a pointer to serialized RecordMetadata and its length, which GetRecordTable
        /// parses in place.
        /// </summary>
        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr getRecordTable(IntPtr pmPtr, Guid projectId, Guid projectVersion, Guid firmId, Guid rmdId, out int rmdBytesLength, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        /// <summary>
        /// Keyed only by request id with no handle. It copies the response held natively for that
        /// id into a caller buffer of the reported size.
        /// </summary>
        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool getRecordQueryResponse(Guid requestId, byte[] recordQueryResponseBytes);

        /// <summary>
        /// Releases the natively held response for a request id once it has been copied and parsed.
        /// </summary>
        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl)]
        public static extern void deleteRecordQueryResponse(Guid requestId);

        /// <summary>
        /// Writes the head version into the ref Guid and returns a one-byte bool.
        /// </summary>
        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool getStreamHead(IntPtr persistenceManager, Guid firmId, Guid projectId, ref Guid projectVersion);

        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool storeProject(IntPtr persistenceManager, byte[] projectBytes, int projectBytesSize, Guid firmId, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        /// <summary>
        /// Takes a whole serialized Project in the same way as storeProject.
        /// </summary>
        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool setStreamHead(IntPtr persistenceManager, byte[] projectBytes, int projectBytesSize, Guid firmId, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        /// <summary>
        /// Reports the pending project diff count through outCount.
        /// </summary>
        [DllImport(BackplaneDll, CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool NumPendingProjectDiffsForProject(IntPtr persistenceManager, Guid projectId, out int outCount, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        [DllImport(BackplaneDll, CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool AddPendingProjectDiffToProject(IntPtr persistenceManager, Guid projectId, byte[] projectDiffBytes, int projectDiffBytesSize, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool DeletePendingProjectDiffsForProject(IntPtr persistenceManager, Guid projectId, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        /// <summary>
        /// Loads one pending diff by sequence number under the given request id and reports its
        /// size. getLoadPendingProjectDiffResponse copies it out.
        /// </summary>
        [DllImport(BackplaneDll, CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool LoadPendingProjectDiffForProject(IntPtr persistenceManager, out int pendingDiffResponseSize, Guid projectId, Guid requestId, int seqNum, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool StoreRecord(IntPtr persistenceManager, Guid projectId, byte[] recordBytes, int recordBytesSize, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool DeleteStoredRecords(IntPtr persistenceManager, Guid projectId, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        /// <summary>
        /// Returns a pointer to recordCount entries, each a native pointer followed by an int
        /// length, in the layout GetProtoList reads.
        /// </summary>
        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr RetrieveStoredRecords(IntPtr persistenceManager, Guid projectId, out int recordCount, byte[] userBytes, int userBytesLength, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        /// <summary>
        /// Loads up to maxSize diffs starting at seqStart under a request id. The result is read
        /// with the same getLoadAllPendingProjectDiffsResponse as the full load.
        /// </summary>
        [DllImport(BackplaneDll, CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool LoadLimitedPendingProjectDiffsForProject(IntPtr persistenceManager, out int pendingDiffsResponseSize, Guid projectId, Guid requestId, int seqStart, int maxSize, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        /// <summary>
        /// Loads every pending diff for the project under a request id and reports the serialized
        /// ProjectDiffList size.
        /// </summary>
        [DllImport(BackplaneDll, CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool LoadAllPendingProjectDiffs(IntPtr persistenceManager, out int pendingDiffsResponseSize, Guid projectId, Guid requestId, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        /// <summary>
        /// Copies a serialized ProjectDiffList held under a request id. Both the limited and the
        /// full diff loads read through it.
        /// </summary>
        [DllImport(BackplaneDll, CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool getLoadAllPendingProjectDiffsResponse(Guid requestId, byte[] pendingProjectDiffsResponseBytes);
        
        /// <summary>
        /// Releases the list response for a request id. Public and static, like the other release
        /// calls.
        /// </summary>
        [DllImport(BackplaneDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern void deletePendingDiffsResponse(Guid requestId);

        /// <summary>
        /// Single-diff counterpart of getLoadAllPendingProjectDiffsResponse, released by
        /// deletePendingDiffResponse.
        /// </summary>
        [DllImport(BackplaneDll, CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool getLoadPendingProjectDiffResponse(Guid requestId, byte[] pendingProjectDiffResponseBytes);
        
        [DllImport(BackplaneDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern void deletePendingDiffResponse(Guid requestId);

        /// <summary>
        /// The PM item payload calls below mirror the pending diff calls: count, add, delete, and
        /// size-then-copy loads keyed by request id.
        /// </summary>
        [DllImport(BackplaneDll, CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool NumPendingPMItemPayloadsForProject(IntPtr persistenceManager, Guid projectId, out int outCount, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        [DllImport(BackplaneDll, CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool AddPendingPMItemPayloadToProject(IntPtr persistenceManager, Guid projectId, byte[] payloadBytes, int payloadBytesSize, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        [DllImport(BackplaneDll, CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool DeletePendingPMItemPayloadsForProject(IntPtr persistenceManager, Guid projectId, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        [DllImport(BackplaneDll, CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool DeletePendingPMItemPayloadForProject(IntPtr persistenceManager, Guid projectId, int sequenceNum, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        [DllImport(BackplaneDll, CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool LoadPendingPMItemPayloadForProject(IntPtr persistenceManager, out int pendingPayloadsResponseSize, Guid projectId, Guid requestId, int seqNum, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        /// <summary>
        /// Paged load, with pageStart and pageSize forwarded unchanged. Its response is copied by
        /// getLoadAllPendingPMItemPayloadsResponse.
        /// </summary>
        [DllImport(BackplaneDll, CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool LoadPendingPMItemPayloadsForProject(IntPtr persistenceManager, out int pendingPayloadsResponseSize, Guid projectId, Guid requestId, int pageStart, int pageSize, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        [DllImport(BackplaneDll, CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool LoadLimitedPendingPMItemPayloadsForProject(IntPtr persistenceManager, out int pendingPayloadsResponseSize, Guid projectId, Guid requestId, int seqStart, int maxSize, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        [DllImport(BackplaneDll, CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool LoadAllPendingPMItemPayloads(IntPtr persistenceManager, out int pendingPayloadsResponseSize, Guid projectId, Guid requestId, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        /// <summary>
        /// Copies a serialized PublishPayload list. The paged, limited and full payload loads all
        /// read through it.
        /// </summary>
        [DllImport(BackplaneDll, CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool getLoadAllPendingPMItemPayloadsResponse(Guid requestId, byte[] pendingPMItemPayloadsResponseBytes);
        
        [DllImport(BackplaneDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern void deletePendingPMItemPayloadsResponse(Guid requestId);

        /// <summary>
        /// Copies one serialized PersistenceManagerItemPayload for a request id.
        /// </summary>
        [DllImport(BackplaneDll, CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool getLoadPendingPMItemPayloadResponse(Guid requestId, byte[] pendingPMItemPayloadResponseBytes);
        
        [DllImport(BackplaneDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern void deletePendingPMItemPayloadResponse(Guid requestId);

        /// <summary>
        /// The offline Load calls take the handle and report a size or count. The matching Get
        /// calls are static and keyed by user name or key instead of a request id.
        /// </summary>
        [DllImport(BackplaneDll, CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool LoadOfflineUserCredentialsResponse(IntPtr persistenceManager, [MarshalAs(UnmanagedType.LPWStr)]string userName, out int userCredentialsResponseSize, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        /// <summary>
        /// Reports how many ProjectInfo entries are stored under the key. Their sizes come from
        /// GetOfflineProjectInfoResponseSizes.
        /// </summary>
        [DllImport(BackplaneDll, CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool LoadOfflineProjectInfoResponse(IntPtr persistenceManager, [MarshalAs(UnmanagedType.LPWStr)]string key, out int projectInfoCount, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        [DllImport(BackplaneDll, CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool LoadOfflineUserResponse(IntPtr persistenceManager, [MarshalAs(UnmanagedType.LPWStr)]string userName, out int userResponseSize, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        [DllImport(BackplaneDll, CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool GetOfflineUserCredentialsResponse([MarshalAs(UnmanagedType.LPWStr)]string userName, byte[] offlineUserCredentialsResponse);

        /// <summary>
        /// Copies the entry at the given index into a buffer sized from
        /// GetOfflineProjectInfoResponseSizes.
        /// </summary>
        [DllImport(BackplaneDll, CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool GetOfflineProjectInfoResponse([MarshalAs(UnmanagedType.LPWStr)]string key, byte[] offlineProjectInfoResponse, int index);

        /// <summary>
        /// Fills the int array with one byte size per stored ProjectInfo. The array must hold the
        /// count from LoadOfflineProjectInfoResponse.
        /// </summary>
        [DllImport(BackplaneDll, CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool GetOfflineProjectInfoResponseSizes([MarshalAs(UnmanagedType.LPWStr)]string key, int[] projectInfoSizes);

        [DllImport(BackplaneDll, CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool GetOfflineUserResponse([MarshalAs(UnmanagedType.LPWStr)]string userName, byte[] offlineUserResponse);

        [DllImport(BackplaneDll, CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool AddOfflineUserCredentials(IntPtr persistenceManager, [MarshalAs(UnmanagedType.LPWStr)]string userName, byte[] userCredentialsBytes, int userCredentialsBytesSize, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        [DllImport(BackplaneDll, CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool AddOfflineUser(IntPtr persistenceManager, [MarshalAs(UnmanagedType.LPWStr)]string userName, byte[] userBytes, int userBytesSize, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        [DllImport(BackplaneDll, CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool AddOfflineProjectInfo(IntPtr persistenceManager, [MarshalAs(UnmanagedType.LPWStr)]string key, byte[] projectInfoBytes, int projectInfoBytesSize, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        /// <summary>
        /// Stores a team entry with the group id, team name, user id and serialized user.
        /// </summary>
        [DllImport(BackplaneDll, CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool AddOfflineTeam(IntPtr persistenceManager, Guid groupId, [MarshalAs(UnmanagedType.LPWStr)]string userName, Guid userId, byte[] userBytes, int userBytesSize, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        /// <summary>
        /// The three validate calls return only a bool. The wrappers below do not read their error
        /// text.
        /// </summary>
        [DllImport(BackplaneDll, CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool ValidateOfflineUserData(IntPtr persistenceManager, [MarshalAs(UnmanagedType.LPWStr)]string userName, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        [DllImport(BackplaneDll, CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool ValidateOfflineUserCredentialData(IntPtr persistenceManager, [MarshalAs(UnmanagedType.LPWStr)]string userName, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        [DllImport(BackplaneDll, CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool ValidateOfflineProjectInfoData(IntPtr persistenceManager, [MarshalAs(UnmanagedType.LPWStr)]string key, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        /// <summary>
        /// Returns a pointer to an array of pointers to ANSI strings, with the count in
        /// uniqueFieldValueResponseSize. whereValue is sent as an ANSI string.
        /// </summary>
        [DllImport(BackplaneDll, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr loadUniqueFieldValuesWhereColumn(IntPtr persistenceManager, Guid projectId, Guid projectVersion, Guid firmId, Guid tableId, out int uniqueFieldValueResponseSize, byte[] fieldMetaDataBytes, int fieldMetaDataBytesSize, byte[] whereFieldMetaDataBytes, int whereFieldMetaDataBytesSize, [MarshalAs(UnmanagedType.LPStr)]string whereValue, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        /// <summary>
        /// The same string-array result as above, without the where filter.
        /// </summary>
        [DllImport(BackplaneDll, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr loadUniqueFieldValues(IntPtr persistenceManager, Guid projectId, Guid projectVersion, Guid firmId, Guid tableId, out int uniqueFieldValueResponseSize, byte[] fieldMetaDataBytes, int fieldMetaDataBytesSize, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        /// <summary>
        /// Returns the record count, or -1 on failure, which the wrapper maps to 0. Note that
        /// tableId comes before projectVersion here.
        /// </summary>
        [DllImport(BackplaneDll, CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I4)]
        private static extern int GetRecordCountAll(IntPtr persistenceManager, Guid projectId, Guid tableId, Guid projectVersion, Guid firmId, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        /// <summary>
        /// Filtered count with the filter sent as a wide string. -1 means failure, as with the
        /// unfiltered count.
        /// </summary>
        [DllImport(BackplaneDll, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)] [return: MarshalAs(UnmanagedType.I4)]
        private static extern int GetRecordCountFiltered(IntPtr persistenceManager, Guid projectId, Guid tableId, Guid projectVersion, Guid firmId, [MarshalAs(UnmanagedType.LPWStr)]string filter, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        /// <summary>
        /// Returns a pointer to numberIfOds Guids packed back to back, which GetGuidList reads.
        /// </summary>
        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr getAccessGroupIdList_Sync(IntPtr persistenceManager, Guid id, Guid version, Guid firmId, out int numberIfOds, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr getAccessGroupIdList_Read(IntPtr persistenceManager, Guid id, Guid version, Guid firmId, out int numberIfOds, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr getAccessGroupIdList_Write(IntPtr persistenceManager, Guid id, Guid version, Guid firmId, out int numberIfOds, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        /// <summary>
        /// The access and exception checks take the serialized user and return a one-byte bool
        /// directly.
        /// </summary>
        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool HasAccess_Sync(IntPtr persistenceManager, byte[] userBytes, int userBytesLength, Guid id, Guid version, Guid projectId);

        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool HasException_Sync(IntPtr persistenceManager, byte[] userBytes, int userBytesLength, Guid id, Guid version);

        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool HasAccess_Read(IntPtr persistenceManager, byte[] userBytes, int userBytesLength, Guid id, Guid version, Guid projectId);

        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool HasException_Read(IntPtr persistenceManager, byte[] userBytes, int userBytesLength, Guid id, Guid version);

        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool HasAccess_Write(IntPtr persistenceManager, byte[] userBytes, int userBytesLength, Guid id, Guid version, Guid projectId);

        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool HasException_Write(IntPtr persistenceManager, byte[] userBytes, int userBytesLength, Guid id, Guid version);

        /// <summary>
        /// Copies the command at the given index from a list held under a request id.
        /// </summary>
        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool getAccessScopeCommandListResponse(Guid requestId, byte[] accessScopeCommandBytes, int index);

        /// <summary>
        /// Fills one byte size per command in the list held under a request id.
        /// </summary>
        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool getAccessScopeCommandListResponseSizes(Guid requestId, int[] accessScopeCommandSizes);

        /// <summary>
        /// Releases the command list held under a request id.
        /// </summary>
        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl)]
        private static extern void deleteAccessScopeCommandListResponse(Guid requestId);

        /// <summary>
        /// Takes commands as one concatenated byte array plus a size per command. Matching commands
        /// are held under unexecutedAscListRequestId, with their count returned.
        /// </summary>
        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool getUnexecutedAccessScopeCommandList(IntPtr persistenceManager, byte[] ascListBytes, int[] ascListSizes, int ascCount, Guid unexecutedAscListRequestId, out int unexecutedAscListCount, Guid firmId, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        /// <summary>
        /// Stores one serialized command together with the serialized user.
        /// </summary>
        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool storeAccessScopeCommand(IntPtr persistenceManager, byte[] ascBytes, int ascBytesLength, byte[] userBytes, int userBytesLength, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        /// <summary>
        /// Takes the same concatenated bytes-plus-sizes layout as the unexecuted-list call, scoped
        /// by firm id.
        /// </summary>
        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool storeAccessScopeCommands(IntPtr persistenceManager, byte[] ascListBytes, int[] ascListSizes, int ascCount, Guid firmId, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool executeAccessScopeCommands(IntPtr persistenceManager, byte[] ascListBytes, int[] ascListSizes, int ascCount, Guid firmId, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        /// <summary>
        /// dbType is the enum value cast to int. Results are held under ascListRequestId for
        /// getAccessScopeCommandsFromResponse.
        /// </summary>
        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool getAccessScopeCommandList(IntPtr persistenceManager, Guid dbId, int dbType, byte[] userBytes, int userBytesLength, Guid ascListRequestId, out int ascListCount, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool getPendingAccessScopeCommandList(IntPtr persistenceManager, byte[] userBytes, int userBytesLength, Guid ascListRequestId, out int ascListCount, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool resetAccess(IntPtr persistenceManager, Guid firmId, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        /// <summary>
        /// Returns a Guid by value. GetLastReceivedASCId treats Guid.Empty as failure.
        /// </summary>
        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl)]
        private static extern Guid getLastReceivedASCId(IntPtr persistenceManager, Guid firmId, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool isAccessScopeCommandExecuted(IntPtr persistenceManager, byte[] ascBytes, int ascBytesLength, byte[] userBytes, int userBytesLength);

        /// <summary>
        /// Returns a pointer to one serialized command and its length. A zero pointer or zero
        /// length is treated as not found.
        /// </summary>
        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr loadAccessScopeCommand(IntPtr persistenceManager, Guid id, Guid dbId, int dbType, Guid firmId, out int ascBytesLength, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        /** AccessGroup **/
        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr getAccessGroupList(IntPtr persistenceManager, byte[] userBytes, int userBytesLength, int accessGroupType, out int alrBytesLength, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        /** PMItemInfo Operations **/
        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr getFileInfoListForProject(IntPtr persistenceManager, Guid projectId, out int pmItemCount, byte[] userBytes, int userBytesLength, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        /// <summary>
        /// Stores a serialized FileInfo under an id, version and project, along with the serialized
        /// user.
        /// </summary>
        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool storeFileInfo(IntPtr persistenceManager, Guid id, Guid version, Guid projectId, byte[] fileInfoBytes, int fileInfoBytesLength, byte[] userBytes, int userBytesLength, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        /// <summary>
        /// Returns a pointer to FileInfo bytes and their length, parsed in place by LoadFileInfo.
        /// </summary>
        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr loadFileInfo(IntPtr persistenceManager, Guid id, Guid version, Guid projectId, out int fileInfoBytesLength, byte[] userBytes, int userBytesLength, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        /// <summary>
        /// Returns a pointer-and-length table of PersistenceManagerItem messages, the same layout
        /// as getFileInfoListForProject.
        /// </summary>
        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr getDocumentLinkList(IntPtr persistenceManager, Guid projectId, out int pmItemCount, byte[] userBytes, int userBytesLength, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool storeDocumentLink(IntPtr persistenceManager, Guid id, Guid projectId, byte[] documentLinkBytes, int documentLinkBytesLength, byte[] userBytes, int userBytesLength, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr loadDocumentLink(IntPtr persistenceManager, Guid id, Guid projectId, out int documentLinkBytesLength, byte[] userBytes, int userBytesLength, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        /** Snapshot Operations **/
        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool storeSnapshot(IntPtr persistenceManager, byte[] data, int[] sizes, int count, [MarshalAs(UnmanagedType.LPWStr)]string appName, Guid projectId, Guid projectVersion, Guid firmId, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        /// <summary>
        /// Returns a pointer-and-length table of snapshot messages and writes the snapshot's
        /// project version through the out Guid.
        /// </summary>
        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr loadSnapshot(IntPtr persistenceManager, out int count, out Guid projectVersion, [MarshalAs(UnmanagedType.LPWStr)]string appName, Guid projectId, Guid firmId, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);

        /// <summary>
        /// Takes serialized metadata plus records laid out as one concatenated array with a size
        /// per record.
        /// </summary>
        [DllImport((BackplaneDll), CallingConvention = CallingConvention.Cdecl)]
        private static extern bool replaceRecordTableRecords(IntPtr persistenceManager, Guid projectId, Guid projectVersion, Guid firmId, byte[] rmdBytes, int rmdLength, byte[] recordData, int[] recordSizes, int recordCount, [MarshalAs(UnmanagedType.LPStr)]StringBuilder errorMsg, int errorMsgCapacity);
        #endregion

        #region Events/Props
        /// <summary>
        /// Raised with the new handle whenever RawPtr changes. Zeroing done by Dispose bypasses
        /// RawPtr and does not raise it.
        /// </summary>
        public event EventHandler<IntPtr> PersistenceManagerPointerChanged;
        /// <summary>
        /// Assigning a different user runs init. That deletes the current native object and creates
        /// a new one for the new user, so any handle read earlier from RawPtr is no longer valid.
        /// </summary>
        public User User { get { return _pmUser; } set { if (_pmUser != value) { _pmUser = value; init(); } } }
        public IntPtr RawPtr
        {
            get { return _pmPtr; }
            // Raises the event only when the value really changes, so assigning the same handle is
            // silent.
            private set { if (_pmPtr != value) { _pmPtr = value; PersistenceManagerPointerChanged?.Invoke(this, _pmPtr); } }
        }

        public String CacheDirectory
        {
            get { return _cacheDirectory; }
            // Changing the directory rebuilds the native object through init, just as changing
            // User does.
            set { if ( _cacheDirectory != value) { _cacheDirectory = value; init(); } }
        }
        #endregion
        #region Constructors/Destructors
        /// <summary>
        /// With no user, init takes the basic factory, which receives only the cache directory.
        /// </summary>
        public PersistenceManager_Interop_HQ(string cacheDirectory)
        {
            logger.InfoFormat("PersistenceManagerInterop using cache directory: {0}", cacheDirectory);
            _cacheDirectory = cacheDirectory;
            init();
        }
        public PersistenceManager_Interop_HQ(string cacheDirectory, User user)
        {
            logger.InfoFormat("PersistenceManagerInterop using cache directory: {0}", cacheDirectory);
            _cacheDirectory = cacheDirectory;
            // _pmUser is set directly rather than through User, so init runs once here and not
            // twice.
            _pmUser = user;
            init();
        }
        public PersistenceManager_Interop_HQ(string cacheDirectory, User user, JobProgressReporterCallback jprcb)
        {
            logger.InfoFormat("PersistenceManagerInterop using cache directory: {0}", cacheDirectory);
            _cacheDirectory = cacheDirectory;
            // The callback must be stored before init runs, because init reads it to pick the
            // factory.
            _jobProgressReporterCallback = jprcb;
            _pmUser = user;
            init();
        }
        /// <summary>
        /// Rebuilds the native object. It releases the old handle, picks a factory (no User gives
        /// the basic one, a User without a callback gives the standard one, a User with a callback
        /// gives the reporting one), then re-sends the versioning policy to the new handle.
        /// </summary>
        private void init()
        {
            // Releasing first avoids keeping two native objects alive for one instance when User
            // or CacheDirectory changes.
            Dispose();
            if (User == null)
            {
                // Assigned through RawPtr so PersistenceManagerPointerChanged fires with the new
                // handle.
                RawPtr = createBasicPersistenceManager_SQLite(CacheDirectory);
            }
            else
            {
                if (_jobProgressReporterCallback == null)
                {
                    RawPtr = createPersistenceManager_SQLite(CacheDirectory, User.UserId, User.FirmId);
                }
                else
                {
                    RawPtr = createPersistenceManager_SQLiteWithJobProgressReporter(CacheDirectory, User.UserId, User.FirmId, _jobProgressReporterCallback);
                }
            }
            // Runs after the handle is set, because _pmPtr now refers to the new native object.
            setRecordTableVersioningPolicy(_pmPtr, _isVersioned);
        }
        /// <summary>
        /// Releases the native object at most once per handle. It does not raise
        /// PersistenceManagerPointerChanged.
        /// </summary>
        public void Dispose()
        {
            if (_pmPtr != IntPtr.Zero)
            {
                deletePersistenceManager(_pmPtr);
                _pmPtr = IntPtr.Zero;
            }
        }
        #endregion
        #region Transactions
        /// <summary>
        /// The three transaction calls forward straight to native code. This class keeps no record
        /// of whether a transaction is open.
        /// </summary>
        public void StartTransaction()
        {
            startTransaction(_pmPtr);
        }

        public void CommitTransaction()
        {
            commitTransaction(_pmPtr);
        }

        public void RollbackTransaction()
        {
            rollbackTransaction(_pmPtr);
        }
        #endregion

        #region Helpers
        /// <summary>
        /// Reads size entries, each a native pointer followed by an int length, and copies each
        /// referenced block into a new managed array. On 64-bit the stride is 8 + 4 = 12 bytes, so
        /// entry 2 starts 24 bytes past ptr.
        /// </summary>
        private static List<byte[]> GetByteArrayList(IntPtr ptr, int size)
        {
            List<byte[]> byteList = new List<byte[]>();

            Type refType = typeof(IntPtr);
            int refSize = Marshal.SizeOf(refType);
            Type intType = typeof(int);
            int intSize = Marshal.SizeOf(intType);
            Int64 offset = ptr.ToInt64();
            for (int i = 0; i < size; i++)
            {
                // Reads the pointer field of the current entry, then advances past it to the
                // length field.
                IntPtr itemPtr = (IntPtr)Marshal.PtrToStructure(new IntPtr(offset), refType);
                offset += refSize;
                int length = (int)Marshal.PtrToStructure(new IntPtr(offset), intType);
                offset += intSize;
                byte[] itemBytes = new byte[length];
                // Copies the bytes out, so the list stays valid regardless of what later happens
                // to the native memory.
                Marshal.Copy(itemPtr, itemBytes, 0, length);
                byteList.Add(itemBytes);
            }
            return byteList;
        }

        /// <summary>
        /// Reads the same pointer-then-length table as GetByteArrayList, but parses each block into
        /// a T straight from native memory without a managed copy.
        /// </summary>
        private static List<T> GetProtoList<T>(IntPtr ptr, int size) where T : IMessage
        {
            List<T> list = new List<T>();

            Type refType = typeof(IntPtr);
            int refSize = Marshal.SizeOf(refType);
            Type intType = typeof(int);
            int intSize = Marshal.SizeOf(intType);
            Int64 offset = ptr.ToInt64();
            for (int i = 0; i < size; i++)
            {
                IntPtr itemPtr = (IntPtr)Marshal.PtrToStructure(new IntPtr(offset), refType);
                offset += refSize;
                int length = (int)Marshal.PtrToStructure(new IntPtr(offset), intType);
                offset += intSize;

                list.Add(parseProto<T>(itemPtr, length));
            }
            return list;
        }
        /// <summary>
        /// Looks up T's static ParseFrom(Stream) once, caches it in parseFunctionMap, and parses
        /// through an UnmanagedMemoryStream over length bytes at ptr. The pointer must stay valid
        /// until parsing returns.
        /// </summary>
        private static unsafe T parseProto<T>(IntPtr ptr, int length) where T : IMessage
        {
            Type typeOfMessage = typeof(T);
            Func<Stream, IMessage> parseFunction;
            if (!parseFunctionMap.TryGetValue(typeOfMessage, out parseFunction))
            {
                // If T had no public static ParseFrom(Stream), parseFunctionInfo would be null and
                // CreateDelegate would throw. Binding to Func<Stream, IMessage> works because the
                // concrete return type is a reference type implementing IMessage.
                MethodInfo parseFunctionInfo = typeOfMessage.GetMethod("ParseFrom", new Type[] { typeof(Stream) });
                parseFunction = (Func<Stream, IMessage>)Delegate.CreateDelegate(typeof(Func<Stream, IMessage>), parseFunctionInfo);
                parseFunctionMap.Add(typeOfMessage, parseFunction);
            }
            return (T)parseFunction(new UnmanagedMemoryStream((byte*)ptr.ToPointer(), length));
        }

        /// <summary>
        /// Concatenates each message's bytes into one array and records each length in sizes, which
        /// is the layout the native list calls expect. For messages of sizes 10, 0 and 25 this
        /// gives sizes [10, 0, 25], a 35-byte array, and start offsets 0, 10 and 10.
        /// </summary>
        private static byte[] serializeProtoList<T>(IList<T> list, out int[] sizes) where T : IMessage
        {
            int bytesCount = 0;
            sizes = new int[list.Count];
            for (int i = 0; i < list.Count; i++)
            {
                // The total buffer size is taken from SerializedSize before any serialization, so
                // the second loop must write exactly that many bytes per message.
                sizes[i] = list[i].SerializedSize;
                bytesCount += sizes[i];
            }

            byte[] byteArray = new byte[bytesCount];
            int index = 0;
            for (int i = 0; i < list.Count; i++)
            {
                list[i].ToByteArray().CopyTo(byteArray, index);
                index += sizes[i];
            }
            return byteArray;
        }

        /// <summary>
        /// The same concatenation for raw byte arrays: sizes records each length and the arrays are
        /// copied end to end in list order.
        /// </summary>
        private static byte[] serializeByteArrayList(List<byte[]> list, out int[] sizes)
        {
            sizes = new int[list.Count];
            int bytesCount = 0;
            for (int i = 0; i < list.Count; i++)
            {
                int length = list[i].Length;
                sizes[i] = length;
                bytesCount += length;
            }

            byte[] byteArray = new byte[bytesCount];
            int index = 0;
            for (int i = 0; i < list.Count; i++)
            {
                list[i].CopyTo(byteArray, index);
                index += sizes[i];
            }
            return byteArray;
        }

        /// <summary>
        /// Maps the protobuf item to the managed PersistenceManagerItem. Type and id are always
        /// copied. Each optional field is copied only when its Has flag is set, so absent fields
        /// keep the managed object's defaults.
        /// </summary>
        private static PersistenceManagerItem pmItemFromProto(lanravan.PersistenceManagerItem pmItem)
        {
            PersistenceManagerItem obj = new PersistenceManagerItem();
            obj.type = pmItem.Type;
            obj.id = lanravan.Guid.Convert(pmItem.Id);
            if (pmItem.HasApplyToVersion) { obj.applyToVersion = lanravan.Guid.Convert(pmItem.ApplyToVersion); }
            if (pmItem.HasByteSize) { obj.byteSize = pmItem.ByteSize; }
            if (pmItem.HasCreatedBy) { obj.createdBy = lanravan.Guid.Convert(pmItem.CreatedBy); }
            if (pmItem.HasCreatedByNameString) { obj.createdByName = pmItem.CreatedByNameString; }
            if (pmItem.HasName) { obj.name = pmItem.Name; }
            if (pmItem.HasProjectGroupId) { obj.projectGroupId = lanravan.Guid.Convert(pmItem.ProjectGroupId); }
            if (pmItem.HasProjectId) { obj.projectId = lanravan.Guid.Convert(pmItem.ProjectId); }
            if (pmItem.HasSequenceNum) { obj.sequenceNum = pmItem.SequenceNum; }
            if (pmItem.HasTableName) { obj.tableName = pmItem.TableName; }
            if (pmItem.HasTimestamp) { obj.timestamp = lanravan.DateTime.Convert(pmItem.Timestamp); }
            if (pmItem.HasVersion) { obj.version = lanravan.Guid.Convert(pmItem.Version); }
            return obj;
        }
        #endregion
        #region Methods

        #region ProjectDiffList
        /// <summary>
        /// Builds one ProjectDiffList holding the project id, version, sequence number and all
        /// diffs in input order, then stores it natively. projectId is passed both as the project
        /// id and as the id argument. Failure is logged and false is returned.
        /// </summary>
        public bool StoreProjectDiffList(IList<lanravan.ProjectDiff> projectDiffList, int sequenceNum, Guid projectId, Guid projectVersion)
        {
            var projectDiffListBuilder = lanravan.ProjectDiffList.CreateBuilder();
            projectDiffListBuilder.ProjectId = lanravan.Guid.Convert(projectId);
            projectDiffListBuilder.ProjectVersion = lanravan.Guid.Convert(projectVersion);
            projectDiffListBuilder.SequenceNum = sequenceNum;
            foreach (var projectDiff in projectDiffList)
            {
                projectDiffListBuilder.AddDiff(projectDiff);
            }

            byte[] PDListBytes = projectDiffListBuilder.Build().ToByteArray();
            // The capacity passed with the builder limits how much error text native code may
            // write. Most wrappers below use 255 characters, and the query paths use 1023.
            var errorMsg = new StringBuilder(255);
            bool result = storeProjectDiffList(_pmPtr, PDListBytes, PDListBytes.Length, projectId, projectId, projectVersion, errorMsg, errorMsg.Capacity);
            if (result == false)
            {
                logger.Error(errorMsg);
            }
            else
            {
                logger.InfoFormat("StoreProjectDiffList succeeded for version: {0} / seq: {1}", projectVersion, sequenceNum);
            }

            return result;
        }


        /**
         * If set to true, the underlying persistence manager's RecordTable should use the new versioning policy (setting a RecordTable's recordVersionLinkId equal to that RecordTable's version).
         * Otherwise, setting it to false allows backwards compatibility.
         */
        public void SetRecordTableVersioningPolicy(bool isVersioned)
        {
            // Stored as well as sent, so init can apply it again to any native object it creates
            // later.
            _isVersioned = isVersioned;
            setRecordTableVersioningPolicy(_pmPtr, _isVersioned);
        }

        /// <summary>
        /// Serializes the query on the calling thread, then runs QueryPrivate on the thread pool.
        /// Passing the token to Task.Run means a token cancelled before the task starts prevents
        /// the work from running at all.
        /// </summary>
        public System.Threading.Tasks.Task<RecordTableQueryResult> QueryAsync(RecordTableQuery theQuery, CancellationToken token)
        {
            // assembling proto on the calling thread.
            var recordTableQueryBytes = theQuery.ToProtobuf().ToByteArray();
            return System.Threading.Tasks.Task.Run(()=> { return QueryPrivate(recordTableQueryBytes,token); }, token);
        }

        public RecordTableQueryResult Query(RecordTableQuery theQuery)
        {
            // The synchronous path uses the default token, so none of QueryPrivate's cancellation
            // checks can fire.
            var recordTableQueryBytes = theQuery.ToProtobuf().ToByteArray();
            return QueryPrivate(recordTableQueryBytes);
        }

        /// <summary>
        /// Runs the native query under _queryLock and parses the result in place from the returned
        /// pointer. Parsing stays inside the lock, so no other query on this instance runs between
        /// the native call and reading its result. Cancellation is checked before the call, after
        /// it, and after parsing.
        /// </summary>
        private RecordTableQueryResult QueryPrivate(byte[] recordTableQueryBytes, CancellationToken token = default(CancellationToken))
        {
            int qResSize = 0;
            var errorMsg = new StringBuilder(1023);
            lanravan.RecordTableQueryResult theResult;
            lock (_queryLock)
            {
                // check for cancel before hitting native code:
                if (token.IsCancellationRequested)
                {
                    // Thrown without the token, so the exception's CancellationToken property is
                    // not the caller's token.
                    throw new OperationCanceledException();
                }
                var queryResultPtr = query(_pmPtr, recordTableQueryBytes, recordTableQueryBytes.Length, out qResSize, User.FirmId, errorMsg, errorMsg.Capacity);
                // but after native code is a great idea too.
                if (token.IsCancellationRequested)
                {
                    throw new OperationCanceledException();
                }
                // empty RecordTableQueryResult
                if (qResSize == 0)
                {
                    // A zero-size result becomes an empty RecordTableQueryResult: metadata with a
                    // Guid.Empty id and an empty type name, and no rows.
                    return new RecordTableQueryResult((new lanravan.RecordMetadata.Builder() { Id = lanravan.Guid.Convert(Guid.Empty), RecordTypeName = string.Empty }).Build(), new List<lanravan.Record>());
                }
                // qResSize is non-zero here, so queryResultPtr and qResSize describe the
                // serialized result.
                theResult = parseProto<lanravan.RecordTableQueryResult>(queryResultPtr, qResSize);
                // and after parsing as well.
                if (token.IsCancellationRequested)
                {
                    throw new OperationCanceledException();
                }
            }
            // Built outside the lock from the parsed message's metadata and rows.
            return new RecordTableQueryResult(theResult.Rmd, theResult.RowList);
        }

        /// <summary>
        /// Sends a Msg_RecordQueryRequest tagged with a fresh request id. Native code reports the
        /// response size, the response is copied by that id, parsed, and its native copy released.
        /// Every failure is logged and returned as an unsuccessful PersistenceManagerResult
        /// carrying the message.
        /// </summary>
        public PersistenceManagerResult QueryRecordTable(Guid projectId, lanravan.RecordQuery recordQuery)
        {
            var queryRequestBuilder = lanravan.Msg_RecordQueryRequest.CreateBuilder();
            queryRequestBuilder.ProjectId = lanravan.Guid.Convert(projectId);
            var requestId = Guid.NewGuid();
            queryRequestBuilder.RequestId = lanravan.Guid.Convert(requestId);
            queryRequestBuilder.RecordQuery = recordQuery;

            // Converted only so the error messages below can name the table.
            var tableId = lanravan.Guid.Convert(recordQuery.TableId);

            var recordQueryRequestBytes = queryRequestBuilder.Build().ToByteArray();
            int recordQueryResponseSize = 0;
            var errorMsg = new StringBuilder(1023);
            if (!queryRecordTable(_pmPtr, recordQueryRequestBytes, recordQueryRequestBytes.Length, out recordQueryResponseSize, User.FirmId, errorMsg, errorMsg.Capacity))
            {
                return handleFailedQuery(errorMsg.ToString());
            }

            // The request buffer is no longer needed, so the variable is reused for the response
            // buffer, sized to what native code reported.
            recordQueryRequestBytes = new byte[recordQueryResponseSize];
            if (!getRecordQueryResponse(requestId, recordQueryRequestBytes))
            {
                return handleFailedQuery(string.Format("Unable to get {0} byte query response for table {1}", recordQueryResponseSize, tableId));
            }
            var recordQueryResponse = lanravan.Msg_RecordQueryResponse.ParseFrom(recordQueryRequestBytes);
            // Released right after parsing. On the path where the copy itself failed, the method
            // returns before reaching this line.
            deleteRecordQueryResponse(requestId);
            if (recordQueryResponse != null)
            {
                // IsInitialized checks that every required protobuf field is present before the
                // response is wrapped as a success.
                if (recordQueryResponse.IsInitialized)
                {
                    return new PersistenceManagerResult(recordQueryResponse);
                }
                else
                {
                    return handleFailedQuery(string.Format("Uninitialized {0} byte query response for table {1}", recordQueryResponseSize, tableId));
                }
            }
            else
            {
                return handleFailedQuery(string.Format("Unable to parse {0} byte query response for table {1}", recordQueryResponseSize, tableId));
            }
        }

        // synchronized on persistence manager object instance
        [MethodImpl(MethodImplOptions.Synchronized)]
        public lanravan.RecordMetadata GetRecordTable(Guid projectId, Guid projectVersion, Guid firmId, Guid rmdId)
        {
            var userBytes = User.ToProtoBuf().ToByteArray();

            int responseSize = 0;
            var errorMsg = new StringBuilder(255);
            // Runs under the instance lock that MethodImplOptions.Synchronized takes on this
            // object. That lock is separate from _queryLock.
            var res = getRecordTable(_pmPtr, projectId, projectVersion, firmId, rmdId, out responseSize, errorMsg, errorMsg.Capacity);

            // Parsed in place from the returned pointer, with responseSize as the byte count.
            return parseProto<lanravan.RecordMetadata>(res, responseSize);
        }

        /// <summary>
        /// Logs the message and wraps it as a failed result, so QueryRecordTable reports every
        /// failure the same way.
        /// </summary>
        private PersistenceManagerResult handleFailedQuery(string errorMsg)
        {
            logger.Error(errorMsg);
            return new PersistenceManagerResult(false, errorMsg);
        }

        /// <summary>
        /// Returns Guid.Empty when the native call fails, and logs only a fixed message, not native
        /// error text.
        /// </summary>
        public Guid GetStreamHead(Guid projectId)
        {
            Guid projectVersion = new Guid();
            if (!getStreamHead(_pmPtr, User.FirmId, projectId, ref projectVersion))
            {
                logger.Error("getStreamHead() failed");
                return Guid.Empty;
            }
            return projectVersion;
        }

        /// <summary>
        /// Sends the whole serialized project with the current user's firm id, and logs native
        /// error text on failure.
        /// </summary>
        public bool StoreProject(lanravan.Project project_pb)
        {
            byte[] projectBytes = project_pb.ToByteArray();
            var errorMsg = new StringBuilder(255);
            bool result = storeProject(_pmPtr, projectBytes, projectBytes.Length, User.FirmId, errorMsg, errorMsg.Capacity);
            if (!result)
            {
                logger.Error(errorMsg);
            }
            return result;
        }

        /// <summary>
        /// Same serialization and error handling as StoreProject, through the setStreamHead entry
        /// point.
        /// </summary>
        public bool SetStreamHead(lanravan.Project project_pb)
        {
            byte[] projectBytes = project_pb.ToByteArray();
            var errorMsg = new StringBuilder(255);
            bool result = setStreamHead(_pmPtr, projectBytes, projectBytes.Length, User.FirmId, errorMsg, errorMsg.Capacity);
            if (!result)
            {
                logger.Error(errorMsg);
            }
            return result;
        }

        /// <summary>
        /// A failure is logged, but the method still returns whatever the native call left in
        /// outCount, so a failure is not distinguishable from a count.
        /// </summary>
        public int NumPendingProjectDiffsForProject(Guid projectId)
        {
            int outCount;
            var errorMsg = new StringBuilder(255);
            if (!NumPendingProjectDiffsForProject(_pmPtr, projectId, out outCount, errorMsg, errorMsg.Capacity))
            {
                logger.Error(errorMsg); 
            }
            return outCount;
        }

        /// <summary>
        /// Serializes one diff and appends it natively to the project's pending diffs, logging
        /// error text on failure.
        /// </summary>
        public bool AddPendingProjectDiffToProject(Guid projectId, lanravan.ProjectDiff projectDiff)
        {
            byte[] PendingDiffBytes = projectDiff.ToByteArray();
            var errorMsg = new StringBuilder(255);

            bool result = AddPendingProjectDiffToProject(_pmPtr, projectId, PendingDiffBytes, PendingDiffBytes.Length, errorMsg, errorMsg.Capacity);
            if (!result)
            {
                logger.Error(errorMsg);
            }

            return result;
        }

        /// <summary>
        /// Serializes one record and stores it for the project, logging native error text on
        /// failure.
        /// </summary>
        public bool StoreRecord(Guid projectId, lanravan.Record record)
        {
            byte[] recordBytes = record.ToByteArray();
            var errorMsg = new StringBuilder(255);
            bool result = StoreRecord(_pmPtr, projectId, recordBytes, recordBytes.Length, errorMsg, errorMsg.Capacity);
            if (!result)
            {
                logger.Error(errorMsg);
            }
            return result;
        }

        /// <summary>
        /// Sends the serialized current user and parses the returned pointer-and-length table into
        /// Record messages in place. A zero count gives an empty list.
        /// </summary>
        public List<lanravan.Record> RetrieveStoredRecords(Guid projectId)
        {
            var recordList = new List<lanravan.Record>();
            var requestId = Guid.NewGuid();
            int recordCount = 0;
            var errorMsg = new StringBuilder(255);
            byte[] userBytes = User.ToProtoBuf().ToByteArray();
            IntPtr resultPointer = RetrieveStoredRecords(_pmPtr, projectId, out recordCount, userBytes, userBytes.Length, errorMsg, errorMsg.Capacity);

            return GetProtoList<lanravan.Record>(resultPointer, recordCount);
        }

        /// <summary>
        /// Forwards the delete and logs native error text on failure.
        /// </summary>
        public bool DeleteStoredRecords(Guid projectId)
        {
            var errorMsg = new StringBuilder(255);
            bool result = DeleteStoredRecords(_pmPtr, projectId, errorMsg, errorMsg.Capacity);
            if (!result)
            {
                logger.Error(errorMsg);
            }
            return result;
        }

        /// <summary>
        /// Loads one pending diff by sequence number in two steps keyed by a fresh request id: load
        /// and size, then copy. The copy is parsed and the native response released. Null is
        /// returned on any failure, each kind with its own log line.
        /// </summary>
        public lanravan.ProjectDiff LoadPendingProjectDiffForProject(Guid projectId, int seqNum)
        {
            Guid requestId = Guid.NewGuid();
            int pendingDiffResponseSize = 0;
            var errorMsg = new StringBuilder(255);
            if (LoadPendingProjectDiffForProject(_pmPtr, out pendingDiffResponseSize, projectId, requestId, seqNum, errorMsg, errorMsg.Capacity))
            {
                var pendingDiffResponseBytes = new byte[pendingDiffResponseSize];
                if (!getLoadPendingProjectDiffResponse(requestId, pendingDiffResponseBytes))
                {
                    logger.ErrorFormat("Unable to get {0} byte pending diff list response", pendingDiffResponseSize);
                }
                else
                {
                    // Parsed from the managed copy, so releasing the native response on the next
                    // line cannot affect it.
                    lanravan.ProjectDiff projectDiff = lanravan.ProjectDiff.ParseFrom(pendingDiffResponseBytes);
                    deletePendingDiffResponse(requestId);
                    if (projectDiff != null)
                    {
                        if (projectDiff.IsInitialized)
                        {
                            return projectDiff;
                        }
                        else
                        {
                            logger.ErrorFormat("Uninitialized {0} byte pending diff list response", pendingDiffResponseSize);
                        }
                    }
                    else
                    {
                        logger.ErrorFormat("Unable to parse {0} byte pending diff list response", pendingDiffResponseSize);
                    }
                }
            }
            else
            {
                // not an "error" we should be echoing to the user, resulting in a messagebox.  Log it and move on.
                logger.Error(errorMsg);
            }

            return null;
        }

        /// <summary>
        /// Loads up to maxSize diffs from seqStart in the same two-step way. It returns an empty
        /// list, never null, when anything fails.
        /// </summary>
        public List<lanravan.ProjectDiff> LoadLimitedPendingProjectDiffsForProject(Guid projectId, int seqStart, int maxSize)
        {
            var projectDiffList = new List<lanravan.ProjectDiff>();

            Guid requestId = Guid.NewGuid();
            int pendingDiffsResponseSize = 0;
            var errorMsg = new StringBuilder(255);
            if (LoadLimitedPendingProjectDiffsForProject(_pmPtr, out pendingDiffsResponseSize, projectId, requestId, seqStart, maxSize, errorMsg, errorMsg.Capacity))
            {
                var pendingDiffsResponseBytes = new byte[pendingDiffsResponseSize];
                if (!getLoadAllPendingProjectDiffsResponse(requestId, pendingDiffsResponseBytes))
                {
                    logger.ErrorFormat("Unable to get {0} byte pending diff list response", pendingDiffsResponseSize);
                }
                else
                {
                    lanravan.ProjectDiffList projectDiffListResult = lanravan.ProjectDiffList.ParseFrom(pendingDiffsResponseBytes);
                    deletePendingDiffsResponse(requestId);
                    if (projectDiffListResult != null)
                    {
                        if (projectDiffListResult.IsInitialized)
                        {
                            // Diffs are copied one by one into the list created at entry, keeping
                            // native order.
                            for (var i = 0; i < projectDiffListResult.DiffCount; i++)
                            {
                                projectDiffList.Add(projectDiffListResult.DiffList[i]);
                            }
                        }
                        else
                        {
                            logger.ErrorFormat("Uninitialized {0} byte pending diff list response", pendingDiffsResponseSize);
                        }
                    }
                    else
                    {
                        logger.ErrorFormat("Unable to parse {0} byte pending diff list response", pendingDiffsResponseSize);
                    }
                }
            }
            else
            {
                logger.Error(errorMsg);
            }
            return projectDiffList;
        }

        /// <summary>
        /// Same two-step load as the limited variant, without bounds. It reads through the same
        /// response-copy and release calls.
        /// </summary>
        public List<lanravan.ProjectDiff> LoadAllPendingProjectDiffs(Guid projectId)
        {
            var projectDiffList = new List<lanravan.ProjectDiff>();

            Guid requestId = Guid.NewGuid();
            int pendingDiffsResponseSize = 0;
            var errorMsg = new StringBuilder(255);
            if (LoadAllPendingProjectDiffs(_pmPtr, out pendingDiffsResponseSize, projectId, requestId, errorMsg, errorMsg.Capacity))
            {
                var pendingDiffsResponseBytes = new byte[pendingDiffsResponseSize];
                if (!getLoadAllPendingProjectDiffsResponse(requestId, pendingDiffsResponseBytes))
                {
                    logger.ErrorFormat("Unable to get {0} byte pending diff list response", pendingDiffsResponseSize);
                }
                else
                {
                    lanravan.ProjectDiffList projectDiffListResult = lanravan.ProjectDiffList.ParseFrom(pendingDiffsResponseBytes);
                    deletePendingDiffsResponse(requestId);
                    if (projectDiffListResult != null)
                    {
                        if (projectDiffListResult.IsInitialized)
                        {
                            for (var i = 0; i < projectDiffListResult.DiffCount; i++)
                            {
                                projectDiffList.Add(projectDiffListResult.DiffList[i]);
                            }
                        }
                        else
                        {
                            logger.ErrorFormat("Uninitialized {0} byte pending diff list response", pendingDiffsResponseSize);
                        }
                    }
                    else
                    {
                        logger.ErrorFormat("Unable to parse {0} byte pending diff list response", pendingDiffsResponseSize);
                    }
                }
            }
            else
            {
                // not an "error" we should be echoing to the user, resulting in a messagebox.  Log it and move on.
                logger.Error(errorMsg);
            }
            return projectDiffList;
        }

        /// <summary>
        /// Forwards the delete and logs native error text on failure.
        /// </summary>
        public bool DeletePendingProjectDiffsForProject(Guid projectId)
        {
            var errorMsg = new StringBuilder(255);
            bool result = DeletePendingProjectDiffsForProject(_pmPtr, projectId, errorMsg, errorMsg.Capacity);
            if (!result)
            {
                logger.Error(errorMsg);
            }

            return result;
        }

        /// <summary>
        /// As with the diff count, a failed call is logged and outCount is returned as the native
        /// code left it.
        /// </summary>
        public int NumPendingPMItemPayloadsForProject(Guid projectId)
        {
            int outCount;
            var errorMsg = new StringBuilder(255);
            if (!NumPendingPMItemPayloadsForProject(_pmPtr, projectId, out outCount, errorMsg, errorMsg.Capacity))
            {
                logger.Error(errorMsg);
            }
            return outCount;
        }

        /// <summary>
        /// Serializes one payload and appends it natively to the project's pending payloads.
        /// </summary>
        public bool AddPendingPMItemPayloadToProject(Guid projectId, lanravan.PersistenceManagerItemPayload payload)
        {
            byte[] PendingPayloadBytes = payload.ToByteArray();
            var errorMsg = new StringBuilder(255);

            bool result = AddPendingPMItemPayloadToProject(_pmPtr, projectId, PendingPayloadBytes, PendingPayloadBytes.Length, errorMsg, errorMsg.Capacity);
            if (!result)
            {
                logger.Error(errorMsg);
            }

            return result;
        }

        /// <summary>
        /// Loads one payload by sequence number in two steps keyed by a request id. It returns null
        /// on any failure.
        /// </summary>
        public lanravan.PersistenceManagerItemPayload LoadPendingPMItemPayloadForProject(Guid projectId, int seqNum)
        {
            Guid requestId = Guid.NewGuid();
            int pendingResponseSize = 0;
            var errorMsg = new StringBuilder(255);
            if (LoadPendingPMItemPayloadForProject(_pmPtr, out pendingResponseSize, projectId, requestId, seqNum, errorMsg, errorMsg.Capacity))
            {
                var pendingResponseBytes = new byte[pendingResponseSize];
                if (!getLoadPendingPMItemPayloadResponse(requestId, pendingResponseBytes))
                {
                    logger.ErrorFormat("Unable to get {0} byte pending payload list response", pendingResponseSize);
                }
                else
                {
                    var pendingResponse = lanravan.PersistenceManagerItemPayload.ParseFrom(pendingResponseBytes);
                    deletePendingPMItemPayloadResponse(requestId);
                    if (pendingResponse != null)
                    {
                        if (pendingResponse.IsInitialized)
                        {
                            return pendingResponse;
                        }
                        else
                        {
                            logger.ErrorFormat("Uninitialized {0} byte pending payload list response", pendingResponseSize);
                        }
                    }
                    else
                    {
                        logger.ErrorFormat("Unable to parse {0} byte pending payload list response", pendingResponseSize);
                    }
                }
            }
            else
            {
                // not an "error" we should be echoing to the user, resulting in a messagebox.  Log it and move on.
                logger.Error(errorMsg);
            }

            return null;
        }

        /// <summary>
        /// Paged load. Unlike the single-item load, the response parses as a PublishPayload whose
        /// contained payloads are copied out. An empty list is returned on failure.
        /// </summary>
        public List<lanravan.PersistenceManagerItemPayload> LoadPendingPMItemPayloadsForProject(Guid projectId, int pageStart, int pageSize)
        {
            var payloads = new List<lanravan.PersistenceManagerItemPayload>();

            Guid requestId = Guid.NewGuid();
            int pendingResponseSize = 0;
            var errorMsg = new StringBuilder(255);
            if (LoadPendingPMItemPayloadsForProject(_pmPtr, out pendingResponseSize, projectId, requestId, pageStart, pageSize, errorMsg, errorMsg.Capacity))
            {
                var pendingResponseBytes = new byte[pendingResponseSize];
                if (!getLoadAllPendingPMItemPayloadsResponse(requestId, pendingResponseBytes))
                {
                    logger.ErrorFormat("Unable to get {0} byte pending payload list response", pendingResponseSize);
                }
                else
                {
                    // List responses use PublishPayload as their container, while single loads
                    // parse a bare PersistenceManagerItemPayload.
                    var pendingResponse = lanravan.PublishPayload.ParseFrom(pendingResponseBytes);
                    deletePendingPMItemPayloadsResponse(requestId);
                    if (pendingResponse != null)
                    {
                        if (pendingResponse.IsInitialized)
                        {
                            for (var i = 0; i < pendingResponse.PayloadCount; i++)
                            {
                                payloads.Add(pendingResponse.PayloadList[i]);
                            }
                        }
                        else
                        {
                            logger.ErrorFormat("Uninitialized {0} byte pending payload list response", pendingResponseSize);
                        }
                    }
                    else
                    {
                        logger.ErrorFormat("Unable to parse {0} byte pending payload list response", pendingResponseSize);
                    }
                }
            }
            else
            {
                logger.Error(errorMsg);
            }
            return payloads;
        }

        /// <summary>
        /// Same as the paged load, but bounded by a starting sequence and maxSize. It reads through
        /// the same list response calls.
        /// </summary>
        public List<lanravan.PersistenceManagerItemPayload> LoadLimitedPendingPMItemPayloadsForProject(Guid projectId, int seqStart, int maxSize)
        {
            var payloads = new List<lanravan.PersistenceManagerItemPayload>();

            Guid requestId = Guid.NewGuid();
            int pendingResponseSize = 0;
            var errorMsg = new StringBuilder(255);
            if (LoadLimitedPendingPMItemPayloadsForProject(_pmPtr, out pendingResponseSize, projectId, requestId, seqStart, maxSize, errorMsg, errorMsg.Capacity))
            {
                var pendingResponseBytes = new byte[pendingResponseSize];
                if (!getLoadAllPendingPMItemPayloadsResponse(requestId, pendingResponseBytes))
                {
                    logger.ErrorFormat("Unable to get {0} byte pending payload list response", pendingResponseSize);
                }
                else
                {
                    var pendingResponse = lanravan.PublishPayload.ParseFrom(pendingResponseBytes);
                    deletePendingPMItemPayloadsResponse(requestId);
                    if (pendingResponse != null)
                    {
                        if (pendingResponse.IsInitialized)
                        {
                            for (var i = 0; i < pendingResponse.PayloadCount; i++)
                            {
                                payloads.Add(pendingResponse.PayloadList[i]);
                            }
                        }
                        else
                        {
                            logger.ErrorFormat("Uninitialized {0} byte pending payload list response", pendingResponseSize);
                        }
                    }
                    else
                    {
                        logger.ErrorFormat("Unable to parse {0} byte pending payload list response", pendingResponseSize);
                    }
                }
            }
            else
            {
                logger.Error(errorMsg);
            }
            return payloads;
        }

        /// <summary>
        /// Deletes every pending payload for the project. The next method deletes one by sequence
        /// number.
        /// </summary>
        public bool DeletePendingPMItemPayloadsForProject(Guid projectId)
        {
            var errorMsg = new StringBuilder(255);
            bool result = DeletePendingPMItemPayloadsForProject(_pmPtr, projectId, errorMsg, errorMsg.Capacity);
            if (!result)
            {
                logger.Error(errorMsg);
            }

            return result;
        }

        public bool DeletePendingPMItemPayloadForProject(Guid projectId, int sequenceNum)
        {
            var errorMsg = new StringBuilder(255);
            bool result = DeletePendingPMItemPayloadForProject(_pmPtr, projectId, sequenceNum, errorMsg, errorMsg.Capacity);
            if (!result)
            {
                logger.Error(errorMsg);
            }

            return result;
        }

        /// <summary>
        /// Runs a Guid-match query on the given field and table. It returns the first record, logs
        /// a warning when more than one matches, and returns null when the query fails or finds
        /// nothing. For example, two matches give a warning and the first of the two.
        /// </summary>
        public lanravan.Record GetRecordProtobuf(Guid projectId, Guid instanceId, lanravan.FieldMetadata fmdInstanceId, Guid tableId, string recordType)
        {
            var recordQueryBuilder = RecordQueryHelper.CreateGuidMatchQuery(instanceId, fmdInstanceId, tableId);
            PersistenceManagerResult result = QueryRecordTable(projectId, recordQueryBuilder.Build());
            if (result.Success && (result.QueryResponse != null) && (result.QueryResponse.RecordCount > 0))
            {
                if (result.QueryResponse.RecordCount > 1)
                {
                    logger.WarnFormat("Query returned unexpected result count: {0} for {1}: {2}", result.QueryResponse.RecordCount, recordType, instanceId);
                }
                return result.QueryResponse.RecordList[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The three offline Add calls serialize their message and store it under the user name or
        /// key, logging error text on failure.
        /// </summary>
        public bool AddOfflineUserCredentials(string userName, lanravan.UserCredentials userCredentials)
        {
            byte[] userCredentialsBytes = userCredentials.ToByteArray();
            var errorMsg = new StringBuilder(255);
            
            bool result = AddOfflineUserCredentials(_pmPtr, userName, userCredentialsBytes, userCredentialsBytes.Length, errorMsg, errorMsg.Capacity);
            if (!result)
            {
                logger.Error(errorMsg);
            }

            return result;
        }

        /// <summary>
        /// Stores a serialized User through the native AddOfflineUser entry point.
        /// </summary>
        public bool AddOfflineUserResponse(string userName, lanravan.User user)
        {
            byte[] userBytes = user.ToByteArray();
            var errorMsg = new StringBuilder(255);

            bool result = AddOfflineUser(_pmPtr, userName, userBytes, userBytes.Length, errorMsg, errorMsg.Capacity);
            if (!result)
            {
                logger.Error(errorMsg);
            }

            return result;
        }

        public bool AddOfflineProjectInfo(string key, lanravan.ProjectInfo projectInfo)
        {
            byte[] projectInfoBytes = projectInfo.ToByteArray();
            var errorMsg = new StringBuilder(255);

            bool result = AddOfflineProjectInfo(_pmPtr, key, projectInfoBytes, projectInfoBytes.Length, errorMsg, errorMsg.Capacity);
            if (!result)
            {
                logger.Error(errorMsg);
            }

            return result;
        }

        /// <summary>
        /// The user id is converted from the message's protobuf Guid. Failure is only logged, since
        /// the method returns nothing.
        /// </summary>
        public void AddOfflineTeam(Guid groupId, string name, lanravan.User user)
        {
            byte[] userBytes = user.ToByteArray();
            var errorMsg = new StringBuilder(255);

            if (!AddOfflineTeam(_pmPtr, groupId, name, lanravan.Guid.Convert(user.UserId), userBytes, userBytes.Length, errorMsg, errorMsg.Capacity))
            {
                logger.Error(errorMsg);
            }
        }

        /// <summary>
        /// Copies the credentials by user name, not by request id, after the size-reporting load.
        /// It returns null on any failure.
        /// </summary>
        public lanravan.UserCredentials LoadOfflineUserCredentialsResponse(string userName)
        {
            int userCredentialsResponseSize = 0;
            var errorMsg = new StringBuilder(255);
            if (LoadOfflineUserCredentialsResponse(_pmPtr, userName, out userCredentialsResponseSize, errorMsg, errorMsg.Capacity))
            {
                var responseBytes = new byte[userCredentialsResponseSize];
                if (!GetOfflineUserCredentialsResponse(userName, responseBytes))
                {
                    logger.ErrorFormat("Unable to get {0} byte user credentials response", userCredentialsResponseSize);
                }
                else
                {
                    var response = lanravan.UserCredentials.ParseFrom(responseBytes);
                    if (response != null)
                    {
                        if (response.IsInitialized)
                        {
                            return response;
                        }
                        else
                        {
                            logger.ErrorFormat("Uninitialized {0} byte user credentials response", userCredentialsResponseSize);
                        }
                    }
                    else
                    {
                        logger.ErrorFormat("Unable to parse {0} byte user credentials response", userCredentialsResponseSize);
                    }
                }
            }
            else
            {
                // not an "error" we should be echoing to the user, resulting in a messagebox.  Log it and move on.
                logger.Error(errorMsg);
            }

            return null;
        }

        /// <summary>
        /// Reads the entry count, then every entry's size, then copies and parses each entry by
        /// index. Entries that fail are logged and skipped while the rest are kept. For example, a
        /// count of 3 whose second copy fails yields a 2-item list. A failed count call yields an
        /// empty list.
        /// </summary>
        public List<lanravan.ProjectInfo> LoadOfflineProjectInfoResponses(string key)
        {
            int offlineProjectInfoResponseCount = 0;
            var errorMsg = new StringBuilder(255);
            lanravan.ProjectInfo projectInfo;
            var responses = new List<lanravan.ProjectInfo>();
            if (LoadOfflineProjectInfoResponse(_pmPtr, key, out offlineProjectInfoResponseCount, errorMsg, errorMsg.Capacity))
            {
                int[] projectInfoSizes = new int[offlineProjectInfoResponseCount];
                // Sizes must be known before each per-index buffer can be allocated in the loop.
                GetOfflineProjectInfoResponseSizes(key, projectInfoSizes);
                for (int i = 0; i < offlineProjectInfoResponseCount; i++)
                {
                    var projectInfoResponseSize = projectInfoSizes[i];
                    var responseBytes = new byte[projectInfoResponseSize];
                    if (!GetOfflineProjectInfoResponse(key, responseBytes, i))
                    {
                        logger.ErrorFormat("Unable to get {0} byte project info response", projectInfoResponseSize);

                    }
                    else
                    {
                        projectInfo = lanravan.ProjectInfo.ParseFrom(responseBytes);


                        if (projectInfo != null)
                        {
                            if (projectInfo.IsInitialized)
                            {
                                responses.Add(projectInfo);
                            }
                            else
                            {
                                logger.ErrorFormat("Uninitialized {0} byte project info response", projectInfoResponseSize);
                            }
                        }
                        else
                        {
                            logger.ErrorFormat("Unable to parse {0} byte project info response", projectInfoResponseSize);
                        }
                    }
                }
                // The list may hold fewer entries than the reported count when some were skipped.
                return responses;
            }
            else
            {
                // not an "error" we should be echoing to the user, resulting in a messagebox.  Log it and move on.
                logger.Error(errorMsg);
            }

            return new List<lanravan.ProjectInfo>();
        }

        /// <summary>
        /// Same size-then-copy pattern keyed by user name, parsing a User message. It returns null
        /// on any failure.
        /// </summary>
        public lanravan.User LoadOfflineUserResponse(string userName)
        {
            int userResponseSize = 0;
            var errorMsg = new StringBuilder(255);
            if (LoadOfflineUserResponse(_pmPtr, userName, out userResponseSize, errorMsg, errorMsg.Capacity))
            {
                var responseBytes = new byte[userResponseSize];
                if (!GetOfflineUserResponse(userName, responseBytes))
                {
                    logger.ErrorFormat("Unable to get {0} byte user response", userResponseSize);
                }
                else
                {
                    var response = lanravan.User.ParseFrom(responseBytes);
                    if (response != null)
                    {
                        if (response.IsInitialized)
                        {
                            return response;
                        }
                        else
                        {
                            logger.ErrorFormat("Uninitialized {0} byte user response", userResponseSize);
                        }
                    }
                    else
                    {
                        logger.ErrorFormat("Unable to parse {0} byte user response", userResponseSize);
                    }
                }
            }
            else
            {
                // not an "error" we should be echoing to the user, resulting in a messagebox.  Log it and move on.
                logger.Error(errorMsg);
            }

            return null;
        }

        /// <summary>
        /// Returns the native bool directly. The error text buffer is passed, but its contents are
        /// not logged.
        /// </summary>
        public bool ValidateOfflineUserData(string userName)
        {
            var errorMsg = new StringBuilder(255);
            return ValidateOfflineUserData(_pmPtr, userName, errorMsg, errorMsg.Capacity);
        }

        public bool ValidateOfflineUserCredentialData(string userName)
        {
            var errorMsg = new StringBuilder(255);
            return ValidateOfflineUserCredentialData(_pmPtr, userName, errorMsg, errorMsg.Capacity);
        }

        public bool ValidateOfflineProjectInfoData(string key)
        {
            var errorMsg = new StringBuilder(255);
            return ValidateOfflineProjectInfoData(_pmPtr, key, errorMsg, errorMsg.Capacity);
        }

        /// <summary>
        /// Serializes both field metadata messages and runs the native load under a lock shared by
        /// all instances. The returned array of ANSI string pointers is then read into managed
        /// strings while still inside the lock.
        /// </summary>
        public List<string> LoadUniqueFieldValuesWhereColumn(Guid projectId, Guid projectVersion, Guid firmId, Guid tableId, lanravan.FieldMetadata fmd, lanravan.FieldMetadata whereFmd, string whereVal) {
            int uniqueFieldValueResponseSize = 0;
            var errorMsg = new StringBuilder(255);
            byte[] fieldMetaDataBytes = fmd.ToByteArray();
            byte[] whereFieldMetaDataBytes = whereFmd.ToByteArray();
            var loadedResults = new List<string>();

            lock (UniqueFieldValueWhereColumnLock)
            {
                var resultsPointer = loadUniqueFieldValuesWhereColumn(_pmPtr, projectId, projectVersion, firmId, tableId, out uniqueFieldValueResponseSize, fieldMetaDataBytes, fieldMetaDataBytes.Length, whereFieldMetaDataBytes, whereFieldMetaDataBytes.Length, whereVal, errorMsg, errorMsg.Capacity);
                loadedResults = GetStringList(resultsPointer, uniqueFieldValueResponseSize);
            }
            return loadedResults;
        }

        /// <summary>
        /// Same as the filtered variant without the where column and value. It uses its own
        /// process-wide lock.
        /// </summary>
        public List<string> LoadUniqueFieldValues(Guid projectId, Guid projectVersion, Guid firmId, Guid tableId, lanravan.FieldMetadata fmd)
        {
            int uniqueFieldValueResponseSize = 0;
            var errorMsg = new StringBuilder(255);
            byte[] fieldMetaDataBytes = fmd.ToByteArray();
            var loadedResults = new List<string>();
            lock (UniqueFieldValueLock)
            {
                var resultsPointer = loadUniqueFieldValues(_pmPtr, projectId, projectVersion, firmId, tableId, out uniqueFieldValueResponseSize, fieldMetaDataBytes, fieldMetaDataBytes.Length, errorMsg, errorMsg.Capacity);
                loadedResults = GetStringList(resultsPointer, uniqueFieldValueResponseSize);
            }
            return loadedResults;
        }

        /// <summary>
        /// Each access and exception check serializes the current User afresh and returns the
        /// native bool unchanged. A User change between calls is therefore picked up automatically.
        /// </summary>
        public bool HasAccess_Sync(Guid id, Guid version, Guid projectId)
        {
            byte[] userBytes = User.ToProtoBuf().ToByteArray();
            return HasAccess_Sync(_pmPtr, userBytes, userBytes.Length, id, version, projectId);
        }

        public bool HasException_Sync(Guid id, Guid version)
        {
            byte[] userBytes = User.ToProtoBuf().ToByteArray();
            return HasException_Sync(_pmPtr, userBytes, userBytes.Length, id, version);
        }

        public bool HasAccess_Read(Guid id, Guid version, Guid projectId)
        {
            byte[] userBytes = User.ToProtoBuf().ToByteArray();
            return HasAccess_Read(_pmPtr, userBytes, userBytes.Length, id, version, projectId);
        }

        public bool HasException_Read(Guid id, Guid version)
        {
            byte[] userBytes = User.ToProtoBuf().ToByteArray();
            return HasException_Read(_pmPtr, userBytes, userBytes.Length, id, version);
        }

        public bool HasAccess_Write(Guid id, Guid version, Guid projectId)
        {
            byte[] userBytes = User.ToProtoBuf().ToByteArray();
            return HasAccess_Write(_pmPtr, userBytes, userBytes.Length, id, version, projectId);
        }

        public bool HasException_Write(Guid id, Guid version)
        {
            byte[] userBytes = User.ToProtoBuf().ToByteArray();
            return HasException_Write(_pmPtr, userBytes, userBytes.Length, id, version);
        }

        /// <summary>
        /// Reads numberIfOds packed Guids from the returned pointer. A count of zero yields an
        /// empty list.
        /// </summary>
        public List<Guid> GetAccessGroupIdList_Sync(Guid id, Guid version)
        {
            int numberIfOds = 0;
            var errorMsg = new StringBuilder(255);
            List<Guid> accessGroupIdList = new List<Guid>();
            IntPtr listPtr = getAccessGroupIdList_Sync(_pmPtr, id, version, User.FirmId, out numberIfOds, errorMsg, errorMsg.Capacity);
            accessGroupIdList = GetGuidList(listPtr, numberIfOds);
            return accessGroupIdList;
        }

        public List<Guid> GetAccessGroupIdList_Read(Guid id, Guid version)
        {
            int numberIfOds = 0;
            var errorMsg = new StringBuilder(255);
            List<Guid> accessGroupIdList = new List<Guid>();
            IntPtr listPtr = getAccessGroupIdList_Read(_pmPtr, id, version, User.FirmId, out numberIfOds, errorMsg, errorMsg.Capacity);
            accessGroupIdList = GetGuidList(listPtr, numberIfOds);
            return accessGroupIdList;
        }
        public List<Guid> GetAccessGroupIdList_Write(Guid id, Guid version)
        {
            int numberIfOds = 0;
            var errorMsg = new StringBuilder(255);
            List<Guid> accessGroupIdList = new List<Guid>();
            IntPtr listPtr = getAccessGroupIdList_Write(_pmPtr, id, version, User.FirmId, out numberIfOds, errorMsg, errorMsg.Capacity);
            accessGroupIdList = GetGuidList(listPtr, numberIfOds);
            return accessGroupIdList;
        }

        /// <summary>
        /// Serializes the input commands as concatenated bytes with sizes. Native code selects the
        /// unexecuted ones and holds them under a fresh request id, and they are then read back by
        /// getAccessScopeCommandsFromResponse. On native failure the out list is empty and false is
        /// returned.
        /// </summary>
        public bool GetUnexecutedAccessScopeCommandList(List<lanravan.AccessScopeCommand> initialAscList, out List<lanravan.AccessScopeCommand> unexecutedAscList)
        {
            int[] ascListSizes;
            byte[] initialAscListBytes = serializeProtoList(initialAscList, out ascListSizes);

            int unexecutedAscListCount;
            var firmId = User.FirmId;
            Guid unexecutedAscListRequestId = Guid.NewGuid();
            var errorMsg = new StringBuilder(255);
            if (getUnexecutedAccessScopeCommandList(_pmPtr, initialAscListBytes, ascListSizes, initialAscList.Count, unexecutedAscListRequestId, out unexecutedAscListCount, firmId, errorMsg, errorMsg.Capacity))
            {
                return getAccessScopeCommandsFromResponse(unexecutedAscListRequestId, unexecutedAscListCount, out unexecutedAscList);
            }
            else
            {
                logger.Error(errorMsg);
                initialAscList = new List<lanravan.AccessScopeCommand>();
                unexecutedAscList = new List<lanravan.AccessScopeCommand>();
                return false;
            }
        }

        public bool StoreAccessScopeCommand(lanravan.AccessScopeCommand asc)
        {
            var errorMsg = new StringBuilder(255);
            byte[] userBytes = User.ToProtoBuf().ToByteArray();
            // ToByteArray and SerializedSize describe the same bytes, so the length passed matches
            // the array.
            if (storeAccessScopeCommand(_pmPtr, asc.ToByteArray(), asc.SerializedSize, userBytes, userBytes.Length, errorMsg, errorMsg.Capacity))
            {
                return true;
            }
            else
            {
                logger.Error(errorMsg);
                return false;
            }
        }

        /// <summary>
        /// Sends all commands in one call using the concatenated layout from serializeProtoList,
        /// scoped by the current user's firm.
        /// </summary>
        public bool StoreAccessScopeCommands(List<lanravan.AccessScopeCommand> ascList)
        {
            int[] ascListSizes;
            byte[] ascListBytes = serializeProtoList<lanravan.AccessScopeCommand>(ascList, out ascListSizes);

            var firmId = User.FirmId;
            var errorMsg = new StringBuilder(255);
            if (storeAccessScopeCommands(_pmPtr, ascListBytes, ascListSizes, ascList.Count, firmId, errorMsg, errorMsg.Capacity))
            {
                return true;
            }
            else
            {
                logger.Error(errorMsg);
                return false;
            }
        }

        public bool ExecuteAccessScopeCommands(List<lanravan.AccessScopeCommand> readyToExecuteList)
        {
            // An empty list returns true without a native call.
            if (readyToExecuteList.Count == 0)
            {
                return true;
            }

            int[] ascListSizes;
            byte[] ascListBytes = serializeProtoList<lanravan.AccessScopeCommand>(readyToExecuteList, out ascListSizes);

            var firmId = User.FirmId;
            var errorMsg = new StringBuilder(255);
            if (executeAccessScopeCommands(_pmPtr, ascListBytes, ascListSizes, readyToExecuteList.Count, firmId, errorMsg, errorMsg.Capacity))
            {
                return true;
            }
            else
            {
                logger.Error(errorMsg);
                return false;
            }
        }

        /// <summary>
        /// Uses the user passed in rather than the User property. The enum is sent as its int
        /// value.
        /// </summary>
        public bool GetAccessScopeCommandList(Guid dbId, lanravan.AccessScopeCommand.Types.DB_Type dbType, User user, out List<lanravan.AccessScopeCommand> ascList)
        {
            byte[] userBytes = user.ToProtoBuf().ToByteArray();
            int ascListCount;
            Guid ascListRequestId = Guid.NewGuid();
            var errorMsg = new StringBuilder(255);
            if (getAccessScopeCommandList(_pmPtr, dbId, (int)dbType, userBytes, userBytes.Length, ascListRequestId, out ascListCount, errorMsg, errorMsg.Capacity))
            {
                return getAccessScopeCommandsFromResponse(ascListRequestId, ascListCount, out ascList);
            }
            else
            {
                logger.Error(errorMsg);
                ascList = new List<lanravan.AccessScopeCommand>();
                return false;
            }
        }

        /// <summary>
        /// Same request-id flow as GetAccessScopeCommandList, for the pending commands visible to
        /// the given user.
        /// </summary>
        public bool GetPendingAccessScopeCommandList(User user, out List<lanravan.AccessScopeCommand> ascList)
        {
            byte[] userBytes = user.ToProtoBuf().ToByteArray();
            int ascListCount;
            Guid ascListRequestId = Guid.NewGuid();
            var errorMsg = new StringBuilder(255);
            if (getPendingAccessScopeCommandList(_pmPtr, userBytes, userBytes.Length, ascListRequestId, out ascListCount, errorMsg, errorMsg.Capacity))
            {
                return getAccessScopeCommandsFromResponse(ascListRequestId, ascListCount, out ascList);
            }
            else
            {
                logger.Error(errorMsg);
                ascList = new List<lanravan.AccessScopeCommand>();
                return false;
            }
        }

        /// <summary>
        /// Resets access data for the current user's firm, logging native error text on failure.
        /// </summary>
        public bool ResetAccess()
        {
            var errorMsg = new StringBuilder(255);
            if (!resetAccess(_pmPtr, User.FirmId, errorMsg, errorMsg.Capacity))
            {
                logger.Error(errorMsg);
                return false;
            }
            return true;
        }

        public Guid GetLastReceivedASCId()
        {
            var errorMsg = new StringBuilder(255);
            // Guid.Empty is taken as failure and logged, but it is still returned to the caller.
            Guid lastReceivedASCId = getLastReceivedASCId(_pmPtr, User.FirmId, errorMsg, errorMsg.Capacity);
            if (lastReceivedASCId == Guid.Empty)
            {
                logger.Error(errorMsg);
            }
            return lastReceivedASCId;
        }

        /// <summary>
        /// Returns the native bool directly for the command and the given user's serialized data.
        /// </summary>
        public bool IsAccessScopeCommandExecuted(lanravan.AccessScopeCommand asc, User user)
        {
            byte[] userBytes = user.ToProtoBuf().ToByteArray();
            return isAccessScopeCommandExecuted(_pmPtr, asc.ToByteArray(), asc.SerializedSize, userBytes, userBytes.Length);
        }

        public bool LoadAccessScopeCommand(Guid ascId, Guid dbId, lanravan.AccessScopeCommand.Types.DB_Type dbType, out lanravan.AccessScopeCommand asc)
        {
            int ascBytesLength = 0;
            var errorMsg = new StringBuilder(255);
            // A zero pointer or a zero length means no command. The out value is then null and
            // false is returned. Otherwise the command is parsed in place.
            var ascPointer = loadAccessScopeCommand(_pmPtr, ascId, dbId, (int)dbType, User.FirmId, out ascBytesLength, errorMsg, errorMsg.Capacity);
            if (ascPointer == IntPtr.Zero || ascBytesLength == 0)
            {
                logger.Error(errorMsg);
                asc = null;
                return false;
            }
            asc = parseProto<lanravan.AccessScopeCommand>(ascPointer, ascBytesLength);
            return true;
        }

        /// <summary>
        /// Fetches every command's size, then copies and parses each by index from the list held
        /// under the request id. The first failure stops the loop and returns false, with ascList
        /// holding the commands parsed so far. The native list is released once every command has
        /// been read.
        /// </summary>
        private bool getAccessScopeCommandsFromResponse(Guid ascListRequestId, int ascListCount, out List<lanravan.AccessScopeCommand> ascList)
        {
            ascList = new List<lanravan.AccessScopeCommand>();
            int[] accessScopeCommandSizes = new int[ascListCount];
            // Sizes must come first, because each per-index copy needs a buffer of exactly that
            // entry's size.
            getAccessScopeCommandListResponseSizes(ascListRequestId, accessScopeCommandSizes);
            for (int i = 0; i < ascListCount; i++)
            {
                var accessScopeCommandSize = accessScopeCommandSizes[i];
                var accessScopeCommandBytes = new byte[accessScopeCommandSize];
                if (!getAccessScopeCommandListResponse(ascListRequestId, accessScopeCommandBytes, i))
                {
                    logger.ErrorFormat("Unable to get {0} byte accessScopeCommand", accessScopeCommandSize);
                    // The native list is released before this early return.
                    deleteAccessScopeCommandListResponse(ascListRequestId);
                    return false;
                }

                var asc = lanravan.AccessScopeCommand.ParseFrom(accessScopeCommandBytes);
                if (asc != null)
                {
                    if (asc.IsInitialized)
                    {
                        ascList.Add(asc);
                    }
                    else
                    {
                        logger.ErrorFormat("Uninitialized {0} byte accessScopeCommand", accessScopeCommandSize);
                        deleteAccessScopeCommandListResponse(ascListRequestId);
                        return false;
                    }
                }
                else
                {
                    logger.ErrorFormat("Unable to parse {0} byte accessScopeCommand", accessScopeCommandSize);
                    return false;
                }
            }
            deleteAccessScopeCommandListResponse(ascListRequestId);
            return true;
        }

        /// <summary>
        /// Parses the returned AccessListResponse in place and copies its groups into a new list.
        /// The method always returns true.
        /// </summary>
        public bool GetAccessGroupList(lanravan.EditAccessGroup.Types.AccessGroupType type, out List<lanravan.AccessGroup> accessGroups)
        {
            byte[] userBytes = User.ToProtoBuf().ToByteArray();
            int alrBytesLength;
            var errorMsg = new StringBuilder(255);
            var alrPointer = getAccessGroupList(_pmPtr, userBytes, userBytes.Length, (int)type, out alrBytesLength, errorMsg, errorMsg.Capacity);

            var alr_pb = parseProto<lanravan.AccessListResponse>(alrPointer, alrBytesLength);
            accessGroups = new List<lanravan.AccessGroup>(alr_pb.AccessGroupList);
            return true;
        }

        /// <summary>
        /// Reads numIds Guids laid out contiguously. The stride is Marshal.SizeOf(Guid), which is
        /// 16, so with 3 ids the reads start at offsets 0, 16 and 32.
        /// </summary>
        private static List<Guid> GetGuidList(IntPtr ptr, int numIds)
        {
            List<Guid> list = new List<Guid>();
            Type guidType = typeof(Guid);
            Int64 offset = ptr.ToInt64();
            int stride = Marshal.SizeOf(guidType);
            for (int i = 0; i < numIds; i++)
            {

                list.Add((Guid)Marshal.PtrToStructure(new IntPtr(offset), guidType));
                offset += stride;
            }
            return list;
        }

        /// <summary>
        /// Reads size pointers in sequence and turns each into a string up to its terminating null,
        /// reading the bytes as ANSI. On 64-bit the pointer stride is 8 bytes.
        /// </summary>
        private static List<string> GetStringList (IntPtr ptr, int size)
        {
            List<string> strings = new List<string>();
            Type refType = typeof(IntPtr);
            int refSize = Marshal.SizeOf(refType);
            Int64 offset = ptr.ToInt64();
            for (int i = 0; i < size; i++)
            {
                IntPtr itemPtr = (IntPtr)Marshal.PtrToStructure(new IntPtr(offset), refType);
                strings.Add(Marshal.PtrToStringAnsi(itemPtr));
                offset += refSize;
            }
            return strings;
        }

        public int GetRecordCountAll(Guid projectId, Guid projectVersion, Guid tableId)
        {
            var errorMsg = new StringBuilder(255);
            // The argument order follows the native signature, with tableId before projectVersion.
            // A -1 result is logged and reported as 0, so a failure looks like an empty table.
            var count = GetRecordCountAll(_pmPtr, projectId,tableId, projectVersion, User.FirmId, errorMsg, errorMsg.Capacity);
            if (count == -1)
            {
                logger.Error(errorMsg);
                return 0;
            }
            return count;
        }

        public int GetRecordCountFiltered(Guid projectId, Guid projectVersion, Guid tableId, string filter)
        {
            var errorMsg = new StringBuilder(255);
            // The filter is passed through as text, and -1 is mapped to 0 exactly as in the
            // unfiltered count.
            var count = GetRecordCountFiltered(_pmPtr, projectId, tableId, projectVersion, User.FirmId, filter, errorMsg, errorMsg.Capacity);
            if (count == -1)
            {
                logger.Error(errorMsg);
                return 0;
            }
            return count;
        }

        // synchronized on persistence manager object instance
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool GetFileInfoListForProject(Guid projectId, out List<PersistenceManagerItem>pmItemList)
        {
            // Runs under the instance lock from MethodImplOptions.Synchronized. It sends the
            // serialized current user, parses the pointer-and-length table, and converts each item
            // with pmItemFromProto. It always returns true.
            var userBytes = User.ToProtoBuf().ToByteArray();
            var requestId = Guid.NewGuid();
            int pmItemCount = 0;

            var errorMsg = new StringBuilder(255);
            var res = getFileInfoListForProject(_pmPtr, projectId, out pmItemCount, userBytes, userBytes.Length, errorMsg, errorMsg.Capacity);
            var list = GetProtoList<lanravan.PersistenceManagerItem>(res, pmItemCount);
            pmItemList = new List<PersistenceManagerItem>();
            foreach(var item in list) {
                pmItemList.Add(pmItemFromProto(item));
            }
            return true;
        }

        public bool StoreFileInfo(Guid id, Guid version, Guid projectId, lanravan.FileInfo fileInfo)
        {
            var userBytes = User.ToProtoBuf().ToByteArray();
            var errorMsg = new StringBuilder(255);
            // The FileInfo bytes and their SerializedSize describe the same data. Failure is
            // logged and returns false.
            if (!storeFileInfo(_pmPtr, id, version, projectId, fileInfo.ToByteArray(), fileInfo.SerializedSize, userBytes, userBytes.Length, errorMsg, errorMsg.Capacity))
            {
                logger.Error(errorMsg);
                return false;
            }
            return true;
        }

        // synchronized on persistence manager object instance
        [MethodImpl(MethodImplOptions.Synchronized)]
        public lanravan.FileInfo LoadFileInfo(Guid id, Guid version, Guid projectId)
        {
            // Runs under the instance lock. It parses the returned FileInfo in place using the
            // reported length.
            var userBytes = User.ToProtoBuf().ToByteArray();
            int fileInfoBytesLength = 0;

            var errorMsg = new StringBuilder(255);
            var res = loadFileInfo(_pmPtr, id, version, projectId, out fileInfoBytesLength, userBytes, userBytes.Length, errorMsg, errorMsg.Capacity);


            return parseProto<lanravan.FileInfo>(res, fileInfoBytesLength);
        }

        // synchronized on persistence manager object instance
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool GetDocumentLinkList(out List<PersistenceManagerItem> pmItemList, Guid projectId)
        {
            // Runs under the instance lock. It uses the same table-parse-and-convert steps as
            // GetFileInfoListForProject.
            var userBytes = User.ToProtoBuf().ToByteArray();
            var requestId = Guid.NewGuid();
            int pmItemCount = 0;

            var errorMsg = new StringBuilder(255);
            var res = getDocumentLinkList(_pmPtr, projectId, out pmItemCount, userBytes, userBytes.Length, errorMsg, errorMsg.Capacity);
            var list = GetProtoList<lanravan.PersistenceManagerItem>(res, pmItemCount);

            pmItemList = new List<PersistenceManagerItem>();
            foreach (var item in list)
            {
                pmItemList.Add(pmItemFromProto(item));
            }
            return true;
        }

        public bool StoreDocumentLink(Guid id, Guid projectId, lanravan.DocumentLink fileInfo)
        {
            var userBytes = User.ToProtoBuf().ToByteArray();
            var errorMsg = new StringBuilder(255);
            // Stores the serialized link with the current user's bytes. Failure is logged and
            // returns false.
            if (!storeDocumentLink(_pmPtr, id, projectId, fileInfo.ToByteArray(), fileInfo.SerializedSize, userBytes, userBytes.Length, errorMsg, errorMsg.Capacity))
            {
                logger.Error(errorMsg);
                return false;
            }
            return true;
        }

        public lanravan.DocumentLink LoadDocumentLink(Guid id, Guid projectId)
        {
            var userBytes = User.ToProtoBuf().ToByteArray();
            int documentLinkBytesLength = 0;

            var errorMsg = new StringBuilder(255);
            // Parses the returned DocumentLink in place using the reported length.
            var res = loadDocumentLink(_pmPtr, id, projectId, out documentLinkBytesLength, userBytes, userBytes.Length, errorMsg, errorMsg.Capacity);

            return parseProto<lanravan.DocumentLink>(res, documentLinkBytesLength);
        }
        #region Snapshots


        // synchronized on persistence manager object instance
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool StoreSnapshot<T>(IList<T> snapshotList, string appName, Guid projectId, Guid projectVersion) where T : IMessage
        {
            // Runs under the instance lock. It serializes all snapshot messages into concatenated
            // bytes with per-message sizes and stores them under the app name, project, version
            // and firm.
            int[] sizes;
            byte[] snapshotBytes = serializeProtoList(snapshotList, out sizes);
            var errorMsg = new StringBuilder(255);
            if (!storeSnapshot(_pmPtr, snapshotBytes, sizes, snapshotList.Count, appName, projectId, projectVersion, User.FirmId, errorMsg, errorMsg.Capacity))
            {
                logger.Error(errorMsg);
                return false;
            }
            return true;
        }

        // synchronized on persistence manager object instance
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool ReplaceRecordTableRecords(Guid projectId, Guid projectVersion, lanravan.RecordMetadata rmd, List<lanravan.Record> records)
        {
            // Runs under the instance lock. sizes.Length equals records.Count, so the count passed
            // matches the number of concatenated records.
            byte[] rmdBytes = rmd.ToByteArray();
            int[] sizes;
            byte[] recordBytes = serializeProtoList(records, out sizes);

            var errorMsg = new StringBuilder(255);
            bool result = replaceRecordTableRecords(_pmPtr, projectId, projectVersion, User.FirmId, rmdBytes, rmdBytes.Length, recordBytes, sizes, sizes.Length, errorMsg, errorMsg.Capacity);
            if (!result)
            {
                logger.Error(errorMsg);
            }
            return result;
        }

        // synchronized on persistence manager object instance
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool LoadSnapshot<T>(out IList<T> snapshotList, out Guid projectVersion, string appName, Guid projectId) where T : IMessage
        {
            // Runs under the instance lock. It parses count messages of type T from the returned
            // table, and projectVersion comes straight from the native out parameter. It always
            // returns true.
            var requestId = Guid.NewGuid();
            int count = 0;
            var errorMsg = new StringBuilder(255);
            var res = loadSnapshot(_pmPtr, out count, out projectVersion, appName, projectId, User.FirmId, errorMsg, errorMsg.Capacity);
            snapshotList = GetProtoList<T>(res, count);
            return true;
        }
        #endregion
        #endregion
        #endregion
    }
}
