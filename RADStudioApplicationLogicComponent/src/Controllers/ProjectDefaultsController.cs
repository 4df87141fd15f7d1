/*
 * Maps create, read, update and delete requests for ProjectDefaults objects onto the application's
 * data bridge. Each data method wraps its argument in a one-element PolymorphicObjectCollection
 * and binds a DataOperationMethod delegate to the matching ProjectDefaultsMethods operation. It
 * passes both, with a method name and namespace, to AppController.DataBridge.PerformDataOperation,
 * then reads the returned PolymorphicObject as a flag, an object or an integer. Exceptions are
 * caught and handed to ErrorProcessor when one is set, so callers see only a false, null or -1
 * result. Save chooses between Insert and Update from the object's IsNew state.
 */
using System;

using ObjectLibrary.BusinessObjects;

using RADStudioApplicationLogicComponent.Logging;

using RADStudioApplicationLogicComponent.DataOperations;

namespace RADStudioApplicationLogicComponent.Controllers
{
    public class ProjectDefaultsController
    {
        #region Member Variables

        /// <summary>
        /// Both collaborators are supplied by the constructor and can be replaced later through the
        /// public properties; the logger may be null, which only disables error logging.
        /// </summary>
        private ErrorHandler errorProcessor = null;
        private ApplicationController appController = null;

        #endregion

        #region Construction and Destruction

        /// <summary>
        /// No null checks here: a null appControllerArg makes every data call fail inside its try
        /// block, so it logs the error and returns the failure value.
        /// </summary>
        public ProjectDefaultsController(ErrorHandler errorProcessorArg, ApplicationController appControllerArg)
        {
            ErrorProcessor = errorProcessorArg;
            AppController = appControllerArg;
        }

        #endregion

        #region Operation Methods

        #region Support Methods

        /// <summary>
        /// Every operation sends exactly one parameter, so the data layer receives the
        /// ProjectDefaults instance as the ObjectValue of the first and only collection element.
        /// </summary>
        private PolymorphicObjectCollection CreateProjectDefaultsParameter(ProjectDefaults projectDefaults)
        {
            PolymorphicObjectCollection polyList = new PolymorphicObjectCollection();
            PolymorphicObject polyObj = new PolymorphicObject();

            polyObj.ObjectValue = projectDefaults;
            polyList.Add(polyObj);

            return(polyList);
        }

        #endregion

        #region Delete

        public bool Delete(ProjectDefaults tempProjectDefaults)
        {
            bool returnValue = false;
            // This name, with the namespace below, goes both to PerformDataOperation and to the
            // error log, so it identifies the operation in both places.
            string methodName = "DeleteProjectDefaults";
            string namespaceName = "RADStudioApplicationLogicComponent.Controllers";

            try
            {
                if(tempProjectDefaults != null)
                {
                    // The delegate is bound to the delete operation on the data layer, but it is
                    // invoked through PerformDataOperation rather than called here directly.
                    ApplicationController.DataOperationMethod dataOperationMethod =
                        new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.ProjectDefaultsMethods.DeleteProjectDefaults);

                    PolymorphicObjectCollection parameterValues = CreateProjectDefaultsParameter(tempProjectDefaults);

                    PolymorphicObject polyResult = AppController.DataBridge.PerformDataOperation(methodName,
                        namespaceName, dataOperationMethod, parameterValues);

                    // Success requires a result whose Boolean is present and equal to True; a
                    // missing result, False or Null all leave the return value false.
                    if(polyResult != null && polyResult.Boolean != null)
                    {
                        if(polyResult.Boolean.Value == DataBridge.NullableBooleanEnum.True)
                        {
                            returnValue = true;
                        }
                    }
                }
            }
            catch(Exception e)
            {
                // The exception is swallowed even when no ErrorProcessor is set, so the caller
                // learns of the failure only from the false result.
                if(ErrorProcessor != null)
                {
                    ErrorProcessor.LogError(methodName, namespaceName, e);
                }
            }

            return(returnValue);
        }

        #endregion

        #region FetchAll

        /// <summary>
        /// Unlike the other operations, this one does not reject a null argument; a null is wrapped
        /// and passed to the data layer unchanged.
        /// </summary>
        public ProjectDefaultsCollection FetchAll(ProjectDefaults tempProjectDefaults)
        {
            ProjectDefaultsCollection returnValue = null;
            string methodName = "FetchAll";
            string namespaceName = "RADStudioApplicationLogicComponent.Controllers";

            try
            {
                ApplicationController.DataOperationMethod dataOperationMethod =
                    new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.ProjectDefaultsMethods.FetchAll);

                PolymorphicObjectCollection parameterValues = CreateProjectDefaultsParameter(tempProjectDefaults);

                PolymorphicObject polyResult = AppController.DataBridge.PerformDataOperation(methodName,
                    namespaceName, dataOperationMethod, parameterValues);

                if(polyResult != null)
                {
                    // The as-check returns null for a result of any other type instead of throwing
                    // an InvalidCastException from the cast below.
                    if((polyResult.ObjectValue as ProjectDefaultsCollection) != null)
                    {
                        returnValue = (ProjectDefaultsCollection) polyResult.ObjectValue;
                    }
                }
            }
            catch(Exception e)
            {
                if(ErrorProcessor != null)
                {
                    ErrorProcessor.LogError(methodName, namespaceName, e);
                }
            }

            return(returnValue);
        }

        #endregion

        #region Find

        /// <summary>
        /// Uses the given object as search criteria and returns the single match, or null when
        /// nothing is found, the type differs or an error occurs.
        /// </summary>
        public ProjectDefaults Find(ProjectDefaults tempProjectDefaults)
        {
            ProjectDefaults returnValue = null;
            string methodName = "Find";
            string namespaceName = "RADStudioApplicationLogicComponent.Controllers";

            try
            {
                if(tempProjectDefaults != null)
                {
                    ApplicationController.DataOperationMethod dataOperationMethod =
                        new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.ProjectDefaultsMethods.FindProjectDefaults);

                    PolymorphicObjectCollection parameterValues = CreateProjectDefaultsParameter(tempProjectDefaults);

                    PolymorphicObject polyResult = AppController.DataBridge.PerformDataOperation(methodName,
                        namespaceName, dataOperationMethod, parameterValues);

                    if(polyResult != null)
                    {
                        // As in FetchAll, a result that is not a ProjectDefaults yields null
                        // rather than a cast exception.
                        if((polyResult.ObjectValue as ProjectDefaults) != null)
                        {
                            returnValue = (ProjectDefaults) polyResult.ObjectValue;
                        }
                    }
                }
            }
            catch(Exception e)
            {
                if(ErrorProcessor != null)
                {
                    ErrorProcessor.LogError(methodName, namespaceName, e);
                }
            }

            return(returnValue);
        }

        #endregion

        #region Insert

        /// <param name="projectDefaults">The object that contains the data to insert.</param>
        public int Insert(ProjectDefaults projectDefaults)
        {
            // -1 is also returned for a null argument, a null result or a caught exception.
            int returnValue = -1; // Insertion failed.
            string methodName = "Insert";
            string namespaceName = "RADStudioApplicationLogicComponent.Controllers";

            try
            {
                if(projectDefaults != null)
                {
                    ApplicationController.DataOperationMethod dataOperationMethod =
                        new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.ProjectDefaultsMethods.InsertProjectDefaults);

                    PolymorphicObjectCollection parameterValues = CreateProjectDefaultsParameter(projectDefaults);

                    PolymorphicObject polyResult = AppController.DataBridge.PerformDataOperation(methodName,
                        namespaceName, dataOperationMethod, parameterValues);

                    if(polyResult != null)
                    {
                        // Whatever integer the data layer reports is returned unchanged, so 0 or
                        // other non-positive values can also come back; Save treats only values
                        // above zero as a new identity.
                        returnValue = polyResult.IntegerValue;
                    }
                }
            }
            catch(Exception e)
            {
                if(ErrorProcessor != null)
                {
                    ErrorProcessor.LogError(methodName, namespaceName, e);
                }
            }

            return(returnValue);
        }

        #endregion

        #region Save

        /// <summary>
        /// Has no try block of its own because Insert and Update already catch and log their
        /// exceptions. The object is changed in place through UpdateIdentity, and a null argument
        /// returns false.
        /// </summary>
        public bool Save(ref ProjectDefaults projectDefaults)
        {
            bool returnValue = false;
            int outputIdentity;

            if(projectDefaults != null)
            {
                if(projectDefaults.IsNew)
                {
                    outputIdentity = Insert(projectDefaults);

                    // Example: Insert returns 42, so UpdateIdentity(42) runs and Save returns
                    // true; if it returns -1 or 0, the identity is left untouched and Save returns
                    // false.
                    if(outputIdentity > 0)
                    {
                        projectDefaults.UpdateIdentity(outputIdentity);
                        returnValue = true;
                    }
                }
                else
                {
                    // An existing object's result depends only on Update's True flag; no identity
                    // is changed.
                    returnValue = Update(projectDefaults);
                }
            }

            return(returnValue);
        }

        #endregion

        #region Update

        public bool Update(ProjectDefaults projectDefaults)
        {
            bool returnValue = false;
            string methodName = "Update";
            string namespaceName = "RADStudioApplicationLogicComponent.Controllers";

            try
            {
                if(projectDefaults != null)
                {
                    ApplicationController.DataOperationMethod dataOperationMethod =
                        new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.ProjectDefaultsMethods.UpdateProjectDefaults);

                    PolymorphicObjectCollection parameterValues = CreateProjectDefaultsParameter(projectDefaults);

                    PolymorphicObject polyResult = AppController.DataBridge.PerformDataOperation(methodName,
                        namespaceName, dataOperationMethod, parameterValues);

                    // As in Delete, only a present Boolean equal to True counts as a successful
                    // update.
                    if(polyResult != null && polyResult.Boolean != null)
                    {
                        if(polyResult.Boolean.Value == DataBridge.NullableBooleanEnum.True)
                        {
                            returnValue = true;
                        }
                    }
                }
            }
            catch(Exception e)
            {
                if(ErrorProcessor != null)
                {
                    ErrorProcessor.LogError(methodName, namespaceName, e);
                }
            }

            return(returnValue);
        }

        #endregion

        #endregion

        #region Attributes

        /// <summary>
        /// Must be set, with a usable DataBridge, before any data method is called; otherwise the
        /// failure is caught and logged as an exception.
        /// </summary>
        public ApplicationController AppController
        {
            get
            {
                return(appController);
            }
            set
            {
                appController = value;
            }
        }

        /// <summary>
        /// Optional; when null, errors caught by the data methods are silently discarded.
        /// </summary>
        public ErrorHandler ErrorProcessor
        {
            get
            {
                return(errorProcessor);
            }
            set
            {
                errorProcessor = value;
            }
        }

        #endregion
    }
}
