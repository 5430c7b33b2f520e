/*
 * Holds metadata for one persisted item in plain fields and turns it into the generated
 * protocol-buffer message. Unset fields are marked by sentinel values (Guid.Empty,
 * DateTime.MinValue, -1, empty string), and ToProtoBuf copies a field into the builder only when
 * it differs from its sentinel, so the message leaves that field absent. Callers must assign
 * byteSize before converting.
 */
using Google.ProtocolBuffers;
using System;
using System.Linq;
using System.Text;
using PelteFen;

namespace NorbeTec
{
    public class PersistenceManagerItem
    {
        public lanravan.PersistenceManagerItem.Types.ItemType type;
        public Guid id;
        public Guid version = Guid.Empty;
        public Guid applyToVersion = Guid.Empty;
        /// <summary>
        /// -1 means unset; any value of 0 or above, including 0, is sent.
        /// </summary>
        public int sequenceNum = -1;
        public DateTime timestamp = DateTime.MinValue;
        public string name = String.Empty;
        public string tableName = String.Empty;
        public Guid projectId = Guid.Empty;
        public Guid projectGroupId = Guid.Empty;
        public Guid createdBy = Guid.Empty;
        public string createdByName = String.Empty;
        /// <summary>
        /// Has no sentinel default; it stays 0 unless assigned, and ToProtoBuf rejects 0.
        /// </summary>
        public int byteSize;

        public override string ToString()
        {
            // Concatenates the text forms with no separator; with id and version set in the
            // default format the result is 36 + 36 = 72 characters, and name, type and the other
            // fields are never included.
            StringBuilder result = new StringBuilder(id.ToString());
            if (version != Guid.Empty)
                result.Append(version.ToString());
            if (timestamp > DateTime.MinValue)
                result.Append(timestamp.ToString());
            return result.ToString();
        }

        public lanravan.PersistenceManagerItem ToProtoBuf()
        {
            // Raised as a plain Exception, not as PersistenceManagerException.
            if (byteSize == 0)
                throw new Exception("byteSize must be set");

            var result = lanravan.PersistenceManagerItem.CreateBuilder();

            result.Type = type;
            result.Id = lanravan.Guid.Convert(id);
            // Only diff-list items get ApplyToVersion, and it is set for them even when
            // applyToVersion is Guid.Empty.
            if (type == lanravan.PersistenceManagerItem.Types.ItemType.SCENE_GRAPH_DIFF_LIST)
                result.ApplyToVersion = lanravan.Guid.Convert(applyToVersion);
            if (version != Guid.Empty)
                result.Version = lanravan.Guid.Convert(version);
            if (projectId != Guid.Empty)
            {
                result.ProjectId = lanravan.Guid.Convert(projectId);
                // DatabaseName is derived from the project id, so it is present exactly when
                // ProjectId is.
                result.DatabaseName = NorbeTec.PersistenceManager_SQL.getProjectDatabaseName(projectId);
            }
            if (projectGroupId != Guid.Empty)
                result.ProjectGroupId = lanravan.Guid.Convert(projectGroupId);
            if (timestamp > DateTime.MinValue)
                result.Timestamp = lanravan.DateTime.Convert(timestamp);
            if (!string.IsNullOrEmpty(name))
                result.Name = name;
            if (!string.IsNullOrEmpty(tableName))
                result.TableName = tableName;
            if (sequenceNum >= 0)
                result.SequenceNum = sequenceNum;
            if (createdBy != Guid.Empty)
                result.CreatedBy = lanravan.Guid.Convert(createdBy);
            if (!String.IsNullOrEmpty(createdByName))
                result.CreatedByNameString = createdByName;
            result.ByteSize = byteSize;

            return result.Build();
        }
    }
}
