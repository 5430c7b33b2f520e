/*
 * Holds the host, user name and password for a database connection, taken from one of three fixed
 * presets or from environment variables. The values sit in mutable fields behind get/set
 * properties.
 */
namespace NorbeTec
{
    public class ConnectionParameters
    {
        /// <summary>
        /// Each preset is one shared instance: the field is readonly but the object is not, so
        /// setting Hostname, Username or Password on a preset changes it for every later reader.
        /// </summary>
        public static readonly ConnectionParameters DEVELOPMENT = new ConnectionParameters(
            "development-db.example", "root", "<DB_PASSWORD>" );
        public static readonly ConnectionParameters TEST = new ConnectionParameters(
            "test-db.example", "root", "<DB_PASSWORD>" );
        public static readonly ConnectionParameters PRODUCTION = new ConnectionParameters(
            "production-db.example", "root", "<DB_PASSWORD>" );

        /// <summary>
        /// The server the environment names (VEO_MYSQL_HOST, VEO_MYSQL_USER, VEO_MYSQL_PASSWORD);
        /// the host is the local one when none is named.
        /// </summary>
        public static ConnectionParameters FromEnvironment()
        {
            // Each variable falls back on its own, and ?? tests only for null, so a variable that
            // is set but empty is used as it is.
            return new ConnectionParameters(
                System.Environment.GetEnvironmentVariable("VEO_MYSQL_HOST") ?? "127.0.0.1",
                System.Environment.GetEnvironmentVariable("VEO_MYSQL_USER") ?? "root",
                System.Environment.GetEnvironmentVariable("VEO_MYSQL_PASSWORD") ?? "");
        }

		private string hostname;
		private string username;
		private string password;

        public ConnectionParameters(string hostname, string username, string password)
        {
            this.hostname = hostname;
            this.username = username;
            this.password = password;
        }

        public string Hostname
        {
            get { return this.hostname; }
            set { this.hostname = value; }
        }

        public string Username
        {
            get { return this.username; }
            set { this.username = value; }
        }

        public string Password
        {
            get { return this.password; }
            set { this.password = value; }
        }
    }
}
