using ObjectLibrary.Enumerations;

namespace DataAccessComponent.DataManager
{
    /// <summary>
    /// The settings every data call is made with. The managers touch the database only while
    /// Connected is true.
    /// </summary>
    public class DataConnector
    {
        private bool connected;
        private string connectionString;
        private DatabaseTypeEnum databaseType;

        public bool Connected
        {
            get { return connected; }
            set { connected = value; }
        }

        public string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value; }
        }

        public DatabaseTypeEnum DatabaseType
        {
            get { return databaseType; }
            set { databaseType = value; }
        }
    }
}
