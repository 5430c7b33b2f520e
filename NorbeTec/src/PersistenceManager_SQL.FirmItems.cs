/*
 * The firm-wide items of PersistenceManager_SQL: look libraries, material infos, render requests,
 * construction schedules and proxy object catalog items, each kept whole as protocol-buffer bytes
 * in its own table of the firm directory database (id, byte_size, protobuf_bytes) of the user the
 * manager was made for.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using Google.ProtocolBuffers;
using PelteFen;

namespace NorbeTec
{
    public partial class PersistenceManager_SQL
    {
        #region ProxyObject

        /// <summary>
        /// Every proxy method in this region except the catalog ones throws
        /// PersistenceManagerException before any database is opened, so nothing is read or written
        /// for proxies and callers must catch it or avoid these calls.
        /// </summary>
        public void StoreProxyObject(Guid sceneGuid, Guid versionGuid, SceneGraphRootNode rootNode)
        {
            // proxies are stored as scene graphs, which storeSceneGraphDiffList refuses
            throw new PersistenceManagerException("Proxies not supported");
        }

        public void StoreProxyObject(Guid sceneGuid, Guid versionGuid, lanravan.SceneGraph sceneGraph_pb)
        {
            throw new PersistenceManagerException("Proxies not supported");
        }

        public SceneGraphRootNode LoadProxyObject(Guid sceneGuid, Guid versionGuid)
        {
            throw new PersistenceManagerException("Proxies not supported");
        }

        /// <summary>
        /// This throws instead of returning an empty list, so code that gathers the lists of all
        /// item types has to leave this one out or handle the exception.
        /// </summary>
        public List<PersistenceManagerItem> GetProxyObjectList()
        {
            throw new PersistenceManagerException("Proxies not supported");
        }

        public bool ContainsProxyObject(Guid sceneGuid, Guid versionGuid)
        {
            throw new PersistenceManagerException("Proxies not supported");
        }

        /// <summary>
        /// Catalog nodes take the same generic firm-item path as the other types; only the flag
        /// differs, so the REPLACE names just id and protobuf_bytes.
        /// </summary>
        public void StoreProxyObjectCatalogItem(Guid guid, lanravan.ProxyObjectCatalogNode node_pb)
        {
            // the catalog table has no byte_size column
            this.storeFirmItem("ProxyObjectCatalog", guid, node_pb, false);
        }

        public lanravan.ProxyObjectCatalogNode LoadProxyObjectCatalogItem(Guid guid)
        {
            byte[] protobuf_bytes = this.loadFirmItem("ProxyObjectCatalog", guid);
            // A missing id yields null rather than an exception, and every Load method in this
            // file makes the same null check before parsing.
            return protobuf_bytes == null ? null : lanravan.ProxyObjectCatalogNode.ParseFrom(protobuf_bytes);
        }

        public List<PersistenceManagerItem> GetProxyObjectCatalogItemList()
        {
            // Passing false makes the listing select length(protobuf_bytes), so each item's
            // byteSize is still the stored blob's length even though there is no byte_size column.
            return this.getFirmItemList("ProxyObjectCatalog", lanravan.PersistenceManagerItem.Types.ItemType.PROXY_OBJECT_CATALOG, false);
        }

        #endregion ProxyObject

        #region LookLibrary

        public void StoreLookLibrary(Guid guid, lanravan.LookLibrary lookLibrary)
        {
            // Because the statement is a REPLACE, storing again under an existing guid overwrites
            // that library, and byte_size is reset from the message's SerializedSize.
            this.storeFirmItem("LookLibrary", guid, lookLibrary);
        }

        public lanravan.LookLibrary LoadLookLibrary(Guid guid)
        {
            byte[] protobuf_bytes = this.loadFirmItem("LookLibrary", guid);
            return protobuf_bytes == null ? null : lanravan.LookLibrary.ParseFrom(protobuf_bytes);
        }

        public List<PersistenceManagerItem> GetLookLibraryList()
        {
            return this.getFirmItemList("LookLibrary", lanravan.PersistenceManagerItem.Types.ItemType.LOOK_LIBRARY);
        }

        #endregion LookLibrary

        #region MaterialInfo

        public void StoreMaterialInfo(Guid materialId, lanravan.Msg_MaterialInfo materialInfo_pb)
        {
            this.storeFirmItem("MaterialInfo", materialId, materialInfo_pb);
        }

        public lanravan.Msg_MaterialInfo LoadMaterialInfo(Guid materialId)
        {
            byte[] protobuf_bytes = this.loadFirmItem("MaterialInfo", materialId);
            return protobuf_bytes == null ? null : lanravan.Msg_MaterialInfo.ParseFrom(protobuf_bytes);
        }

        public List<PersistenceManagerItem> GetMaterialInfoList()
        {
            return this.getFirmItemList("MaterialInfo", lanravan.PersistenceManagerItem.Types.ItemType.MATERIAL_INFO);
        }

        public bool ContainsMaterialInfo(Guid materialId)
        {
            // Presence is tested by fetching the whole blob and checking for null, so the cost
            // grows with the stored message size; ContainsRenderRequest and
            // ContainsConstructionSchedule work the same way.
            return this.loadFirmItem("MaterialInfo", materialId) != null;
        }

        public void DeleteMaterialInfo(Guid materialId)
        {
            // An id with no row is not an error, because in SQLite a DELETE that matches nothing
            // still completes normally.
            this.deleteFirmItem("MaterialInfo", materialId);
        }

        #endregion MaterialInfo

        #region RenderRequest

        public void StoreRenderRequest(Guid renderId, lanravan.Msg_RenderRequest renderRequest_pb)
        {
            this.storeFirmItem("RenderRequest", renderId, renderRequest_pb);
        }

        public lanravan.Msg_RenderRequest LoadRenderRequest(Guid renderId)
        {
            byte[] protobuf_bytes = this.loadFirmItem("RenderRequest", renderId);
            return protobuf_bytes == null ? null : lanravan.Msg_RenderRequest.ParseFrom(protobuf_bytes);
        }

        public List<PersistenceManagerItem> GetRenderRequestList()
        {
            return this.getFirmItemList("RenderRequest", lanravan.PersistenceManagerItem.Types.ItemType.RENDER_REQUEST);
        }

        public bool ContainsRenderRequest(Guid renderId)
        {
            return this.loadFirmItem("RenderRequest", renderId) != null;
        }

        public void DeleteRenderRequest(Guid renderId)
        {
            this.deleteFirmItem("RenderRequest", renderId);
        }

        #endregion RenderRequest

        #region ConstructionSchedule

        public void StoreConstructionSchedule(Guid guid, lanravan.SchedulerTask schedulerTask_pb)
        {
            // Construction schedules live in the ConstructionSequence table and are listed as
            // CONSTRUCTION_SEQUENCE; the table name is repeated in Store, Load, List and Contains,
            // so a rename must touch all four.
            this.storeFirmItem("ConstructionSequence", guid, schedulerTask_pb);
        }

        public lanravan.SchedulerTask LoadConstructionSchedule(Guid guid)
        {
            byte[] protobuf_bytes = this.loadFirmItem("ConstructionSequence", guid);
            return protobuf_bytes == null ? null : lanravan.SchedulerTask.ParseFrom(protobuf_bytes);
        }

        public List<PersistenceManagerItem> GetConstructionScheduleList()
        {
            return this.getFirmItemList("ConstructionSequence", lanravan.PersistenceManagerItem.Types.ItemType.CONSTRUCTION_SEQUENCE);
        }

        public bool ContainsConstructionSchedule(Guid guid)
        {
            return this.loadFirmItem("ConstructionSequence", guid) != null;
        }

        #endregion ConstructionSchedule

        #region Firm item helpers

        /// <summary>
        /// Store a protobuf in a firm table with id, protobuf_bytes and (unless withByteSize is
        /// false) byte_size columns, replacing the row stored under the same id.
        /// </summary>
        private void storeFirmItem(string tableName, Guid id, IMessage protobuf, bool withByteSize = true)
        {
            // Example: with withByteSize true this builds "REPLACE INTO MaterialInfo (id,
            // protobuf_bytes, byte_size) VALUES (:id, :protobuf_bytes, :byte_size)", and false
            // drops the third column and parameter. SQLite numbers named parameters by first
            // appearance, so :id is 1, :protobuf_bytes is 2 and :byte_size is 3, which the bind
            // calls below rely on.
            string sql = "REPLACE INTO " + tableName + " (id, protobuf_bytes" + (withByteSize ? ", byte_size" : "") + ") " +
                "VALUES (:id, :protobuf_bytes" + (withByteSize ? ", :byte_size" : "") + ")";

            // The database is chosen by the FirmId of the user this manager holds, so all firm
            // items of that firm share one database whichever table is named.
            IntPtr db = this.openFirmDirectoryDatabase(this.user.FirmId, this.user);
            IntPtr query;
            this.prepareQuery(sql, db, out query);

            this.bindGuid(query, 1, id);
            this.bindProtobuf(query, 2, protobuf);
            if (withByteSize)
            {
                // This bind is skipped when withByteSize is false, because the statement then has
                // no third parameter.
                this.bindInt(query, 3, protobuf.SerializedSize);
            }

            this.exec(query);

            // clean up
            SQLiteNativeMethods.sqlite3_finalize(query);
        }

        /// <summary>
        /// Load the protobuf bytes stored under id in a firm table; null when there is no such row.
        /// </summary>
        private byte[] loadFirmItem(string tableName, Guid id)
        {
            IntPtr db = this.openFirmDirectoryDatabase(this.user.FirmId, this.user);
            IntPtr query;
            // tableName is spliced into the SQL text because SQLite cannot bind table names as
            // parameters; only id is bound.
            this.prepareQuery("SELECT protobuf_bytes FROM " + tableName + " WHERE id = :id", db, out query);
            this.bindGuid(query, 1, id);

            byte[] protobuf_bytes = null;
            // One step is enough: SQLITE_ROW means the id exists and its blob is copied out, and
            // SQLITE_DONE means there is no row, so null is returned.
            int rc = SQLiteNativeMethods.sqlite3_step(query);
            if (rc == SQLiteNativeMethods.SQLITE_ROW)
            {
                protobuf_bytes = getBlob(query, 0);
            }
            else if (rc != SQLiteNativeMethods.SQLITE_DONE)
            {
                // The statement is finalized here too, because the throw leaves the method before
                // the clean-up below is reached.
                SQLiteNativeMethods.sqlite3_finalize(query);
                throw new SQLiteException(rc, db);
            }

            // clean up
            SQLiteNativeMethods.sqlite3_finalize(query);

            return protobuf_bytes;
        }

        private void deleteFirmItem(string tableName, Guid id)
        {
            IntPtr db = this.openFirmDirectoryDatabase(this.user.FirmId, this.user);
            IntPtr query;
            this.prepareQuery("DELETE FROM " + tableName + " WHERE id = :id", db, out query);
            this.bindGuid(query, 1, id);

            this.exec(query);

            // clean up
            SQLiteNativeMethods.sqlite3_finalize(query);
        }

        /// <summary>
        /// One item per row of a firm table, with its id and byte size.
        /// </summary>
        private List<PersistenceManagerItem> getFirmItemList(string tableName, lanravan.PersistenceManagerItem.Types.ItemType type, bool withByteSize = true)
        {
            List<PersistenceManagerItem> itemList = new List<PersistenceManagerItem>();

            IntPtr db = this.openFirmDirectoryDatabase(this.user.FirmId, this.user);
            IntPtr query;
            // With withByteSize false the size comes from length(protobuf_bytes), as in "SELECT
            // id, length(protobuf_bytes) FROM ProxyObjectCatalog"; either way column 0 is the id
            // and column 1 the size.
            this.prepareQuery("SELECT id, " + (withByteSize ? "byte_size" : "length(protobuf_bytes)") + " FROM " + tableName, db, out query);

            bool executeQuery = true;
            // The loop steps until SQLITE_DONE and adds one item per SQLITE_ROW, so an empty table
            // gives an empty list. Any other return code finalizes the statement and throws,
            // discarding the items read so far.
            while (executeQuery)
            {
                int rc = SQLiteNativeMethods.sqlite3_step(query);
                if (rc == SQLiteNativeMethods.SQLITE_ROW)
                {
                    PersistenceManagerItem item = new PersistenceManagerItem();
                    item.type = type;
                    // The id column is read as text and parsed by new Guid(string), which throws
                    // FormatException for text that is not a GUID, so ids must come back from the
                    // table in GUID text form.
                    item.id = new System.Guid(UTF8ToString(SQLiteNativeMethods.sqlite3_column_text(query, 0), -1));
                    item.byteSize = SQLiteNativeMethods.sqlite3_column_int(query, 1);
                    item.tableName = tableName;
                    itemList.Add(item);
                }
                else if (rc == SQLiteNativeMethods.SQLITE_DONE)
                {
                    executeQuery = false;
                }
                else
                {
                    SQLiteNativeMethods.sqlite3_finalize(query);
                    throw new SQLiteException(rc, db);
                }
            }

            // clean up
            SQLiteNativeMethods.sqlite3_finalize(query);

            return itemList;
        }

        #endregion Firm item helpers
    }
}
