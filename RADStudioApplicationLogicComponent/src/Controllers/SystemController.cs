using System;
using DataAccessComponent.DataManager.Writers;
using ObjectLibrary.BusinessObjects;

namespace RADStudioApplicationLogicComponent.Controllers
{
    /// <summary>
    /// Checks the program's setup, such as whether the database can be reached.
    /// </summary>
    public class SystemController
    {
        private ApplicationController appController;

        public SystemController(ApplicationController appControllerArg)
        {
            AppController = appControllerArg;
        }

        /// <summary>
        /// True when a fetch of all logins comes back with the configured settings.
        /// </summary>
        public bool TestDatabaseConnection()
        {
            bool connected = false;
            try
            {
                LoginCollection logins = AppController.DataManager.LoginManager.FetchAllLogins(LoginWriterBase.CreateFetchAllLoginsStoredProcedure(null), AppController.DataManager.DataConnector);
                connected = (logins != null);
            }
            catch (Exception)
            {
                connected = false;
            }
            return connected;
        }

        public ApplicationController AppController
        {
            get { return appController; }
            set { appController = value; }
        }
    }
}
