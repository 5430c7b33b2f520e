/*
 * Runs PersistenceManager_MySQL against a MySQL server whose connection settings come from the
 * environment. The constructor creates a firm directory database named from the user's firm id,
 * builds its RenderRequest table from FirmDirectoryDatabase's DDL and inserts one serialized
 * render request. Dispose drops that database. The test reads the request back, gets null for an
 * unknown id, and expects an exception for a firm without a database.
 */
using System;
using lanravan;
using MySql.Data.MySqlClient;
using NorbeTec;
using Xunit;
using Guid = System.Guid;
using User = PelteFen.User;

namespace NorbeTec.Tests
{
    /// <summary>
    /// PersistenceManager_MySQL against the local MariaDB server (tests/NorbeTec.Tests/mysql-setup.sh),
    /// with a firm directory database made from the project's own DDL.
    /// </summary>
    public class MySqlRenderRequestTests : IDisposable
    {
        private readonly ConnectionParameters server = ConnectionParameters.FromEnvironment();
        private readonly User user = new User { UserId = Guid.NewGuid(), FirmId = Guid.NewGuid() };
        private readonly Guid renderId = Guid.NewGuid();
        private readonly Msg_RenderRequest request;
        private readonly string firmDatabase;

        public MySqlRenderRequestTests()
        {
            // The request comes from SqlCacheTests.renderRequest, so both suites use the same
            // message.
            request = SqlCacheTests.renderRequest(renderId, user);
            // Hyphens are not allowed in an unquoted MySQL database name, so they become
            // underscores after the FirmDirectory prefix.
            firmDatabase = DatabaseNames.FirmDirectory() + user.FirmId.ToString().Replace('-', '_');
            using (MySqlConnection conn = connect())
            {
                execute(conn, "CREATE DATABASE " + firmDatabase);
                // USE switches the connection so that the table is created and the row inserted in
                // the firm database.
                execute(conn, "USE " + firmDatabase);
                execute(conn, FirmDirectoryDatabase.CreateTable_RenderRequest());
                MySqlCommand insert = conn.CreateCommand();
                insert.CommandText = "INSERT INTO RenderRequest (id, byte_size, protobuf_bytes) VALUES (@id, @byte_size, @protobuf_bytes)";
                // The id is stored as the Guid's string wrapped in braces, and LoadRenderRequest
                // must find the row under that form.
                insert.Parameters.AddWithValue("@id", "{" + renderId + "}");
                // byte_size is the message's serialized size, which is the length of the bytes
                // inserted as protobuf_bytes.
                insert.Parameters.AddWithValue("@byte_size", request.SerializedSize);
                insert.Parameters.AddWithValue("@protobuf_bytes", request.ToByteArray());
                insert.ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            using (MySqlConnection conn = connect())
            {
                // IF EXISTS keeps Dispose from throwing when the database is already gone.
                execute(conn, "DROP DATABASE IF EXISTS " + firmDatabase);
            }
        }

        private MySqlConnection connect()
        {
            // No database is named in the connection string; statements pick one with USE or by
            // naming it.
            var conn = new MySqlConnection("SERVER=" + server.Hostname + ";UID=" + server.Username + ";PASSWORD=" + server.Password + ";");
            conn.Open();
            return conn;
        }

        private static void execute(MySqlConnection conn, string sql)
        {
            MySqlCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            cmd.ExecuteNonQuery();
        }

        [Fact]
        public void RenderRequestIsReadFromTheFirmDirectory()
        {
            // The manager gets the server settings rather than a database, and it picks the firm's
            // database from the user passed to each call.
            var pm = new PersistenceManager_MySQL(server);

            Assert.Equal(request.ToByteArray(), pm.LoadRenderRequest(renderId, user).ToByteArray());
            Assert.Null(pm.LoadRenderRequest(Guid.NewGuid(), user));

            // a firm without a directory database on the server
            var stranger = new User { FirmId = Guid.NewGuid() };
            // stranger's firm has no database on the server, so the server's unknown-database
            // error surfaces in the exception message.
            var e = Assert.Throws<PersistenceManagerException>(() => pm.LoadRenderRequest(renderId, stranger));
            Assert.Contains("Unknown database", e.Message);
        }
    }
}
