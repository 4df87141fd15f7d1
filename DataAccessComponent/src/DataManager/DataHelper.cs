/*
 * Chooses the database route for each stored-procedure call from the connector's DatabaseType. For
 * the Access route it opens and disposes a new OleDbConnection on every call. A type that is
 * neither SQL Server nor Access runs nothing and yields a neutral value: 0 rows, identity -1 or a
 * null DataSet. The managers call the record methods, then reduce a DataSet to its first table or
 * row, or to null. The static parsers turn null or DBNull column values into defaults before
 * converting.
 */
using System;
using System.Data;
using System.Data.OleDb;

using Microsoft.ApplicationBlocks.Data;

using ObjectLibrary.Enumerations;

using DataAccessComponent.Access;
using DataAccessComponent.StoredProcedureManager;

namespace DataAccessComponent.DataManager
{
    /// <summary>
    /// Runs a stored procedure on the connector's database: SQL Server through SqlHelper, Access
    /// through AccessHelper. OLE DB objects are made only when the database type is Access.
    /// </summary>
    public class DataHelper
    {
        /// <summary>
        /// True only when more than zero rows changed. A procedure that matches nothing, a count of
        /// -1, or an unset database type (0 rows) all give false.
        /// </summary>
        public bool DeleteRecord(StoredProcedure storedProcedure, DataConnector databaseConnector)
        {
            return (ExecuteNonQuery(storedProcedure, databaseConnector) > 0);
        }

        /// <summary>
        /// Returns the identity of the new row, or -1 when the database type is not set.
        /// </summary>
        public int InsertRecord(StoredProcedure storedProcedure, DataConnector databaseConnector)
        {
            int identity = -1;

            if (databaseConnector.DatabaseType == DatabaseTypeEnum.SQLServer)
            {
                // ExecuteScalar returns the first column of the first row the procedure selects,
                // so the procedure has to select the new identity. Convert.ToInt32 turns a null
                // result into 0 and throws on DBNull.
                identity = Convert.ToInt32(SqlHelper.ExecuteScalar(databaseConnector.ConnectionString, CommandType.StoredProcedure, storedProcedure.ProcedureName, storedProcedure.Parameters));
            }
            else if (databaseConnector.DatabaseType == DatabaseTypeEnum.Access)
            {
                identity = AccessInsert(storedProcedure, databaseConnector);
            }

            return identity;
        }

        /// <summary>
        /// Returns null when the database type is not set.
        /// </summary>
        public DataSet LoadDataSet(StoredProcedure storedProcedure, DataConnector databaseConnector)
        {
            DataSet dataSet = null;

            if (databaseConnector.DatabaseType == DatabaseTypeEnum.SQLServer)
            {
                dataSet = SqlHelper.ExecuteDataset(databaseConnector.ConnectionString, CommandType.StoredProcedure, storedProcedure.ProcedureName, storedProcedure.Parameters);
            }
            else if (databaseConnector.DatabaseType == DatabaseTypeEnum.Access)
            {
                dataSet = AccessDataSet(storedProcedure, databaseConnector);
            }

            return dataSet;
        }

        public DataTable ReturnFirstTable(DataSet dataSet)
        {
            DataTable dataTable = null;

            // The count check keeps Tables[0] from throwing when a procedure returns no result
            // set.
            if (dataSet != null && dataSet.Tables.Count > 0)
            {
                dataTable = dataSet.Tables[0];
            }

            return dataTable;
        }

        public DataRow ReturnFirstRow(DataSet dataSet)
        {
            DataRow dataRow = null;
            // Because this goes through ReturnFirstTable, a null DataSet, a missing table or an
            // empty table all give null instead of throwing.
            DataTable dataTable = ReturnFirstTable(dataSet);

            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                dataRow = dataTable.Rows[0];
            }

            return dataRow;
        }

        public bool UpdateRecord(StoredProcedure storedProcedure, DataConnector databaseConnector)
        {
            // Same rule as DeleteRecord: true only for a positive row count.
            return (ExecuteNonQuery(storedProcedure, databaseConnector) > 0);
        }

        private int ExecuteNonQuery(StoredProcedure storedProcedure, DataConnector databaseConnector)
        {
            // Stays 0 for an unset database type, which DeleteRecord and UpdateRecord then report
            // as false.
            int rowsAffected = 0;

            if (databaseConnector.DatabaseType == DatabaseTypeEnum.SQLServer)
            {
                rowsAffected = SqlHelper.ExecuteNonQuery(databaseConnector.ConnectionString, CommandType.StoredProcedure, storedProcedure.ProcedureName, storedProcedure.Parameters);
            }
            else if (databaseConnector.DatabaseType == DatabaseTypeEnum.Access)
            {
                rowsAffected = AccessNonQuery(storedProcedure, databaseConnector);
            }

            return rowsAffected;
        }

        #region Access

        private static DataSet AccessDataSet(StoredProcedure storedProcedure, DataConnector databaseConnector)
        {
            // The value is returned from inside the using block, so the DataSet is filled before
            // the connection is disposed.
            using (OleDbConnection connection = new OleDbConnection(databaseConnector.ConnectionString))
            {
                return AccessHelper.ExecuteDataset(connection, CommandType.StoredProcedure, storedProcedure.ProcedureName, storedProcedure.Parameters);
            }
        }

        private static int AccessInsert(StoredProcedure storedProcedure, DataConnector databaseConnector)
        {
            using (OleDbConnection connection = new OleDbConnection(databaseConnector.ConnectionString))
            {
                // Opened before AccessHelper runs the command. The using block closes it even if
                // the command throws.
                connection.Open();
                return AccessHelper.ExecuteInsertQuery(connection, CommandType.StoredProcedure, storedProcedure.ProcedureName, storedProcedure.Parameters);
            }
        }

        private static int AccessNonQuery(StoredProcedure storedProcedure, DataConnector databaseConnector)
        {
            using (OleDbConnection connection = new OleDbConnection(databaseConnector.ConnectionString))
            {
                connection.Open();
                return AccessHelper.ExecuteNonQuery(connection, CommandType.StoredProcedure, storedProcedure.ProcedureName, storedProcedure.Parameters);
            }
        }

        #endregion

        #region Parsers

        public static bool ParseBoolean(object value, bool defaultValue)
        {
            bool result = defaultValue;

            if (value != null && value != DBNull.Value)
            {
                // Convert.ToBoolean maps 1 to true and 0 to false, and it throws on a string other
                // than "True" or "False".
                result = Convert.ToBoolean(value);
            }

            return result;
        }

        /// <summary>
        /// A database NULL gives DateTime.MinValue.
        /// </summary>
        public static DateTime ParseDate(object value)
        {
            DateTime result = DateTime.MinValue;

            if (value != null && value != DBNull.Value)
            {
                // Accepts a DateTime value or a string that can be parsed; other types throw.
                result = Convert.ToDateTime(value);
            }

            return result;
        }

        public static int ParseInteger(object value, int defaultValue)
        {
            int result = defaultValue;

            if (value != null && value != DBNull.Value)
            {
                // Fractional values are rounded to the nearest even number, e.g. 2.5 gives 2 and
                // 3.5 gives 4. Values outside the int range throw OverflowException.
                result = Convert.ToInt32(value);
            }

            return result;
        }

        /// <summary>
        /// A database NULL gives an empty string.
        /// </summary>
        public static string ParseString(object value)
        {
            string result = "";

            if (value != null && value != DBNull.Value)
            {
                // Numbers and dates are formatted with the current culture.
                result = value.ToString();
            }

            return result;
        }

        #endregion
    }
}
