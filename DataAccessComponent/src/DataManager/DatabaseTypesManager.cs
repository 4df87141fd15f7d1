/*
 * Wraps each DatabaseTypes stored procedure in a check on the connector, then hands it to a
 * DataHelper that the constructor creates. Fetch and find load a DataSet, reduce it to its first
 * table or row, and have DatabaseTypesReader build a collection or a single object. Insert, update
 * and delete return the helper's result unchanged. The DataManager passed in is kept in a property
 * that no method here reads.
 */
using System.Data;

using ObjectLibrary.BusinessObjects;

using DataAccessComponent.StoredProcedureManager.DeleteProcedures;
using DataAccessComponent.StoredProcedureManager.FetchProcedures;
using DataAccessComponent.StoredProcedureManager.InsertProcedures;
using DataAccessComponent.StoredProcedureManager.UpdateProcedures;
using DataAccessComponent.DataManager.Readers;

namespace DataAccessComponent.DataManager
{
    /// <summary>
    /// Runs the DatabaseTypes stored procedures; without a connected connector it returns false, null or -1.
    /// </summary>
    public class DatabaseTypesManager
    {
        private DataManager dataManager = null;

        private DataHelper dataHelper = null;

        public DatabaseTypesManager(DataManager dataManagerArg)
        {
            this.DataManager = dataManagerArg;
            // DataHelper holds no fields, so a new instance per manager carries no state between
            // calls.
            this.DataHelper = new DataHelper();
        }

        public bool DeleteDatabaseTypes(DeleteDatabaseTypesStoredProcedure deleteDatabaseTypesProc, DataConnector databaseConnector)
        {
            bool returnValue = false;

            // A null connector, or one with Connected false, never touches the database, so false
            // can mean "not connected" as well as "no row deleted".
            if (databaseConnector != null && databaseConnector.Connected)
            {
                returnValue = this.DataHelper.DeleteRecord(deleteDatabaseTypesProc, databaseConnector);
            }

            return returnValue;
        }

        public DatabaseTypesCollection FetchAllDatabaseTypes(FetchAllDatabaseTypesStoredProcedure fetchAllDatabaseTypesProc, DataConnector databaseConnector)
        {
            DatabaseTypesCollection databaseTypesCollection = null;

            if (databaseConnector != null && databaseConnector.Connected)
            {
                DataSet dataSet = this.DataHelper.LoadDataSet(fetchAllDatabaseTypesProc, databaseConnector);
                DataTable dataTable = this.DataHelper.ReturnFirstTable(dataSet);

                // With no table the result stays null, not an empty collection. An empty table
                // still goes to the reader.
                if (dataTable != null)
                {
                    databaseTypesCollection = DatabaseTypesReader.LoadCollection(dataTable);
                }
            }

            return databaseTypesCollection;
        }

        public DatabaseTypes FindDatabaseTypes(FindDatabaseTypesStoredProcedure findDatabaseTypesProc, DataConnector databaseConnector)
        {
            DatabaseTypes databaseTypes = null;

            if (databaseConnector != null && databaseConnector.Connected)
            {
                DataSet dataSet = this.DataHelper.LoadDataSet(findDatabaseTypesProc, databaseConnector);
                DataRow dataRow = this.DataHelper.ReturnFirstRow(dataSet);

                // Only the first row is read; any further rows the procedure returns are ignored.
                if (dataRow != null)
                {
                    databaseTypes = DatabaseTypesReader.Load(dataRow);
                }
            }

            return databaseTypes;
        }

        public int InsertDatabaseTypes(InsertDatabaseTypesStoredProcedure insertDatabaseTypesProc, DataConnector databaseConnector)
        {
            // A value of -1 can also come back from DataHelper when the database type is unset, so
            // it alone does not show which case happened.
            int returnID = -1;

            if (databaseConnector != null && databaseConnector.Connected)
            {
                returnID = this.DataHelper.InsertRecord(insertDatabaseTypesProc, databaseConnector);
            }

            return returnID;
        }

        public bool UpdateDatabaseTypes(UpdateDatabaseTypesStoredProcedure updateDatabaseTypesProc, DataConnector databaseConnector)
        {
            bool returnValue = false;

            if (databaseConnector != null && databaseConnector.Connected)
            {
                // An ID that matches no row gives a row count of 0 and therefore false.
                returnValue = this.DataHelper.UpdateRecord(updateDatabaseTypesProc, databaseConnector);
            }

            return returnValue;
        }

        internal DataHelper DataHelper
        {
            get { return dataHelper; }
            set { dataHelper = value; }
        }

        internal DataManager DataManager
        {
            get { return dataManager; }
            set { dataManager = value; }
        }
    }
}
