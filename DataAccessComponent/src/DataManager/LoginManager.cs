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
    /// <summary>
    /// Gives login records their delete, fetch-all, find, insert and update operations. Each call
    /// takes a prepared stored-procedure object and a connector, checks that the connector exists
    /// and reports Connected, then delegates to a private DataHelper. Results are mapped into Login
    /// objects by LoginReader. When the connector is null or disconnected, every method returns a
    /// fixed sentinel (false, null or -1) instead of throwing, so callers must check the result.
    /// </summary>
    public class LoginManager
    {
        private DataManager dataManager = null;

        /// <summary>
        /// Each manager has its own helper, created in Init, so no helper state is shared with the
        /// other managers.
        /// </summary>
        private DataHelper dataHelper = null;  

        /// <summary>
        /// The back-reference is stored before Init runs, although Init does not read it.
        /// </summary>
        public LoginManager(DataManager dataManagerArg)
        {
            this.DataManager = dataManagerArg;

            Init();
        }

        /// <summary>
        /// Returns false without touching the database when the connector is null or not connected.
        /// Otherwise it returns the result of DataHelper.DeleteRecord.
        /// </summary>
        public bool DeleteLogin(DeleteLoginStoredProcedure deleteLoginProc,
                                  DataConnector databaseConnector)
        {
            bool returnValue = false;

            if (databaseConnector != null && databaseConnector.Connected)
            {
                returnValue = this.DataHelper.DeleteRecord(deleteLoginProc, databaseConnector);
            }

            return returnValue;
        }

        /// <summary>
        /// Only the first table of the result is read. The method returns null when there is no
        /// connection, no DataSet or no first table, and returns whatever LoadCollection builds
        /// when the table exists.
        /// </summary>
        public LoginCollection FetchAllLogins(FetchAllLoginsStoredProcedure 
                                              fetchAllLoginsProc,
                                              DataConnector databaseConnector)  
        {
            LoginCollection loginCollection = null;

            DataSet fetchAllLoginsDataSet = null;  
            DataTable loginTable = null; 

            if (databaseConnector != null && databaseConnector.Connected)
            {
                fetchAllLoginsDataSet = this.DataHelper.LoadDataSet(fetchAllLoginsProc, 
                                                                    databaseConnector);

                if (fetchAllLoginsDataSet != null)
                {
                    loginTable = this.DataHelper.ReturnFirstTable(fetchAllLoginsDataSet);

                    if (loginTable != null)
                    {
                        loginCollection = LoginReader.LoadCollection(loginTable);        
                    }
                }
            }

            return loginCollection;
        }

        /// <summary>
        /// Only the first row is mapped, so when the procedure matches several logins the rest are
        /// ignored. The method returns null when there is no connection, no DataSet or no row.
        /// </summary>
        public Login FindLogin(FindLoginStoredProcedure findLoginProc,
                                DataConnector databaseConnector)
        {
            Login login = null;

            DataSet findLoginDataSet = null;
            DataRow loginRow = null;

            if (databaseConnector != null && databaseConnector.Connected)
            {
                findLoginDataSet = this.DataHelper.LoadDataSet(findLoginProc, databaseConnector);

                if (findLoginDataSet != null)
                {
                    loginRow = this.DataHelper.ReturnFirstRow(findLoginDataSet);
                    if (loginRow != null)
                    {
                        login = LoginReader.Load(loginRow);
                    }
                }
            }

            return login;
        }

        private void Init()
        {
            this.DataHelper = new DataHelper();
        }

        /// <summary>
        /// The value -1 marks "not attempted" for a null or disconnected connector. Otherwise the
        /// method returns whatever InsertRecord returns.
        /// </summary>
        public int InsertLogin(InsertLoginStoredProcedure insertLoginProc, 
                                  DataConnector databaseConnector)
        {
            int returnLoginID = -1;

            if (databaseConnector != null && databaseConnector.Connected)
            {
              returnLoginID = this.DataHelper.InsertRecord(insertLoginProc, databaseConnector);
            }

            return returnLoginID;
        }

        /// <summary>
        /// Returns false for a null or disconnected connector, and otherwise returns the result of
        /// UpdateRecord.
        /// </summary>
        public bool UpdateLogin(UpdateLoginStoredProcedure updateLoginProc, 
                                  DataConnector databaseConnector)
        {
            bool returnValue = false;

            if (databaseConnector != null && databaseConnector.Connected)
            {
                returnValue = this.DataHelper.UpdateRecord(updateLoginProc, databaseConnector);
            }

            return returnValue;
        }

        /// <summary>
        /// This property is internal and settable, so code in the same assembly can swap in another
        /// helper after construction.
        /// </summary>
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
