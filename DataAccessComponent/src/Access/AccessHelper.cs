/*
 * Runs commands against an OLE DB connection while taking SQL Server style parameter objects,
 * which are copied into OleDbParameter objects first. Each public method builds a command from the
 * given connection, command type and text, then calls the shared SetParameters. ExecuteNonQuery
 * returns the affected-row count. ExecuteInsertQuery follows a successful insert with a SELECT
 * @@IDENTITY on the same connection. ExecuteDataset fills a DataSet through an adapter. The two
 * non-query methods need a connection that is already open, while the adapter opens and closes a
 * closed connection by itself.
 */
using System;

using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;

using ObjectLibrary;


namespace DataAccessComponent.Access
{
    public class AccessHelper
    {
        public static int ExecuteNonQuery(OleDbConnection databaseConnection,
            CommandType commandType, string procedureName, 
            SqlParameter[] parameters)
        {
            int returnValue = 0;

            OleDbCommand command = new OleDbCommand();
            command.Connection = databaseConnection;
            command.CommandType = commandType;
            command.CommandText = procedureName;

            SetParameters(command, parameters);

            returnValue = command.ExecuteNonQuery(); 

            return returnValue;
        }
        public static int ExecuteInsertQuery(OleDbConnection databaseConnection,
            CommandType commandType, string procedureName, 
            SqlParameter[] parameters)
        {            
            int returnValue = 0;
            int rowsAffected = -1;

            OleDbCommand command = new OleDbCommand();
            command.Connection = databaseConnection;
            command.CommandType = commandType;
            command.CommandText = procedureName;

            SetParameters(command, parameters);
            rowsAffected = command.ExecuteNonQuery();
            // If the insert affects 0 rows, the identity query is skipped and 0 is returned, so
            // callers cannot tell this case apart from a real key of 0.
            if (rowsAffected > 0)
            {
              command = new OleDbCommand("SELECT @@IDENTITY", databaseConnection);
              // The scalar is unboxed directly to int, so the identity column has to come back as
              // a 32-bit integer or this cast throws.
              returnValue = (int)command.ExecuteScalar();
            }
            return returnValue;
        }

        /// <summary>
        /// The adapter adds one DataTable per result set the command returns, using the default
        /// table names, inside a DataSet named "DataSet".
        /// </summary>
        public static DataSet ExecuteDataset(OleDbConnection databaseConnection, 
            CommandType commandType, string procedureName, 
            SqlParameter[] parameters)
        {
            DataSet returnValue = 
                     new DataSet("DataSet");

            OleDbCommand command =  new OleDbCommand();
            command.Connection = databaseConnection;
            command.CommandType = commandType;
            command.CommandText = procedureName;

            SetParameters(command, parameters);

            OleDbDataAdapter adapter = 
                 new OleDbDataAdapter(command);

            adapter.Fill(returnValue);

            return returnValue;
        }
   
        /// <summary>
        /// Clears the command's parameters and adds one OleDbParameter for each non-null entry, in
        /// array order. OLE DB binds parameters by position, so that order must match the command's
        /// parameter list. When the array is null, nothing is cleared or added.
        /// </summary>
        private static void SetParameters(OleDbCommand command,
                                     SqlParameter[] parameters)
        {
            DateTime parseDateTime;

            if (parameters != null && command != null && command.Parameters != null)
            {
                command.Parameters.Clear();
                foreach (SqlParameter parameter in parameters)
                {
                    OleDbParameter oleDbParameter = null;

                    if (parameter != null)
                    {
                        // Only string parameters get a substitute value; a null value of any other
                        // type is passed on as null. The empty string is written back onto the
                        // caller's SqlParameter as well.
                        if (parameter.Value == null)
                        {
                            if (parameter.DbType == DbType.String)
                            {
                                // OleDB doesn't allow parameters with null 
                                // values
                                parameter.Value = "";
                            }
                        }
                        // This generic parameter takes its type from the runtime type of the
                        // value, and the DateTime branch below replaces it.
                        oleDbParameter = new OleDbParameter(
                                         parameter.ParameterName,
                                         parameter.Value);

                        // Date values are sent as a typed Date, not as text, so the seconds are kept
                        // and no culture's date format can swap the day and month.
                        if (parameter.DbType == DbType.DateTime)
                        {
                            if (parameter.Value != null)
                            {
                                try
                                {
                                    // The value is turned into text and parsed back with the
                                    // current culture's rules, so the text form must be one that
                                    // DateTime.Parse accepts.
                                    parseDateTime
                                    = DateTime.Parse(parameter.Value.ToString());
                                    oleDbParameter = new OleDbParameter(parameter.ParameterName, OleDbType.Date);
                                    oleDbParameter.Value = parseDateTime;
                                }
                                catch
                                {
                                }
                                // If parsing failed, the parameter keeps the raw value set above.
                            }
                        }
                    }
                    // Stays null only when the input entry was null, so null entries are left out
                    // and later parameters move up one position.
                    if (oleDbParameter != null)
                    {
                        command.Parameters.Add(oleDbParameter);
                    }
                }
            }
        }

    }
}
