/*
 * Keeps a local SQLite cache of scene diff streams, scene graph info, baked nodes, mesh data,
 * object properties, project records, access scopes and user settings, calling the native SQLite
 * API directly through raw handles. Every public call first opens or reuses one of four database
 * kinds (master, per-firm directory, per-project, per-scene). Each kind gets its tables the first
 * time its file is created, and the call then prepares, binds, steps and finalizes statements
 * through the shared helpers near the end. Connection handles are cached per file, instance and
 * thread, and are closed together on Dispose. Version-dependent reads walk a scene's revision
 * history from newest to oldest and take the first version that holds a row.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System;
using System.Data.SQLite;
using Google.ProtocolBuffers;
using System.Security;
using PelteFen;
using PelteFen.ObjectProperty;

namespace NorbeTec
{
    /// <summary>
    /// Persistence Manager using SQLite.
    /// </summary>
    public partial class PersistenceManager_SQL : NorbeTec.Interfaces.IPersistenceManager, IDisposable
    {
        // logger
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        // utf8 encoder
        static System.Text.Encoding _utf8 = new System.Text.UTF8Encoding();

        // time stamp format for storing server timestamp
        private static readonly string dateFormatStr = "yyyy-MM-ddTHH:mm:ss";

        // schema version written into newly created databases
        private const int _actualSchemaVersion = 68;

        /////////////////////////////////////////////////////////////////////////////////////
        //
        //         PersistenceManager
        //
        /////////////////////////////////////////////////////////////////////////////////////

        private static int database_busy_timeout_ms = 60 * 1000;

        /// <summary>
        /// Root folder that is joined directly to every database file name with no separator added,
        /// so it has to end with a path separator for the files to land inside it.
        /// </summary>
        private string cacheDirectory;
        private User user;
        /// <summary>
        /// Random per instance and part of every connection key, so two managers over the same
        /// cache folder never share or close each other's SQLite handles.
        /// </summary>
        private Guid pmToken;
        /// <summary>
        /// Revision-history cache built with a reference back to this manager; every version walk
        /// in the object-property and mesh-data lookups takes its newest-to-oldest version list
        /// from here.
        /// </summary>
        private SceneGraphRevisionHistoryCache sgHistoryCache;
        /// <summary>
        /// Set once Dispose has closed the handles, so a second Dispose call does nothing.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Helper that serves node, tag and child-id loads and the explode steps that fill the
        /// property and mesh tables; it is null for instances made with the one-argument
        /// constructor, and the node and tag loaders check for that.
        /// </summary>
        private PersistenceManagerInterop pmInterop;

        /// <summary>
        /// Constructor, used to create a new blank database if needed.
        /// </summary>
        public PersistenceManager_SQL(string cacheDirectory) : this(cacheDirectory, new User())
        {
            // Releases and clears the helper that the chained constructor has just created, so
            // this instance reports failure from LoadSceneGraphNode and LoadSceneGraphTags, and
            // Dispose has no helper to release.
            this.pmInterop.Dispose();
            this.pmInterop = null;
        }

        /// <summary>
        /// Open native connection handles, keyed by the string from getSQLiteConnectionName;
        /// because that key includes the thread id, each thread that touches a file opens its own
        /// handle, and all of them stay open until Dispose.
        /// </summary>
        private Dictionary<string, IntPtr> databaseConnectionNameMap = new Dictionary<string, IntPtr>();
        /// <summary>
        /// Constructor, used to create a new blank database if needed.
        /// </summary>
        public PersistenceManager_SQL(string cacheDirectory, User user)
        {
            this.pmInterop = new PersistenceManagerInterop(cacheDirectory, user);
            this.cacheDirectory = cacheDirectory;
            this.user = user;

            this.pmToken = System.Guid.NewGuid();

            // SQLite creates a missing database file when it opens it but does not create missing
            // folders, so the cache folder must exist before the master database is opened below.
            if (!Directory.Exists(cacheDirectory))
            {
                Directory.CreateDirectory(cacheDirectory);
            }

            this.sgHistoryCache = new SceneGraphRevisionHistoryCache(this);

            // Opening the master database here means a fresh cache folder gets its master file and
            // tables at construction time rather than on first use; the returned handle is only
            // cached in the map, not kept in a field.
            openRALDEVANMasterDatabase();
        }

        /// <summary>
        /// Implementation of IDisposable interface so the destructor can call
        /// the dispose method, while outside code can call dispose directly.
        /// </summary>
        public void Dispose()
        {
            // Runs the full release path; SuppressFinalize keeps the runtime from queuing this
            // object for finalization once the handles are already closed.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose method for releasing resources.
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing)
        {
            // The guard makes repeated Dispose calls harmless; without it each cached handle would
            // be passed to sqlite3_close a second time.
            if (!this._disposed)
            {
                // The managed helper is released only on the explicit path; the native handles
                // below are closed on either path.
                if (disposing)
                {
                    if (this.pmInterop != null)
                    {
                        this.pmInterop.Dispose();
                    }
                }           
                // Closes every cached handle, including handles opened from other threads, because
                // the map holds the keys of all of them.
                foreach (IntPtr db in this.databaseConnectionNameMap.Values)
                {
                    SQLiteNativeMethods.sqlite3_close(db);
                }
                this._disposed = true;
            }                   
        }

        /// <summary>
        /// Store a SceneGraphDiffList.
        /// Multiple diffs from a single source may be stored in the same table. A diff
        /// is uniquely defined by the combination of the pair (version, applyToVersion)
        /// and sequenceNum. Technically, version is sufficient by itself, but applyToVersion
        /// is included as a sanity check, and sequenceNum is used for loading items in the
        /// correct order.
        /// </summary>
        /// <param name="diffList">the SceneGraphDiffList</param>
        /// <param name="diffStreamId">the diff stream identifier</param>
        /// <param name="streamType">SceneGraphStreamInfo.StreamType</param>
        /// <param name="streamInfo">the SceneGraphStreamInfo in process of being built</param>
        /// <param name="user">who is storing this diff list</param>
        public void WriteDiffStream(lanravan.SceneGraphDiffList diffList, Guid diffStreamId, SceneGraphStreamInfo.StreamType streamType, SceneGraphStreamInfo streamInfo, Guid projectId, User user, out PersistenceManagerItem pmItem)
        {
            // Starts with an empty item so callers get a non-null value even when the stream was
            // already stored and nothing is written.
            pmItem = new PersistenceManagerItem();

            // The protobuf guid wrappers are converted to System.Guid so they can be compared with
            // the stream info and bound as braced text.
            Guid sceneId = lanravan.Guid.Convert(diffList.SceneId);
            Guid applyToVersion = lanravan.Guid.Convert(diffList.ApplyToVersion);
            Guid resultingVersion = lanravan.Guid.Convert(diffList.ResultingVersion);

            // confirm that we have the correct scene and version
            if (!(sceneId.Equals(streamInfo.id) && resultingVersion.Equals(streamInfo.version)))
            {
                // Both the scene id and the resulting version must match the stream info being
                // built; a diff list from another scene or version stops the whole write before
                // any database is opened.
                throw new PersistenceManagerException("failed: sceneId == sceneGraphStreamInfo.id && resultingVersion == sceneGraphStreamInfo.version");
            }

            // Always false here, so the proxy check in storeSceneGraphDiffList never throws for
            // writes that come through this method.
            bool isProxy = false;

            // store the diff if we haven't done it already
            if (!streamInfo.isAlreadyStored)
            {                
                PersistenceManagerResult result = null;

                switch (streamType)
                {
                    case SceneGraphStreamInfo.StreamType.STREAM_TYPE_MeshNode:
                        // The sequence number is the matching counter in streamInfo minus one, so
                        // the counter must already count this list: a stream info that reports 3
                        // node diff lists stores this one as sequence 2, the index
                        // loadSceneGraphDiffList later asks for.
                        result = StoreSceneGraphNodeDiffList(sceneId, resultingVersion, applyToVersion, projectId, diffList, streamInfo.numNodeDiffLists - 1, user, isProxy, out pmItem);
                        break;
                    case SceneGraphStreamInfo.StreamType.STREAM_TYPE_MeshData:
                        result = StoreSceneGraphMeshDataDiffList(sceneId, resultingVersion, applyToVersion, projectId, diffList, streamInfo.numMeshDataDiffLists - 1, user, isProxy, out pmItem);
                        break;
                    case SceneGraphStreamInfo.StreamType.STREAM_TYPE_ObjectProperty:
                        result = StoreSceneGraphObjectPropertyDiffList(sceneId, resultingVersion, applyToVersion, projectId, diffList, streamInfo.numObjectPropertyDiffLists - 1, user, isProxy, out pmItem);
                        break;
                    default:
                        // An unknown stream type becomes a failed result and then the exception
                        // below, so callers see one exception type for every failure in this
                        // method.
                        result = new PersistenceManagerResult(false, "Unexpected stream type");
                        break;
                }                    

                if (!result.Success)
                {
                    throw new PersistenceManagerException(result.Message);
                }
            }
        }

        /// <summary>
        /// Store the SceneGraphInfo for a scene graph.
        /// </summary>
        /// <param name="id">scene guid</param>
        /// <param name="version">version guid</param>
        /// <param name="sceneName">scene name</param>
        /// <param name="projectId">projectId</param>
        /// <param name="sgInfo">SceneGraphInfo protobuffer</param>
        /// <param name="user">who is storing this data</param>
        public void StoreSceneGraphInfo(Guid id, Guid version, string sceneName, Guid projectId, lanravan.SceneGraphInfo sgInfo, User user)
        {
            // Opening the scene's database creates the file and all scene tables if this is the
            // first write for that scene.
            IntPtr db = this.openSceneGraphDatabase(id, user);

            IntPtr query_insertOrReplace;
            // The column order of the statement text decides what bind indexes 1 to 13 below mean;
            // the two must change together.
            this.prepareQuery(SceneGraphDatabase.GetQueryText_ReplaceIntoSceneGraphInfo(), db, out query_insertOrReplace);

            // set up bindings
            this.bindGuid(query_insertOrReplace, 1, id);
            this.bindGuid(query_insertOrReplace, 2, version);
            Guid prevVersion = lanravan.Guid.Convert(sgInfo.PreviousVersion);
            if (version.Equals(prevVersion))
            {
                // A version that names itself as its own previous version is only reported on the
                // console; the row is still written.
                System.Console.WriteLine("WARNING!!!!!   StoreSceneGraphInfo() version == previousVersion");
            }
            this.bindGuid(query_insertOrReplace, 3, prevVersion);
            // The unsigned fingerprint is reinterpreted as a signed 64-bit value; for example 2^63
            // is stored as long.MinValue, and LoadSceneGraphInfo casts it back to 2^63, so the
            // bits round-trip.
            this.bindLong(query_insertOrReplace, 4, (long)sgInfo.Fingerprint);
            this.bindInt(query_insertOrReplace, 5, sgInfo.NumNodeDiffLists);
            this.bindInt(query_insertOrReplace, 6, sgInfo.NumMeshDataDiffLists);
            this.bindInt(query_insertOrReplace, 7, sgInfo.NumObjectPropertyDiffLists);
            this.bindInt(query_insertOrReplace, 8, sgInfo.NumBakedNodeDiffLists);
            this.bindInt(query_insertOrReplace, 9, sgInfo.NumBakedMeshDataDiffLists);
            this.bindInt(query_insertOrReplace, 10, sgInfo.NumBakedObjectPropertyDiffLists);
            // Stored as 0 or 1, since SQLite has no boolean column type.
            this.bindInt(query_insertOrReplace, 11, sgInfo.IsProxy ? 1 : 0);
            this.bindInt(query_insertOrReplace, 12, sgInfo.SerializedSize);
            this.bindInt(query_insertOrReplace, 13, sgInfo.GuidGenerationMode);

            // execute query
            this.exec(query_insertOrReplace);

            // finalize the query
            SQLiteNativeMethods.sqlite3_finalize(query_insertOrReplace);

            // catalog this entry
            addSceneGraphCatalogEntry(id, version, sceneName, projectId, user);
        }

        /// <summary>
        /// Load SceneGraphInfo. Since this is the first part of the SceneGraph
        /// loaded, and the SceneGraphInfo identifies the version being loaded,
        /// SceneGraphInfo(version) is NOT checked: SceneGraphInfo(*) is
        /// fetched here.
        /// </summary>
        /// <param name="id">scene guid</param>
        /// <param name="version">version guid</param>
        /// <param name="user">who is loading this data</param>
        /// <returns>SceneGraphInfo protocol buffer</returns>
        public lanravan.SceneGraphInfo LoadSceneGraphInfo(Guid id, Guid version, User user)
        {
            // sanity check: applyToVersion == Guid.Empty means this is the first version of a
            // scene graph, and we don't have to open the db and query anything
            if (version == Guid.Empty)
            {
                // Guid.Empty never names a stored version, so the scene database is neither opened
                // nor created for it, and the caller gets null.
                return null;
            }

            IntPtr db = this.openSceneGraphDatabase(id, user);

            IntPtr query_selectSceneGraphInfo;
            string queryText = SceneGraphDatabase.GetQueryText_SelectSceneGraphInfo();
            // Fields are read below by column index, so they follow the column order of the SELECT
            // text that SceneGraphDatabase returns.
            this.prepareQuery(queryText, db, out query_selectSceneGraphInfo);

            // bindings
            this.bindGuid(query_selectSceneGraphInfo, 1, id);
            this.bindGuid(query_selectSceneGraphInfo, 2, version);

            // allocations
            lanravan.SceneGraphInfo.Builder sgInfo_builder = lanravan.SceneGraphInfo.CreateBuilder();

            // execute query and process results
            bool tryStep = true;
            int numRows = 0;
            while (tryStep)
            {
                // Steps until SQLITE_DONE; any other code, such as busy after the timeout or an
                // I/O error, becomes an SQLiteException that carries the connection.
                int rc = SQLiteNativeMethods.sqlite3_step(query_selectSceneGraphInfo);
                if (rc == SQLiteNativeMethods.SQLITE_ROW)
                {
                    numRows++;
                    // get items in table order
                    sgInfo_builder.Id = lanravan.Guid.Convert(id);
                    sgInfo_builder.Version = lanravan.Guid.Convert(version);
                    String s = UTF8ToString(SQLiteNativeMethods.sqlite3_column_text(query_selectSceneGraphInfo, 2), -1);
                    // The previous version is stored as braced text, which the Guid constructor
                    // accepts; a NULL column would come back as an empty string and make this
                    // throw.
                    sgInfo_builder.PreviousVersion = lanravan.Guid.Convert(new System.Guid(s));
                    sgInfo_builder.Fingerprint = (ulong)SQLiteNativeMethods.sqlite3_column_int64(query_selectSceneGraphInfo, 3);
                    sgInfo_builder.NumNodeDiffLists = SQLiteNativeMethods.sqlite3_column_int(query_selectSceneGraphInfo, 4);
                    sgInfo_builder.NumMeshDataDiffLists = SQLiteNativeMethods.sqlite3_column_int(query_selectSceneGraphInfo, 5);
                    sgInfo_builder.NumObjectPropertyDiffLists = SQLiteNativeMethods.sqlite3_column_int(query_selectSceneGraphInfo, 6);
                    sgInfo_builder.NumBakedNodeDiffLists = SQLiteNativeMethods.sqlite3_column_int(query_selectSceneGraphInfo, 7);
                    sgInfo_builder.NumBakedMeshDataDiffLists = SQLiteNativeMethods.sqlite3_column_int(query_selectSceneGraphInfo, 8);
                    sgInfo_builder.NumBakedObjectPropertyDiffLists = SQLiteNativeMethods.sqlite3_column_int(query_selectSceneGraphInfo, 9);
                    sgInfo_builder.GuidGenerationMode = SQLiteNativeMethods.sqlite3_column_int(query_selectSceneGraphInfo, 10);
                }
                else if (rc == SQLiteNativeMethods.SQLITE_DONE)
                {
                    tryStep = false;
                }
                else
                {
                    throw new SQLiteException(rc, db);
                }
            }

            // finalize the query
            SQLiteNativeMethods.sqlite3_finalize(query_selectSceneGraphInfo);

            // sanity checks
            if (numRows != 1)
            {
                // Zero rows (version not cached) and several rows both give null, so callers can't
                // tell the two cases apart from the result.
                return null;
            }

            return sgInfo_builder.Build();
        }

        /// <summary>
        /// Finds the project a scene version was catalogued under, using the firm catalog rather
        /// than the scene's own database.
        /// </summary>
        public Guid GetModelStreamProjectId(Guid id, Guid version, User user)
        {
            // The catalog lives in the user's firm directory database, which is created with its
            // tables if it does not exist yet.
            IntPtr db = this.openFirmDirectoryDatabase(user.FirmId, user);

            // prepare query
            IntPtr querySelectProjectIdFromVersion;
            // The ids are pasted into the SQL in the same '{...}' lowercase form that bindGuid
            // writes, so the text comparison matches the stored values.
            this.prepareQuery("SELECT project_id FROM SceneGraphCatalog WHERE id='{" + id.ToString() + "}' AND version='{" + version.ToString() + "}'", db, out querySelectProjectIdFromVersion);

            // execute query and process results
            bool trySelect = true;
            int numRows = 0;
            // Stays Guid.Empty when the catalog has no row for this id and version; if several
            // rows match, the last one stepped wins.
            System.Guid ret = System.Guid.Empty;
            while (trySelect)
            {
                int rc = SQLiteNativeMethods.sqlite3_step(querySelectProjectIdFromVersion);
                if (rc == SQLiteNativeMethods.SQLITE_ROW)
                {
                    numRows++;
                    // get items in table order
                    String s = UTF8ToString(SQLiteNativeMethods.sqlite3_column_text(querySelectProjectIdFromVersion, 0), -1);
                    ret = new System.Guid(s);
                }
                else if (rc == SQLiteNativeMethods.SQLITE_DONE)
                {
                    trySelect = false;
                }
                else
                {
                    throw new SQLiteException(rc, db);
                }
            }

            // cleanup
            SQLiteNativeMethods.sqlite3_finalize(querySelectProjectIdFromVersion);

            return ret;
        }

        /// <summary>
        /// Reads the revision metadata kept in the firm catalog for one scene version; every out
        /// value starts at a default and keeps it when no row matches.
        /// </summary>
        public PersistenceManagerResult GetModelStreamRevisionInfo(Guid id, Guid version, User user, 
            out DateTime timestamp, out Guid createdByUserId, out string createdByUserName, 
            out string sourceFileName, out string revisionNote, out Guid sourceFingerprintId)
        {
            // initialize our values
            timestamp = System.DateTime.MinValue;
            createdByUserId = System.Guid.Empty;
            createdByUserName = string.Empty;
            sourceFileName = string.Empty;
            revisionNote = string.Empty;
            sourceFingerprintId = System.Guid.Empty;

            // prepare query
            IntPtr db = this.openFirmDirectoryDatabase(user.FirmId, user);
            IntPtr queryRevInfo;
            this.prepareQuery("SELECT timestamp, created_by, created_by_name, source_file_name, revision_note, source_fingerprint_id FROM SceneGraphCatalog WHERE id='{" + id.ToString() + "}' AND version='{" + version.ToString() + "}'", db, out queryRevInfo);

            // execute query and process results
            bool trySelect = true;
            int numRows = 0;

            while (trySelect)
            {
                int rc = SQLiteNativeMethods.sqlite3_step(queryRevInfo);
                if(rc == SQLiteNativeMethods.SQLITE_ROW)
                {
                    numRows++;
                    // get items in table order
                    timestamp = System.DateTime.Parse(UTF8ToString(SQLiteNativeMethods.sqlite3_column_text(queryRevInfo, 0), -1));
                    createdByUserId = new System.Guid(UTF8ToString(SQLiteNativeMethods.sqlite3_column_text(queryRevInfo, 1), -1));
                    createdByUserName = UTF8ToString(SQLiteNativeMethods.sqlite3_column_text(queryRevInfo, 2), -1);
                    sourceFileName = UTF8ToString(SQLiteNativeMethods.sqlite3_column_text(queryRevInfo, 3), -1);
                    revisionNote = UTF8ToString(SQLiteNativeMethods.sqlite3_column_text(queryRevInfo, 4), -1);
                    try {
                        // The fingerprint column can be empty or NULL, for example on rows written
                        // by addSceneGraphCatalogEntry, which does not set it; UTF8ToString then
                        // returns an empty string, the Guid constructor throws, and the value
                        // falls back to Guid.Empty.
                        sourceFingerprintId = new System.Guid(UTF8ToString(SQLiteNativeMethods.sqlite3_column_text(queryRevInfo, 5), -1));
                    } catch (Exception) {
                        sourceFingerprintId = Guid.Empty;
                    }
                }
                else if(rc == SQLiteNativeMethods.SQLITE_DONE)
                {
                    trySelect = false;
                }
                else
                {
                    throw new SQLiteException(rc, db);
                }
            }

            SQLiteNativeMethods.sqlite3_finalize(queryRevInfo);

            // sanity checks
            if(numRows > 1)
			{
				// Only duplicate rows are errors; zero rows still returns success with the
				// defaults set above.
				throw new PersistenceManagerException("query returned expected numRows");
			}
            return new PersistenceManagerResult(true, string.Empty);
        }

        public void SetModelStreamRevisionInfo(Guid id, Guid version, User user, 
            string createdByUserName, string sourceFileName, string revisionNote, Guid sourceFingerprintId)
        {
            // prepare queries
            IntPtr db = this.openFirmDirectoryDatabase(user.FirmId, user);
            IntPtr queryUpdateRevInfo;
            // The named parameters are still bound by position, in the order they appear in the
            // text: the four values first, then id and version from the WHERE clause.
            this.prepareQuery("UPDATE SceneGraphCatalog SET created_by_name = :created_by_name, source_file_name = :source_file_name, " +
                "revision_note = :revision_note, source_fingerprint_id = :source_fingerprint_id WHERE id = :id AND version = :version", db, out queryUpdateRevInfo);

            this.bindString(queryUpdateRevInfo, 1, createdByUserName);
            this.bindString(queryUpdateRevInfo, 2, sourceFileName);
            this.bindString(queryUpdateRevInfo, 3, revisionNote);
            // Bound through bindString, so this guid is stored without braces, unlike values
            // written by bindGuid; the Guid constructor in GetModelStreamRevisionInfo accepts both
            // forms.
            this.bindString(queryUpdateRevInfo, 4, sourceFingerprintId.ToString());
            this.bindGuid(queryUpdateRevInfo, 5, id);
            this.bindGuid(queryUpdateRevInfo, 6, version);

            // Changes only an existing catalog row; when none matches, the statement still
            // finishes with SQLITE_DONE and nothing changes.
            this.exec(queryUpdateRevInfo);
            SQLiteNativeMethods.sqlite3_finalize(queryUpdateRevInfo);
        }

        /// <summary>
        /// Get a list of all the scene graphs saved using this persistence
        /// manager.
        /// </summary>
        /// <param name="user">who is loading this data</param>
        /// <returns>a list of PersistenceManagerItem protocol buffers</returns>
        public List<PersistenceManagerItem> GetSceneGraphList(User user)
        {
            throw new PersistenceManagerException("Not Implemented.");
        }

        /// <summary>
        /// Check if the Persistence Manager contains a scene graph specified by
        /// a unique scene graph identifer and version.
        /// </summary>
        /// <param name="id">scene guid</param>
        /// <param name="version">version guid</param>
        /// <param name="user">who is loading this data</param>
        /// <returns>true if the PM contains</returns>
        public bool ContainsSceneGraph(Guid id, Guid version, User user)
        {
            // Answers from the scene's own SceneGraphInfo table, not the firm catalog; opening
            // that database creates it when the scene has never been cached.
            return this.ContainsSceneGraphInfo(id, version, user);
        }

        public List<PersistenceManagerItem> GetAllDataStreamsInProject(Guid projectId, User user)
        {
            // The ids come back deduplicated from the catalog, and each is then resolved to its
            // newest version by timestamp.
            List<Guid> idList = GetSceneGraphIdListForProject(projectId, user);

            List<PersistenceManagerItem> pmItems = new List<PersistenceManagerItem>();

            foreach (Guid id in idList)
            {
                PersistenceManagerItem pmItem = new PersistenceManagerItem();
                // The name, timestamp and creator name are written straight into the item's fields
                // through the out parameters.
                Guid version = GetLatestVersionOfSceneGraph(id, user, out pmItem.name, out pmItem.timestamp, out pmItem.createdByName);

                // An id whose catalog rows never pass the timestamp test yields Guid.Empty and is
                // left out of the result.
                if (version != Guid.Empty)
                {
                    pmItem.id = id;
                    pmItem.version = version;

                    pmItems.Add(pmItem);
                }
            }

            return pmItems;
        }

        /// <summary>
        /// Returns the catalogued version with the newest timestamp for a scene, plus that row's
        /// name, timestamp and creator name; Guid.Empty and empty strings when the scene is not
        /// catalogued.
        /// </summary>
        public Guid GetLatestVersionOfSceneGraph(Guid sceneId, User user, out string name, out System.DateTime timestamp, out String createdBy)
        {
            IntPtr db = this.openFirmDirectoryDatabase(user.FirmId, user);
            IntPtr querySelectGuidTimestamp;

            // Every catalog row for the scene is read, one per version, and the newest is picked
            // in code rather than with ORDER BY.
            this.prepareQuery("SELECT version,name,timestamp,created_by_name FROM SceneGraphCatalog WHERE id='{" + sceneId.ToString() + "}'", db, out querySelectGuidTimestamp);

            timestamp = System.DateTime.MinValue;
            Guid version = Guid.Empty;
            name = string.Empty;
            createdBy = string.Empty;

            bool trySelect = true;
            while (trySelect)
            {
                int rc = SQLiteNativeMethods.sqlite3_step(querySelectGuidTimestamp);
                if (rc == SQLiteNativeMethods.SQLITE_ROW)
                {
                    DateTime timestamp2 = DateTime.Parse(UTF8ToString(SQLiteNativeMethods.sqlite3_column_text(querySelectGuidTimestamp, 2), -1));
                    // The comparison is strict, so among equal timestamps the first row stepped is
                    // kept; timestamps have one-second precision, so two versions catalogued in
                    // the same second tie. For example, rows at 10:00:00 and 10:05:00 give the
                    // 10:05:00 version.
                    if (timestamp2.CompareTo(timestamp) > 0)
                    {
                        timestamp = timestamp2;
                        version = new System.Guid(UTF8ToString(SQLiteNativeMethods.sqlite3_column_text(querySelectGuidTimestamp, 0), -1));
                        name = UTF8ToString(SQLiteNativeMethods.sqlite3_column_text(querySelectGuidTimestamp, 1), -1);
                        createdBy = UTF8ToString(SQLiteNativeMethods.sqlite3_column_text(querySelectGuidTimestamp, 3), -1);
                    }
                }
                else if (rc == SQLiteNativeMethods.SQLITE_DONE)
                {
                    trySelect = false;
                }
                else
                {
                    throw new SQLiteException(rc, db);
                }
            }

            SQLiteNativeMethods.sqlite3_finalize(querySelectGuidTimestamp);

            return version;
        }

        public List<Guid> GetSceneGraphIdListForProject(Guid projectId, User user)
        {
            IntPtr db = this.openFirmDirectoryDatabase(user.FirmId, user);
            IntPtr querySelectProjectHeads;

            // The catalog holds one row per scene version, so the same scene id appears many
            // times; the set keeps each id once, and the returned list follows the set's order,
            // not a sorted one.
            this.prepareQuery("SELECT id FROM SceneGraphCatalog WHERE project_id ='{" + projectId.ToString() + "}'", db, out querySelectProjectHeads);

            bool trySelect = true;
            HashSet<Guid> idSet = new HashSet<Guid>();
            while (trySelect)
            {
                int rc = SQLiteNativeMethods.sqlite3_step(querySelectProjectHeads);
                if (rc == SQLiteNativeMethods.SQLITE_ROW)
                {
                    idSet.Add(new System.Guid(UTF8ToString(SQLiteNativeMethods.sqlite3_column_text(querySelectProjectHeads, 0), -1)));
                }
                else if (rc == SQLiteNativeMethods.SQLITE_DONE)
                {
                    trySelect = false;
                }
                else
                {
                    throw new SQLiteException(rc, db);
                }
            }

            SQLiteNativeMethods.sqlite3_finalize(querySelectProjectHeads);
            return new List<Guid>(idSet);
        }

        /// <summary>
        /// Load a SceneGraph from multiple SceneGraphDiffLists. The data is
        /// stored in multiple tables. An empty SceneGraph protocol buffer is
        /// constructed, and each diff list is unpacked and inserted into
        /// the empty SceneGraph memory structure consecutively.
        /// </summary>
        /// <param name="id">the scene graph id</param>
        /// <param name="version">the scene graph version</param>
        /// <param name="user">who is loading this data</param>
        /// <returns>SceneGraph protocol buffer</returns>
        public lanravan.SceneGraph LoadSceneGraphFromDiffStreams(Guid id, Guid version, User user)
        {
            throw new PersistenceManagerException("Not Implemented.");
            
        }

        /// <summary>
        /// Load the mesh data DiffList.
        /// </summary>
        /// <param name="id">scene id</param>
        /// <param name="version">scene version</param>
        /// <param name="sequenceNum">diff list sequenceNum</param>
        /// <param name="diffList">the output diff list</param>
        /// <param name="user">who is loading this data</param>
        /// <returns></returns>
        public bool LoadMeshDataDiffList(Guid id, Guid version, int sequenceNum, out lanravan.SceneGraphDiffList diffList, User user)
        {
            IntPtr db = this.openSceneGraphDatabase(id, user);
            // Each stream type lives in its own table of the scene database; the loaders differ
            // only in the table name they pass.
            return loadSceneGraphDiffList(id, version, sequenceNum, out diffList, "MeshDataDiffStream", db);
        }

        public bool LoadSceneGraphNodeDiffList(Guid id, Guid version, int sequenceNum, out lanravan.SceneGraphDiffList diffList, User user)
        {
            IntPtr db = this.openSceneGraphDatabase(id, user);
            return loadSceneGraphDiffList(id, version, sequenceNum, out diffList, "SceneGraphNodeDiffStream", db);
        }

        public List<Guid> GetVersionHistoryOldestToNewest(Guid id, Guid version, User user)
        {
            // The history cache builds the version chain; this call only asks for it in
            // oldest-first order.
            return this.sgHistoryCache.GetRevisionHistory(id, version, user).VersionList_OldestToNewest();
        }

        #region SceneGraph

        /// <summary>
        /// Shared by the mesh-data and node loaders; tableName is concatenated into the SQL, so it
        /// must be one of the fixed table names that those callers pass.
        /// </summary>
        private bool loadSceneGraphDiffList(Guid id, Guid version, int sequenceNum, out lanravan.SceneGraphDiffList diffList, string tableName, IntPtr db)
        {
            IntPtr querySelectSceneGraphDiffStream;

            string queryText = "SELECT protobuf_bytes FROM " + tableName + " " +
                "WHERE id = :id AND version = :version AND " +
                "sequence_num = :sequence_num";

            this.prepareQuery(queryText, db, out querySelectSceneGraphDiffStream);

            // bindings
            this.bindGuid(querySelectSceneGraphDiffStream, 1, id);
            this.bindGuid(querySelectSceneGraphDiffStream, 2, version);
            // A diff list is addressed by scene id, version and its sequence number within that
            // version.
            this.bindInt(querySelectSceneGraphDiffStream, 3, sequenceNum);

            // execute query and process results
            bool tryStep = true;
            int numRows = 0;
            diffList = null;

            while (tryStep)
            {
                int rc = SQLiteNativeMethods.sqlite3_step(querySelectSceneGraphDiffStream);
                if (rc == SQLiteNativeMethods.SQLITE_ROW)
                {
                    numRows++;
                    // get items in table order
                    byte[] protobuf_bytes = getBlob(querySelectSceneGraphDiffStream, 0);
                    // If several rows matched, each would be parsed and the last kept, but the
                    // row-count check below throws in that case.
                    diffList = lanravan.SceneGraphDiffList.ParseFrom(protobuf_bytes);
                }
                else if (rc == SQLiteNativeMethods.SQLITE_DONE)
                {
                    tryStep = false;
                }
                else
                {
                    throw new SQLiteException(rc, db);
                }
            }

            // finalize the query
            SQLiteNativeMethods.sqlite3_finalize(querySelectSceneGraphDiffStream);

            // sanity checks
            if (numRows != 1)
            {
                // Exactly one row is required; a missing diff list throws instead of returning
                // false, so this method returns true whenever it returns.
                throw new PersistenceManagerException("query returned unexpected numRows");
            }
            return true;
        }

        #endregion SceneGraph

        #region SceneGraphInfo

        /// <summary>
        /// True if the SceneGraphInfo is already stored.
        /// </summary>
        /// <param name="sceneId">scene guid</param>
        /// <param name="sceneVersion">version guid</param>
        /// <param name="user">who is loading this data</param>
        /// <returns></returns>
        public bool ContainsSceneGraphInfo(Guid sceneId, Guid sceneVersion, User user)
        {
            IntPtr db = this.openSceneGraphDatabase(sceneId, user);

            IntPtr query_selectSceneGraphInfo;
            // The guids are pasted in braced form to match what bindGuid stored. Only one step is
            // taken, so any result other than SQLITE_ROW, error codes included, reads as not
            // contained.
            this.prepareQuery("SELECT id, version FROM SceneGraphInfo WHERE id = '{" +
                sceneId.ToString() + "}' AND version = '{" + sceneVersion.ToString() + "}'", db, out query_selectSceneGraphInfo);

            // execute query and process results
            bool doesContainSg = SQLiteNativeMethods.sqlite3_step(query_selectSceneGraphInfo) == SQLiteNativeMethods.SQLITE_ROW;

            // cleanup the query
            SQLiteNativeMethods.sqlite3_finalize(query_selectSceneGraphInfo);

            return doesContainSg;
        }

        #endregion SceneGraphInfo

        #region SceneGraphNode

        /// <summary>
        /// Load the contents of SceneGraphNode with nodeId.
        /// NOTE: This method does not recursively load child nodes.
        /// If your application makes use of the SceneGraphNodes
        /// children (nodeId.children) (nearly all do), use the
        /// following SQL to get the children, and then call
        /// LoadSceneGraphNode() for each child.
        /// </summary>
        /// <param name="sceneId">id of the scene</param>
        /// <param name="sceneVersion">version of the scene</param>
        /// <param name="nodeId">id of the node to load</param>
        /// <param name="node_pb">output: the node</param>
        /// <param name="user">who is loading this data</param>
        /// <returns> success</returns>
        public PersistenceManagerResult LoadSceneGraphNode(Guid sceneId, Guid sceneVersion, Guid nodeId, out lanravan.SceneGraphNode node_pb, bool includeChildren, User user)
        {
            // The one-argument constructor leaves the helper null; this case returns a failed
            // result instead of throwing.
            if (this.pmInterop == null)
            {
                logger.Error("pmInterop is null");
                node_pb = null;
                return new PersistenceManagerResult(false, "pmInterop is null");
            }
            // includeChildren is passed through to the helper; a null node is the only failure
            // signal, and it becomes Success = false with an empty message.
            node_pb = this.pmInterop.LoadSceneGraphNode(sceneId, sceneVersion, nodeId, includeChildren);
            return new PersistenceManagerResult(node_pb != null, string.Empty);
        }


        /// <summary>
        /// Load SceneGraphTags as a json blob.
        /// </summary>
        /// <param name="sceneId"></param>
        /// <param name="sceneVersion"></param>
        /// <param name="onlyModelTags"></param>
        /// <param name="root"></param>
        /// <returns></returns>
        public PersistenceManagerResult LoadSceneGraphTags(Guid sceneId, Guid sceneVersion, bool onlyModelTags, SceneGraphRootNode root)
        {
            if (this.pmInterop == null)
            {
                logger.Error("pmInterop is null");                
                return new PersistenceManagerResult(false, "pmInterop is null");
            }
            // The helper fills root itself; this method only maps its boolean into a result.
            bool ok = this.pmInterop.LoadSceneGraphTags(sceneId, sceneVersion, onlyModelTags, root);
            if (!ok)
            {
                return new PersistenceManagerResult(false, "pmInterop.LoadSceneGraphTags");
            }
            return new PersistenceManagerResult(true, string.Empty);
        }        

        /// <summary>
        /// Load the contents of SceneGraphNode with nodeId.
        /// NOTE: This method does not recursively load child nodes.
        /// If your application makes use of the SceneGraphNodes
        /// children (nodeId.children) (nearly all do), use the
        /// following SQL to get the children, and then call
        /// LoadSceneGraphNode() for each child.
        /// </summary>
        /// <param name="sceneId">id of the scene</param>
        /// <param name="nodeId">id of the node to load</param>
        /// <param name="node_pb">output: the node</param>
        /// <param name="user">who is loading this data</param>
        /// <returns>success</returns>
        public PersistenceManagerResult LoadSceneGraphNodeFromSceneGraph(Guid sceneId, Guid nodeId, out lanravan.SceneGraphNode node_pb, User user)
        {
            node_pb = null;
            // Reads the baked node table of the scene database; unlike LoadSceneGraphNode, no
            // version is involved, and the node is found by its id alone.
            IntPtr sceneGraphDb = this.openSceneGraphDatabase(sceneId, user);
            IntPtr querySelectSceneGraphNode;
            this.prepareQuery(SceneGraphDatabase.GetQueryText_SelectSceneGraphNode(), sceneGraphDb, out querySelectSceneGraphNode);
            this.bindGuid(querySelectSceneGraphNode, 1, nodeId);

            byte[] protobuf_bytes = null;
            int rc = SQLiteNativeMethods.sqlite3_step(querySelectSceneGraphNode);
            if (rc == SQLiteNativeMethods.SQLITE_ROW)
            {
                // Column 1 holds the serialized node; only the first row is taken, and the
                // statement is finalized without further steps.
                protobuf_bytes = getBlob(querySelectSceneGraphNode, 1);
            }
            else if (rc != SQLiteNativeMethods.SQLITE_DONE)
            {
                throw new SQLiteException(rc, sceneGraphDb);
            }
            SQLiteNativeMethods.sqlite3_finalize(querySelectSceneGraphNode);
            if (protobuf_bytes == null)
            {
                return new PersistenceManagerResult(false, "node not found");
            }
            node_pb = lanravan.SceneGraphNode.ParseFrom(protobuf_bytes);
            return new PersistenceManagerResult(true, string.Empty);
        }

        #endregion SceneGraphNode

        #region ObjectProperty

        public Guid GetOrCreateObjectPropertyId(Guid sceneId, Guid applyToVersion, Guid raldevanObjectId, int revitParamId, User user)
        {
            // Empty means no reusable id was found; it is replaced by a new random guid at the
            // end.
            Guid propertyId = System.Guid.Empty;

            // Ideally, we want to use the same Object Property Id across multiple
            // versions, so that our version creep isn't creeping too fast.
            if (!applyToVersion.Equals(System.Guid.Empty))
            {
                // take this opportunity to explode object properties if need be
                if (!this.pmInterop.explodeObjectPropertiesIfNecessary(sceneId, applyToVersion))
                {
                    // A failed explode throws rather than falling back to a fresh id.
                    throw new PersistenceManagerException("explodeObjectPropertiesIfNecessary() failed");
                }

                IntPtr sceneGraphDb = this.openSceneGraphDatabase(sceneId, user);

                IntPtr query_selectFromObjectPropertyIdLookup;
                // Only the object id and the parameter id are bound, at 1 and 2; no version is
                // bound, so the id stored for that pair is reused across versions.
                this.prepareQuery(SceneGraphDatabase.GetQueryText_SelectFromObjectPropertyIdLookup(), sceneGraphDb, out query_selectFromObjectPropertyIdLookup);
                this.bindGuid(query_selectFromObjectPropertyIdLookup, 1, raldevanObjectId);
                this.bindInt(query_selectFromObjectPropertyIdLookup, 2, revitParamId);

                int rc = SQLiteNativeMethods.sqlite3_step(query_selectFromObjectPropertyIdLookup);
                if (rc == SQLiteNativeMethods.SQLITE_ROW)
                {
                    String s = UTF8ToString(SQLiteNativeMethods.sqlite3_column_text(query_selectFromObjectPropertyIdLookup, 0), -1);
                    propertyId = new System.Guid(s);
                }
                else if (rc != SQLiteNativeMethods.SQLITE_DONE)
                {
                    throw new SQLiteException(rc, sceneGraphDb);
                }
                SQLiteNativeMethods.sqlite3_finalize(query_selectFromObjectPropertyIdLookup);
            }

            // Reached with Empty for a first version (applyToVersion is Guid.Empty), when the
            // lookup finds no row, or when the stored id is itself empty; a fresh guid is made on
            // each such call, so two calls for an unknown pair return different ids.
            if (propertyId == System.Guid.Empty)
            {
                propertyId = System.Guid.NewGuid();
            }

            return propertyId;
        }

        /// <summary>
        /// Load an object property id map, consisting of Property Id : List of Object Ids.
        /// </summary>
        /// <param name="sceneId"></param>
        /// <param name="sceneVersion"></param>
        /// <param name="map"></param>
        /// <returns></returns>
        public PersistenceManagerResult GetObjectPropertyIdMap(Guid sceneId, Guid sceneVersion, out Dictionary<Guid, List<Guid>> map, User user)
        {
            // Created before any check, so callers always get a non-null map, which is empty on
            // failure.
            map = new Dictionary<Guid, List<Guid>>();

            // we have to explode the sgDiffStream before we can look anything up
            if (!this.pmInterop.explodeObjectPropertiesIfNecessary(sceneId, sceneVersion))
            {
                return new PersistenceManagerResult(false, "GetObjectPropertyIdMap(): explosion failed for " +
                    sceneId.ToString() + " " + sceneVersion.ToString());
            }

            IntPtr sceneGraphDb = this.openSceneGraphDatabase(sceneId, user);

            IntPtr query_selectAllFromObjectPropertyForVersion;
            // One prepared statement serves every version: it is rebound at index 1 on each pass
            // and reset after that version's rows are read.
            this.prepareQuery(SceneGraphDatabase.GetQueryText_SelectAllFromObjectPropertyForVersion(),
                sceneGraphDb, out query_selectAllFromObjectPropertyForVersion);

            // Property ids already met in newer versions; their rows in older versions are
            // ignored, so the newest version that lists a property fully decides its object list.
            HashSet<Guid> storedPropertyIdSet = new HashSet<Guid>();

            // iterate over history, starting at current version and working backwards
            List<Guid> versionHistory = this.sgHistoryCache.GetRevisionHistory(sceneId, sceneVersion, user).VersionList_NewestToOldest();
            foreach (Guid version in versionHistory)
            {
                // sanity check we haven't gone too far
                if (version == System.Guid.Empty)
                {
                    // The history list can end with Guid.Empty; stopping there keeps the walk from
                    // querying past the first version.
                    break;
                }

                // bind to the selected version
                this.bindGuid(query_selectAllFromObjectPropertyForVersion, 1, version);

                // loop to get all the rows
                HashSet<Guid> verPropertyIdSet = new HashSet<Guid>();
                bool inLoop = true;
                while (inLoop)
                {
                    int rc = SQLiteNativeMethods.sqlite3_step(query_selectAllFromObjectPropertyForVersion);
                    if (rc == SQLiteNativeMethods.SQLITE_ROW)
                    {
                        Guid propertyId = new Guid(UTF8ToString(SQLiteNativeMethods.sqlite3_column_text(query_selectAllFromObjectPropertyForVersion, 0), -1));
                        
                        // sanity check: don't add if this one has been dropped in a previous 
                        // revision and is no longer wanted
                        if (storedPropertyIdSet.Contains(propertyId))
                        {
                            // continue goes back to the next step of the same statement, not to
                            // the next version.
                            continue;
                        }

                        // Collected in a per-version set and merged only after the version is
                        // done, so several rows for the same property within one version are all
                        // kept.
                        verPropertyIdSet.Add(propertyId);

                        Guid objectId = new Guid(UTF8ToString(SQLiteNativeMethods.sqlite3_column_text(query_selectAllFromObjectPropertyForVersion, 1), -1));

                        // sanity check: no property ids for the empty Guid
                        if (objectId != System.Guid.Empty)
                        {
                            List<Guid> propertyIds;

                            // add this property id to the list
                            if (map.TryGetValue(propertyId, out propertyIds))
                            {
                                propertyIds.Add(objectId);
                            }
                            // otherwise, this is the first, so store it
                            else
                            {
                                propertyIds = new List<Guid>();
                                propertyIds.Add(objectId);
                                map.Add(propertyId, propertyIds);
                            }
                        }
                    }
                    else if (rc == SQLiteNativeMethods.SQLITE_DONE)
                    {
                        inLoop = false;
                    }
                    else
                    {
                        throw new SQLiteException(rc, sceneGraphDb);
                    }
                } // next row

                // Merged after the version is finished, so the skip test above only affects older
                // versions.
                storedPropertyIdSet.UnionWith(verPropertyIdSet);

                // reset the query
                SQLiteNativeMethods.sqlite3_reset(query_selectAllFromObjectPropertyForVersion);

            } // next version

            // cleanup
            SQLiteNativeMethods.sqlite3_finalize(query_selectAllFromObjectPropertyForVersion);

            // success
            return new PersistenceManagerResult(true, string.Empty);
        }

        /// <summary>
        /// Load the property ids for an element into propertyIds for a particular element.
        /// </summary>
        /// <param name="sceneId">which scene</param>
        /// <param name="sceneVersion">which version</param>
        /// <param name="nodeId">which node</param>
        /// <param name="propertyIds">a list of property ids</param>
        /// <param name="user">who</param>
        /// <returns></returns>
        public PersistenceManagerResult GetObjectPropertyIds(Guid sceneId, Guid sceneVersion, Guid nodeId, out List<Guid> propertyIds, User user)
        {
            // Always non-null; it stays empty when nothing is found or the explode step fails.
            propertyIds = new List<Guid>();

            // we have to explode the sgDiffStream before we can look anything up
            if (!this.pmInterop.explodeObjectPropertiesIfNecessary(sceneId, sceneVersion))
            {
                return new PersistenceManagerResult(false, "GetObjectPropertyIds(): explosion failed" +
                    sceneId.ToString() + " " + sceneVersion.ToString());
            }

            IntPtr sceneGraphDb = this.openSceneGraphDatabase(sceneId, user);

            IntPtr query_selectPropertyIdsForObject;
            this.prepareQuery(SceneGraphDatabase.GetQueryText_SelectPropertiesForObjectAndVersion(),
                sceneGraphDb, out query_selectPropertyIdsForObject);

            // iterate over history, starting at current version and working backwards
            List<Guid> versionHistory = this.sgHistoryCache.GetRevisionHistory(sceneId, sceneVersion, user).VersionList_NewestToOldest();
            // Unlike the map builder, this walk has no Guid.Empty stop; it ends at the first
            // version that returns any rows for the node.
            foreach (Guid version in versionHistory)
            {
                // bind to the selected node and version
                this.bindGuid(query_selectPropertyIdsForObject, 1, nodeId);
                this.bindGuid(query_selectPropertyIdsForObject, 2, version);

                // loop to get all the rows
                bool inLoop = true;
                int numRows = 0;
                while (inLoop)
                {
                    int rc = SQLiteNativeMethods.sqlite3_step(query_selectPropertyIdsForObject);
                    if (rc == SQLiteNativeMethods.SQLITE_ROW)
                    {
                        // Counted before the empty-id test, so a version whose rows hold only
                        // empty property ids still ends the walk and leaves the list empty.
                        numRows++;
                        Guid propertyId = new Guid(UTF8ToString(SQLiteNativeMethods.sqlite3_column_text(query_selectPropertyIdsForObject, 0), -1));

                        // sanity check: no property ids for the empty Guid
                        if (propertyId != System.Guid.Empty)
                        {
                            propertyIds.Add(propertyId);
                        }
                    }
                    else if (rc == SQLiteNativeMethods.SQLITE_DONE)
                    {
                        inLoop = false;
                    }
                    else
                    {
                        throw new SQLiteException(rc, sceneGraphDb);
                    }
                }

                // if we found any rows, bail out
                if (numRows > 0)
                {
                    // The newest version that mentions the node wins outright, and older versions
                    // are not merged in; the reset is skipped on this path because finalize
                    // follows.
                    break;
                }

                // reset the query
                SQLiteNativeMethods.sqlite3_reset(query_selectPropertyIdsForObject);

            } // next version

            // cleanup
            SQLiteNativeMethods.sqlite3_finalize(query_selectPropertyIdsForObject);

            return new PersistenceManagerResult(true, string.Empty);
        }

        /// <summary>
        /// Load the object properties given the ids passed in.
        /// </summary>
        /// <param name="sceneId"></param>
        /// <param name="sceneVersion"></param>
        /// <param name="propertyIds"></param>
        /// <param name="propList"></param>
        /// <param name="user"></param>
        /// <returns></returns>
        public PersistenceManagerResult LoadObjectProperties(Guid sceneId, Guid sceneVersion, List<Guid> propertyIds, out List<Record> propList, User user)
        {
            // Filled in the same order as propertyIds; an empty id list gives an empty list and
            // success.
            propList = new List<Record>();

            // open db
            IntPtr db = this.openSceneGraphDatabase(sceneId, user);

            // query
            IntPtr query;
            this.prepareQuery(SceneGraphDatabase.GetQueryText_SelectObjectPropertyData(), db, out query);

            // history
            List<Guid> revisionHistory = this.sgHistoryCache.GetRevisionHistory(sceneId, sceneVersion, user).VersionList_NewestToOldest();

            // get all the properties
            foreach (var id in propertyIds)
            {
                // Stays null until some version yields a row for this id.
                byte[] read_bytes = null;

                // find the latest version in the cache
                foreach (var ver in revisionHistory)
                {
                    // sanity check
                    if (ver.Equals(System.Guid.Empty))
                    {
                        // end of the versionHistory
                        break;
                    }
                    
                    // Reset before binding, because the previous pass left the statement at
                    // SQLITE_DONE or on a row, and SQLite does not allow binding to a statement
                    // that is mid-step.
                    SQLiteNativeMethods.sqlite3_reset(query);

                    this.bindGuid(query, 1, id);
                    this.bindGuid(query, 2, ver);

                    bool inLoop = true;
                    int numRows = 0;
                    while (inLoop)
                    {
                        int rc = SQLiteNativeMethods.sqlite3_step(query);
                        if (rc == SQLiteNativeMethods.SQLITE_ROW)
                        {
                                numRows++;
                                // Column 1 holds the serialized record.
                                read_bytes = getBlob(query, 1);
                        }
                        else if (rc == SQLiteNativeMethods.SQLITE_DONE)
                        {
                            inLoop = false;
                        }
                        else
                        {
                            throw new SQLiteException(rc, db);
                        }
                    }

                    // More than one row for a single id and version throws; exactly one row ends
                    // the search at this newest version, so older copies of the property are never
                    // read.
                    if (numRows > 1)
                    {
                        throw new PersistenceManagerException("query returned numRows > 1");
                    }
                    else if (numRows == 1)
                    {
                        // we found the latest one and have processed it
                        break;
                    }
                }

                // if we didn't find any rows, something went wrong
                if (read_bytes == null)
                {
                    // Every requested id must exist in some version of the history; one missing id
                    // fails the whole call with an exception.
                    throw new PersistenceManagerException("ObjectPropertyData not found");
                }

                // build the protocol buffer
                var op_pb = lanravan.Record.ParseFrom(read_bytes);

                // convert to the Record class and add to the return structure
                propList.Add(RecordFactory.GetStaticRecordFactory().FromProtobuf(op_pb));
            }

            // clean up
            SQLiteNativeMethods.sqlite3_finalize(query);

            return new PersistenceManagerResult(true, string.Empty);
        }

        /// <summary>
        /// Attach object properties to a potentially recursive node tree.
        /// </summary>
        /// <param name="sceneId"></param>
        /// <param name="sceneVersion"></param>
        /// <param name="node"></param>
        /// <param name="user"></param>
        /// <param name="objectPropertyIdMap"></param>
        /// <returns></returns>
        public PersistenceManagerResult LoadObjectPropertiesIntoNode(Guid sceneId, Guid sceneVersion, ISceneGraphNode node, User user, Dictionary<Guid, List<Guid>> objectPropertyIdMap)
        {        
            // Uses a map built once by GetObjectPropertyIdMap, so only record data is queried for
            // each node, not the property ids.
            List<Guid> propertyIds;
            List<Record> propList;
            // Keyed by the node's guid; a node missing from the map gets an empty list, which
            // replaces any properties it held.
            if (objectPropertyIdMap.TryGetValue(node.Guid, out propertyIds))
            {
                // Attach object properties to a potentially recursive node tree.
                PersistenceManagerResult result = this.LoadObjectProperties(sceneId, sceneVersion, propertyIds, out propList, user);
                if (!result.Success)
                {
                    // A failure returns at once; nodes already visited keep their new lists, and
                    // later nodes are left untouched.
                    return result;
                }
            }
            else
            {
                // initialize to empty list
                propList = new List<Record>();
            }

            node.ObjectProperties = propList;

            // recursively process children
            foreach (ISceneGraphNode child in node.Children)
            {
                // Depth-first: each child's whole subtree is processed before the next sibling.
                PersistenceManagerResult result = this.LoadObjectPropertiesIntoNode(sceneId, sceneVersion, child, user, objectPropertyIdMap);
                if (!result.Success)
                {
                    return result;
                }
            }

            return new PersistenceManagerResult(true, string.Empty);
        }

        /// <summary>
        /// Load the object properties that affect a single node.
        /// </summary>
        /// <param name="sceneId"></param>
        /// <param name="sceneVersion"></param>
        /// <param name="node"></param>
        /// <param name="user"></param>
        /// <returns></returns>
        public PersistenceManagerResult LoadObjectPropertiesIntoNode(Guid sceneId, Guid sceneVersion, ISceneGraphNode node, User user)
        {
            List<Guid> propertyIds;
            PersistenceManagerResult result;
            // This overload looks up ids node by node, so every node in the tree runs its own
            // explode check and history walk.
            result = this.GetObjectPropertyIds(sceneId, sceneVersion, node.Guid, out propertyIds, user);

            if (!result.Success)
            {
                return result;
            }

            // load the properties
            List<Record> propList;
            result = this.LoadObjectProperties(sceneId, sceneVersion, propertyIds, out propList, user);
            if (!result.Success)
            {
                return result;
            }
            
            node.ObjectProperties = propList;

            // recursively process children
            foreach (ISceneGraphNode child in node.Children)
            {
                result = this.LoadObjectPropertiesIntoNode(sceneId, sceneVersion, child, user);
                if (!result.Success)
                {
                    return result;
                }
            }

            // On success this is the last child's result, or the node's own load result when it
            // has no children; both are successes.
            return result;
        }

        /// <summary>
        /// Load the sets of object property classes to which the user 
        /// has access.
        /// </summary>
        /// <param name="projectId">We don't care about sceneId because we care about all cobieProperties</param>
        /// <param name="cobieProperties">Read access cobie property records</param>
        /// <param name="revitParameters">Write access cobie property records</param>
        /// <param name="user">User</param>
        /// <returns></returns>
        public PersistenceManagerResult LoadObjectPropertiesForProject(Guid projectId,
            out List<Record> cobieProperties, out List<Record> revitParameters, User user)
        {
            throw new System.Exception("needs update to align with sg refactor");
        }

        public List<Record> QueryObjectProperties(Guid sceneId, string whereClause, User user)
        {
            var db = this.openSceneGraphDatabase(sceneId, user);

            // whereClause is appended verbatim after the table name, so the caller must supply the
            // WHERE keyword and any quoting; an empty string returns every row in the table.
            string queryStr = "SELECT protobuf_bytes FROM ObjectPropertyData " + whereClause;
            IntPtr query;
            this.prepareQuery(queryStr, db, out query);

            var output = new List<Record>();

            bool executeQuery = true;
            while (executeQuery)
            {
                int rc = SQLiteNativeMethods.sqlite3_step(query);
                if (rc == SQLiteNativeMethods.SQLITE_ROW)
                {
                    // parse row
                    var pb = lanravan.Record.ParseFrom(getBlob(query, 0));
                    // Rows are converted with Record.FromRecord here, not with the factory that
                    // LoadObjectProperties uses.
                    output.Add(Record.FromRecord(pb));
                }
                else if (rc == SQLiteNativeMethods.SQLITE_DONE)
                {
                    executeQuery = false;
                }
                else {
                    throw new SQLiteException(rc, db);
                }
            }
            SQLiteNativeMethods.sqlite3_finalize(query);

            return output;
        }

        #endregion ObjectProperty

        #region RevitId

        /// <summary>
        /// Lookup the revit id given the raldevan id.
        /// </summary>
        /// <param name="raldevanId"></param>
        /// <param name="user"></param>
        /// <param name="sceneId"></param>
        /// <returns></returns>
        public string LookupRevitId(Guid raldevanId, User user, Guid sceneId)
        {
            var db = this.openSceneGraphDatabase(sceneId, user);

            // Maps a node guid to its stored external id text; with no row the result is an empty
            // string, and with several rows the last one stepped wins.
            string queryStr = "SELECT revit_id FROM SceneGraphNode_RevitId WHERE raldevan_id = :raldevan_id";
            IntPtr query;
            this.prepareQuery(queryStr, db, out query);
            bindGuid(query, 1, raldevanId);

            string output = string.Empty;

            bool executeQuery = true;
            while (executeQuery)
            {
                int rc = SQLiteNativeMethods.sqlite3_step(query);
                if (rc == SQLiteNativeMethods.SQLITE_ROW)
                {
                    output = UTF8ToString(SQLiteNativeMethods.sqlite3_column_text(query, 0), -1);
                }
                else if (rc == SQLiteNativeMethods.SQLITE_DONE)
                {
                    executeQuery = false;
                }
                else
                {
                    throw new SQLiteException(rc, db);
                }
            }
            SQLiteNativeMethods.sqlite3_finalize(query);

            return output;
        }

        public Guid LookupVeoId(Guid sceneId, string revitId, User user)
        {
            var db = this.openSceneGraphDatabase(sceneId, user);

            // The reverse lookup by external id text; Guid.Empty when the text is unknown, and the
            // last row stepped when several match.
            string queryStr = "SELECT raldevan_id FROM SceneGraphNode_RevitId WHERE revit_id = :revit_id";
            IntPtr query;
            this.prepareQuery(queryStr, db, out query);
            bindString(query, 1, revitId);

            Guid output = Guid.Empty;

            bool executeQuery = true;
            while (executeQuery)
            {
                int rc = SQLiteNativeMethods.sqlite3_step(query);
                if (rc == SQLiteNativeMethods.SQLITE_ROW)
                {
                    output = new Guid(UTF8ToString(SQLiteNativeMethods.sqlite3_column_text(query, 0), -1));
                }
                else if (rc == SQLiteNativeMethods.SQLITE_DONE)
                {
                    executeQuery = false;
                }
                else
                {
                    throw new SQLiteException(rc, db);
                }
            }
            SQLiteNativeMethods.sqlite3_finalize(query);

            return output;
        }

        #endregion RevitId

        #region MeshData

        /// <summary>
        /// Load a MeshData protocol buffer from the database.
        /// </summary>
        /// <param name="sceneId">the scene id</param>
        /// <param name="sceneVersion">the scene version</param>
        /// <param name="meshDataId">the unique identifier of the mesh data (MeshDataGuid)</param>
        /// <param name="mesh_pb">the mesh data output protocol buffer</param>
        /// <returns>true if load was successful</returns>
        public PersistenceManagerResult LoadMeshData(Guid sceneId, Guid sceneVersion, Guid meshDataId, out lanravan.MeshData mesh_pb, User user)
        {
            mesh_pb = null;

            // first we need to get the version info, because MeshData.Guid != MeshDataGuid
            Guid cachedVersion = getMostRecentMeshDataVersion(sceneId, sceneVersion, meshDataId, user);

            // sanity check: mesh could be missing, so fail gracefully and return
            if (cachedVersion == System.Guid.Empty)
            {
                // Covers both a failed explode and a mesh that is absent from every version;
                // neither case throws.
                return new PersistenceManagerResult(false, "mesh not found");
            }

            IntPtr sceneGraphDb = this.openSceneGraphDatabase(sceneId, user);
            IntPtr querySelectMeshData;
            // Id and version are pasted in braced form to match the text that bindGuid stored.
            this.prepareQuery("SELECT id, protobuf_bytes FROM MeshData WHERE id = '{" + meshDataId.ToString() + "}' AND " +
                "version = '{" + cachedVersion.ToString() + "}'", sceneGraphDb, out querySelectMeshData);

            int rc = SQLiteNativeMethods.sqlite3_step(querySelectMeshData);
            if (rc == SQLiteNativeMethods.SQLITE_ROW)
            {
                byte[] protobuf_bytes = getBlob(querySelectMeshData, 1);
                mesh_pb = lanravan.MeshData.ParseFrom(protobuf_bytes);
            }
            else if (rc == SQLiteNativeMethods.SQLITE_DONE)
            {
                // The version search has just found this row, so zero rows here throws a general
                // exception instead of returning a failed result.
                SQLiteNativeMethods.sqlite3_finalize(querySelectMeshData);
                throw new System.Exception("LoadMeshData num rows = 0");
            }
            else
            {
                throw new SQLiteException(rc, sceneGraphDb);
            }

            // cleanup
            SQLiteNativeMethods.sqlite3_finalize(querySelectMeshData);

            return new PersistenceManagerResult(true, string.Empty);
        }

        // gets the most recent version of mesh data for a specific stream
        private System.Guid getMostRecentMeshDataVersion(System.Guid sceneId, System.Guid sceneVersion, System.Guid meshDataId, PelteFen.User user) {
            // we have to explode the sgDiffStream before we can look anything up
            if (!this.pmInterop.explodeMeshDataIfNecessary(sceneId, sceneVersion)) {
                return System.Guid.Empty; 
            }

            // prepare query
            IntPtr sceneGraphDb = this.openSceneGraphDatabase(sceneId, user);
            IntPtr queryFindMostRecent;
            // Only existence matters; the selected id column is never read.
            this.prepareQuery("SELECT id FROM MeshData WHERE id = :id AND version = :version", sceneGraphDb, out queryFindMostRecent);

            // iterate over history, starting at current version and working backwards
            System.Guid latestMeshDataVersion = System.Guid.Empty;
            List<Guid> versionHistory = this.sgHistoryCache.GetRevisionHistory(sceneId, sceneVersion, user).VersionList_NewestToOldest();
            foreach (Guid version in versionHistory)
            {
                // bind to the selected version
                bindGuid(queryFindMostRecent, 1, meshDataId);
                bindGuid(queryFindMostRecent, 2, version);

                // getting first result means we found the latest version
                int rc = SQLiteNativeMethods.sqlite3_step(queryFindMostRecent);
                // The first version, newest first, that holds the mesh id is the answer. Example:
                // for the history v5, v4, v3 with the mesh stored under v3 only, two empty steps
                // are followed by a row, giving v3.
                if (rc == SQLiteNativeMethods.SQLITE_ROW)
                {
                    latestMeshDataVersion = version;
                    // The loop exits before the reset; the finalize below releases the statement
                    // on every path.
                    break;
                }
                else if (rc != SQLiteNativeMethods.SQLITE_DONE)
                {
                    throw new SQLiteException(rc, sceneGraphDb);
                }

                // reset the query
                SQLiteNativeMethods.sqlite3_reset(queryFindMostRecent);

            } // next version

            SQLiteNativeMethods.sqlite3_finalize(queryFindMostRecent);

            return latestMeshDataVersion;
        }

        /// <summary>
        /// Accumulate a list of child ids from a given node. Note: This is the
        /// recursive version, which calls through the whole scene graph.
        /// </summary>
        /// <param name="sceneId"></param>
        /// <param name="sceneVersion"></param>
        /// <param name="nodeId"></param>
        /// <returns></returns>
        public List<Guid> GetSceneGraphChildIds(Guid sceneId, Guid sceneVersion, Guid nodeId)
        {
            return this.pmInterop.GetSceneGraphChildIds(sceneId, sceneVersion, nodeId);
        }
        #endregion MeshData

        #region SceneGraph

        public PersistenceManagerResult StoreSceneGraphAsDiffStreams(Guid id, Guid version,
            Guid applyToVersion, Guid projectId, Guid projectVersion, PelteFen.SceneGraphRootNode rootNode, User user)
        {
            throw new PersistenceManagerException("Not Implemented.");
        }

        /// <summary>
        /// Store the scene graph node diff list.
        /// </summary>
        /// <param name="id">scene guid</param>
        /// <param name="version">version guid</param>
        /// <param name="applyToVersion">applyToVersion</param>
        /// <param name="diffList">SceneGraphDiffList protocol buffer</param>
        /// <param name="sequenceNum">the sequence number</param>
        /// <param name="user">user</param>
        /// <param name="isProxy">is this a proxy?</param>
        /// <returns>success</returns>
        public PersistenceManagerResult StoreSceneGraphNodeDiffList(Guid id, Guid version,
            Guid applyToVersion, Guid projectId, lanravan.SceneGraphDiffList diffList, int sequenceNum, User user, bool isProxy, out PersistenceManagerItem pmItem)
        {
            // The three public store methods differ only in the stream type, which picks the
            // target table.
            return storeSceneGraphDiffList(id, version, applyToVersion, projectId, diffList, sequenceNum, user, isProxy, 
                SceneGraphStreamInfo.StreamType.STREAM_TYPE_MeshNode, out pmItem);
        }

        public PersistenceManagerResult StoreSceneGraphMeshDataDiffList(Guid id, Guid version,
            Guid applyToVersion, Guid projectId, lanravan.SceneGraphDiffList diffList, int sequenceNum, User user, bool isProxy, out PersistenceManagerItem pmItem)
        {
            return storeSceneGraphDiffList(id, version, applyToVersion, projectId, diffList, sequenceNum, user, isProxy,
                SceneGraphStreamInfo.StreamType.STREAM_TYPE_MeshData, out pmItem);
        }

        public PersistenceManagerResult StoreSceneGraphObjectPropertyDiffList(Guid id, Guid version,
            Guid applyToVersion, Guid projectId, lanravan.SceneGraphDiffList diffList, int sequenceNum, User user, bool isProxy, out PersistenceManagerItem pmItem)
        {
            return storeSceneGraphDiffList(id, version, applyToVersion, projectId, diffList, sequenceNum, user, isProxy,
                SceneGraphStreamInfo.StreamType.STREAM_TYPE_ObjectProperty, out pmItem);
        }

        private PersistenceManagerResult storeSceneGraphDiffList(Guid id, Guid version, Guid applyToVersion, Guid projectId, lanravan.SceneGraphDiffList diffList, 
            int sequenceNum, User user, bool isProxy, SceneGraphStreamInfo.StreamType streamType, out PersistenceManagerItem pmItem)
        {
            // bail out because we're not going to support proxies
            if (isProxy)
            {
                // Thrown before any database is opened, so a proxy request writes nothing.
                throw new PersistenceManagerException("Proxies not supported");
            }

            IntPtr db = this.openSceneGraphDatabase(id, user);

            // get tableName from StreamType
            string tableName = null;
            // The same mapping that loadSceneGraphDiffList's callers rely on for table names; an
            // unknown type throws.
            switch (streamType)
            {
                case SceneGraphStreamInfo.StreamType.STREAM_TYPE_MeshData:
                    tableName = "MeshDataDiffStream";
                    break;
                case SceneGraphStreamInfo.StreamType.STREAM_TYPE_MeshNode:
                    tableName = "SceneGraphNodeDiffStream";
                    break;
                case SceneGraphStreamInfo.StreamType.STREAM_TYPE_ObjectProperty:
                    tableName = "ObjectPropertyDiffStream";
                    break;
                default:
                    throw new PersistenceManagerException("Unexpected stream type");
            }

            IntPtr query_insertOrReplace;
            // REPLACE removes any row that conflicts on the table's unique key before inserting,
            // so storing the same diff again overwrites it instead of failing.
            this.prepareQuery("REPLACE INTO " + tableName + " (id, version, apply_to_version, " +
                "sequence_num, protobuf_bytes, byte_size) VALUES (:id, :version, :apply_to_version, :sequence_num, " +
                ":protobuf_bytes, :byte_size)", db, out query_insertOrReplace);

            // bind the fields
            this.bindGuid(query_insertOrReplace, 1, id);
            this.bindGuid(query_insertOrReplace, 2, version);
            this.bindGuid(query_insertOrReplace, 3, applyToVersion);
            this.bindInt(query_insertOrReplace, 4, sequenceNum);
            // Serialized with ToByteArray inside bindProtobuf; SerializedSize below reports the
            // same byte count, stored so that sizes can be read without loading the blob.
            this.bindProtobuf(query_insertOrReplace, 5, diffList);
            int serialSize = diffList.SerializedSize;
            this.bindInt(query_insertOrReplace, 6, serialSize);

            // execute query
            this.exec(query_insertOrReplace);

            // finalize the query
            SQLiteNativeMethods.sqlite3_finalize(query_insertOrReplace);

            // create PersistenceManagerItem result
            pmItem = new PersistenceManagerItem();
            // The item describes exactly what was written, table name included, so callers can
            // refer back to this row.
            pmItem.type = lanravan.PersistenceManagerItem.Types.ItemType.SCENE_GRAPH_DIFF_LIST;
            pmItem.projectId = projectId;
            pmItem.id = id;
            pmItem.version = version;
            pmItem.applyToVersion = applyToVersion;
            pmItem.sequenceNum = sequenceNum;
            pmItem.tableName = tableName;
            pmItem.createdBy = user.UserId;
            pmItem.byteSize = serialSize;

            // success
            return new PersistenceManagerResult(true, string.Empty);
        }

        #endregion SceneGraph

        #region AutoCAD

        public int GetVEOMasterDatabaseSchemaVersion()
        {
            // open database
            IntPtr db = this.openRALDEVANMasterDatabase();
            // Reads the master database's own schema version table and throws if that table is
            // empty.
            return this.getSchemaVersion(db);
        }

        /// <summary>
        /// Get the latest version of Revit that an egg file validated with.
        /// </summary>
        /// <returns>Returns the latest version of Revit that an egg file validated with</returns>
        public lanravan.Version GetRevitRequiredVersion()
        {
            // open database
            IntPtr db = this.openRALDEVANMasterDatabase();

            IntPtr query;
            // Key and type are bound as parameters rather than pasted into the SQL text.
            this.prepareQuery("SELECT generic_value FROM GenericLookup WHERE generic_key = :key AND generic_type = :type",
                db, out query);
            this.bindString(query, 1, "REVIT_VERSION");
            this.bindString(query, 2, "REQUIRED_VERSION");

            lanravan.Version.Builder version_builder = lanravan.Version.CreateBuilder();

            int rc = SQLiteNativeMethods.sqlite3_step(query);
            if (rc == SQLiteNativeMethods.SQLITE_ROW)
            {
                string s = UTF8ToString(SQLiteNativeMethods.sqlite3_column_text(query, 0), -1);
                // RemoveEmptyEntries drops empty pieces, so a value such as 12..4 yields only two
                // parts. Every part is parsed before the length check, so a non-numeric part
                // anywhere throws FormatException.
                string[] verNums = s.Split(".".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                int[] values = new int[verNums.Length];
                for (int i = 0; i < values.Length; i++)
                {
                    values[i] = int.Parse(verNums[i]);
                }

                // Fewer than three numbers gives null. Example: 20.1.3 becomes major 20, minor 1,
                // build 3, and any parts past the third are ignored.
                if (values.Length < 3)
                {
                    SQLiteNativeMethods.sqlite3_finalize(query);
                    return null;
                }
                version_builder.SetMajor(values[0]);
                version_builder.SetMinor(values[1]);
                version_builder.SetBuild(values[2]);
            }

            SQLiteNativeMethods.sqlite3_finalize(query);

            // With no matching row, the builder is built with no fields set.
            return version_builder.Build();
            
        }

        /// <summary>
        /// Get the latest version of AutoCAD that an egg file validated with.
        /// </summary>
        /// <returns>Returns the latest version of AutoCAD that an egg file validated with</returns>
        public lanravan.Version GetAutoCADRequiredVersion()
        {
            // open database
            IntPtr db = this.openRALDEVANMasterDatabase();

            IntPtr query;
            this.prepareQuery("SELECT generic_value FROM GenericLookup WHERE generic_key = :key AND generic_type = :type",
                db, out query);
            this.bindString(query, 1, "AUTOCAD_VERSION");
            this.bindString(query, 2, "REQUIRED_VERSION");

            lanravan.Version.Builder version_builder = lanravan.Version.CreateBuilder();

            int rc = SQLiteNativeMethods.sqlite3_step(query);
            if (rc == SQLiteNativeMethods.SQLITE_ROW)
            {
                // parse string
                string value = UTF8ToString(SQLiteNativeMethods.sqlite3_column_text(query, 0), -1);
                string[] verNums = value.Split(".".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                // Here the part count is checked before any parsing, and only the first three
                // parts are converted, so 1.2.3.x succeeds with 1, 2 and 3.
                if (verNums.GetLength(0) < 3)
                {
                    SQLiteNativeMethods.sqlite3_finalize(query);

                    return null;
                }
                version_builder.SetMajor(Convert.ToInt32(verNums[0]));
                version_builder.SetMinor(Convert.ToInt32(verNums[1]));
                version_builder.SetBuild(Convert.ToInt32(verNums[2]));
            }

            SQLiteNativeMethods.sqlite3_finalize(query);
            return version_builder.Build();
        }

        #endregion AutoCAD

        #region PersistenceManagerSQL SQL Interface withProjectDatabase

        /// <summary>
        /// Open a database using a project id.
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="user"></param>
        /// <returns></returns>
        private IntPtr openProjectDatabase(Guid projectId, User user)
        {
            // The file name comes from the project id alone, not its version, so all versions of a
            // project share one database.
            string dbName = getProjectDatabaseName(projectId);
            return this.openProjectDatabase(dbName, user);
        }

        private IntPtr openProjectDatabase(string databaseName, User user)
        {
            // Keyed by full path, instance token and thread id; a second call on the same thread
            // returns the cached handle without touching the file.
            string fullDbName = this.cacheDirectory + databaseName;
            string dbNameKey = getSQLiteConnectionName(fullDbName);
            lock (this.databaseConnectionNameMap)
            {
                if (this.databaseConnectionNameMap.ContainsKey(dbNameKey))
                {
                    return this.databaseConnectionNameMap[dbNameKey];
                }
            }

            // when the database does not exist, it will be created on the call to sqlite3_open_v2()
            bool fileExists = System.IO.File.Exists(fullDbName);

            // open 
            IntPtr db;
            SQLiteNativeMethods.SQLiteOpenFlagsEnum options = SQLiteNativeMethods.SQLiteOpenFlagsEnum.Default;
            // The path is passed as null-terminated UTF-8 so that non-ASCII folder names work; the
            // open flags come from SQLiteOpenFlagsEnum.Default.
            int rc = SQLiteNativeMethods.sqlite3_open_v2(ToUTF8(fullDbName), out db, (int)options, System.IntPtr.Zero);
            // Any positive result code is treated as a failure to open.
            if (rc > 0)
            {
                throw new SQLiteException(rc, db);
            }

            // turn on busy timeout
            SQLiteNativeMethods.sqlite3_busy_timeout(db, database_busy_timeout_ms);

            // keep track of what is open
            lock (this.databaseConnectionNameMap)
            {
                this.databaseConnectionNameMap.Add(dbNameKey, db);
            }

            // if the database does not exist, it was created on open, so we need to create tables too
            if (!fileExists && !this.createProjectTables(db))
            {
                // Tables are created only when the file did not exist before this open; an
                // existing file is used as it is, with no schema version check.
                throw new PersistenceManagerException("createProjectTables() failed");
            }

            return db;
        }
        
        /// <summary>
        /// Close a project database using its id.
        /// </summary>
        /// <param name="projectId"></param>
        private void closeProjectDatabase(Guid projectId)
        {
            // Closes only the handle opened by the calling thread on this instance, since the key
            // includes both.
            string dbName = this.cacheDirectory + getProjectDatabaseName(projectId);
            string dbNameKey = getSQLiteConnectionName(dbName);
            if (this.databaseConnectionNameMap.ContainsKey(dbNameKey))
            {
                SQLiteNativeMethods.sqlite3_close(this.databaseConnectionNameMap[dbNameKey]);
                this.databaseConnectionNameMap.Remove(dbNameKey);
            }
        }

        /// <summary>
        /// Create all the project database tables.
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        private bool createProjectTables(IntPtr db)
        {
            // create schema version first
            if (!createSchemaVersionTable(db))
            {
                // Only this step can return false; execQuery either returns true or throws, so a
                // failing CREATE below surfaces as an SQLiteException.
                return false;
            }

            if (!this.execQuery(ProjectDatabase.CreateTable_Project(), db))
            {
                return false;
            }

            if (!this.execQuery(ProjectDatabase.CreateTable_ProjectDiffStream(), db))
            {
                return false;
            }

            if (!this.execQuery(ProjectDatabase.CreateTable_VisibilityState(), db))
            {
                return false;
            }

            if (!this.execQuery(ProjectDatabase.CreateTable_FileInfo(), db))
            {
                return false;
            }

            if (!this.execQuery(ProjectDatabase.CreateTable_FileChunk(), db))
            {
                return false;
            }

            if (!this.execQuery(ProjectDatabase.CreateTable_DocumentLinks(), db))
            {
                return false;
            }

            if (!this.execQuery(ProjectDatabase.CreateTable_ProxySet(), db))
            {
                return false;
            }

            if (!this.execQuery(ProjectDatabase.CreateTable_SensorData(), db))
            {
                return false;
            }

            if (!this.execQuery(ProjectDatabase.CreateTable_BacnetObjectDescriptor(), db))
            {
                return false;
            }

            if (!this.execQuery(ProjectDatabase.CreateTable_PulseChart(), db))
            {
                return false;
            }

            if (!this.execQuery(ProjectDatabase.CreateTable_PulseChartSensors(), db))
            {
                return false;
            }

            if (!this.execQuery(ProjectDatabase.CreateTable_DPA_DocLibrary(), db))
            {
                return false;
            }

            if (!this.execQuery(ProjectDatabase.CreateTable_SensorInfo(), db))
            {
                return false;
            }

            if (!this.execQuery(ProjectDatabase.CreateTable_PollingGroup(), db))
            {
                return false;
            }

            if (!this.execQuery(ProjectDatabase.CreateTable_PollingGroupAssociations(), db))
            {
                return false;
            }

            if (!this.execQuery(ProjectDatabase.CreateTable_SensorDataRange(), db))
            {
                return false;
            }

            if (!this.execQuery(AllDatabases.CreateTable_JunkDrawer(), db))
            {
                // The two AllDatabases tables are also created in every firm directory database.
                return false;
            }

            if (!this.execQuery(AllDatabases.CreateTable_AccessScopeCommand(), db))
            {
                return false;
            }

            return true;
        }
        #endregion PersistenceManagerSQL SQL Interface withProjectDatabase

        #region PersistenceManagerSQL SQL Interface withSceneGraphDatabase


        /// <summary>
        /// Open a scene graph database for saving or loading. If the scene graph
        /// does not already exist, a new database is created and all of the required
        /// tables created.
        /// </summary>
        /// <param name="sceneGraphId"></param>
        /// <param name="user"></param>
        /// <returns></returns>
        private IntPtr openSceneGraphDatabase(Guid sceneGraphId, User user)
        {
            // One database per scene id; all versions of a scene are stored in it and told apart
            // by their version columns.
            string dbName = getSceneGraphDatabaseName(sceneGraphId);
            return this.openSceneGraphDatabase(dbName, user);
        }

        private IntPtr openSceneGraphDatabase(string databaseName, User user)
        {
            string fullDbName = this.cacheDirectory + databaseName;
            string dbNameKey = getSQLiteConnectionName(fullDbName);
            lock (this.databaseConnectionNameMap)
            {
                if (this.databaseConnectionNameMap.ContainsKey(dbNameKey))
                {
                    return this.databaseConnectionNameMap[dbNameKey];
                }
            }

            // when the database does not exist, it will be created on the call to sqlite3_open_v2()
            bool fileExists = System.IO.File.Exists(fullDbName);

            // open 
            IntPtr db;
            SQLiteNativeMethods.SQLiteOpenFlagsEnum options = SQLiteNativeMethods.SQLiteOpenFlagsEnum.Default;
            int rc = SQLiteNativeMethods.sqlite3_open_v2(ToUTF8(fullDbName), out db, (int)options, System.IntPtr.Zero);
            if (rc > 0)
            {
                throw new SQLiteException(rc, db);
            }

            // turn on busy timeout
            SQLiteNativeMethods.sqlite3_busy_timeout(db, database_busy_timeout_ms);

            // keep track of what is open
            lock (this.databaseConnectionNameMap)
            {
                this.databaseConnectionNameMap.Add(dbNameKey, db);
            }

            // if the database does not exist, it was created on open, so we need to create tables too
            if (!fileExists && !this.createSceneGraphTables(db))
            {
                // Table creation runs after the handle is cached and before it is returned; any
                // exception here reaches the caller.
                throw new PersistenceManagerException("createSceneGraphTables() failed");
            }

            return db;
        }
        
        /// <summary>
        /// Close a scene graph database using its id.
        /// </summary>
        /// <param name="sceneGraphId"></param>
        private void closeSceneGraphDatabase(Guid sceneGraphId)
        {
            string dbName = this.cacheDirectory + getSceneGraphDatabaseName(sceneGraphId);
            string dbNameKey = getSQLiteConnectionName(dbName);
            if (this.databaseConnectionNameMap.ContainsKey(dbNameKey))
            {
                SQLiteNativeMethods.sqlite3_close(this.databaseConnectionNameMap[dbNameKey]);
                this.databaseConnectionNameMap.Remove(dbNameKey);
            }
        }

        /// <summary>
        /// Create all the scene graph tables in a newly created scene graph
        /// database.
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        private bool createSceneGraphTables(IntPtr db)
        {
            // create schema version first
            if (!createSchemaVersionTable(db))
            {
                // The schema version row is written before any other table, so getSchemaVersion
                // can read it from every database kind.
                return false;
            }

            // SceneGraphInfo
            if (!execQuery(SceneGraphDatabase.CreateTable_SceneGraphInfo(), db))
            {
                return false;
            }

            // SceneGraphDiffStream
            if (!execQuery(SceneGraphDatabase.CreateTable_SceneGraphNodeDiffStream(), db))
            {
                return false;
            }            

            if (!execQuery(SceneGraphDatabase.CreateTable_MeshDataDiffStream(), db))
            {
                return false;
            }

            if (!execQuery(SceneGraphDatabase.CreateTable_ObjectPropertyDiffStream(), db))
            {
                return false;
            }
            
            // SceneGraph tree (baked)
            if (!execQuery(SceneGraphDatabase.CreateTable_SceneGraphNode(), db))
            {
                return false;
            }

            if (!execQuery(SceneGraphDatabase.CreateTable_SceneGraphNode_RevitId(), db))
            {
                return false;
            }

            // SceneGraph mesh data (baked)
            if (!execQuery(SceneGraphDatabase.CreateTable_MeshData(), db))
            {
                return false;
            }

            if (!execQuery(SceneGraphDatabase.CreateTable_MeshDataInfo(), db))
            {
                return false;
            }

            if (!execQuery(SceneGraphDatabase.CreateIndex_MeshDataInfo(), db))
            {
                // The index is created right after its table, in the same first-open pass.
                return false;
            }

            // object properties
            if (!execQuery(SceneGraphDatabase.CreateTable_ObjectProperty(), db))
            {
                return false;
            }

            // object properties
            if (!execQuery(SceneGraphDatabase.CreateTable_ObjectPropertyData(), db))
            {
                return false;
            }

            if (!execQuery(SceneGraphDatabase.CreateTable_ObjectPropertyIdLookup(), db))
            {
                return false;
            }

            return true;
        }

        #endregion PersistenceManagerSQL SQL Interface withSceneGraphDatabase

        #region PersistenceManagerSQL SQL Interface withFirmDirectoryDatabase

        /// <summary>
        /// Open a database using a firm id.
        /// </summary>
        /// <param name="firmId"></param>
        /// <returns></returns>
        private IntPtr openFirmDirectoryDatabase(Guid firmId, User user)
        {
            // One directory database per firm id; it holds the project and scene catalogs and the
            // access tables that the write-access checks read.
            string fullDbName = this.cacheDirectory + getFirmDirectoryDatabaseName(firmId);
            string dbNameKey = getSQLiteConnectionName(fullDbName);
            lock (this.databaseConnectionNameMap)
            {
                if (this.databaseConnectionNameMap.ContainsKey(dbNameKey))
                {
                    return this.databaseConnectionNameMap[dbNameKey];
                }
            }

            // when the database does not exist, it will be created on the call to sqlite3_open_v2()
            bool fileDoesNotExists = !System.IO.File.Exists(fullDbName);

            // open 
            IntPtr db;
            SQLiteNativeMethods.SQLiteOpenFlagsEnum options = SQLiteNativeMethods.SQLiteOpenFlagsEnum.Default;
            int rc = SQLiteNativeMethods.sqlite3_open_v2(ToUTF8(fullDbName), out db, (int)options, System.IntPtr.Zero);
            if (rc > 0)
            {
                throw new SQLiteException(rc, db);
            }

            // turn on busy timeout
            SQLiteNativeMethods.sqlite3_busy_timeout(db, database_busy_timeout_ms);

            // keep track of what is open
            lock (this.databaseConnectionNameMap)
            {
                this.databaseConnectionNameMap.Add(dbNameKey, db);
            }

            // if the database does not exist, it was created on open, so we need to create tables too
            if (fileDoesNotExists)
            { 
                if (!this.createFirmDirectoryTables(db))
                {
                    throw new PersistenceManagerException("failed creating all tables in FirmDirectoryDatabase");
                }

                // A new firm directory is recorded in the master database under its full path,
                // cache folder included.
                this.registerFirmDirectoryDatabaseWithRALDEVANMaster(firmId, fullDbName);
            }

            return db;
        }

        /// <summary>
        /// Close a firm directory database using its id.
        /// </summary>
        /// <param name="firmId"></param>
        private void closeFirmDirectoryDatabase(Guid firmId)
        {
            string dbName = this.cacheDirectory + getFirmDirectoryDatabaseName(firmId);
            string dbNameKey = getSQLiteConnectionName(dbName);
            if (this.databaseConnectionNameMap.ContainsKey(dbNameKey))
            {
                SQLiteNativeMethods.sqlite3_close(this.databaseConnectionNameMap[dbNameKey]);
                this.databaseConnectionNameMap.Remove(dbNameKey);
            }
        }

        /// <summary>
        /// Create all the firm directory database tables.
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        private bool createFirmDirectoryTables(IntPtr db)
        {
            if (!createSchemaVersionTable(db))
            {
                // Same creation pattern as the project and scene schemas: schema version first,
                // then each table in turn, stopping at the first failure.
                return false;
            }

            if (!this.execQuery(FirmDirectoryDatabase.CreateTable_ProjectCatalog(), db))
            {
                return false;
            }

            if (!this.execQuery(FirmDirectoryDatabase.CreateTable_SceneGraphCatalog(), db))
            {
                return false;
            }
            
            if (!this.execQuery(FirmDirectoryDatabase.CreateTable_AccessScope(), db))
            {
                return false;
            }

            if (!this.execQuery(FirmDirectoryDatabase.CreateIndex_AccessScope(), db))
            {
                return false;
            }

            if (!this.execQuery(FirmDirectoryDatabase.CreateTable_AccessGroupInfo(), db))
            {
                return false;
            }

            if (!this.execQuery(FirmDirectoryDatabase.CreateTable_AccessGroups(), db))
            {
                return false;
            }

            // project access
            if (!this.execQuery(FirmDirectoryDatabase.CreateTable_ProjectHead(), db))
            {
                return false;
            }

            if (!this.execQuery(FirmDirectoryDatabase.CreateTable_ProjectHeadCommand(), db))
            {
                return false;
            }

            // scene access
            if (!this.execQuery(FirmDirectoryDatabase.CreateTable_StreamHead(), db))
            {
                return false;
            }

            if (!this.execQuery(FirmDirectoryDatabase.CreateTable_StreamHeadCommand(), db))
            {
                return false;
            }

            if (!this.execQuery(FirmDirectoryDatabase.CreateTable_PendingStreamHeadCommandItem(), db))
            {
                return false;
            }

            if (!this.execQuery(FirmDirectoryDatabase.CreateTable_ProxyObjectCatalog(), db))
            {
                return false;
            }

            if (!this.execQuery(FirmDirectoryDatabase.CreateTable_LookLibrary(), db))
            {
                return false;
            }

            if (!this.execQuery(FirmDirectoryDatabase.CreateTable_Look(), db))
            {
                return false;
            }

            if (!this.execQuery(FirmDirectoryDatabase.CreateTable_MaterialInfo(), db))
            {
                return false;
            }

            if (!this.execQuery(FirmDirectoryDatabase.CreateTable_RenderRequest(), db))
            {
                return false;
            }

            if (!this.execQuery(FirmDirectoryDatabase.CreateTable_ImageUpdate(), db))
            {
                return false;
            }

            if (!this.execQuery(FirmDirectoryDatabase.CreateTable_ConstructionSequence(), db))
            {
                return false;
            }

            if (!this.execQuery(FirmDirectoryDatabase.CreateTable_Stash(), db))
            {
                return false;
            }

            if (!this.execQuery(AllDatabases.CreateTable_JunkDrawer(), db))
            {
                return false;
            }

            if (!this.execQuery(AllDatabases.CreateTable_AccessScopeCommand(), db))
            {
                return false;
            }

            return true;
        }

        #endregion PersistenceManagerSQL SQL Interface withFirmDirectoryDatabase

        #region SceneGraphInfo

        /// <summary>
        /// Get the SceneGraphInfo stats for a scene graph.
        /// Note: Does not open a database for querying, you should do that
        /// beforehand.
        /// </summary>
        /// <param name="id">scene guid</param>
        /// <param name="version">version guid</param>
        /// <param name="querySelectSceneGraphInfo">id of the query to execute</param>
        /// <returns>SceneGraphStreamInfo</returns>
        private SceneGraphStreamInfo getSceneGraphStreamInfo(Guid id, Guid version, IntPtr querySelectSceneGraphInfo)
        {

            // reset the query parameters
            SQLiteNativeMethods.sqlite3_reset(querySelectSceneGraphInfo);

            // bindings
            this.bindGuid(querySelectSceneGraphInfo, 1, id);
            // The reset at the top lets one prepared statement be passed in for several id and
            // version pairs; these binds replace the previous values.
            this.bindGuid(querySelectSceneGraphInfo, 2, version);

            // allocations
            var info = new SceneGraphStreamInfo();

            // execute query and process results
            bool tryStep = true;
            int numRows = 0;
            while (tryStep) {
                // The statement must select the SceneGraphInfo columns in table order; the
                // fingerprint at index 3 and the baked counts at 7 to 9 are skipped.
                int rc = SQLiteNativeMethods.sqlite3_step(querySelectSceneGraphInfo);
                if (rc == SQLiteNativeMethods.SQLITE_ROW)
                {
                    numRows++;
                    // get items in table order
                    info.id = new System.Guid(UTF8ToString(SQLiteNativeMethods.sqlite3_column_text(querySelectSceneGraphInfo, 0), -1));
                    info.version = new System.Guid(UTF8ToString(SQLiteNativeMethods.sqlite3_column_text(querySelectSceneGraphInfo, 1), -1));
                    info.previousVersion = new System.Guid(UTF8ToString(SQLiteNativeMethods.sqlite3_column_text(querySelectSceneGraphInfo, 2), -1));
                    info.numNodeDiffLists = SQLiteNativeMethods.sqlite3_column_int(querySelectSceneGraphInfo, 4);
                    info.numMeshDataDiffLists = SQLiteNativeMethods.sqlite3_column_int(querySelectSceneGraphInfo, 5);
                    info.numObjectPropertyDiffLists = SQLiteNativeMethods.sqlite3_column_int(querySelectSceneGraphInfo, 6);
                    info.guidGenerationMode = SQLiteNativeMethods.sqlite3_column_int(querySelectSceneGraphInfo, 10);
                }
                else if (rc == SQLiteNativeMethods.SQLITE_DONE)
                {
                    tryStep = false;
                }
                else
                {
                    // This error carries only the code, not a connection, because the method is
                    // handed a statement rather than a database.
                    throw new SQLiteException("getSceneGraphStreamInfo(): rc = " + rc);
                }
            }

            // sanity checks
            if (numRows > 1)
            {
                // Zero rows returns the default-constructed info with Guid.Empty ids; only
                // duplicate rows throw.
                throw new PersistenceManagerException("query returned numRows > 1");
            }

            return info;
        }

        /// <summary>
        /// Check the stream info list for an item that links to the one provided.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="infoList"></param>
        /// <returns>if link not found, returns -1, otherwise returns the index of the backwards linked entry</returns>
        private int getIndexOfLinkedFromInfo(SceneGraphStreamInfo info, List<SceneGraphStreamInfo> infoList)
        {
            // A stream with no link has an empty linkedFromId and never matches any entry.
            if (info.linkedFromId == System.Guid.Empty)
            {
                return -1;
            }
            // Linear search for the entry whose id and version equal this entry's link; for
            // example, in a list of three where entry 1 matches, the result is 1.
            for (int i = 0; i < infoList.Count; ++i)
            {
                if (infoList[i].id == info.linkedFromId && infoList[i].version == info.linkedFromVersion)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Store SceneGraphInfo for tables that already exist.
        /// </summary>
        /// <param name="info">stream info</param>
        /// <param name="sceneId">scene guid</param>
        /// <param name="sceneVersion">version guid</param>
        /// <param name="projectId">project guid</param>
        /// <param name="projectVersion">project version guid</param>
        /// <param name="user">user</param>
        /// <returns>the serialized size of the stored SceneGraphInfo</returns>
        public int StoreSceneGraphTables(SceneGraphStreamInfo info, Guid sceneId, Guid sceneVersion, Guid projectId, Guid projectVersion, User user)
        {
            // this method constructs the required arguments before calling StoreSceneGraphInfo()
            lanravan.SceneGraphInfo.Builder sgInfo_builder = lanravan.SceneGraphInfo.CreateBuilder();
            // Id, version and previous version come from info; projectId goes on to the catalog
            // entry that StoreSceneGraphInfo writes.
            sgInfo_builder.Id = lanravan.Guid.Convert(info.id);
            sgInfo_builder.Version = lanravan.Guid.Convert(info.version);
            sgInfo_builder.PreviousVersion = lanravan.Guid.Convert(info.previousVersion);
            sgInfo_builder.Fingerprint = 0; // this value should be ignored
            sgInfo_builder.NumNodeDiffLists = info.numNodeDiffLists;
            sgInfo_builder.NumMeshDataDiffLists = info.numMeshDataDiffLists;
            sgInfo_builder.NumObjectPropertyDiffLists = info.numObjectPropertyDiffLists;
            // Baked counts are written as zero and the proxy flag as false for every row stored
            // this way.
            sgInfo_builder.NumBakedNodeDiffLists = 0;
            sgInfo_builder.NumBakedMeshDataDiffLists = 0;
            sgInfo_builder.NumBakedObjectPropertyDiffLists = 0;
            sgInfo_builder.IsProxy = false;
            sgInfo_builder.GuidGenerationMode = info.guidGenerationMode;


            // build the SceneGraphInfo protocol buffer
            lanravan.SceneGraphInfo sgInfo = sgInfo_builder.Build();

            // call through to store the scene graph info
            this.StoreSceneGraphInfo(info.id, info.version, info.name, projectId, sgInfo, user);

            // The serialized size of the info built here, not of any stored diff data.
            return sgInfo.SerializedSize;
        }

        #endregion SceneGraphInfo

        #region SQLite Helpers

        internal static string getProjectDatabaseName(Guid projectId)
        {
            // Example: 0a1b2c3d-4e5f-6071-8293-a4b5c6d7e8f9 becomes
            // 0a1b2c3d_4e5f_6071_8293_a4b5c6d7e8f9, following the prefix from DatabaseNames.
            string t = projectId.ToString();
            return DatabaseNames.Project() + t.Replace('-', '_');
        }

        private string getFirmDirectoryDatabaseName(Guid firmId)
        {
            string t = firmId.ToString();
            return DatabaseNames.FirmDirectory() + t.Replace('-', '_');
        }

        internal static string getSceneGraphDatabaseName(Guid sceneGraphId)
        {
            string t = sceneGraphId.ToString();
            return DatabaseNames.SceneGraph() + t.Replace('-', '_');
        }

        private string getSQLiteConnectionName(string databaseName)
        {
            // The thread id makes each thread get its own handle; for example the same file used
            // from threads 7 and 9 gives two keys that differ only in the trailing number, and two
            // open connections.
            string managedThreadName = System.Threading.Thread.CurrentThread.ManagedThreadId.ToString();
            return "SQLite_" + databaseName + this.pmToken.ToString() + managedThreadName;
        }
        #endregion SQLite Helpers

        #region FileInfo and FileChunk
        /// <summary>
        /// Get the list of FileInfo protocol buffers for all
        /// cobie sheets in the project.
        /// </summary>
        /// <param name="user">which user</param>
        /// <param name="fileInfoList">output is added to this list</param>
        /// <returns>success</returns>
        public PersistenceManagerResult GetFileInfoListForCobieSheet(Guid projectId, User user, out List<lanravan.FileInfo> fileInfoList)
        {
            // initialize output
            fileInfoList = new List<lanravan.FileInfo>();

            // get latest version of project in project directory
            Guid projectVersion = getLatestVersionOfProject(projectId, user);

            // open project database
            IntPtr db = this.openProjectDatabase(projectId, user);

            // query
            IntPtr query;
            // Files are selected through DPA_DocLibrary, which ties a file id and version to a
            // project version; that version comes from getLatestVersionOfProject, and when the
            // project is not catalogued it is Guid.Empty and no rows match.
            this.prepareQuery("SELECT FileInfo.id, FileInfo.version, FileInfo.name, FileInfo.logical_path " +
                "FROM FileInfo, DPA_DocLibrary " +
                "WHERE FileInfo.id = DPA_DocLibrary.id AND FileInfo.version = DPA_DocLibrary.version " +
                "AND DPA_DocLibrary.project_version = :project_version", db, out query);

            this.bindGuid(query, 1, projectVersion);

            // execute query and process results
            bool tryStep = true;
            while (tryStep)
            {
                int rc = SQLiteNativeMethods.sqlite3_step(query);
                if (rc == SQLiteNativeMethods.SQLITE_ROW)
                {
                    lanravan.FileInfo.Builder fileInfo_builder = lanravan.FileInfo.CreateBuilder();

                    string s = UTF8ToString(SQLiteNativeMethods.sqlite3_column_text(query, 0), -1);
                    System.Guid fileId = new System.Guid(s);
                    fileInfo_builder.SetId(lanravan.Guid.Convert(fileId));

                    String s2 = UTF8ToString(SQLiteNativeMethods.sqlite3_column_text(query, 1), -1);
                    System.Guid fileVersion = new System.Guid(s2);
                    fileInfo_builder.SetVersion(lanravan.Guid.Convert(fileVersion));

                    fileInfo_builder.SetName(UTF8ToString(SQLiteNativeMethods.sqlite3_column_text(query, 2), -1));
                    fileInfo_builder.SetLogicalPath(UTF8ToString(SQLiteNativeMethods.sqlite3_column_text(query, 3), -1));

                    fileInfoList.Add(fileInfo_builder.Build());
                }
                else if (rc == SQLiteNativeMethods.SQLITE_DONE)
                {
                    tryStep = false;
                }
                else
                {
                    throw new SQLiteException(rc, db);
                }
            }

            // clean up
            SQLiteNativeMethods.sqlite3_finalize(query);

            return new PersistenceManagerResult(true, "");
        }
        #endregion FileInfo and FileChunk


        /////////////////////////////////////////////////////////////////////////////////////
        //
        //         SQLite
        //
        /////////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Prepare a query.
        /// </summary>
        /// <param name="sqlStr"> a query </param>
        /// <param name="db"> is the database object to query </param>
        /// <param name="query"> is a SQL statement in byte[] format that is returned from prepareQuery() </param>
        internal void prepareQuery(string sqlStr, IntPtr db, out IntPtr query)
        {
            // convert query to utf-8, null terminated byte[]
            byte[] sqlArray = ToUTF8(sqlStr);

            // get the length. The length will be less the the size of the sql byte[] client because of the null terminator
            int sqlLen = sqlArray.Length - 1;

            // convert string to GC allocated IntPtr
            var handle = System.Runtime.InteropServices.GCHandle.Alloc(sqlArray, System.Runtime.InteropServices.GCHandleType.Pinned);
            // Pinning keeps the garbage collector from moving the array while SQLite reads it
            // through this address.
            IntPtr sqlIntPtr = handle.AddrOfPinnedObject();

            // unused pointer
            IntPtr sqlUnused = System.IntPtr.Zero;

            // prepare the query
            int rc = SQLiteNativeMethods.sqlite3_prepare_v2(db, sqlIntPtr, sqlLen, out query, out sqlUnused);
            // Released right after prepare returns, since prepare_v2 keeps its own copy of the
            // text. Only the first statement in sqlStr is compiled; any text after it is left in
            // sqlUnused and ignored.
            handle.Free();

            if (rc > 0)
            {
                throw new SQLiteException(rc, db);
            }
        }

        /// <summary>
        /// Escape any internal apostrophes and return original if none.
        /// </summary>
        /// <param name="s">the string to process</param>
        /// <returns>the fixed string</returns>
        internal string escapeApostrophe(string s)
        {
            // Doubles each single quote so the text can sit inside a quoted SQL literal; for
            // example it's becomes it''s, and strings without quotes come back unchanged.
            if (!s.Contains("\'")) {
                return s;
            }

            char [] chars = s.ToCharArray();
            StringBuilder stringBuilder = new StringBuilder();
            for (int i = 0; i < chars.Length; ++i)
            {
                if (chars[i] == '\'')
                {
                    stringBuilder.Append("\'\'");
                }
                else
                {
                    stringBuilder.Append(chars[i]);
                }
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Bind a string to a query.
        /// </summary>
        /// <param name="query"></param>
        /// <param name="index"></param>
        /// <param name="value"></param>
        internal void bindString(IntPtr query, int index, string value)
        {
            if (value == null)
            {
                // A null value is stored as the four-letter text null, not as SQL NULL, so an IS
                // NULL test does not match it.
                value = "null";
            }
            byte[] value_utf8 = ToUTF8(value);
            // The length excludes the terminator that ToUTF8 appends; IntPtr(-1) is
            // SQLITE_TRANSIENT, which makes SQLite copy the bytes before returning, so the managed
            // array may be collected afterward.
            int rc = SQLiteNativeMethods.sqlite3_bind_text(query, index, value_utf8, value_utf8.Length - 1, new IntPtr(-1));
            if (rc != 0)
            {
                // Bind failures, such as an index past the statement's parameter count, throw with
                // the owning connection from sqlite3_db_handle.
                throw new SQLiteBindException(rc, SQLiteNativeMethods.sqlite3_db_handle(query));
            }
        }

        /// <summary>
        /// Bind a Guid to a query.
        /// </summary>
        /// <param name="query"></param>
        /// <param name="index"></param>
        /// <param name="value"></param>
        internal void bindGuid(IntPtr query, int index, System.Guid value)
        {
            // Guids are always stored as braced lowercase text such as {0a1b2c3d-...}; the SQL
            // built by string concatenation elsewhere wraps ids in braces the same way so the
            // texts compare equal.
            byte[] value_utf8 = ToUTF8(("{" + value.ToString() + "}"));
            int rc = SQLiteNativeMethods.sqlite3_bind_text(query, index, value_utf8, value_utf8.Length - 1, new IntPtr(-1));
            if (rc != 0)
            {
                throw new SQLiteBindException(rc, SQLiteNativeMethods.sqlite3_db_handle(query));
            }
        }

        /// <summary>
        /// Bind an int to a query.
        /// </summary>
        /// <param name="query"></param>
        /// <param name="index"></param>
        /// <param name="value"></param>
        internal void bindInt(IntPtr query, int index, int value)
        {
            int rc = SQLiteNativeMethods.sqlite3_bind_int(query, index, value);
            if (rc != 0)
            {
                throw new SQLiteBindException(rc, SQLiteNativeMethods.sqlite3_db_handle(query));
            }
        }

        /// <summary>
        /// Bind a long to a query.
        /// </summary>
        /// <param name="query"></param>
        /// <param name="index"></param>
        /// <param name="value"></param>
        internal void bindLong(IntPtr query, int index, long value)
        {
            int rc = SQLiteNativeMethods.sqlite3_bind_int64(query, index, value);
            if (rc != 0)
            {
                throw new SQLiteBindException(rc, SQLiteNativeMethods.sqlite3_db_handle(query));
            }
        }

        /// <summary>
        /// Bind a double to a query.
        /// </summary>
        /// <param name="query"></param>
        /// <param name="index"></param>
        /// <param name="value"></param>
        internal void bindDouble(IntPtr query, int index, double value)
        {
            int rc = SQLiteNativeMethods.sqlite3_bind_double(query, index, value);
            if (rc != 0)
            {
                throw new SQLiteBindException(rc, SQLiteNativeMethods.sqlite3_db_handle(query));
            }
        }

        /// <summary>
        /// Bind a protobuf to a query.
        /// </summary>
        /// <param name="query"></param>
        /// <param name="index"></param>
        /// <param name="protobuf"></param>
        internal void bindProtobuf(IntPtr query, int index, IMessage protobuf)
        {
            byte[] byteBuf = protobuf.ToByteArray();
            // The blob length is the whole array; no terminator is added for binary data.
            int rc = SQLiteNativeMethods.sqlite3_bind_blob(query, index, byteBuf, byteBuf.Length, new IntPtr(-1));
            if (rc != 0)
            {
                throw new SQLiteBindException(rc, SQLiteNativeMethods.sqlite3_db_handle(query));
            }
        }

        /// <summary>
        /// Execute a query without result.
        /// </summary>
        /// <param name="query"></param>
        internal void exec(IntPtr query)
        {
            // Meant for statements that produce no rows: a SELECT that steps to SQLITE_ROW throws
            // here just like an error code.
            int rc = SQLiteNativeMethods.sqlite3_step(query);
            if (rc != SQLiteNativeMethods.SQLITE_DONE)
            {
                throw new SQLiteException(rc, SQLiteNativeMethods.sqlite3_db_handle(query));
            }
        }

        /// <summary>
        /// Get blob from query.
        /// </summary>
        /// <param name="query"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        internal byte[] getBlob(IntPtr query, int index)
        {
            // allocations
            int bufLen = SQLiteNativeMethods.sqlite3_column_bytes(query, index);
            IntPtr bufPtr = SQLiteNativeMethods.sqlite3_column_blob(query, index);
            // Always returns an array; a NULL or empty column gives length zero and nothing is
            // copied. Parsing an empty array gives a default protobuf message, which is why
            // LoadUserSettings checks the length first.
            byte[] buf = new byte[bufLen];
            if (bufLen > 0)
            {
                // put the values into the allocated memory
                System.Runtime.InteropServices.Marshal.Copy(bufPtr, buf, 0, bufLen);
            }
            return buf;
        }

        /// <summary>
        /// Execute a SQL string without result.
        /// </summary>
        /// <param name="sqlStr"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        internal bool execQuery(string sqlStr, IntPtr db)
        {
            IntPtr err = System.IntPtr.Zero;
            // sqlite3_exec runs every statement in the text in order; the error-message pointer is
            // not read, and the code alone decides success.
            int rc = SQLiteNativeMethods.sqlite3_exec(db, ToUTF8(sqlStr), System.IntPtr.Zero, System.IntPtr.Zero, out err);
            if (rc > 0)
            {
                throw new SQLiteException(rc, db);
            }
            // Never returns false; failures surface as SQLiteException instead.
            return true;
        }

        /// <summary>
        /// Begin an immediate transaction.
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        private bool transaction(IntPtr db)
        {
            // IMMEDIATE takes the write lock at BEGIN, so a writer that has to wait for another
            // connection waits here, within the busy timeout, rather than at its first write.
            return this.execQuery("BEGIN IMMEDIATE TRANSACTION", db);
        }

        /// <summary>
        /// Commit the current transaction.
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        private bool commit(IntPtr db)
        {
            return this.execQuery("COMMIT TRANSACTION", db);
        }

        /// <summary>
        /// Roll back the current transaction.
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        private bool rollback(IntPtr db)
        {
            return this.execQuery("ROLLBACK TRANSACTION", db);
        }

        /// <summary>
        /// Get last error message of the database.
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        public string getLastError(IntPtr db)
        {
            return UTF8ToString(SQLiteNativeMethods.sqlite3_errmsg(db), -1);
        }

        public static byte[] ToUTF8(string sourceText)
        {
            byte[] byteArray;

            // One extra byte for the terminating zero that the native calls expect; for example ab
            // becomes the three bytes 61 62 00.
            Int32 sourceLen = _utf8.GetByteCount(sourceText) + 1;
            byteArray = new byte[sourceLen];

            sourceLen = _utf8.GetBytes(sourceText, 0, sourceText.Length, byteArray, 0);
            // GetBytes returns the count written, which is also the index just past the text,
            // where the zero goes.
            byteArray[sourceLen] = 0;

            return byteArray;
        }

        /// <summary>
        /// Convert a native utf-8 (char *) c string to C# string
        /// </summary>
        /// <param name="nativestring"></param>
        /// <returns></returns>
        public static string UTF8ToString(IntPtr nativestring, int nativestringlen)
        {
            // A NULL column comes back as a zero pointer and is returned as an empty string, never
            // as null.
            if (nativestringlen == 0 || nativestring == System.IntPtr.Zero)
            {
                return "";
            }
 
            // With -1 the length is found by scanning for the zero byte: the loop first raises the
            // count to 0, then stops at the first offset that holds zero. For abc followed by a
            // zero it reads offsets 0 to 3 and settles on a length of 3.
            if (nativestringlen == -1)
			{
				do
				{
					nativestringlen = nativestringlen + 1;
				} while (System.Runtime.InteropServices.Marshal.ReadByte(nativestring, nativestringlen) != 0);
			}
 
            byte[] buffer = new byte[nativestringlen];
            System.Runtime.InteropServices.Marshal.Copy(nativestring, buffer, 0, nativestringlen);
            return _utf8.GetString(buffer, 0, nativestringlen);
        }

        /// <summary>
        /// get server timestamp in ISO8601
        /// </summary>
        /// <returns></returns>
        private string getServerTimestamp()
        {
            // UTC time to the second with no zone marker; GetRawProjectList marks parsed values as
            // UTC, and the newest-version picks compare these values.
            return System.DateTime.UtcNow.ToString(dateFormatStr);
        }

        #region Public Methods
        /// <summary>
        /// Get list of all projects and versions
        /// </summary>
        /// <returns></returns>
        public List<PersistenceManagerItem> GetProjectList(User user)
        {
            // The raw catalog is read first and then filtered to projects the user may write to;
            // read access is not considered.
            var entryList = GetRawProjectList(user);
            return GetAccessibleItems(entryList, user);
        }

        public List<PersistenceManagerItem> GetRawProjectList(User user)
        {
            List<PersistenceManagerItem> entryList = new List<PersistenceManagerItem>();

            IntPtr db = this.openFirmDirectoryDatabase(user.FirmId, user);

            // query
            IntPtr query;
            // Every catalogued project version is returned, one item per row, so a project with
            // several versions appears several times.
            this.prepareQuery("SELECT id,version,name,database_name,timestamp,project_group_id FROM ProjectCatalog",
                db, out query);

            bool executeQuery = true;
            while (executeQuery)
            {
                int rc = SQLiteNativeMethods.sqlite3_step(query);
                if (rc == SQLiteNativeMethods.SQLITE_ROW)
                {
                    PersistenceManagerItem item = new PersistenceManagerItem();

                    String idString = UTF8ToString(SQLiteNativeMethods.sqlite3_column_text(query, 0), -1);
                    String versionString = UTF8ToString(SQLiteNativeMethods.sqlite3_column_text(query, 1), -1);
                    String nameString = UTF8ToString(SQLiteNativeMethods.sqlite3_column_text(query, 2), -1);
                    String timestampString = UTF8ToString(SQLiteNativeMethods.sqlite3_column_text(query, 4), -1);
                    String projectGroupString = UTF8ToString(SQLiteNativeMethods.sqlite3_column_text(query, 5), -1);

                    item.id = new System.Guid(idString);
                    // For projects the item id and the project id are the same guid, which lets
                    // hasAccess_Write look up the project-wide scope through projectId.
                    item.projectId = new System.Guid(idString);
                    item.version = new System.Guid(versionString);
                    item.name = nameString;
                    DateTime time = DateTime.Parse(timestampString);
                    // The stored text has no zone, so the kind is set to UTC to match how
                    // getServerTimestamp wrote it.
                    item.timestamp = DateTime.SpecifyKind(time, DateTimeKind.Utc);
                    // An empty or NULL group column gives Guid.Empty.
                    item.projectGroupId = !String.IsNullOrEmpty(projectGroupString) ? new System.Guid(projectGroupString) : System.Guid.Empty;

                    entryList.Add(item);
                }
                else if (rc == SQLiteNativeMethods.SQLITE_DONE)
                {
                    executeQuery = false;
                }
                else
                {
                    throw new SQLiteException(rc, db);
                }
            }

            // clean up
            SQLiteNativeMethods.sqlite3_finalize(query);

            return entryList;
        }

        public List<PersistenceManagerItem> GetAccessibleItems(List<PersistenceManagerItem> rawList, User user)
        {
            List<PersistenceManagerItem> list = new List<PersistenceManagerItem>();
            foreach (var entry in rawList)
            {
                // Items keep their original order; each check runs its own queries against the
                // firm directory.
                if (hasAccess_Write(entry, user)) {
                    list.Add(entry);
                }
            }
            return list;
        }

        public bool hasAccess_Write(PersistenceManagerItem item, User user)
        {
            List<Guid> accessIdList = new List<Guid>();
            // A scope row for this exact id and version with a non-empty write group overrides the
            // project-wide scope, which is looked up under the project id with version Guid.Empty.
            if (hasException_Write(item, user))
            {
                accessIdList = getAccessGroupIdList_Write(item.id, item.version, user);
            }
            else
            {
                accessIdList = getAccessGroupIdList_Write(item.projectId, Guid.Empty, user);
            }
            
            // Example: the item has no scope of its own, the project scope lists group G, and G
            // contains the user's firm id, so access is granted.
            return hasAccess(accessIdList, user);
        }

        private bool hasException_Write(PersistenceManagerItem item, User user)
        {
            IntPtr db = openFirmDirectoryDatabase(user.FirmId, user);
            IntPtr query;
            // Same query as getAccessGroupIdList_Write; any non-empty write group for this exact
            // id and version marks an item-level exception.
            this.prepareQuery("SELECT access_group_id_write FROM AccessScope WHERE id = :id AND version = :version AND " +
                "access_group_id_write IS NOT NULL", db, out query);
            bindGuid(query, 1, item.id);
            bindGuid(query, 2, item.version);
            bool doQuery = true;
            while (doQuery)
            {
                int rc = SQLiteNativeMethods.sqlite3_step(query);
                if (rc == SQLiteNativeMethods.SQLITE_ROW)
                {
                    string accessGroupIdString = UTF8ToString(SQLiteNativeMethods.sqlite3_column_text(query, 0), -1);
                    System.Guid accessGroupId = new System.Guid(accessGroupIdString);
                    if (!accessGroupId.Equals(System.Guid.Empty))
                    {
                        SQLiteNativeMethods.sqlite3_finalize(query);
                        return true; // a value in the list indicates an exception was specified
                    }
                }
                else if (rc == SQLiteNativeMethods.SQLITE_DONE)
                {
                    doQuery = false;
                }
                else
                {
                    throw new SQLiteException(rc, db);
                }
            }

            SQLiteNativeMethods.sqlite3_finalize(query);

            // No rows, or only empty group ids, means the project-wide scope applies.
            return false;
        }

        /// <summary>
        /// Get list of group access Ids that have write access to the specified object.
        /// </summary>
        /// <param name="id">The id of the entry to query</param>
        /// <param name="version">The version of the entry to query</param>
        /// <returns></returns>
        private List<Guid> getAccessGroupIdList_Write(Guid id, Guid version, User user)
        {
            IntPtr db = openFirmDirectoryDatabase(user.FirmId, user);
            IntPtr query;
            this.prepareQuery("SELECT access_group_id_write FROM AccessScope WHERE id = :id AND version = :version AND " +
                "access_group_id_write IS NOT NULL", db, out query);
            bindGuid(query, 1, id);
            bindGuid(query, 2, version);
            bool doQuery = true;
            // Unlike the exception check, empty guids are kept in this list.
            List<Guid> accessGroupIdList = new List<Guid>();
            while (doQuery)
            {
                int rc = SQLiteNativeMethods.sqlite3_step(query);
                if (rc == SQLiteNativeMethods.SQLITE_ROW)
                {
                    string accessGroupIdString = UTF8ToString(SQLiteNativeMethods.sqlite3_column_text(query, 0), -1);
                    System.Guid accessGroupId = new System.Guid(accessGroupIdString);
                    accessGroupIdList.Add(accessGroupId);
                }
                else if (rc == SQLiteNativeMethods.SQLITE_DONE)
                {
                    doQuery = false;
                }
                else
                {
                    throw new SQLiteException(rc, db);
                }
            }

            SQLiteNativeMethods.sqlite3_finalize(query);

            return accessGroupIdList;
        }

        private bool hasAccess(List<Guid> accessIdList, User user)
        {
            // Direct grants are checked first: the user's own id or the user's firm id can appear
            // in the scope in place of a group id.
            if (accessIdList.Contains(user.UserId))
            {
                return true;
            }
            else if (accessIdList.Contains(user.FirmId))
            {
                return true;
            }
            else
            {
                // Otherwise each listed id is expanded as a group, the directly tested ids
                // included, until some expansion contains the user or the firm.
                foreach (Guid groupId in accessIdList)
                {
                    List<Guid> memberIdList = getAccessGroupMemberList(groupId, user);
                    if (memberIdList.Contains(user.UserId) || memberIdList.Contains(user.FirmId))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Recursively gets the list of all users and firms that belong to this accessGroupId.
        /// </summary>
        /// <param name="accessGroupId"></param>
        /// <param name="user"></param>
        /// <returns></returns>
        List<Guid> getAccessGroupMemberList(Guid accessGroupId, User user)
        {
            // Collects the group's direct user ids, then appends the members of each subgroup by
            // recursion; duplicates are kept, which does not affect the Contains checks in
            // hasAccess.
            List<Guid> memberIdList = new List<Guid>();
            memberIdList.AddRange(getAccessGroupUserIdList(accessGroupId, user)); // get any userIds
            List<Guid> subGroupIdList = new List<Guid>();
            subGroupIdList = getAccessGroupSubgroupIdList(accessGroupId, user); // get any subgroupIds
            foreach (Guid group in subGroupIdList)
            {
                memberIdList.AddRange(getAccessGroupMemberList(group, user)); // recurse
            }
            return memberIdList;
        }

        List<Guid> getAccessGroupUserIdList(Guid accessGroupId, User user)
        {
            IntPtr db = openFirmDirectoryDatabase(user.FirmId, user);
            IntPtr query;
            // User rows and subgroup rows share the AccessGroups table, so each query keeps only
            // rows whose own column is set.
            this.prepareQuery("SELECT user_id FROM AccessGroups WHERE group_id = :id AND user_id IS NOT NULL", db, out query);
            bindGuid(query, 1, accessGroupId);
            bool doQuery = true;
            List<Guid> accessIdList = new List<Guid>();
            while (doQuery)
            {
                int rc = SQLiteNativeMethods.sqlite3_step(query);
                if (rc == SQLiteNativeMethods.SQLITE_ROW)
                {
                    string accessGroupIdString = UTF8ToString(SQLiteNativeMethods.sqlite3_column_text(query, 0), -1);
                    System.Guid accessGroupId2 = new System.Guid(accessGroupIdString);
                    // Empty guids are dropped, so an unset member id never reaches the membership
                    // test.
                    if (!accessGroupId2.Equals(System.Guid.Empty))
                    {
                        accessIdList.Add(accessGroupId2);
                    }
                }
                else if (rc == SQLiteNativeMethods.SQLITE_DONE)
                {
                    doQuery = false;
                }
                else
                {
                    throw new SQLiteException(rc, db);
                }
            }

            SQLiteNativeMethods.sqlite3_finalize(query);

            return accessIdList;
        }

        List<Guid> getAccessGroupSubgroupIdList(Guid accessGroupId, User user)
        {
            IntPtr db = openFirmDirectoryDatabase(user.FirmId, user);
            IntPtr query;
            this.prepareQuery("SELECT subgroup_id FROM AccessGroups WHERE group_id = :id AND subgroup_id IS NOT NULL", db, out query);
            bindGuid(query, 1, accessGroupId);
            bool doQuery = true;
            List<Guid> subgroupIdList = new List<Guid>();
            while (doQuery)
            {
                int rc = SQLiteNativeMethods.sqlite3_step(query);
                if (rc == SQLiteNativeMethods.SQLITE_ROW)
                {
                    string subgroupIdString = UTF8ToString(SQLiteNativeMethods.sqlite3_column_text(query, 0), -1);
                    System.Guid subgroupId = new System.Guid(subgroupIdString);
                    if (!subgroupId.Equals(System.Guid.Empty))
                    {
                        subgroupIdList.Add(subgroupId);
                    }
                }
                else if (rc == SQLiteNativeMethods.SQLITE_DONE)
                {
                    doQuery = false;
                }
                else
                {
                    throw new SQLiteException(rc, db);
                }
            }

            SQLiteNativeMethods.sqlite3_finalize(query);

            return subgroupIdList;
        }

        public lanravan.UserSettings LoadUserSettings(User user)
        {
            // Settings are keyed by user id in the master database, shared by all firms.
            Guid id = user.UserId;
            IntPtr db = this.openRALDEVANMasterDatabase();

            IntPtr query;
            this.prepareQuery("SELECT user_settings FROM Users WHERE id = :id", db, out query);
            this.bindGuid(query, 1, id);

            lanravan.UserSettings userSettings = null;
            bool doQuery = true;

            // sanity check
            int count = 0;
            while (doQuery)
            {
                int rc = SQLiteNativeMethods.sqlite3_step(query);
                if (rc == SQLiteNativeMethods.SQLITE_ROW)
                {
                    byte[] protobuf_bytes = getBlob(query, 0);
                    // An empty blob is treated like a missing row: the result stays null, but the
                    // row is still counted.
                    if (protobuf_bytes.Length != 0)
                    {
                        userSettings = lanravan.UserSettings.ParseFrom(protobuf_bytes);
                    }
                    count++;
                }
                else if (rc == SQLiteNativeMethods.SQLITE_DONE)
                {
                    doQuery = false;
                }
                else
                {
                    throw new SQLiteException(rc, db);
                }
            }

            SQLiteNativeMethods.sqlite3_finalize(query);

            if (count > 1)
            {
                // More than one row is logged and then throws; zero rows is only logged, and null
                // is returned.
                logger.Error("LoadUserSettings() detected multiple userSettings with id " + id);
                throw new PersistenceManagerException("query returned numRows > 1");
            }
            else if (count == 0)
            {
                logger.Error("LoadUserSettings() detected a null userSettings with id " + id);
            }

            return userSettings;
        }

        public lanravan.Project LoadProject(Guid id, Guid version, User user)
        {
            // The project database is found from the id alone; the version only selects the row
            // inside it.
            IntPtr db = this.openProjectDatabase(id, user);

            IntPtr query;
            this.prepareQuery("SELECT name, protobuf_bytes FROM Project WHERE id = :id AND version = :version",
                db, out query);
            this.bindGuid(query, 1, id);
            this.bindGuid(query, 2, version);

            lanravan.Project p = null;
            bool doQuery = true;

            // sanity check
            int count = 0;
            while (doQuery)
            {
                int rc = SQLiteNativeMethods.sqlite3_step(query);
                if (rc == SQLiteNativeMethods.SQLITE_ROW)
                {
                    String name = UTF8ToString(SQLiteNativeMethods.sqlite3_column_text(query, 0), -1);
                    // Column 1 holds the serialized project, which alone builds the result.
                    p = lanravan.Project.ParseFrom(getBlob(query, 1));
                    count++;
                }
                else if (rc == SQLiteNativeMethods.SQLITE_DONE)
                {
                    doQuery = false;
                }
                else
                {
                    throw new SQLiteException(rc, db);
                }
            }

            SQLiteNativeMethods.sqlite3_finalize(query);

            if (count > 1)
            {
                logger.Error("LoadProject() detected multiple projects with id " + id + " and version " + version);
                throw new PersistenceManagerException("query returned numRows > 1");
            }
            else if (count == 0)
            {
                logger.Error("LoadProject() detected a null project with id " + id + " and version " + version);
            }

            return p;
        }

        public void StoreProject(Guid projectId, Guid versionId, lanravan.Project project_pb, User user)
        {
            IntPtr db = this.openProjectDatabase(projectId, user);
            // The write runs inside an immediate transaction on the project database and is
            // committed before the statement is finalized.
            this.transaction(db);

            IntPtr query;
            // REPLACE keeps one row per key, so storing the same project and version again
            // overwrites it.
            this.prepareQuery("REPLACE INTO Project (id, version, name, protobuf_bytes, created_by, byte_size) " +
                "VALUES (:id, :version, :name, :protobuf_bytes, :created_by, :byte_size)", db, out query);

            try
            {
                // bind the fields
                this.bindGuid(query, 1, projectId);
                this.bindGuid(query, 2, versionId);
                this.bindString(query, 3, project_pb.Name);
                this.bindProtobuf(query, 4, project_pb);
                this.bindGuid(query, 5, user.UserId);
                this.bindInt(query, 6, project_pb.SerializedSize);

                this.exec(query);
            }
            catch
            {
                SQLiteNativeMethods.sqlite3_finalize(query);
                this.rollback(db);
                throw;
            }

            this.commit(db);

            // clean up
            SQLiteNativeMethods.sqlite3_finalize(query);

            // After the project row is committed, the project is catalogued in the firm directory,
            // with default write access for the storing user, and then mapped in the master
            // database; each of these writes commits on its own.
            string databaseName = getProjectDatabaseName(projectId);
            this.registerProjectDatabaseWithFirmDirectory(projectId, versionId, project_pb.Name, user.FirmId, databaseName, user);

            this.registerProjectDatabaseWithRALDEVANMaster(projectId, user.FirmId, databaseName);
        }

        public Guid getLatestVersionOfProject(Guid projectId, User user)
        {
            IntPtr db = this.openFirmDirectoryDatabase(user.FirmId, user);
            IntPtr query;

            // As with the scene version pick, all catalog rows for the project are scanned and the
            // newest timestamp kept; the result is Guid.Empty when the project is not catalogued.
            this.prepareQuery("SELECT version, timestamp FROM ProjectCatalog WHERE " +
                "id='{" + projectId.ToString() + "}'", db, out query);


            // execute query and process results

            System.DateTime mostRecentTimestamp = System.DateTime.MinValue;
            Guid versionId = Guid.Empty;
            bool inLoop = true;
            while (inLoop)
            {
                int rc = SQLiteNativeMethods.sqlite3_step(query);

                if (rc == SQLiteNativeMethods.SQLITE_ROW)
                {
                    DateTime dt = DateTime.Parse(UTF8ToString(SQLiteNativeMethods.sqlite3_column_text(query, 1), -1));
                    // Strict comparison, so with equal timestamps the first row stepped wins.
                    if (dt.CompareTo(mostRecentTimestamp) > 0)
                    {
                        mostRecentTimestamp = dt;

                        string s = UTF8ToString(SQLiteNativeMethods.sqlite3_column_text(query, 0), -1);
                        versionId = new System.Guid(s);
                    }
                }
                else if (rc == SQLiteNativeMethods.SQLITE_DONE)
                {
                    inLoop = false;
                }
                else
                {
                    throw new SQLiteException(rc, db);
                }
            }

            SQLiteNativeMethods.sqlite3_finalize(query);

            return versionId;
        }

        #endregion
        #region Private Methods


        /// <summary>
        /// Register a project database in the firm directory.
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="projectVersion"></param>
        /// <param name="projectName"></param>
        /// <param name="firmId"></param>
        /// <param name="projectDatabaseName"></param>
        /// <param name="user"></param>
        private void registerProjectDatabaseWithFirmDirectory(Guid projectId, Guid projectVersion, string projectName,
            Guid firmId, string projectDatabaseName, User user)
        {
            IntPtr db = this.openFirmDirectoryDatabase(firmId, user);
            // The catalog row and its access scope are written in one transaction, so they are
            // committed together.
            this.transaction(db);

            IntPtr query;
            this.prepareQuery("REPLACE INTO ProjectCatalog (id, version, name, database_name, timestamp, created_by) " +
                "VALUES (:id, :version, :name, :database_name, :timestamp, :created_by)", db, out query);

            try
            {
                this.bindGuid(query, 1, projectId);
                this.bindGuid(query, 2, projectVersion);
                this.bindString(query, 3, projectName);
                this.bindString(query, 4, projectDatabaseName);
                // The timestamp is taken now, so the version stored most recently is the one
                // getLatestVersionOfProject returns.
                this.bindString(query, 5, this.getServerTimestamp());
                this.bindGuid(query, 6, user.UserId);

                this.exec(query);

                // write access defaults to the current user, so we have to add the access for that user
                List<System.Guid> viewById = new List<System.Guid>();
                viewById.Add(user.UserId);
                // Each new project version gets a scope row naming the storing user, so
                // hasAccess_Write finds an item-level exception and grants that user write access.
                this.setAccessScope_Write(projectId, projectVersion, viewById, db);
            }
            catch
            {
                SQLiteNativeMethods.sqlite3_finalize(query);
                this.rollback(db);
                throw;
            }

            this.commit(db);

            // clean up
            SQLiteNativeMethods.sqlite3_finalize(query);
        }

        /// <summary>
        /// Create an entry in the master database that will associate the firm
        /// with the database in which its directory is stored.
        /// </summary>
        /// <param name="firmId"></param>
        /// <param name="databaseName"></param>
        private void registerFirmDirectoryDatabaseWithRALDEVANMaster(Guid firmId, string databaseName)
        {
            // open database for inserting
            IntPtr db = this.openRALDEVANMasterDatabase();

            IntPtr query;
            // Called when a firm directory file is first created; the name passed in is the full
            // path, cache folder included.
            this.prepareQuery("REPLACE INTO FirmDirectoryDatabases (firm_id, database_name) VALUES (:firm_id, :database_name)", db, out query);
            this.bindGuid(query, 1, firmId);
            this.bindString(query, 2, databaseName);

            this.exec(query);

            // clean up
            SQLiteNativeMethods.sqlite3_finalize(query);
        }

        /// <summary>
        /// Create an entry in the master database that will associate the project
        /// with the database in which it is stored.
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="firmId"></param>
        /// <param name="databaseName"></param>
        private void registerProjectDatabaseWithRALDEVANMaster(Guid projectId, Guid firmId, string databaseName)
        {
            // open database for inserting
            IntPtr db = this.openRALDEVANMasterDatabase();

            IntPtr query;
            // Here the stored name is the bare database name from getProjectDatabaseName, without
            // the cache folder.
            this.prepareQuery("REPLACE INTO ProjectDatabases (project_id, firm_id, database_name) VALUES (:project_id, :firm_id, :database_name)", db, out query);
            this.bindGuid(query, 1, projectId);
            this.bindGuid(query, 2, firmId);
            this.bindString(query, 3, databaseName);

            this.exec(query);

            // clean up
            SQLiteNativeMethods.sqlite3_finalize(query);
        }

        /// <summary>
        /// Create an entry in the master database that will associate the scene with the database in which it is stored.
        /// </summary>
        /// <param name="sceneGraphId"></param>
        /// <param name="firmId"></param>
        /// <param name="databaseName"></param>
        private void registerSceneGraphDatabaseWithRALDEVANMaster(Guid sceneGraphId, Guid firmId, string databaseName)
        {
            // open database for inserting
            IntPtr db = openRALDEVANMasterDatabase();

            IntPtr query;
            this.prepareQuery("REPLACE INTO SceneGraphDatabases (scene_graph_id, firm_id, database_name) VALUES (:scene_graph_id, :firm_id, :database_name)", db, out query);
            this.bindGuid(query, 1, sceneGraphId);
            this.bindGuid(query, 2, firmId);
            this.bindString(query, 3, databaseName);

            this.exec(query);

            // clean up
            SQLiteNativeMethods.sqlite3_finalize(query);
        }

        /// <summary>
        /// Create all the master tables.
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        private bool createRALDEVANMasterTables(IntPtr db)
        {
            // create schema version first
            if (!createSchemaVersionTable(db))
            {
                return false;
            }

            // Same pattern as the other schemas; the master database holds the directory mappings,
            // session info, users and the generic key/value lookup.
            if (!this.execQuery(VEOMasterDatabase.CreateTable_FirmDirectoryDatabases(), db))
            {
                return false;
            }

            if (!this.execQuery(VEOMasterDatabase.CreateTable_ProjectDatabases(), db))
            {
                return false;
            }

            if (!this.execQuery(VEOMasterDatabase.CreateTable_SceneGraphDatabases(), db))
            {
                return false;
            }

            if (!this.execQuery(VEOMasterDatabase.CreateTable_SessionInfo(), db))
            {
                return false;
            }

            if (!this.execQuery(VEOMasterDatabase.CreateTable_Users(), db))
            {
                return false;
            }

            if (!this.execQuery(VEOMasterDatabase.CreateTable_GenericLookup(), db))
            {
                return false;
            }

            return true;
        }

        // open database
        private IntPtr openRALDEVANMasterDatabase()
        {
            // A single master file per cache folder, still opened once per thread and instance
            // because the key includes both.
            string fullDbName = this.cacheDirectory + DatabaseNames.Master();
            string dbNameKey = getSQLiteConnectionName(fullDbName);
            lock (this.databaseConnectionNameMap)
            {
                if (this.databaseConnectionNameMap.ContainsKey(dbNameKey))
                {
                    return this.databaseConnectionNameMap[dbNameKey];
                }
            }

            // when the database does not exist, it will be created on the call to sqlite3_open_v2()
            bool fileDoesNotExists = !System.IO.File.Exists(fullDbName);

            // open 
            IntPtr db;
            SQLiteNativeMethods.SQLiteOpenFlagsEnum options = SQLiteNativeMethods.SQLiteOpenFlagsEnum.Default;
            int rc = SQLiteNativeMethods.sqlite3_open_v2(ToUTF8(fullDbName), out db, (int)options, System.IntPtr.Zero);
            if (rc > 0)
            {
                throw new SQLiteException(rc, db);
            }

            // turn on busy timeout
            SQLiteNativeMethods.sqlite3_busy_timeout(db, database_busy_timeout_ms);
            
            // keep track of what is open
            lock (this.databaseConnectionNameMap)
            {
                this.databaseConnectionNameMap.Add(dbNameKey, db);
            }

            // if the database does not exist, it was created on open, so we need to create tables too
            if (fileDoesNotExists)
            {
                // Tables are created only when this open has just created the file.
                if (!this.createRALDEVANMasterTables(db))
                {
                    throw new PersistenceManagerException("failed creating all tables in FirmDirectoryDatabase");
                }
            }

            return db;
        }

        /// <summary>
        /// Get the current schema version.
        /// </summary>
        /// <param name="db">database</param>
        /// <returns>the current schema version</returns>
        private int getSchemaVersion(IntPtr db)
        {
            IntPtr query;
            this.prepareQuery(AllDatabases.GetQueryText_SelectSchemaVersion(), db, out query);

            bool doQuery = true;
            // -1 marks that no row was read; with several rows the last value stepped is kept.
            int version = -1;
            while (doQuery)
            {
                int rc = SQLiteNativeMethods.sqlite3_step(query);
                if (rc == SQLiteNativeMethods.SQLITE_ROW)
                {
                    version = SQLiteNativeMethods.sqlite3_column_int(query, 0);
                }
                else if (rc == SQLiteNativeMethods.SQLITE_DONE)
                {
                    doQuery = false;
                }
                else
                {
                    throw new SQLiteException(rc, db);
                }
            }

            if (version < 0)
            {
                // An empty schema version table throws.
                throw new PersistenceManagerException("invalid version number read");
            }

            SQLiteNativeMethods.sqlite3_finalize(query);

            return version;
        }

        /// <summary>
        /// Set the current schema version.
        /// </summary>
        /// <param name="db"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        private bool setCurrentSchemaVersion(IntPtr db, int version, bool deleteFirst)
        {
            // Deleting first leaves exactly one schema version row after the insert.
            if (deleteFirst)
            {
                if (!this.execQuery(AllDatabases.GetQueryText_DeleteSchemaVersion(), db))
                {
                    return false;
                }
            }

            IntPtr query;
            this.prepareQuery(AllDatabases.GetQueryText_InsertIntoSchemaVersion(), db, out query);
            this.bindInt(query, 1, version);

            // An insert failure is reported as false rather than thrown, and the finally block
            // finalizes the statement on both paths.
            try
            {
                this.exec(query);
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                SQLiteNativeMethods.sqlite3_finalize(query);
            }

            return true;
        }

        /// <summary>
        /// Create the schema version table.
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        private bool createSchemaVersionTable(IntPtr db)
        {
            // Runs first in every create-tables pass and always writes _actualSchemaVersion, 68,
            // whatever the database kind.
            if (!this.execQuery(AllDatabases.CreateTable_SchemaVersion(), db))
            {
                return false;
            }

            // IF YOU CHANGE THE SCHEMA VERSION YOU MUST DELETE THE LOCAL SERVER DATABASE AND LET IT GET RECREATED!!!
            return this.setCurrentSchemaVersion(db, _actualSchemaVersion, true);
        }


        /// <summary>
        /// Add an entry to the SceneGraph catalog, it may include a new version if the entry
        /// was made before.
        /// </summary>
        private void addSceneGraphCatalogEntry(Guid id, Guid version, string name, Guid projectId, User user)
        {
            // The catalog row goes to the storing user's firm directory with the current time, so
            // GetLatestVersionOfSceneGraph picks this version as newest.
            IntPtr firmdb = openFirmDirectoryDatabase(user.FirmId, user);

            IntPtr queryReplaceFirmSgCat;
            // REPLACE rewrites the whole row, so columns not listed here (creator name, file name,
            // note, fingerprint) are left unset; SetModelStreamRevisionInfo is what fills them.
            this.prepareQuery("REPLACE INTO SceneGraphCatalog (id, version, name, database_name, project_id, timestamp, created_by) " +
                "VALUES (:id, :version, :name, :database_name, :project_id, :timestamp, :created_by)", firmdb, out queryReplaceFirmSgCat);

            this.bindGuid(queryReplaceFirmSgCat, 1, id);
            this.bindGuid(queryReplaceFirmSgCat, 2, version);
            this.bindString(queryReplaceFirmSgCat, 3, name);
            // Stores the bare scene database name, without the cache folder.
            this.bindString(queryReplaceFirmSgCat, 4, getSceneGraphDatabaseName(id));
            this.bindGuid(queryReplaceFirmSgCat, 5, projectId);
            this.bindString(queryReplaceFirmSgCat, 6, this.getServerTimestamp());
            this.bindGuid(queryReplaceFirmSgCat, 7, user.UserId);

            this.exec(queryReplaceFirmSgCat);

            // clean up
            SQLiteNativeMethods.sqlite3_finalize(queryReplaceFirmSgCat);

            // new export add "flag"
            IntPtr master = openRALDEVANMasterDatabase();
            IntPtr queryReplaceMasterSgCat;
            // In the master lookup table the scene id goes in the key column and the version in
            // the value column, marked by a fixed type string.
            this.prepareQuery("REPLACE INTO GenericLookup (generic_key, generic_value, generic_type) " +
                "VALUES (:key, :value, :type)", master, out queryReplaceMasterSgCat);

            this.bindGuid(queryReplaceMasterSgCat, 1, id);
            this.bindGuid(queryReplaceMasterSgCat, 2, version);
            this.bindString(queryReplaceMasterSgCat, 3, "new_export_flag");

            this.exec(queryReplaceMasterSgCat);

            // clean up
            SQLiteNativeMethods.sqlite3_finalize(queryReplaceMasterSgCat);
        }

        private void setAccessScope_Write(Guid id, Guid version, List<Guid> accessGroupIdList, IntPtr firmDirectoryDB)
        {
            IntPtr query;
            // The same group id is written to the sync, read and write columns, so one row grants
            // all three.
            this.prepareQuery("REPLACE INTO AccessScope (id, version, access_group_id_sync, access_group_id_read, access_group_id_write) " +
                "VALUES (:id, :version, :access_group_id_sync, :access_group_id_read, :access_group_id_write)", firmDirectoryDB, out query);
            
            // One row per group id, all inside the caller's open transaction on the firm
            // directory.
            foreach (Guid accessGroupId in accessGroupIdList) 
            {
                this.bindGuid(query, 1, id);
                this.bindGuid(query, 2, version);
                this.bindGuid(query, 3, accessGroupId);
                this.bindGuid(query, 4, accessGroupId);
                this.bindGuid(query, 5, accessGroupId);
                this.exec(query);
                SQLiteNativeMethods.sqlite3_reset(query);
            }

            SQLiteNativeMethods.sqlite3_finalize(query);
        }
        #endregion
        #region Interface Methods
        public bool UserHasLoggedInBefore(int credentialHash, ref User raldevanUser)
        {
            IntPtr db = this.openRALDEVANMasterDatabase();
            IntPtr query;
            // Sessions are looked up by an integer hash of the credentials; the session id is
            // parsed, but only the user and firm ids are kept.
            this.prepareQuery("SELECT id, user_id, firm_id FROM SessionInfo WHERE credential_hash = :credential_hash", db, out query);
            this.bindInt(query, 1, credentialHash);
            bool doQuery = true;
            int count = 0;
            Guid userId = Guid.Empty;
            Guid firmId = Guid.Empty;
            while (doQuery)
            {
                int rc = SQLiteNativeMethods.sqlite3_step(query);
                if (rc == SQLiteNativeMethods.SQLITE_ROW)
                {
                    string idString = UTF8ToString(SQLiteNativeMethods.sqlite3_column_text(query, 0), -1);
                    Guid sessionInfoId = new System.Guid(idString);
                    string userIdString = UTF8ToString(SQLiteNativeMethods.sqlite3_column_text(query, 1), -1);
                    userId = new System.Guid(userIdString);
                    string firmString = UTF8ToString(SQLiteNativeMethods.sqlite3_column_text(query, 2), -1);
                    firmId = new System.Guid(firmString);
                    count++;
                }
                else if (rc == SQLiteNativeMethods.SQLITE_DONE)
                {
                    doQuery = false;
                }
                else
                {
                    throw new SQLiteException(rc, db);
                }
            }

            SQLiteNativeMethods.sqlite3_finalize(query);

            // When no session matches, the ref user is left as the caller passed it; with several
            // matches the last row's ids win.
            bool hasLoggedIn = (count > 0);
            if (count > 0)
            {
                // A fresh User replaces the caller's object, so only UserId and FirmId are set on
                // it.
                raldevanUser = new User();
                raldevanUser.UserId = userId;
                raldevanUser.FirmId = firmId;
            }
            return hasLoggedIn;
        }

        public bool IsHidden(PersistenceManagerItem item, User user) 
        {
            bool isHidden = false;

            IntPtr firmDB = openFirmDirectoryDatabase(user.FirmId, user);
            IntPtr query;
            // Matches every scope row for the id across all versions and reads the read-group
            // column.
            this.prepareQuery("SELECT access_group_id_read FROM AccessScope WHERE id = :id", firmDB, out query);
            bindGuid(query, 1, item.id);
            bool doQuery = true;
            while (doQuery)
            {
                int rc = SQLiteNativeMethods.sqlite3_step(query);
                if (rc == SQLiteNativeMethods.SQLITE_ROW)
                {
                    String guidString = UTF8ToString(SQLiteNativeMethods.sqlite3_column_text(query, 0), -1);
                    
                    // The item counts as hidden when any of its rows holds exactly this
                    // brace-wrapped guid text; the comparison is ordinal and case-sensitive,
                    // matching the lowercase braced form that bindGuid writes.
                    if (!guidString.Equals("{ffffffff-ffff-ffff-ffff-ffffffffffff}"))
                    {
                        continue;
                    }
                    else 
                    {
                        isHidden = true;
                        // break leaves the loop on the matching row without stepping further; the
                        // finalize below releases the statement.
                        break;
                    }
                }
                else if (rc == SQLiteNativeMethods.SQLITE_DONE)
                {
                    doQuery = false;
                }
                else
                {
                    throw new SQLiteException(rc, firmDB);
                }
            }

            SQLiteNativeMethods.sqlite3_finalize(query);

            return isHidden;
        }

        #endregion
    }
}
