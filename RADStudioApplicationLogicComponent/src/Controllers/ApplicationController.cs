/*
 * Builds the application's object graph on construction. It loads configuration, points the
 * DataManager's connector at the configured database and marks it connected. It then hands the
 * DataManager to a new DataBridge and creates one ErrorHandler, the ControllerManager and the
 * SystemController, passing this controller to the last two. Per-entity controllers reach the data
 * layer through AppController.DataBridge and log into the shared ErrorHandler, which Exception
 * exposes. Any failure while reading configuration or connecting escapes the constructor, because
 * Init catches nothing.
 */
using System;
using DataAccessComponent.DataManager;
using RADStudioApplicationLogicComponent.Connection;
using RADStudioApplicationLogicComponent.DataOperations;
using RADStudioApplicationLogicComponent.Logging;

namespace RADStudioApplicationLogicComponent.Controllers
{
    /// <summary>
    /// Connects the DataManager with the program's configured settings and builds the data bridge,
    /// the controllers and the system controller on it.
    /// </summary>
    public class ApplicationController
    {
        /// <summary>
        /// The shape every data operation is wrapped in: a parameter list and a connector go in,
        /// and one result object comes out. Controllers bind a DataBridge.DataOperations method to
        /// it and pass it to PerformDataOperation.
        /// </summary>
        public delegate PolymorphicObject DataOperationMethod(PolymorphicObjectCollection parameters, DataConnector dataConnector);

        private DataManager dataManager;
        private RADStudioApplicationLogicComponent.DataBridge.DataBridge dataBridge;
        private ErrorHandler errorProcessor;
        private ControllerManager controllerManager;
        private SystemController systemController;

        public ApplicationController()
        {
            Init();
        }

        private void Init()
        {
            ApplicationConfigurationManager configuration = new ApplicationConfigurationManager();

            this.DataManager = new DataManager();
            this.DataManager.DataConnector.DatabaseType = configuration.DatabaseType;
            this.DataManager.DataConnector.ConnectionString = configuration.ConnectionString;
            // Set after the database type and connection string, so both are in place when
            // Connected changes.
            this.DataManager.DataConnector.Connected = true;

            // The DataBridge and ErrorHandler are assigned before the ControllerManager and
            // SystemController are built, because those receive this controller or the handler
            // during construction.
            this.DataBridge = new RADStudioApplicationLogicComponent.DataBridge.DataBridge(this.DataManager);
            this.errorProcessor = new ErrorHandler();
            this.ControllerManager = new ControllerManager(this.errorProcessor, this);
            this.SystemController = new SystemController(this);
        }

        public DataManager DataManager
        {
            get { return dataManager; }
            set { dataManager = value; }
        }

        public RADStudioApplicationLogicComponent.DataBridge.DataBridge DataBridge
        {
            get { return dataBridge; }
            set { dataBridge = value; }
        }

        public ControllerManager ControllerManager
        {
            get { return controllerManager; }
            set { controllerManager = value; }
        }

        public SystemController SystemController
        {
            get { return systemController; }
            set { systemController = value; }
        }

        /// <summary>
        /// The last exception a controller caught, or null.
        /// </summary>
        public Exception Exception
        {
            get { return errorProcessor.Exception; }
        }
    }
}
