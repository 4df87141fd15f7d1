/*
 * Wraps deleting, fetching all, finding, inserting and updating projects. Each public method first
 * checks that the connector it is given exists and reports Connected, and only then hands the
 * prepared stored procedure to the DataHelper that the constructor created. Fetch and find results
 * go from a DataSet, through DataHelper's first-table or first-row selection, into ProjectReader,
 * which builds the Project objects. The one DataHelper is shared by every call, so Init has to run
 * before any method reaches the database.
 */
using System.Data;

using ObjectLibrary.BusinessObjects;

using DataAccessComponent.StoredProcedureManager;
using DataAccessComponent.StoredProcedureManager.FetchProcedures;
using DataAccessComponent.StoredProcedureManager.InsertProcedures;
using DataAccessComponent.StoredProcedureManager.UpdateProcedures;
using DataAccessComponent.StoredProcedureManager.DeleteProcedures;
using DataAccessComponent.DataManager.Readers;

namespace DataAccessComponent.DataManager
{
    /// <summary>
    /// Runs the project stored procedures through its own DataHelper and turns the results into Project
    /// objects. The connector is passed in on every call, not taken from the owning DataManager.
    /// </summary>
    public class ProjectManager
    {
        /// <summary>
        /// Set from the constructor argument and reachable through the internal DataManager
        /// property; no public method here reads it.
        /// </summary>
        private DataManager dataManager = null;

        /// <summary>
        /// Created by Init and used by every call that passes the connector check. Assigning a
        /// different helper through the internal property changes how all later calls run.
        /// </summary>
        private DataHelper dataHelper = null;  

        public ProjectManager(DataManager dataManagerArg)
        {
            this.DataManager = dataManagerArg;

            // Init must come here: each public method that gets a connected connector dereferences
            // DataHelper, and it would throw if the helper were still null.
            Init();
        }
        public bool DeleteProject(DeleteProjectStoredProcedure deleteProjectProc,
                                  DataConnector databaseConnector)
        {
            // Stays false when the connector is null or not connected, so a false result does not
            // tell a skipped delete from one DataHelper reported as failed.
            bool returnValue = false;

            if (databaseConnector != null && databaseConnector.Connected)
            {
                returnValue = this.DataHelper.DeleteRecord(deleteProjectProc, databaseConnector);
            }

            return returnValue;
        }
        public ProjectCollection FetchAllProjects(FetchAllProjectsStoredProcedure 
                                              fetchAllProjectsProc,
                                              DataConnector databaseConnector)  
        {
            // Null is returned in three cases: the connector is unusable, the dataset is null, or
            // the dataset has no first table. An empty table still reaches
            // ProjectReader.LoadCollection, so null and an empty result can mean different things
            // to callers.
            ProjectCollection projectCollection = null;

            DataSet fetchAllProjectsDataSet = null;  
            DataTable projectTable = null; 

            if (databaseConnector != null && databaseConnector.Connected)
            {
                fetchAllProjectsDataSet = this.DataHelper.LoadDataSet(fetchAllProjectsProc, 
                                                                    databaseConnector);

                if (fetchAllProjectsDataSet != null)
                {
                    // Only the table that ReturnFirstTable selects is read; any further result
                    // sets in the DataSet are ignored.
                    projectTable = this.DataHelper.ReturnFirstTable(fetchAllProjectsDataSet);

                    if (projectTable != null)
                    {
                        projectCollection = ProjectReader.LoadCollection(projectTable);        
                    }
                }
            }

            return projectCollection;
        }
        public Project FindProject(FindProjectStoredProcedure findProjectProc,
                                DataConnector databaseConnector)
        {
            Project project = null;

            DataSet findProjectDataSet = null;
            DataRow projectRow = null;

            if (databaseConnector != null && databaseConnector.Connected)
            {
                findProjectDataSet = this.DataHelper.LoadDataSet(findProjectProc, databaseConnector);

                if (findProjectDataSet != null)
                {
                    // Only the row that ReturnFirstRow selects becomes a Project; any other rows
                    // the procedure returns are ignored.
                    projectRow = this.DataHelper.ReturnFirstRow(findProjectDataSet);
                    if (projectRow != null)
                    {
                        project = ProjectReader.Load(projectRow);
                    }
                }
            }

            return project;
        }
        private void Init()
        {
            this.DataHelper = new DataHelper();
        }
        public int InsertProject(InsertProjectStoredProcedure insertProjectProc, 
                                  DataConnector databaseConnector)
        {
            // -1 means the call was skipped because the connector was unusable; otherwise the
            // result is whatever InsertRecord returns.
            int returnProjectID = -1;

            if (databaseConnector != null && databaseConnector.Connected)
            {
              returnProjectID = this.DataHelper.InsertRecord(insertProjectProc, databaseConnector);
            }

            return returnProjectID;
        }

        public bool UpdateProject(UpdateProjectStoredProcedure updateProjectProc, 
                                  DataConnector databaseConnector)
        {
            // Same guard as delete: false either means nothing ran or UpdateRecord returned false.
            bool returnValue = false;

            if (databaseConnector != null && databaseConnector.Connected)
            {
                returnValue = this.DataHelper.UpdateRecord(updateProjectProc, databaseConnector);
            }

            return returnValue;
        }

        internal DataHelper DataHelper
        {
            get { return dataHelper;  }
            set { dataHelper = value;  }
        }

        internal DataManager DataManager
        {
            get { return dataManager;  }
            set { dataManager = value;  }
        }

    }
}
