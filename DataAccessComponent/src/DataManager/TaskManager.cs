/*
 * Gives task records the same five operations, delete, fetch-all, find, insert and update, through
 * stored-procedure objects and a connector. Each method first requires a non-null connector that
 * reports Connected, then passes the work to its own DataHelper, and TaskReader turns the returned
 * rows into Task objects. A missing or disconnected connector never raises an error: the method
 * returns false, null or -1, depending on the method.
 */
using System.Data;

using Microsoft.ApplicationBlocks.Data;

using ObjectLibrary;
using ObjectLibrary.BusinessObjects;

using DataAccessComponent;
using DataAccessComponent.Access;
using DataAccessComponent.StoredProcedureManager;
using DataAccessComponent.StoredProcedureManager.FetchProcedures;
using DataAccessComponent.StoredProcedureManager.InsertProcedures;
using DataAccessComponent.StoredProcedureManager.UpdateProcedures;
using DataAccessComponent.StoredProcedureManager.DeleteProcedures;
using DataAccessComponent.DataManager.Readers;

namespace DataAccessComponent.DataManager
{
    public class TaskManager
    {
        private DataManager dataManager = null;

        /// <summary>
        /// This manager owns a private helper created in Init, separate from the helpers of the
        /// other managers.
        /// </summary>
        private DataHelper dataHelper = null;  

        /// <summary>
        /// The owning DataManager is stored first, and then Init creates the helper that every
        /// operation uses.
        /// </summary>
        public TaskManager(DataManager dataManagerArg)
        {
            this.DataManager = dataManagerArg;

            Init();
        }

        /// <summary>
        /// The connector check comes before any database work, so a disconnected connector gives
        /// false rather than an exception from the helper.
        /// </summary>
        public bool DeleteTask(DeleteTaskStoredProcedure deleteTaskProc,
                                  DataConnector databaseConnector)
        {
            bool returnValue = false;

            if (databaseConnector != null && databaseConnector.Connected)
            {
                returnValue = this.DataHelper.DeleteRecord(deleteTaskProc, databaseConnector);
            }

            return returnValue;
        }

        /// <summary>
        /// Builds the collection from the first table of the returned DataSet only. Null comes back
        /// when the connector is unusable, no DataSet is returned or there is no first table.
        /// </summary>
        public TaskCollection FetchAllTasks(FetchAllTasksStoredProcedure 
                                              fetchAllTasksProc,
                                              DataConnector databaseConnector)  
        {
            TaskCollection taskCollection = null;

            DataSet fetchAllTasksDataSet = null;  
            DataTable taskTable = null; 

            if (databaseConnector != null && databaseConnector.Connected)
            {
                fetchAllTasksDataSet = this.DataHelper.LoadDataSet(fetchAllTasksProc, 
                                                                    databaseConnector);

                if (fetchAllTasksDataSet != null)
                {
                    taskTable = this.DataHelper.ReturnFirstTable(fetchAllTasksDataSet);

                    if (taskTable != null)
                    {
                        taskCollection = TaskReader.LoadCollection(taskTable);        
                    }
                }
            }

            return taskCollection;
        }

        /// <summary>
        /// Maps just the first returned row into a Task, ignoring any extra rows. It returns null
        /// when nothing was loaded or the first row is missing.
        /// </summary>
        public Task FindTask(FindTaskStoredProcedure findTaskProc,
                                DataConnector databaseConnector)
        {
            Task task = null;

            DataSet findTaskDataSet = null;
            DataRow taskRow = null;

            if (databaseConnector != null && databaseConnector.Connected)
            {
                findTaskDataSet = this.DataHelper.LoadDataSet(findTaskProc, databaseConnector);

                if (findTaskDataSet != null)
                {
                    taskRow = this.DataHelper.ReturnFirstRow(findTaskDataSet);
                    if (taskRow != null)
                    {
                        task = TaskReader.Load(taskRow);
                    }
                }
            }

            return task;
        }

        private void Init()
        {
            this.DataHelper = new DataHelper();
        }

        /// <summary>
        /// Starts from -1 so that a skipped call for a null or disconnected connector can be told
        /// apart. Otherwise it passes back the value from InsertRecord unchanged.
        /// </summary>
        public int InsertTask(InsertTaskStoredProcedure insertTaskProc, 
                                  DataConnector databaseConnector)
        {
            int returnTaskID = -1;

            if (databaseConnector != null && databaseConnector.Connected)
            {
              returnTaskID = this.DataHelper.InsertRecord(insertTaskProc, databaseConnector);
            }

            return returnTaskID;
        }

        /// <summary>
        /// Returns false unless the connector is usable, and then returns UpdateRecord's result.
        /// </summary>
        public bool UpdateTask(UpdateTaskStoredProcedure updateTaskProc, 
                                  DataConnector databaseConnector)
        {
            bool returnValue = false;

            if (databaseConnector != null && databaseConnector.Connected)
            {
                returnValue = this.DataHelper.UpdateRecord(updateTaskProc, databaseConnector);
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
