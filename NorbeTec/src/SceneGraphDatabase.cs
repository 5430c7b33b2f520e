/*
 * Supplies SQL text as static strings for the scene-graph store: CREATE TABLE statements, one
 * index, and REPLACE, SELECT and DELETE statements with named placeholders such as :id. Nothing
 * here runs SQL; callers execute the text and bind each placeholder. Rows are keyed by an id plus
 * a version, so each version of a node, mesh or property is its own row. Writes use MySQL REPLACE
 * INTO, which deletes any row with the same primary key before inserting, so rewriting a key
 * overwrites it and any column left out of the statement falls back to its default.
 */
using Google.ProtocolBuffers;
using log4net;
using lanravan;
using MySql.Data.MySqlClient;
using PelteFen;

namespace NorbeTec
{
    public class SceneGraphDatabase
    {
        public static string CreateTable_SceneGraphInfo()
        {
            // Each id and version column in this schema is CHAR(38), room for the 38-character
            // braced text form of a GUID; previous_version must be supplied on insert, while id
            // and version, as primary-key columns, are made NOT NULL by MySQL, and the flags and
            // counters start at FALSE and 0.
            return "CREATE TABLE IF NOT EXISTS SceneGraphInfo ("
                + "id CHAR(38), "
                + "version CHAR(38), "
                + "previous_version CHAR(38) NOT NULL, "

                + "fingerprint BIGINT UNSIGNED NOT NULL DEFAULT 0, "
                + "has_exploded_scene_graph_nodes BOOLEAN NOT NULL DEFAULT FALSE, "
                + "has_exploded_mesh_data BOOLEAN NOT NULL DEFAULT FALSE, "
                + "has_exploded_object_properties BOOLEAN NOT NULL DEFAULT FALSE, "
                + "has_baked_diff_lists BOOLEAN NOT NULL DEFAULT FALSE, "

                + "num_node_diff_lists INT NOT NULL DEFAULT 0, "
                + "num_mesh_data_diff_lists INT NOT NULL DEFAULT 0, "
                + "num_object_property_diff_lists INT NOT NULL DEFAULT 0, "

                + "num_baked_node_diff_lists INT NOT NULL DEFAULT 0, "
                + "num_baked_mesh_data_diff_lists INT NOT NULL DEFAULT 0, "
                + "num_baked_object_property_diff_lists INT NOT NULL DEFAULT 0, "

                + "is_proxy BOOLEAN NOT NULL DEFAULT FALSE, "
                + "byte_size INTEGER NOT NULL DEFAULT 0, "
                + "guid_generation_mode INT NOT NULL DEFAULT 0, "
                
                + "PRIMARY KEY(id, version))"
                ;
       }

        /// <summary>
        /// The key (id, version, sequence_num) allows many rows per version, one per sequence
        /// number, each holding up to 16,777,215 bytes in its MEDIUMBLOB; writing an existing
        /// triple overwrites that one row.
        /// </summary>
        public static string CreateTable_SceneGraphNodeDiffStream()
        {
            return "CREATE TABLE IF NOT EXISTS SceneGraphNodeDiffStream ("
                + "id CHAR(38), "
                + "version CHAR(38), "
                + "apply_to_version CHAR(38), "
                + "sequence_num INT, "
                + "fingerprint BIGINT UNSIGNED, "

                + "byte_size INTEGER NOT NULL DEFAULT 0, "
                + "protobuf_bytes MEDIUMBLOB, "

                + "PRIMARY KEY(id, version, sequence_num))"
                ;
        }
        /// <summary>
        /// Same layout as the node diff stream; the three stream tables differ only in name, so a
        /// column change has to be made in all three.
        /// </summary>
        public static string CreateTable_MeshDataDiffStream()
        {
            return "CREATE TABLE IF NOT EXISTS MeshDataDiffStream ("
                + "id CHAR(38), "
                + "version CHAR(38), "
                + "apply_to_version CHAR(38), "
                + "sequence_num INT, "
                + "fingerprint BIGINT UNSIGNED, "

                + "byte_size INTEGER NOT NULL DEFAULT 0, "
                + "protobuf_bytes MEDIUMBLOB, "

                + "PRIMARY KEY(id, version, sequence_num))"
                ;
        }
        /// <summary>
        /// Third table with the identical diff-stream layout and key.
        /// </summary>
        public static string CreateTable_ObjectPropertyDiffStream()
        {
            return "CREATE TABLE IF NOT EXISTS ObjectPropertyDiffStream ("
                + "id CHAR(38), "
                + "version CHAR(38), "
                + "apply_to_version CHAR(38), "
                + "sequence_num INT, "
                + "fingerprint BIGINT UNSIGNED, "

                + "byte_size INTEGER NOT NULL DEFAULT 0, "
                + "protobuf_bytes MEDIUMBLOB, "

                + "PRIMARY KEY(id, version, sequence_num))"
                ;
        }

        /// <summary>
        /// protobuf_bytes here is a BLOB, capped at 65,535 bytes in MySQL, unlike the MEDIUMBLOB
        /// columns elsewhere; name holds at most 64 characters, and the six REAL min/max columns
        /// sit alongside the blob.
        /// </summary>
        public static string CreateTable_SceneGraphNode()
        {
            return "CREATE TABLE IF NOT EXISTS SceneGraphNode ("
                + "id CHAR(38), "
                + "version CHAR(38), "
                + "protobuf_bytes BLOB, "

                + "name VARCHAR(64), "
                + "meshDataId CHAR(38), "
                + "minX REAL, "
                + "minY REAL, "
                + "minZ REAL, "
                + "maxX REAL, "
                + "maxY REAL, "
                + "maxZ REAL, "

                + "is_pm_root BOOLEAN NOT NULL DEFAULT FALSE, "

                + "PRIMARY KEY(id, version))"
                ;
        }

        /// <summary>
        /// raldevan_id alone is the primary key, so each node id has at most one entry, and
        /// revit_id is limited to 50 characters.
        /// </summary>
        public static string CreateTable_SceneGraphNode_RevitId()
        {
            return "CREATE TABLE IF NOT EXISTS SceneGraphNode_RevitId ("
                + "raldevan_id CHAR(38) PRIMARY KEY, "        // SceneGraphNode.Id
                + "revit_id VARCHAR(50) NOT NULL)"       // SceneGraphNode.RevitId
                ;
        }

        /// <summary>
        /// Stroke data has its own MEDIUMBLOB beside the main protobuf bytes, flagged by
        /// has_strokes.
        /// </summary>
        public static string CreateTable_MeshData()
        {
            return "CREATE TABLE IF NOT EXISTS MeshData ("
                + "id CHAR(38), "
                + "version CHAR(38), "
                + "protobuf_bytes MEDIUMBLOB, "
                + "name VARCHAR(64), "
                + "has_strokes BOOLEAN NOT NULL DEFAULT FALSE, "
                + "strokes_protobuf_bytes MEDIUMBLOB, "
                + "PRIMARY KEY(id, version))"
                ;
        }

        /// <summary>
        /// Keyed like MeshData by (id, version); GetQueryText_SelectFromMeshDataInfo reads these
        /// values back.
        /// </summary>
        public static string CreateTable_MeshDataInfo()
        {
            return "CREATE TABLE IF NOT EXISTS MeshDataInfo ("
                + "id CHAR(38), "
                + "version CHAR(38), "
                + "num_verts INTEGER, "
                + "minX REAL, "
                + "minY REAL, "
                + "minZ REAL, "
                + "maxX REAL, "
                + "maxY REAL, "
                + "maxZ REAL, "
                + "is_point_cloud BOOLEAN NOT NULL DEFAULT FALSE, "
                + "PRIMARY KEY(id, version))"
                ;
        }

        /// <summary>
        /// The primary key starts with id, so lookups by version alone rely on this separate index;
        /// the statement has no IF NOT EXISTS, so MySQL rejects a second run once version_index
        /// exists on the table.
        /// </summary>
        public static string CreateIndex_MeshDataInfo()
        {
            return "CREATE INDEX version_index ON MeshDataInfo (version)";
        }


        /// <summary>
        /// Every column is part of the key, so an object may have many property ids per version but
        /// each pair appears at most once.
        /// </summary>
        public static string CreateTable_ObjectProperty()
        {
            return "CREATE TABLE IF NOT EXISTS ObjectProperty ("
                + "object_id CHAR(38), "
                + "version CHAR(38), "
                + "property_id CHAR(38), "
                + "PRIMARY KEY(object_id, version, property_id))"
                ;
        }

        /// <summary>
        /// Keyed by (property_id, version) rather than by object; created_on is stored as text of
        /// up to 32 characters, and created_by_id and created_on must be supplied on insert.
        /// </summary>
        public static string CreateTable_ObjectPropertyData()
        {
            return "CREATE TABLE IF NOT EXISTS ObjectPropertyData ("
                + "property_id CHAR(38), "
                + "version CHAR(38), "
                + "protobuf_bytes MEDIUMBLOB, "

                + "record_metadata_id CHAR(38), "
                + "object_id CHAR(38), "
                + "property_group_name VARCHAR(64), "
                + "property_name VARCHAR(64), "
                + "created_by VARCHAR(64), "
                + "created_by_id CHAR(38) NOT NULL, "
                + "created_on VARCHAR(32) NOT NULL, "
                + "PRIMARY KEY(property_id, version))"
                ;
        }

        /// <summary>
        /// The key allows one property_id per (object_id, revit_param_int_id) pair, and a REPLACE
        /// with the same pair overwrites the earlier mapping.
        /// </summary>
        public static string CreateTable_ObjectPropertyIdLookup()
        {
            return "CREATE TABLE IF NOT EXISTS ObjectPropertyIdLookup ("
                + "object_id CHAR(38), "
                + "revit_param_int_id INTEGER, "
                + "property_id CHAR(38), "
                + "PRIMARY KEY(object_id, revit_param_int_id))"
                ;
        }

        public static string GetQueryText_SelectSceneGraphNode()
        {
            // Filters on id only; with LIMIT 1 and no ORDER BY, MySQL may return any one of the
            // versions stored for that id.
            return "SELECT id, protobuf_bytes FROM SceneGraphNode WHERE id = :id LIMIT 1";
        }

        /// <summary>
        /// Returns the linked graphs of one version in link_order sequence, the value written by
        /// GetQueryText_ReplaceIntoSceneGraphLinks.
        /// </summary>
        public static string GetQueryText_SelectSceneGraphLinks()
        {
            return "SELECT linked_scene_graph_id, linked_scene_graph_version FROM SceneGraphLinks WHERE id = :id AND version = :version ORDER BY link_order";
        }



        /// <summary>
        /// Lists 13 columns; the four has_* flags are absent, so replacing a row for an existing
        /// (id, version) resets them to FALSE.
        /// </summary>
        public static string GetQueryText_ReplaceIntoSceneGraphInfo()
        {
            return "REPLACE INTO SceneGraphInfo (id, version, previous_version, fingerprint, "
                + "num_node_diff_lists, num_mesh_data_diff_lists, num_object_property_diff_lists, "
                + "num_baked_node_diff_lists, num_baked_mesh_data_diff_lists, num_baked_object_property_diff_lists, "
                + "is_proxy, byte_size, guid_generation_mode) "
                + "VALUES (:id, :version, :previous_version, :fingerprint, "
                + ":num_node_diff_lists, :num_mesh_data_diff_lists, :num_object_property_diff_lists, "
                + ":num_baked_node_diff_lists, :num_baked_mesh_data_diff_lists, :num_baked_object_property_diff_lists, "
                + ":is_proxy, :byte_size, :guid_generation_mode)";
        }

        /// <summary>
        /// The column order here fixes the reader's ordinal positions for 11 columns; is_proxy,
        /// byte_size and the has_* flags are not selected.
        /// </summary>
        public static string GetQueryText_SelectSceneGraphInfo()
        {
            return "SELECT id, version, previous_version, fingerprint, "
                + "num_node_diff_lists, num_mesh_data_diff_lists, num_object_property_diff_lists, "
                + "num_baked_node_diff_lists, num_baked_mesh_data_diff_lists, num_baked_object_property_diff_lists, "
                + "guid_generation_mode "
                + "FROM SceneGraphInfo WHERE id = :id AND version = :version";
        }

        /// <summary>
        /// Callers set link_order to fix where each link appears when read back, and reusing an
        /// order value for the same (id, version) can overwrite an earlier link only if the table's
        /// key includes it.
        /// </summary>
        public static string GetQueryText_ReplaceIntoSceneGraphLinks()
        {
            return "REPLACE INTO SceneGraphLinks (id, version, link_order, linked_scene_graph_id, linked_scene_graph_version) "
                + "VALUES (:id, :version, :link_order, :linked_scene_graph_id, :linked_scene_graph_version)";
        }


        public static string GetQueryText_InsertIntoSceneGraphNode()
        {
            // Named Insert but uses REPLACE, so an existing (id, version) row is overwritten
            // instead of raising a duplicate-key error; the same holds for the other Insert
            // statements below.
            return ("REPLACE INTO SceneGraphNode (id, version, protobuf_bytes, name, meshDataId, minX, minY, minZ, maxX, maxY, maxZ, is_pm_root) "
                + "VALUES (:id, :version, :protobuf_bytes, :name, :meshDataId, :minX, :minY, :minZ, :maxX, :maxY, :maxZ, :is_pm_root)");
        }

        /// <summary>
        /// Exact-version lookup, unlike GetQueryText_SelectSceneGraphNode.
        /// </summary>
        public static string GetQueryText_SelectFromSceneGraphNode()
        {
            return "SELECT id, protobuf_bytes FROM SceneGraphNode WHERE id = :id AND version = :version";
        }

        /// <summary>
        /// Removes one version only; other versions of the same node id stay.
        /// </summary>
        public static string GetQueryText_DeleteFromSceneGraphNode()
        {
            return "DELETE FROM SceneGraphNode WHERE id = :id AND version = :version";
        }


        public static string GetQueryText_InsertIntoMeshData()
        {
            // has_strokes and strokes_protobuf_bytes are not listed, so replacing an existing row
            // resets them to FALSE and NULL and drops any stroke data it held.
            return "REPLACE INTO MeshData (id, version, protobuf_bytes, name) VALUES (:id, :version, :protobuf_bytes, :name)";
        }

        /// <summary>
        /// Selects only id, so it serves as an existence check: a returned row means that version
        /// is stored, and the blob is not transferred.
        /// </summary>
        public static string GetQueryText_SelectFromMeshData()
        {
            return "SELECT id FROM MeshData WHERE id = :id AND version = :version";
        }

        public static string GetQueryText_InsertIntoMeshDataInfo()
        {
            // Lists all ten MeshDataInfo columns, so a replace sets every field rather than
            // leaving defaults.
            return "REPLACE INTO MeshDataInfo (id, version, num_verts, minX, minY, minZ, maxX, maxY, maxZ, is_point_cloud) "
                + "VALUES (:id, :version, :num_verts, :minX, :minY, :minZ, :maxX, :maxY, :maxZ, :is_point_cloud)";
        }

        public static string GetQueryText_SelectFromMeshDataInfo()
        {
            // version is filtered on but not returned, since the caller already supplies it.
            return "SELECT id, num_verts, minX, minY, minZ, maxX, maxY, maxZ, is_point_cloud "
                + "FROM MeshDataInfo WHERE id = :id AND version = :version";
        }


        public static string GetQueryText_InsertIntoObjectProperty()
        {
            // All three columns form the key, so replacing an existing row leaves the table
            // unchanged in effect, like an insert that ignores duplicates.
            return "REPLACE INTO ObjectProperty (object_id, version, property_id) VALUES (:object_id, :version, :property_id)";
        }

        public static string GetQueryText_InsertIntoObjectPropertyData()
        {
            // Writes all ten ObjectPropertyData columns; created_by_id and created_on must be
            // bound to non-null values.
            return "REPLACE INTO ObjectPropertyData (property_id, version, protobuf_bytes, record_metadata_id, object_id, "
                + "property_group_name, property_name, created_by, created_by_id, created_on) "
                + "VALUES (:property_id, :version, :protobuf_bytes, :record_metadata_id, :object_id, "
                + ":property_group_name, :property_name, :created_by, :created_by_id, :created_on)";
        }

        public static string GetQueryText_InsertIntoObjectPropertyIdLookup()
        {
            return "REPLACE INTO ObjectPropertyIdLookup (object_id, revit_param_int_id, property_id) VALUES (:object_id, :revit_param_int_id, :property_id)";
        }

        /// <summary>
        /// Deletes only the link row; the matching ObjectPropertyData row is removed separately,
        /// and the schema has no foreign keys tying the two together.
        /// </summary>
        public static string GetQueryText_DeleteFromObjectProperty()
        {
            return "DELETE FROM ObjectProperty WHERE object_id = :object_id AND version = :version AND property_id = :property_id";
        }

        public static string GetQueryText_DeleteFromObjectPropertyData()
        {
            return "DELETE FROM ObjectPropertyData WHERE property_id = :property_id AND version = :version";
        }

        public static string GetQueryText_SelectAllFromObjectPropertyForVersion()
        {
            // Returns every object and property pair for a version, across all objects.
            return "SELECT object_id, property_id FROM ObjectProperty WHERE version = :version";
        }

        public static string GetQueryText_SelectPropertiesForObjectAndVersion()
        {
            return "SELECT property_id FROM ObjectProperty WHERE object_id = :object_id AND version = :version";
        }

        public static string GetQueryText_SelectObjectPropertyData()
        {
            // Returns at most one row, because (property_id, version) is the whole primary key.
            return "SELECT property_id, protobuf_bytes FROM ObjectPropertyData WHERE property_id = :property_id AND version = :version";
        }

        public static string GetQueryText_SelectFromObjectPropertyIdLookup()
        {
            // Returns at most one property_id, because the WHERE clause covers the whole primary
            // key.
            return "SELECT property_id FROM ObjectPropertyIdLookup WHERE object_id = :object_id AND revit_param_int_id = :revit_param_int_id";
        }

        public static string GetQueryText_InsertIntoRevitId()
        {
            // A node id already present is overwritten, so the last revit_id written for it is the
            // one kept.
            return "REPLACE INTO SceneGraphNode_RevitId (raldevan_id, revit_id) VALUES (:raldevan_id, :revit_id)";
        }

    }
}
