/*
 * Produces the SQL text for every table the system keeps, as static methods that take no input and
 * return a fixed string, grouped by the kind of database each statement belongs in. Nothing here
 * opens a connection or runs a statement: a caller executes each string against a database named
 * through DatabaseNames and binds any colon-prefixed parameter itself. Every table statement uses
 * IF NOT EXISTS, so the create calls can be replayed on an existing database, but editing a column
 * list here never alters a table that is already built. SchemaVersion.VERSION_NUM is a single
 * shared number, and the statements in AllDatabases read, clear and write version rows.
 */
using System;

namespace NorbeTec
{
	//
	// The "Master Database" is the root that ties it all together.
	//  For each Firm there exists a "Firm Directory Database" containing records
	//   of all the Project Database and Scene Graph Databases the Firm has.
	//  For each Project there is a "Project Database" containing all of the
	//   objects needed to define a project.
	//  For each Scene Graph there is a "Scene Graph Database" containing all
	//   of the objects needed to define a scene graph.
	// 
	public class SchemaVersion
	{
		/// <summary>
		/// A single number covers every database kind here; there is no separate version per kind.
		/// </summary>
		public const int VERSION_NUM = 68;
	}

	/// <summary>
	/// Master and SharedProxyObjects return complete names, while the other three end in an
	/// underscore and serve as prefixes, so a distinct name for each firm, project or scene graph
	/// must be formed by appending to them.
	/// </summary>
	public class DatabaseNames
	{
		public static string Master()
		{
			return "VEO_Master";
		}
		public static string FirmDirectory()
		{
			return "FirmDirectory_";
		}
		public static string Project()
		{
			return "Project_";
		}
		public static string SceneGraph()
		{
			return "SceneGraph_";
		}
		public static string SharedProxyObjects()
		{
			return "PublicProxyObjects";
		}
	}

	// ====================================================================
	// All databases will contain this schema which is concerned with
	//  schema versions and Protobuf Message cache.
	//
	public class AllDatabases
	{
		public static string CreateTable_SchemaVersion()
		{
			// version_num is the whole primary key, so the table can hold several distinct numbers
			// at once but never the same one twice.
			String sql = "CREATE TABLE IF NOT EXISTS SchemaVersion("
				+ "version_num INTEGER NOT NULL DEFAULT 0, "
				+ "PRIMARY KEY(version_num))";
			return sql;
		}
		public static string GetQueryText_SelectSchemaVersion()
		{
			// Returns every row with no ORDER BY or LIMIT, so if more than one number is stored
			// the caller gets them all in no guaranteed order.
			return "SELECT version_num FROM SchemaVersion";
		}
		public static string GetQueryText_DeleteSchemaVersion()
		{
			// Running this before the insert below is what keeps the table at one row; inserting a
			// new number without it leaves the old one beside it.
			return "DELETE FROM SchemaVersion";
		}
		public static string GetQueryText_InsertIntoSchemaVersion()
		{
			// :version_num is a named placeholder the caller must bind; inserting a number already
			// present fails on the primary key.
			return "INSERT INTO SchemaVersion (version_num) VALUES (:version_num)";
		}

		public static string CreateTable_JunkDrawer()
		{
			// Keyed by (id, version), so each version of an object holds one payload; byte_size
			// defaults to 0 and is not derived from protobuf_bytes, so a writer must set it.
			// MEDIUMBLOB holds up to 16,777,215 bytes.
			String sql = "CREATE TABLE IF NOT EXISTS JunkDrawer "
				+ "(id CHAR(38), version CHAR(38), byte_size INTEGER NOT NULL DEFAULT 0, protobuf_bytes MEDIUMBLOB, PRIMARY KEY(id, version))";

			return sql;
		}

		public static string CreateTable_AccessScopeCommand()
		{
			// Keyed by (id, seq_num), so one id carries a numbered run of commands; is_executed
			// has no default and stays NULL unless given. timestamp is text, so SQL compares it as
			// a string: '9' sorts after '10'.
			return "CREATE TABLE IF NOT EXISTS AccessScopeCommand " +
				"(id CHAR(38), timestamp VARCHAR(32), seq_num INTEGER NOT NULL DEFAULT 0, is_executed BOOLEAN, protobuf_bytes MEDIUMBLOB, is_received BOOLEAN NOT NULL DEFAULT FALSE, PRIMARY KEY(id, seq_num))";
		}
	}

	// ====================================================================
	//  The VEO Master Directory Database Schema
	//    This is shared across all users, and defines the FirmDirectory databases
	//     for each firm.  In-house staff are marked as firmless.
	//
	public class VEOMasterDatabase
	{
		public static string CreateTable_FirmDirectoryDatabases() 
		{
			// firm_id is the key, so each firm maps to exactly one directory database name, and a
			// second row for the same firm fails.
			String sql = "CREATE TABLE IF NOT EXISTS FirmDirectoryDatabases " + 
				"(firm_id CHAR(38), database_name VARCHAR(128), PRIMARY KEY(firm_id))";

			return sql;
		}

		public static string CreateTable_ProjectDatabases() 
		{
			// Keyed by project_id alone with no version column, so every version of a project
			// resolves to one database; SceneGraphDatabases below does the same per scene graph.
			return "CREATE TABLE IF NOT EXISTS ProjectDatabases " +
				"(project_id CHAR(38), firm_id CHAR(38), database_name VARCHAR(128), PRIMARY KEY(project_id))";
		}
		
		public static string CreateTable_SceneGraphDatabases() 
		{
			String sql = "CREATE TABLE IF NOT EXISTS SceneGraphDatabases " + 
				"(scene_graph_id CHAR(38), firm_id CHAR(38), database_name VARCHAR(128), PRIMARY KEY(scene_graph_id))";

			return sql;
		}

		public static string CreateTable_SessionInfo()
		{
			// protobuf_bytes here is BLOB, capped at 65,535 bytes, so a larger session message
			// does not fit.
			return "CREATE TABLE IF NOT EXISTS SessionInfo" +
				"(id CHAR(38) PRIMARY KEY, user_id CHAR(38), firm_id CHAR(38), credential_hash INTEGER, start_time VARCHAR(32) NOT NULL, end_time VARCHAR(32), protobuf_bytes BLOB)";
		}

		public static string CreateTable_Users()
		{
			return "CREATE TABLE IF NOT EXISTS Users " +
		    	"(id CHAR(38) PRIMARY KEY, firm_id CHAR(38), name VARCHAR(128), email VARCHAR(64), last_activity_date VARCHAR(32), user_settings MEDIUMBLOB)";
		}

		public static string CreateTable_GenericLookup()
		{
			// A plain key-value table: generic_key is unique and each column takes at most 100
			// characters.
			String sql = "CREATE TABLE IF NOT EXISTS GenericLookup " + 
				"(generic_key VARCHAR(100), generic_value VARCHAR(100), generic_type VARCHAR(100), PRIMARY KEY(generic_key))";
			return sql;
		}
	}

	// ====================================================================
	//  The Firm's Directory Database Schema
	// 
	public class FirmDirectoryDatabase
	{	
		// Project database names are kept in "FirmDirectoryDatabase_xxx" where the xxx maps all
		//  info for the Project_Catalog (Ids, names, versions, timestamps, etc now)
		//  and CompositeComponents (project makeup)
		//  and SceneGraph references (defines Project/SceneGraph glue)
		public static string CreateTable_ProjectCatalog()
		{
			// Each project version is its own row; the three flags default to FALSE, so a row
			// inserted without them is not pending publish, not a group and not ready to load.
			String sql = "CREATE TABLE IF NOT EXISTS ProjectCatalog " +
				"(id CHAR(38), version CHAR(38), name VARCHAR(128), database_name VARCHAR(128), timestamp VARCHAR(32) NOT NULL, created_by CHAR(38) NOT NULL, publish_pending BOOLEAN DEFAULT FALSE, is_project_group BOOLEAN DEFAULT FALSE, project_group_id CHAR(38), ready_to_load BOOLEAN DEFAULT FALSE, PRIMARY KEY(id, version))";

			return sql;
		}

		// SceneGraph database names are kept in "FirmDirectoryDatabase_xxx" where the xxx maps all
		//  info for the Scene_Graph_Catalog
		//  and the SceneGraph Root records
		public static string CreateTable_SceneGraphCatalog()
		{
			// Unlike ProjectCatalog, ready_to_load has no default and stays NULL unless set, so a
			// filter on ready_to_load = FALSE does not match such rows.
			String sql = "CREATE TABLE IF NOT EXISTS SceneGraphCatalog " +
				"(id CHAR(38), version CHAR(38), name VARCHAR(128), database_name VARCHAR(128), project_id CHAR(38), timestamp VARCHAR(32) NOT NULL, created_by CHAR(38) NOT NULL, ready_to_load BOOLEAN, created_by_name VARCHAR(64), source_file_name VARCHAR(128), revision_note VARCHAR(256), source_fingerprint_id CHAR(38), PRIMARY KEY(id, version))";

			return sql;
		}

        public static string GetQueryText_SelectSGsForProject()
        {
            // Returns one row per (id, version) pair, so a scene graph with three versions in the
            // project appears three times.
            return "SELECT id, version FROM SceneGraphCatalog WHERE project_id = :project_id";
        }


		public static string CreateTable_SceneGraphReferences()
		{
			// All four columns form the key, linking scene graph versions to project versions
			// many-to-many; the same pairing can be stored only once.
			String sql = "CREATE TABLE IF NOT EXISTS SceneGraphReferences " +
				"(scene_graph_id CHAR(38), scene_graph_version CHAR(38), project_id CHAR(38), project_version CHAR(38), PRIMARY KEY(scene_graph_id, scene_graph_version, project_id, project_version))";

			return sql;
		}
		public static string CreateTable_AccessScope()
		{
			// There is no primary key, so two rows may share an id and version; the index below
			// speeds lookups on that pair without making it unique.
			String sql = "CREATE TABLE IF NOT EXISTS AccessScope " +
				"(id CHAR(38), version CHAR(38), access_group_id_sync CHAR(38), access_group_id_read CHAR(38), access_group_id_write CHAR(38))";

			return sql;
		}
		public static string CreateIndex_AccessScope()
		{
			// Unlike the table statements this has no IF NOT EXISTS guard, so it must run only
			// once per database; a second run fails because the index name is already taken.
			return "CREATE INDEX id_version_pair_index ON AccessScope (id, version)";
		}

		public static string CreateTable_AccessGroups()
		{
			// No key here either, and both member columns default to NULL, so an insert may supply
			// just one of them and repeated rows are allowed.
			return "CREATE TABLE IF NOT EXISTS AccessGroups " +
				"(group_id CHAR(38), user_id CHAR(38) DEFAULT NULL, subgroup_id CHAR(38) DEFAULT NULL)";
		}

		public static string CreateTable_AccessGroupInfo()
		{
			return "CREATE TABLE IF NOT EXISTS AccessGroupInfo " +
                      "(group_id CHAR(38) PRIMARY KEY, name VARCHAR(500), default_project_group BOOLEAN NOT NULL DEFAULT FALSE, project_id CHAR(38))";
		}

		public static string CreateTable_PendingStreamHeadCommandItem()
		{
			// The table created is PendingProjectHeadCommandItem, not the name in the method, so
			// queries must use that name; pm_item is the key, so an item can sit under only one
			// phc_id.
			String sql = "CREATE TABLE IF NOT EXISTS PendingProjectHeadCommandItem " +
				"(phc_id CHAR(38), pm_item VARCHAR(256) PRIMARY KEY)";
			return sql;
		}

		// Project Head Stream stuff

		public static string CreateTable_ProjectHead()
		{
			String sql = "CREATE TABLE IF NOT EXISTS ProjectHead " +
				"(id CHAR(38) PRIMARY KEY, version CHAR(38))";
			return sql;
		}
		public static string CreateTable_ProjectHeadCommand()
		{
			// Keyed by id alone; a new row starts unexecuted and provisional unless those flags
			// are given.
			String sql = "CREATE TABLE IF NOT EXISTS ProjectHeadCommand " +
				"(id CHAR(38) PRIMARY KEY, project_id CHAR(38), from_project_version CHAR(38), " + 
				  "to_project_version CHAR(38), is_executed BOOLEAN DEFAULT FALSE, is_provisional BOOLEAN DEFAULT TRUE, " +
				  "publish_id CHAR(38), protobuf_bytes MEDIUMBLOB)";
			return sql;
		}

		// Stream Head Stream stuff

		public static string CreateTable_StreamHead()
		{
			return "CREATE TABLE IF NOT EXISTS StreamHead " +
				"(id CHAR(38) PRIMARY KEY, version CHAR(38))";
		}
		public static string CreateTable_StreamHeadCommand()
		{
			// Unlike ProjectHeadCommand, the key is (id, seq_num), so one command id can span
			// several numbered rows.
			return "CREATE TABLE IF NOT EXISTS StreamHeadCommand " +
				"(id CHAR(38), seq_num INTEGER NOT NULL DEFAULT 0, stream_id CHAR(38), from_version CHAR(38), to_version CHAR(38), is_executed BOOLEAN DEFAULT FALSE, is_provisional BOOLEAN DEFAULT TRUE, publish_id CHAR(38), protobuf_bytes MEDIUMBLOB, PRIMARY KEY(id, seq_num))";
		}

		// Image and materials libraries 

		public static string CreateTable_LookLibrary()
		{
			String sql = "CREATE TABLE IF NOT EXISTS LookLibrary " +
				"(id CHAR(38), byte_size INTEGER NOT NULL DEFAULT 0, protobuf_bytes MEDIUMBLOB, PRIMARY KEY(id))";

			return sql;
		}

		public static string CreateTable_Look()
		{
			// Look, MaterialInfo and ImageUpdate use BLOB rather than LookLibrary's MEDIUMBLOB, so
			// their payloads are limited to 65,535 bytes.
			String sql = "CREATE TABLE IF NOT EXISTS Look " +
				"(id CHAR(38), byte_size INTEGER NOT NULL DEFAULT 0, protobuf_bytes BLOB, PRIMARY KEY(id))";

			return sql;
		}

		public static string CreateTable_MaterialInfo()
		{
			String sql = "CREATE TABLE IF NOT EXISTS MaterialInfo " +
				"(id CHAR(38), byte_size INTEGER NOT NULL DEFAULT 0, protobuf_bytes BLOB, PRIMARY KEY(id))";

			return sql;
		}

		public static string CreateTable_RenderRequest()
		{
			return "CREATE TABLE IF NOT EXISTS RenderRequest " +
				"(id CHAR(38) PRIMARY KEY, byte_size INTEGER NOT NULL DEFAULT 0, protobuf_bytes MEDIUMBLOB)";
		}

		// Render stuff
		public static string CreateTable_ImageUpdate()
		{
			return "CREATE TABLE IF NOT EXISTS ImageUpdate " +
				"(id CHAR(38) PRIMARY KEY, protobuf_bytes BLOB)";
		}

		public static string CreateTable_ConstructionSequence()
		{
			return "CREATE TABLE IF NOT EXISTS ConstructionSequence " +
				"(id CHAR(38) PRIMARY KEY, byte_size INTEGER NOT NULL DEFAULT 0, protobuf_bytes MEDIUMBLOB)";
		}

		// ProxiObject catalog

		public static string CreateTable_ProxyObjectCatalog()
		{
			return "CREATE TABLE IF NOT EXISTS ProxyObjectCatalog (id CHAR(38) PRIMARY KEY, protobuf_bytes MEDIUMBLOB)";
		}

		// Stash 
		public static string CreateTable_Stash()
		{
			return "CREATE TABLE IF NOT EXISTS Stash " +
				"(id CHAR(38) PRIMARY KEY, project_id CHAR(38), byte_size INTEGER NOT NULL DEFAULT 0, protobuf_bytes MEDIUMBLOB)";
		}

        //  AFS stream tables
        public static string CreateTable_AFSStreamHeadCommand()
        {
            return "CREATE TABLE IF NOT EXISTS AFSStreamHeadCommand " +
                "(id CHAR(38), seq_num INTEGER NOT NULL DEFAULT 0, stream_id CHAR(38), publish_id CHAR(38), protobuf_bytes MEDIUMBLOB, PRIMARY KEY(id, seq_num))";
        }

        public static string CreateTable_AFSStreamHead()
        {
            // No primary key, so several rows can share an id and a reader cannot count on one
            // current_version per stream.
            return "CREATE TABLE IF NOT EXISTS AFSStreamHead " +
                "(id CHAR(38), current_version CHAR(38))";
        }

        public static string CreateTable_AFSConfig()
        {
            // A row inserted with only project_id comes out read-only with sync off, from the
            // column defaults.
            return "CREATE TABLE IF NOT EXISTS AFSConfig " +
                "(project_id CHAR(38), sync BOOLEAN DEFAULT FALSE, read_only BOOLEAN DEFAULT TRUE, path VARCHAR(1000), PRIMARY KEY(project_id))";
        }

	}

	// ====================================================================
	//  The Project Database Schema
	// 
	public class ProjectDatabase
	{
		// Project databases are for NON-Render (no textures or models) project objects
		//  and hierarchies

		public static string CreateTable_Project()
		{
			return "CREATE TABLE IF NOT EXISTS Project(id CHAR(38), version CHAR(38), name VARCHAR(128), created_by CHAR(38), byte_size INTEGER NOT NULL DEFAULT 0, protobuf_bytes MEDIUMBLOB, PRIMARY KEY(id, version))";
		}

		public static string CreateTable_ProjectDiffStream()
		{
			// Keyed by (id, version, sequence_num), so each version holds a numbered list of
			// diffs; fingerprint spans 0 to 18,446,744,073,709,551,615, the full unsigned 64-bit
			// range.
			return "CREATE TABLE IF NOT EXISTS ProjectDiffStream (id CHAR(38), version CHAR(38), apply_to_version CHAR(38), sequence_num INT, fingerprint BIGINT UNSIGNED, byte_size INTEGER NOT NULL DEFAULT 0, protobuf_bytes MEDIUMBLOB, PRIMARY KEY(id, version, sequence_num))";
		}

		public static string CreateTable_VisibilityState()
		{
			return "CREATE TABLE IF NOT EXISTS VisibilityState(id CHAR(38) PRIMARY KEY, byte_size INTEGER NOT NULL DEFAULT 0, protobuf_bytes MEDIUMBLOB)";
		}

		// Project-Level File stuff

		public static string CreateTable_FileChunk()
		{
			// Chunks of one file version share (id, version) and differ by sequence_num; a
			// repeated sequence_num fails on the key.
			String sql = "CREATE TABLE IF NOT EXISTS FileChunk" +
			   "(id CHAR(38), version CHAR(38), sequence_num INT, byte_size INTEGER NOT NULL DEFAULT 0, protobuf_bytes MEDIUMBLOB, PRIMARY KEY(id, version, sequence_num))";
			return sql;
		}
		public static string CreateTable_FileInfo()
		{
			// file_size is a signed INT, so its largest value is 2,147,483,647.
			String sql = "CREATE TABLE IF NOT EXISTS FileInfo" +
			    "(id CHAR(38), version CHAR(38), name VARCHAR(128), file_type VARCHAR(128), logical_path VARCHAR(1000), physical_path_in_cache VARCHAR(1000), num_file_chunks INT, fingerprint BIGINT UNSIGNED, user_id CHAR(38), added_on VARCHAR(32), origin_project_id CHAR(38), file_size INT, PRIMARY KEY(id, version))";
			return sql;
		}

		public static string CreateTable_DocumentLinks()
		{
			String sql = "CREATE TABLE IF NOT EXISTS DocumentLinks" +
				"(link_id CHAR(38), doc_id CHAR(38), doc_version CHAR(38), link_type VARCHAR(128), object_id CHAR(38), tag_category VARCHAR(128), tag_value VARCHAR(128), page_num INT, link_name VARCHAR(128), PRIMARY KEY (link_id))";
			return sql;
		}

		// Project-Level Proxys

		public static string CreateTable_ProxySet()
		{
			return "CREATE TABLE IF NOT EXISTS ProxySet " +
			    "(id CHAR(38), byte_size INTEGER NOT NULL DEFAULT 0, protobuf_bytes MEDIUMBLOB, PRIMARY KEY(id))";
		}

		// Sensor Data - no versioning - always appending to stream
		public static string CreateTable_SensorData()
		{
			// Keyed by sensor and timestamp text, so two readings for one sensor with the same
			// timestamp string collide and the second insert fails.
			return "CREATE TABLE IF NOT EXISTS SensorData (veo_sensor_id CHAR(38), sensor_type INTEGER, timestamp VARCHAR(32), value_float FLOAT, value_int INTEGER, PRIMARY KEY(veo_sensor_id, timestamp))";
		}

		public static string CreateTable_BacnetObjectDescriptor()
		{
			// One descriptor per veo_sensor_id; out_of_service and sensor_exists are INT rather
			// than BOOLEAN.
			return "CREATE TABLE IF NOT EXISTS BacnetObjectDescriptor (veo_sensor_id CHAR(38), device_instance BIGINT UNSIGNED, object_type INT, object_instance BIGINT UNSIGNED, property_id INT, object_index INT, out_of_service INT, description VARCHAR(256), name VARCHAR(128), sensor_type INT, sensor_exists INT, PRIMARY KEY(veo_sensor_id))";
		}

		public static string CreateTable_PulseChart()
		{
			return "CREATE TABLE IF NOT EXISTS PulseChart (" +
				"chart_id CHAR(38), project_version CHAR(38), name VARCHAR(128) NOT NULL, " +
				"PRIMARY KEY (chart_id, project_version))";
		}

		public static string CreateTable_PulseChartSensors()
		{
			// No key, so the same sensor can be listed twice for one chart and project version.
			return "CREATE TABLE IF NOT EXISTS PulseChartSensors (" +
				"chart_id CHAR(38) NOT NULL, project_version CHAR(38) NOT NULL, " +
				"veo_sensor_id CHAR(38) NOT NULL)";
		}

		public static string CreateTable_DPA_DocLibrary()
		{
			// No key, so the same id and version can appear more than once.
			return "CREATE TABLE IF NOT EXISTS DPA_DocLibrary (" +
				"id CHAR(38), version CHAR(38), name VARCHAR(128), logical_path VARCHAR(1000), project_version CHAR(38) NOT NULL, " +
				"dpa_type INT NOT NULL)";
		}

		public static string CreateTable_SensorInfo()
		{
			String sql = "CREATE TABLE IF NOT EXISTS SensorInfo " +
				"(veo_sensor_id CHAR(38), veo_object_id CHAR(38), tag_category VARCHAR(128), tag_value VARCHAR(128), override_name VARCHAR(128), level VARCHAR(128), zone VARCHAR(128), space VARCHAR(128), PRIMARY KEY (veo_sensor_id))";
			return sql;
		}

		public static string CreateTable_PollingGroup()
		{
			// A group inserted without enabled starts enabled; interval_secs has no default.
			String sql = "CREATE TABLE IF NOT EXISTS PollingGroup " + 
				"(polling_group_id CHAR(38) PRIMARY KEY, name VARCHAR(128), interval_secs INT, enabled BOOLEAN NOT NULL DEFAULT TRUE)";
			return sql;
		}

		public static string CreateTable_PollingGroupAssociations()
		{
			// A sensor may join several polling groups, but each only once, since the pair is the
			// key.
			String sql = "CREATE TABLE IF NOT EXISTS PollingGroupAssociations " + 
				"(veo_sensor_id CHAR(38), polling_group_id CHAR(38), PRIMARY KEY (veo_sensor_id, polling_group_id))";
			return sql;
		}

		public static string CreateTable_SensorDataRange()
		{
			// One range per (device_id, object_id); a second range for the same pair fails on the
			// key, and range_start and range_end compare as strings.
			return "CREATE TABLE IF NOT EXISTS SensorDataRange "
				+ "(device_id BIGINT UNSIGNED, object_id BIGINT UNSIGNED, "
				+ "range_start VARCHAR(32), range_end VARCHAR(32), PRIMARY KEY(device_id, object_id))";
		}
	}
}
