/*
 * Reads the database type and the connection string once, in the constructor, from the application
 * settings and connection-strings sections of the running program's configuration. Both values can
 * be overwritten later through the setters.
 */
using System.Configuration;
using ObjectLibrary.Enumerations;
using ObjectLibrary.Parsers;

namespace RADStudioApplicationLogicComponent.Connection
{
    /// <summary>
    /// Reads the connection settings from the running program's .config file.
    /// </summary>
    public class ApplicationConfigurationManager
    {
        private DatabaseTypeEnum databaseType;
        private string connectionString;

        public ApplicationConfigurationManager()
        {
            DatabaseType = Parser.ParseDatabaseType(ConfigurationManager.AppSettings["DatabaseType"]);
            // A connection string named RADStudio must be configured; the indexer returns null
            // when it is absent, and reading ConnectionString from that null throws.
            ConnectionString = ConfigurationManager.ConnectionStrings["RADStudio"].ConnectionString;
        }

        public DatabaseTypeEnum DatabaseType
        {
            get { return databaseType; }
            set { databaseType = value; }
        }

        public string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value; }
        }
    }
}
