/*
 * Executes the Tables stored procedures for delete, fetch-all, find, insert and update. Each call
 * first requires a non-null, connected DataConnector, then passes the procedure to the DataHelper
 * built in the constructor. Fetch-all and find take the first table or first row from the returned
 * DataSet and hand it to TablesReader. One DataHelper instance serves every call on a
 * TablesManager.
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
    /// Runs the Tables stored procedures; without a connected connector it returns false, null or -1.
    /// </summary>
    public class TablesManager
    {
        /// <summary>
        /// Held from construction and exposed through an internal property; no method shown here
        /// reads it.
        /// </summary>
        private DataManager dataManager = null;

        /// <summary>
        /// Built in the constructor and never null afterwards unless internal code assigns null
        /// through the property.
        /// </summary>
        private DataHelper dataHelper = null;

        public TablesManager(DataManager dataManagerArg)
        {
            this.DataManager = dataManagerArg;
            this.DataHelper = new DataHelper();
        }

        public bool DeleteTables(DeleteTablesStoredProcedure deleteTablesProc, DataConnector databaseConnector)
        {
            // A disconnected or null connector yields false without calling DeleteRecord.
            bool returnValue = false;

            if (databaseConnector != null && databaseConnector.Connected)
            {
                returnValue = this.DataHelper.DeleteRecord(deleteTablesProc, databaseConnector);
            }

            return returnValue;
        }

        public TablesCollection FetchAllTables(FetchAllTablesStoredProcedure fetchAllTablesProc, DataConnector databaseConnector)
        {
            // Null means the guard failed or ReturnFirstTable gave no table. An empty table
            // instead produces an empty collection from TablesReader.
            TablesCollection tablesCollection = null;

            if (databaseConnector != null && databaseConnector.Connected)
            {
                DataSet dataSet = this.DataHelper.LoadDataSet(fetchAllTablesProc, databaseConnector);
                // No separate null check on the dataset happens here; ReturnFirstTable receives it
                // as returned.
                DataTable dataTable = this.DataHelper.ReturnFirstTable(dataSet);

                if (dataTable != null)
                {
                    tablesCollection = TablesReader.LoadCollection(dataTable);
                }
            }

            return tablesCollection;
        }

        public Tables FindTables(FindTablesStoredProcedure findTablesProc, DataConnector databaseConnector)
        {
            Tables tables = null;

            if (databaseConnector != null && databaseConnector.Connected)
            {
                DataSet dataSet = this.DataHelper.LoadDataSet(findTablesProc, databaseConnector);
                // The dataset goes directly to ReturnFirstRow, and only the row it returns is
                // read.
                DataRow dataRow = this.DataHelper.ReturnFirstRow(dataSet);

                if (dataRow != null)
                {
                    tables = TablesReader.Load(dataRow);
                }
            }

            return tables;
        }

        public int InsertTables(InsertTablesStoredProcedure insertTablesProc, DataConnector databaseConnector)
        {
            // Starts at -1 so that callers see -1 when the connector check fails.
            int returnID = -1;

            if (databaseConnector != null && databaseConnector.Connected)
            {
                returnID = this.DataHelper.InsertRecord(insertTablesProc, databaseConnector);
            }

            return returnID;
        }

        public bool UpdateTables(UpdateTablesStoredProcedure updateTablesProc, DataConnector databaseConnector)
        {
            // Defaults to false when the connector is unusable; otherwise UpdateRecord's result is
            // returned as is.
            bool returnValue = false;

            if (databaseConnector != null && databaseConnector.Connected)
            {
                returnValue = this.DataHelper.UpdateRecord(updateTablesProc, databaseConnector);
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
