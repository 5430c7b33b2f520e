/*
 * Holds the bookkeeping for one scene graph during a write: its id, version, previous version and
 * name, an optional link to another scene, and a count of diff lists written for each stream type.
 * Increment bumps the counter for MeshNode, MeshData or ObjectProperty. SequenceNum returns the
 * zero-based index of the latest list, so callers must call Increment before reading it. Key and
 * LinkedFromKey join two guid strings into a dictionary key. Two SQLite exception types build
 * their messages from the native sqlite3_errmsg text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace NorbeTec
{
    /// <summary>
    /// Helper object to pass information around PersistenceManager about a SceneGraph being recorded during
    /// the check-in/write phase.
    /// </summary>
    public class SceneGraphStreamInfo
    {
        /// <summary>
        /// STREAM_TYPE_Interleaved has no counter, so Increment and SequenceNum throw for it.
        /// </summary>
        public enum StreamType { STREAM_TYPE_MeshNode, STREAM_TYPE_MeshData, STREAM_TYPE_ObjectProperty, STREAM_TYPE_Interleaved }

        public Guid id;
        public Guid version;
        public Guid previousVersion;
        public String name = "";
        public Guid linkedFromId;
        public Guid linkedFromVersion;
        public int linkOrder = -1;
        public int numNodeDiffLists = 0;
        public int numMeshDataDiffLists = 0;
        public int numObjectPropertyDiffLists = 0;
        public bool isAlreadyStored = false;
        public int guidGenerationMode = 0;

        public SceneGraphStreamInfo()
        {
        }

        public SceneGraphStreamInfo(Guid id, Guid version, Guid previousVersion, String name)
        {
            this.id = id;
            this.version = version;
            this.previousVersion = previousVersion;
            this.name = name;
        }

        /// <summary>
        /// Key used for this SceneGraphStreamInfo for Dictionary.
        /// </summary>
        public string Key
        {
            get
            {
                // Each Guid.ToString() gives 36 characters, so the key is always 72 characters
                // with no separator. The fixed width keeps it unambiguous.
                return id.ToString() + version.ToString();
            }
        }

        /// <summary>
        /// Key containing info about linked scene.
        /// </summary>
        public string LinkedFromKey
        {
            get
            {
                // If no link was set, both fields are Guid.Empty and the key is two all-zero guid
                // strings.
                return linkedFromId.ToString() + linkedFromVersion.ToString();
            }
        }

        public void Increment(StreamType type)
        {
            switch (type)
            {
                case StreamType.STREAM_TYPE_MeshNode:
                    numNodeDiffLists++;
                    break;
                case StreamType.STREAM_TYPE_MeshData:
                    numMeshDataDiffLists++;
                    break;
                case StreamType.STREAM_TYPE_ObjectProperty:
                    numObjectPropertyDiffLists++;
                    break;
                default:
                    throw new Exception("SceneGraphStreamInfo::Increment() Unexpected stream type");
            }
        }

        /// <summary>
        /// For example, after two Increment(STREAM_TYPE_MeshNode) calls numNodeDiffLists is 2 and
        /// this returns 1. Before any Increment it returns -1.
        /// </summary>
        public int SequenceNum(StreamType type)
        {
            // Every branch that does not throw overwrites this initial value.
            int num = -1;
            switch (type)
            {
                case StreamType.STREAM_TYPE_MeshNode:
                    num = numNodeDiffLists - 1;
                    break;
                case StreamType.STREAM_TYPE_MeshData:
                    num = numMeshDataDiffLists - 1;
                    break;
                case StreamType.STREAM_TYPE_ObjectProperty:
                    num = numObjectPropertyDiffLists - 1;
                    break;
                default:
                    throw new Exception("SceneGraphStreamInfo::SequenceNum() Unexpected stream type");
            }
            return num;
        }

        public override string ToString()
        {
            StringBuilder str = new StringBuilder("SceneGraphStreamInfo:");
            str.Append("\n\tid/version:\t" + Key);
            str.Append("\n\tlinked from\t" + LinkedFromKey);
            str.Append("\n\tlink order:\t" + linkOrder);
            str.Append("\n\tnumMeshNodeDiffLists:\t" + numNodeDiffLists);
            str.Append("\n\tnumMeshDataDiffLists:\t" + numMeshDataDiffLists);
            str.Append("\n\tnumObjectPropertyDiffLists:\t" + numObjectPropertyDiffLists);

            return str.ToString();
        }
    }


    public class SQLiteException : System.Exception
    {
        public SQLiteException(String message)
            : base(message)
        {
        }
        /// <summary>
        /// Reads the last error message for the native connection handle through sqlite3_errmsg,
        /// decodes it with UTF8ToString using a length of -1, and appends " rc:" and the result
        /// code.
        /// </summary>
        public SQLiteException(int rc, System.IntPtr db)
            : base(PersistenceManager_SQL.UTF8ToString(System.Data.SQLite.SQLiteNativeMethods.sqlite3_errmsg(db), -1) + " rc:" + rc)
        {
        }
    }

    public class SQLiteBindException : SQLiteException
    {
        /// <summary>
        /// Uses the same message as the base class, with "Binding error. " in front, so callers can
        /// catch bind failures on their own or as any SQLiteException.
        /// </summary>
        public SQLiteBindException(int rc, System.IntPtr db)
            : base("Binding error. " + PersistenceManager_SQL.UTF8ToString(System.Data.SQLite.SQLiteNativeMethods.sqlite3_errmsg(db), -1) + " rc:" + rc)
        {
        }
    }
}
