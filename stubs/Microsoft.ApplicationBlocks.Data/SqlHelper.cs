// Stand-in for the Data Access Application Block's SqlHelper (SQL Server), which no registry serves.
// It runs the named stored procedure with the given SqlParameters on MariaDB, the SQL Server
// stand-in here, through MySqlConnector. Only the members the data access component calls.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using MySqlConnector;

namespace Microsoft.ApplicationBlocks.Data
{
    public sealed class SqlHelper
    {
        private SqlHelper()
        {
        }

        public static DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            using (MySqlCommand command = CreateCommand(connection, commandType, commandText, commandParameters))
            using (MySqlDataAdapter adapter = new MySqlDataAdapter(command))
            {
                DataSet dataSet = new DataSet();
                adapter.Fill(dataSet);
                return dataSet;
            }
        }

        public static int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            using (MySqlCommand command = CreateCommand(connection, commandType, commandText, commandParameters))
            {
                return command.ExecuteNonQuery();
            }
        }

        public static object ExecuteScalar(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            using (MySqlCommand command = CreateCommand(connection, commandType, commandText, commandParameters))
            {
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// Opens the connection and copies each non-null SqlParameter by name; a null or SQL-null
        /// value goes out as a database NULL.
        /// </summary>
        private static MySqlCommand CreateCommand(MySqlConnection connection, CommandType commandType, string commandText, SqlParameter[] commandParameters)
        {
            connection.Open();

            MySqlCommand command = new MySqlCommand(commandText, connection);
            command.CommandType = commandType;

            if (commandParameters != null)
            {
                foreach (SqlParameter parameter in commandParameters)
                {
                    if (parameter != null)
                    {
                        object value = parameter.Value;
                        INullable nullable = value as INullable;

                        if (value == null || (nullable != null && nullable.IsNull))
                        {
                            value = DBNull.Value;
                        }
                        else if (value is SqlDateTime)
                        {
                            value = ((SqlDateTime)value).Value;
                        }

                        command.Parameters.AddWithValue(parameter.ParameterName, value);
                    }
                }
            }

            return command;
        }
    }
}
