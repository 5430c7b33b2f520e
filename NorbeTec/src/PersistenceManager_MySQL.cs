/*
 * Loads stored render requests from MySQL, where each firm has its own database and a master
 * database lists the firm ids. LoadRenderRequestWithFirmSearch reads that list and tries each
 * firm's database in turn until one returns a row. Every query opens a new connection from the
 * stored parameters and closes it in a finally block. Database errors are rethrown as
 * PersistenceManagerException carrying only the message text.
 */
using System;
using System.Collections.Generic;

using MySql.Data.MySqlClient;

using PelteFen;

namespace NorbeTec
{
    /// <summary>
    /// Encapsulates persistence functionality for VEO.  
    /// </summary>
    public class PersistenceManager_MySQL
    {
        /// <summary>
        /// Supplies host, user and password for every connection; only the database name changes
        /// between queries.
        /// </summary>
        private ConnectionParameters connectionParameters;

        public PersistenceManager_MySQL(ConnectionParameters cp)
        {
            connectionParameters = cp;
        }

        /// <summary>
        /// Runs one query per firm in the order the master list returns them and stops at the first
        /// match. It returns null after a console message when the list is empty or no firm has the
        /// id. An exception from any firm's lookup ends the search.
        /// </summary>
        public lanravan.Msg_RenderRequest LoadRenderRequestWithFirmSearch(Guid renderId)
        {
            foreach (string firmId in getFirmIdList())
            {
                User user = new User();
                // Throws FormatException if a listed firm id is not a valid Guid text.
                user.FirmId = new System.Guid(firmId);
                lanravan.Msg_RenderRequest renderRequest = LoadRenderRequest(renderId, user);

                // If we found the render request, return it.
                if (renderRequest != null)
                    return renderRequest;
            }

            System.Console.WriteLine("ERROR:  Unable to find render request");
            return null;
        }

        public lanravan.Msg_RenderRequest LoadRenderRequest(Guid renderId, User user)
        {
            MySqlConnection conn = null;

            try
            {
                conn = new MySqlConnection(getConnectionString(getFirmDirectoryDatabaseName(user.FirmId)));
                MySqlCommand cmd = conn.CreateCommand();

                cmd.CommandText = "SELECT protobuf_bytes FROM RenderRequest WHERE id = @id";
                // Stored ids are wrapped in braces, so the lookup text is "{" plus the hyphenated
                // Guid plus "}".
                cmd.Parameters.AddWithValue("@id", "{" + renderId + "}");
                conn.Open();

                MySqlDataReader rdr = cmd.ExecuteReader();
                // Only the first matching row is parsed and returned; null is returned when there
                // is none.
                while (rdr.Read())
                {
                    byte[] protobuf_bytes = rdr.GetValue(0) as byte[];
                    return lanravan.Msg_RenderRequest.ParseFrom(protobuf_bytes);
                }
            }
            catch (Exception e)
            {
                // The original exception object is not attached, only its message.
                throw new PersistenceManagerException(e.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }

            return null;
        }

        private string getFirmDirectoryDatabaseName(Guid firmId)
        {
            // For example, firm 0a1b2c3d-0000-0000-0000-000000000001 gives the suffix
            // 0a1b2c3d_0000_0000_0000_000000000001 after the name prefix.
            string firmIdStr = firmId.ToString().Replace('-', '_');
            return DatabaseNames.FirmDirectory() + firmIdStr;
        }

        private List<string> getFirmIdList()
        {
            List<string> firmIds = new List<string>();

            MySqlConnection conn = null;

            try
            {
                conn = new MySqlConnection(getConnectionString(DatabaseNames.Master()));
                MySqlCommand cmd = conn.CreateCommand();

                cmd.CommandText = "SELECT firm_id FROM FirmDirectoryDatabases";
                conn.Open();

                MySqlDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    // Kept as text; the caller turns each entry back into a Guid.
                    firmIds.Add(rdr.GetValue(0).ToString());
                }
            }
            catch (Exception e)
            {
                throw new PersistenceManagerException(e.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }

            return firmIds;
        }

        private string getConnectionString(string databaseName)
        {
            return "SERVER=" + connectionParameters.Hostname + ";" +
                    "DATABASE=" + databaseName + ";" +
                    "UID=" + connectionParameters.Username + ";" +
                    "PASSWORD=" + connectionParameters.Password + ";";
        }
    }
}
