/*
 * Runs the ProjectDefaults stored procedures through a DataHelper created with the manager, each
 * one behind a check that the connector is present and Connected. Fetch and find turn the first
 * result table or first row into objects through ProjectDefaultsReader. Insert returns the new
 * identity, and update and delete return whether any row changed. The DataManager given to the
 * constructor is stored but not read in this class.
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
    /// Runs the ProjectDefaults stored procedures; without a connected connector it returns false, null or -1.
    /// </summary>
    public class ProjectDefaultsManager
    {
        private DataManager dataManager = null;

        private DataHelper dataHelper = null;

        public ProjectDefaultsManager(DataManager dataManagerArg)
        {
            this.DataManager = dataManagerArg;
            // Each manager has its own DataHelper. Because the helper has no fields, nothing is
            // shared between managers through it.
            this.DataHelper = new DataHelper();
        }

        public bool DeleteProjectDefaults(DeleteProjectDefaultsStoredProcedure deleteProjectDefaultsProc, DataConnector databaseConnector)
        {
            bool returnValue = false;

            // If the connector is null or Connected is false, the database is skipped and false is
            // returned, the same result as deleting nothing.
            if (databaseConnector != null && databaseConnector.Connected)
            {
                returnValue = this.DataHelper.DeleteRecord(deleteProjectDefaultsProc, databaseConnector);
            }

            return returnValue;
        }

        public ProjectDefaultsCollection FetchAllProjectDefaults(FetchAllProjectDefaultsStoredProcedure fetchAllProjectDefaultsProc, DataConnector databaseConnector)
        {
            ProjectDefaultsCollection projectDefaultsCollection = null;

            if (databaseConnector != null && databaseConnector.Connected)
            {
                DataSet dataSet = this.DataHelper.LoadDataSet(fetchAllProjectDefaultsProc, databaseConnector);
                DataTable dataTable = this.DataHelper.ReturnFirstTable(dataSet);

                // Without a table the result is null rather than an empty collection, so an empty
                // result and a failed load can look alike only when the table exists but has no
                // rows.
                if (dataTable != null)
                {
                    projectDefaultsCollection = ProjectDefaultsReader.LoadCollection(dataTable);
                }
            }

            return projectDefaultsCollection;
        }

        public ProjectDefaults FindProjectDefaults(FindProjectDefaultsStoredProcedure findProjectDefaultsProc, DataConnector databaseConnector)
        {
            ProjectDefaults projectDefaults = null;

            if (databaseConnector != null && databaseConnector.Connected)
            {
                DataSet dataSet = this.DataHelper.LoadDataSet(findProjectDefaultsProc, databaseConnector);
                // ReturnFirstRow yields null for a null DataSet, no table or no rows, so each of
                // these leads to a null result.
                DataRow dataRow = this.DataHelper.ReturnFirstRow(dataSet);

                if (dataRow != null)
                {
                    // Any rows after the first are ignored.
                    projectDefaults = ProjectDefaultsReader.Load(dataRow);
                }
            }

            return projectDefaults;
        }

        public int InsertProjectDefaults(InsertProjectDefaultsStoredProcedure insertProjectDefaultsProc, DataConnector databaseConnector)
        {
            // A result of -1 means no insert was attempted: the connector is missing or
            // disconnected, or the database type is unset.
            int returnID = -1;

            if (databaseConnector != null && databaseConnector.Connected)
            {
                returnID = this.DataHelper.InsertRecord(insertProjectDefaultsProc, databaseConnector);
            }

            return returnID;
        }

        public bool UpdateProjectDefaults(UpdateProjectDefaultsStoredProcedure updateProjectDefaultsProc, DataConnector databaseConnector)
        {
            bool returnValue = false;

            if (databaseConnector != null && databaseConnector.Connected)
            {
                // For example, an update whose key matches no row reports 0 rows and gives false.
                returnValue = this.DataHelper.UpdateRecord(updateProjectDefaultsProc, databaseConnector);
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
