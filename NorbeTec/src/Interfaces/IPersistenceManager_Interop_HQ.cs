/*
 * Declares the interop contract around a raw pointer exposed as RawPtr, with
 * PersistenceManagerPointerChanged raising the new IntPtr so holders of the old one can update. It
 * also groups several other areas: transaction control, per-project queues of pending project
 * diffs and item payloads indexed by sequence number, and record table queries. Further groups
 * cover offline copies of user, credential and project data, access group checks and access scope
 * commands. The last ones handle file info, document links, snapshots and stored records. It
 * extends IQueryResolver and offers both a blocking Query and a cancellable QueryAsync.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Google.ProtocolBuffers;

using lanravan;
using PelteFen;
using PelteFen.Query;

using Guid = System.Guid;
using Record = lanravan.Record;
using RecordTableQuery = PelteFen.Query.RecordTableQuery;
using RecordTableQueryResult = PelteFen.Query.RecordTableQueryResult;

namespace NorbeTec.Interfaces
{
    public interface IPersistenceManager_Interop_HQ : IQueryResolver
    {
        /// <summary>
        /// The new pointer is the event argument; anyone caching RawPtr should take the value from
        /// it.
        /// </summary>
        event EventHandler<System.IntPtr> PersistenceManagerPointerChanged;

        /// <summary>
        /// Declared as a member of this interface, not through an IDisposable base listed here.
        /// </summary>
        void Dispose();

        /// <summary>
        /// User and CacheDirectory are settable instance state; several access scope calls still
        /// take an explicit PelteFen.User.
        /// </summary>
        PelteFen.User User { get; set; }
        string CacheDirectory { get; set; }
        System.IntPtr RawPtr { get; }

        /// <summary>
        /// The three transaction calls take no handle, so a transaction is tied to the instance;
        /// pair each start with a commit or a rollback.
        /// </summary>
        void StartTransaction();
        void CommitTransaction();
        void RollbackTransaction();

        bool StoreProjectDiffList(IList<ProjectDiff> projectDiffList,
                                    int sequenceNum, Guid projectId, Guid projectVersion);


        /// <summary>
        /// Takes one bool and returns nothing, so the policy is held on the instance.
        /// </summary>
        void SetRecordTableVersioningPolicy(bool isVersioned);


        PersistenceManagerResult QueryRecordTable(Guid projectId, RecordQuery recordQuery);


        /// <summary>
        /// QueryAsync is the cancellable counterpart of Query, taking the same RecordTableQuery
        /// plus a CancellationToken.
        /// </summary>
        System.Threading.Tasks.Task<RecordTableQueryResult> QueryAsync(RecordTableQuery theQuery, System.Threading.CancellationToken token);
        RecordTableQueryResult Query(RecordTableQuery theQuery);

        RecordMetadata GetRecordTable(Guid projectId, Guid projectVersion, Guid firmId, Guid rmdId);

        Guid GetStreamHead(Guid projectId);
        bool StoreProject(Project project_pb);
        /// <summary>
        /// StoreProject and SetStreamHead both take a whole Project message and report a bool,
        /// while GetStreamHead returns only a Guid for a project id.
        /// </summary>
        bool SetStreamHead(Project project_pb);

        /// <summary>
        /// Pending project diffs form a per-project queue with these calls: count, add one, load
        /// one by seqNum, load up to maxSize from seqStart, load all, and delete all.
        /// </summary>
        int NumPendingProjectDiffsForProject(Guid projectId);

        bool AddPendingProjectDiffToProject(Guid projectId, ProjectDiff projectDiff);

        // Returns null if not found
        ProjectDiff LoadPendingProjectDiffForProject(Guid projectId, int seqNum);

        List<ProjectDiff> LoadLimitedPendingProjectDiffsForProject(Guid projectId,
                                                                   int seqStart,
                                                                   int maxSize);

        List<ProjectDiff> LoadAllPendingProjectDiffs(Guid projectId);

        bool DeletePendingProjectDiffsForProject(Guid projectId);


        /// <summary>
        /// Payloads follow the diff queue pattern but add page-based loading and deleting a single
        /// entry by sequence number.
        /// </summary>
        int NumPendingPMItemPayloadsForProject(Guid projectId);

        bool AddPendingPMItemPayloadToProject(Guid projectId, PersistenceManagerItemPayload payload);

        // Returns null if not found
        PersistenceManagerItemPayload LoadPendingPMItemPayloadForProject(Guid projectId, int seqNum);

        /// <summary>
        /// Pages by pageStart and pageSize, while the Limited variant below starts from a sequence
        /// number; don't treat the two start values as interchangeable.
        /// </summary>
        List<PersistenceManagerItemPayload> LoadPendingPMItemPayloadsForProject(Guid projectId,
                                                                               int pageStart,
                                                                               int pageSize);

        List<PersistenceManagerItemPayload> LoadLimitedPendingPMItemPayloadsForProject(Guid projectId,
                                                                   int seqStart,
                                                                   int maxSize);

        bool DeletePendingPMItemPayloadsForProject(Guid projectId);

        bool DeletePendingPMItemPayloadForProject(Guid projectId, int sequenceNum);


        Record GetRecordProtobuf(Guid projectId, Guid instanceId, FieldMetadata fmdInstanceId, Guid tableId, string recordType);


        /// <summary>
        /// Users and credentials are keyed by user name, project info by a free string key; each
        /// kind has an add, a load and a Validate call returning bool, and AddOfflineTeam returns
        /// nothing.
        /// </summary>
        bool AddOfflineUserCredentials(string userName, UserCredentials userCredentials);
        bool AddOfflineUserResponse(string userName, lanravan.User user);
        bool AddOfflineProjectInfo(string key, ProjectInfo projectInfo);

        void AddOfflineTeam(Guid groupId, string name, lanravan.User user);

        UserCredentials LoadOfflineUserCredentialsResponse(string userName);

        /// <summary>
        /// Returns a list for one key while AddOfflineProjectInfo adds one ProjectInfo at a time,
        /// so one key can hold several entries.
        /// </summary>
        List<ProjectInfo> LoadOfflineProjectInfoResponses(string key);

        lanravan.User LoadOfflineUserResponse(string userName);

        bool ValidateOfflineUserData(string userName);

        bool ValidateOfflineUserCredentialData(string userName);

        bool ValidateOfflineProjectInfoData(string key);

        /// <summary>
        /// Values come back as strings whatever the field type; whereFmd and whereVal add one
        /// column filter to what LoadUniqueFieldValues returns.
        /// </summary>
        List<string> LoadUniqueFieldValuesWhereColumn(Guid projectId, Guid projectVersion, Guid firmId, Guid tableId, FieldMetadata fmd,
            FieldMetadata whereFmd, string whereVal);

        List<string> LoadUniqueFieldValues(Guid projectId, Guid projectVersion, Guid firmId, Guid tableId, FieldMetadata fmd);

        int GetRecordCountAll(Guid projectId, Guid projectVersion, Guid tableId);

        int GetRecordCountFiltered(Guid projectId, Guid projectVersion, Guid tableId, string filter);

        /// <summary>
        /// Sync, Read and Write come in matching triples: a group id list, a HasAccess check that
        /// also takes projectId, and a HasException check that does not.
        /// </summary>
        List<Guid> GetAccessGroupIdList_Sync( Guid id, Guid version );

        List<Guid> GetAccessGroupIdList_Read( Guid id, Guid version );

        List<Guid> GetAccessGroupIdList_Write( Guid id, Guid version );

        bool HasAccess_Sync( Guid id, Guid version, Guid projectId );
        bool HasException_Sync( Guid id, Guid version );
        bool HasAccess_Read( Guid id, Guid version, Guid projectId );
        bool HasException_Read( Guid id, Guid version );
        bool HasAccess_Write( Guid id, Guid version, Guid projectId );
        bool HasException_Write( Guid id, Guid version );

        /// <summary>
        /// Takes the initial command list and passes back through the out parameter the ones not
        /// yet executed; check the bool first.
        /// </summary>
        bool GetUnexecutedAccessScopeCommandList(
            List<AccessScopeCommand> initialAscList,
            out List<lanravan.AccessScopeCommand> unexecutedAscList );

        bool StoreAccessScopeCommand(lanravan.AccessScopeCommand asc);

        bool StoreAccessScopeCommands(List<lanravan.AccessScopeCommand> ascList);

        bool ExecuteAccessScopeCommands(List<lanravan.AccessScopeCommand> readyToExecuteList);

        bool GetAccessScopeCommandList (
            Guid dbId, lanravan.AccessScopeCommand.Types.DB_Type dbType,
            PelteFen.User user,
            out List<lanravan.AccessScopeCommand> ascList );

        bool GetPendingAccessScopeCommandList(
            PelteFen.User user,
            out List<lanravan.AccessScopeCommand> ascList);

        bool ResetAccess();

        Guid GetLastReceivedASCId();

        bool IsAccessScopeCommandExecuted(lanravan.AccessScopeCommand asc,
                                                PelteFen.User user);

        bool LoadAccessScopeCommand(Guid ascId,
                                    Guid dbId,
                                    AccessScopeCommand.Types.DB_Type dbType,
                                    out AccessScopeCommand asc );

        bool GetAccessGroupList(
            EditAccessGroup.Types.AccessGroupType type,
            out List<AccessGroup> accessGroups);

        /// <summary>
        /// The out list comes after projectId here but first in GetDocumentLinkList.
        /// </summary>
        bool GetFileInfoListForProject(Guid projectId,
                                       out
                                       List<PersistenceManagerItem>
                                       pmItemList);

        bool StoreFileInfo(Guid id, Guid version, Guid projectId,
                           FileInfo fileInfo);

        FileInfo LoadFileInfo(Guid id, Guid version, Guid projectId);

        bool GetDocumentLinkList(out List<PersistenceManagerItem> pmItemList, Guid projectId);

        bool StoreDocumentLink(Guid id, Guid projectId, DocumentLink docLink);

        DocumentLink LoadDocumentLink(Guid id, Guid projectId);

        /// <summary>
        /// Despite the name byteArrayList, the list holds IMessage values; LoadSnapshot also passes
        /// back the projectVersion stored with them.
        /// </summary>
        bool StoreSnapshot<T>(IList<T> byteArrayList, string appName, Guid projectId, Guid projectVersion)
               where T : IMessage;

        bool LoadSnapshot<T>(out IList<T> byteArrayList, out Guid projectVersion, string appName, Guid projectId)
            where T : IMessage;

        bool ReplaceRecordTableRecords(Guid projectId, Guid projectVersion, RecordMetadata rmd, List<Record> records);

        /// <summary>
        /// StoreRecord, RetrieveStoredRecords and DeleteStoredRecords work per project with no
        /// version, unlike ReplaceRecordTableRecords.
        /// </summary>
        bool StoreRecord(Guid projectId, Record record);
        List<Record> RetrieveStoredRecords(Guid projectId);

        bool DeleteStoredRecords(Guid projectId);
    }
}
