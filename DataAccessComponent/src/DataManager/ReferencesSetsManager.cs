/*
 * Runs the ReferencesSets delete, fetch-all, find, insert and update procedures against the
 * connector each call supplies. A call touches the database only when that connector is non-null
 * and Connected. The DataHelper made in the constructor then executes the procedure, and for reads
 * ReferencesSetsReader converts the first table or first row into business objects. All methods
 * share that one helper instance.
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
    /// Runs the ReferencesSets stored procedures; without a connected connector it returns false, null or -1.
    /// </summary>
    public class ReferencesSetsManager
    {
        /// <summary>
        /// Stored from the constructor argument and exposed internally; none of the methods shown
        /// here use it.
        /// </summary>
        private DataManager dataManager = null;

        /// <summary>
        /// Assigned in the constructor, before any method can run, so the connected paths never
        /// find it null.
        /// </summary>
        private DataHelper dataHelper = null;

        public ReferencesSetsManager(DataManager dataManagerArg)
        {
            this.DataManager = dataManagerArg;
            this.DataHelper = new DataHelper();
        }

        public bool DeleteReferencesSets(DeleteReferencesSetsStoredProcedure deleteReferencesSetsProc, DataConnector databaseConnector)
        {
            // False covers both a skipped call and a false result from DeleteRecord.
            bool returnValue = false;

            if (databaseConnector != null && databaseConnector.Connected)
            {
                returnValue = this.DataHelper.DeleteRecord(deleteReferencesSetsProc, databaseConnector);
            }

            return returnValue;
        }

        public ReferencesSetsCollection FetchAllReferencesSets(FetchAllReferencesSetsStoredProcedure fetchAllReferencesSetsProc, DataConnector databaseConnector)
        {
            // Stays null if the connector is unusable or no first table comes back. An empty table
            // still goes to LoadCollection, so an empty collection means the query ran.
            ReferencesSetsCollection referencesSetsCollection = null;

            if (databaseConnector != null && databaseConnector.Connected)
            {
                DataSet dataSet = this.DataHelper.LoadDataSet(fetchAllReferencesSetsProc, databaseConnector);
                // The dataset goes straight to ReturnFirstTable with no null test of its own here,
                // so a null dataset's handling rests on that helper.
                DataTable dataTable = this.DataHelper.ReturnFirstTable(dataSet);

                if (dataTable != null)
                {
                    // LoadCollection swallows read errors, so the collection may hold partly
                    // filled items instead of this method throwing.
                    referencesSetsCollection = ReferencesSetsReader.LoadCollection(dataTable);
                }
            }

            return referencesSetsCollection;
        }

        public ReferencesSets FindReferencesSets(FindReferencesSetsStoredProcedure findReferencesSetsProc, DataConnector databaseConnector)
        {
            ReferencesSets referencesSets = null;

            if (databaseConnector != null && databaseConnector.Connected)
            {
                DataSet dataSet = this.DataHelper.LoadDataSet(findReferencesSetsProc, databaseConnector);
                // As with fetch-all, the dataset is passed on without its own null test. Only the
                // single row returned is turned into an object.
                DataRow dataRow = this.DataHelper.ReturnFirstRow(dataSet);

                if (dataRow != null)
                {
                    referencesSets = ReferencesSetsReader.Load(dataRow);
                }
            }

            return referencesSets;
        }

        public int InsertReferencesSets(InsertReferencesSetsStoredProcedure insertReferencesSetsProc, DataConnector databaseConnector)
        {
            // -1 signals that nothing ran; otherwise the value comes from InsertRecord unchanged.
            int returnID = -1;

            if (databaseConnector != null && databaseConnector.Connected)
            {
                returnID = this.DataHelper.InsertRecord(insertReferencesSetsProc, databaseConnector);
            }

            return returnID;
        }

        public bool UpdateReferencesSets(UpdateReferencesSetsStoredProcedure updateReferencesSetsProc, DataConnector databaseConnector)
        {
            // False when the guard fails, else whatever UpdateRecord reports.
            bool returnValue = false;

            if (databaseConnector != null && databaseConnector.Connected)
            {
                returnValue = this.DataHelper.UpdateRecord(updateReferencesSetsProc, databaseConnector);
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
