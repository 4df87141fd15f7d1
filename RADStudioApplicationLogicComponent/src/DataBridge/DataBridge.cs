/*
 * Joins the controllers to the data layer. The constructor builds a DataOperationsManager on the
 * same DataManager, and PerformDataOperation invokes a controller-supplied delegate with that
 * DataManager's DataConnector.
 */
using RADStudioApplicationLogicComponent.Controllers;
using RADStudioApplicationLogicComponent.DataOperations;

namespace RADStudioApplicationLogicComponent.DataBridge
{
    /// <summary>
    /// Runs the controllers' data operations with the DataManager's connector.
    /// </summary>
    public class DataBridge
    {
        private DataAccessComponent.DataManager.DataManager dataManager;
        private DataOperationsManager dataOperations;

        public DataBridge(DataAccessComponent.DataManager.DataManager dataManagerArg)
        {
            DataManager = dataManagerArg;
            // The Methods objects keep the DataManager given here, so replacing the DataManager
            // property later changes only the connector passed in PerformDataOperation.
            DataOperations = new DataOperationsManager(dataManagerArg);
        }

        /// <summary>
        /// Exceptions from the method reach the calling controller, which logs them.
        /// </summary>
        public PolymorphicObject PerformDataOperation(string methodName, string objectName, ApplicationController.DataOperationMethod method, PolymorphicObjectCollection parameters)
        {
            // The connector is read on every call, so it reflects the DataManager at that moment.
            return method(parameters, DataManager.DataConnector);
        }

        public DataAccessComponent.DataManager.DataManager DataManager
        {
            get { return dataManager; }
            set { dataManager = value; }
        }

        public DataOperationsManager DataOperations
        {
            get { return dataOperations; }
            set { dataOperations = value; }
        }
    }
}
