/*
 * Mediates DatabaseTypes persistence between the client side and the data layer. Each operation
 * wraps the given object as the only entry of a PolymorphicObjectCollection. It builds a
 * DataOperationMethod delegate to the matching DatabaseTypesMethods method, reached through
 * AppController.DataBridge.DataOperations, and passes both to DataBridge.PerformDataOperation with
 * a method label and this namespace. The returned PolymorphicObject is read as a tri-state
 * Boolean, an object value or an integer, depending on the operation. Exceptions raised along the
 * way are caught, logged when ErrorProcessor is set, and turned into a false, null or -1 result,
 * while Save picks insert or update from IsNew.
 */
using System;
using RADStudioApplicationLogicComponent.DataOperations;
using ObjectLibrary.BusinessObjects;
using RADStudioApplicationLogicComponent.ClientValidation;
using RADStudioApplicationLogicComponent.Logging;

/// <summary>
/// This namespace manages the flow of mediating objects, allowing for multilayering using MVC.
/// </summary>
namespace RADStudioApplicationLogicComponent.Controllers
{
    #region DatabaseTypesController

    /// <summary>
    /// Manages the exchange between the DatabaseTypes Client
    /// application and the Application Layer.
    /// </summary>
    public class DatabaseTypesController
    {
        #region Fields

        /// <summary>
        /// Optional. Every catch block checks it for null, so when it is unset, exceptions are
        /// swallowed without being logged.
        /// </summary>
        private ErrorHandler errorProcessor;
        /// <summary>
        /// Every operation reaches the DataBridge through this reference. If it is null, the first
        /// dereference throws inside the try block and the method returns its default value.
        /// </summary>
        private ApplicationController appController;

        #endregion

        #region Constructors

        /// <summary>
        /// Class constructor that sets the properties to
        /// the specified parameters.
        /// </summary>
        /// <param name="appControllerArg">A reference to the ApplicationController.</param>
        /// <param name="errorProcessorArg">The ErrorHandler to use to process the error information.</param>
        public DatabaseTypesController(ErrorHandler errorProcessorArg, ApplicationController appControllerArg)
        {
            // The values are stored through the properties, so later property sets replace them in
            // the same way. Neither argument is checked for null.
            ErrorProcessor = errorProcessorArg;
            AppController = appControllerArg;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Every operation sends exactly one parameter, and data operations such as FieldsMethods
        /// read it from index 0. A null argument still produces one entry, whose ObjectValue is
        /// null.
        /// </summary>
        private PolymorphicObjectCollection CreateDatabaseTypesParameter(DatabaseTypes databaseTypes)
        {
            PolymorphicObjectCollection parameters = new PolymorphicObjectCollection();

            PolymorphicObject polymorph = new PolymorphicObject();
            polymorph.ObjectValue = databaseTypes;
            parameters.Add(polymorph);

            return parameters;
        }

        #endregion
       

        /// <summary>
        /// Returns true only when the bridge result carries NullableBooleanEnum.True. A null
        /// argument, a null result, an unset Boolean, a False value or a caught exception all leave
        /// it false.
        /// </summary>
        public bool Delete(ObjectLibrary.BusinessObjects.DatabaseTypes tempDatabaseTypes)
        {
            bool success = false;
            // This label is handed to both PerformDataOperation and LogError to identify the
            // operation.
            string methodName = "DeleteDatabaseTypes";
            string namespaceName = "RADStudioApplicationLogicComponent.Controllers";

            try
            {
                if (tempDatabaseTypes != null)
                {
                    // The operation is passed as a delegate rather than called here, so the actual
                    // invocation happens inside PerformDataOperation. This controller supplies no
                    // database connection of its own.
                    ApplicationController.DataOperationMethod dataOperation = new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.DatabaseTypesMethods.DeleteDatabaseTypes);
                    PolymorphicObjectCollection parameters = CreateDatabaseTypesParameter(tempDatabaseTypes);

                    PolymorphicObject polymorph = AppController.DataBridge.PerformDataOperation(methodName,
                        namespaceName,
                        dataOperation,
                        parameters);

                    // Both checks guard the member access below. A missing result or a Boolean the
                    // data operation never set falls through with success still false.
                    if (polymorph != null && polymorph.Boolean != null)
                    {
                        if (polymorph.Boolean.Value == RADStudioApplicationLogicComponent.DataBridge.NullableBooleanEnum.True)
                        {
                            success = true;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                if (ErrorProcessor != null)
                {
                    ErrorProcessor.LogError(methodName, namespaceName, exc);
                }
            }
            return success;
        }


        /// <summary>
        /// Unlike the other operations, this one does not reject a null argument; null is wrapped
        /// and passed on unchanged. The result is null when the bridge returns nothing, returns
        /// another type, or an exception is caught.
        /// </summary>
        public ObjectLibrary.BusinessObjects.DatabaseTypesCollection FetchAll(ObjectLibrary.BusinessObjects.DatabaseTypes tempDatabaseTypes)
        {
            ObjectLibrary.BusinessObjects.DatabaseTypesCollection databaseTypesCollection = null;
            string methodName = "FetchAll";
            string namespaceName = "RADStudioApplicationLogicComponent.Controllers";

            try
            {
                ApplicationController.DataOperationMethod dataOperation = new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.DatabaseTypesMethods.FetchAll);
                PolymorphicObjectCollection parameters = CreateDatabaseTypesParameter(tempDatabaseTypes);

                PolymorphicObject polymorph = AppController.DataBridge.PerformDataOperation(methodName,
                    namespaceName,
                    dataOperation,
                    parameters);

                // The as test rejects both a null ObjectValue and a value of any other type, so
                // the cast below cannot throw.
                if (polymorph != null && polymorph.ObjectValue as ObjectLibrary.BusinessObjects.DatabaseTypesCollection != null)
                {
                    databaseTypesCollection = (ObjectLibrary.BusinessObjects.DatabaseTypesCollection)polymorph.ObjectValue;
                }
            }
            catch (Exception exc)
            {
                if (ErrorProcessor != null)
                {
                    ErrorProcessor.LogError(methodName, namespaceName, exc);
                }
            }
            return databaseTypesCollection;
        }


        /// <summary>
        /// Returns the DatabaseTypes carried back in ObjectValue. Null input, a result of another
        /// type or a caught exception all yield null.
        /// </summary>
        public ObjectLibrary.BusinessObjects.DatabaseTypes Find(ObjectLibrary.BusinessObjects.DatabaseTypes tempDatabaseTypes)
        {
            ObjectLibrary.BusinessObjects.DatabaseTypes databaseTypes = null;
            string methodName = "Find";
            string namespaceName = "RADStudioApplicationLogicComponent.Controllers";

            try
            {
                if (tempDatabaseTypes != null)
                {
                    ApplicationController.DataOperationMethod dataOperation = new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.DatabaseTypesMethods.FindDatabaseTypes);
                    PolymorphicObjectCollection parameters = CreateDatabaseTypesParameter(tempDatabaseTypes);

                    PolymorphicObject polymorph = AppController.DataBridge.PerformDataOperation(methodName,
                        namespaceName,
                        dataOperation,
                        parameters);

                    if (polymorph != null && polymorph.ObjectValue as ObjectLibrary.BusinessObjects.DatabaseTypes != null)
                    {
                            databaseTypes = (ObjectLibrary.BusinessObjects.DatabaseTypes)polymorph.ObjectValue;
                    }
                }
            }
            catch (Exception exc)
            {
                if (ErrorProcessor != null)
                {
                    ErrorProcessor.LogError(methodName, namespaceName, exc);
                }
            }
            return databaseTypes;
        }


        /// <summary>
        /// Starts at -1 and takes the bridge's IntegerValue only when a result object comes back.
        /// Save counts only values above zero as a successful insert.
        /// </summary>
        public int Insert(ObjectLibrary.BusinessObjects.DatabaseTypes databaseTypes)
        {
            int id = -1;
            string methodName = "Insert";
            string namespaceName = "RADStudioApplicationLogicComponent.Controllers";

            try
            {
                if (databaseTypes != null)
                {
                    ApplicationController.DataOperationMethod dataOperation = new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.DatabaseTypesMethods.InsertDatabaseTypes);
                    PolymorphicObjectCollection parameters = CreateDatabaseTypesParameter(databaseTypes);

                    PolymorphicObject polymorph = AppController.DataBridge.PerformDataOperation(methodName,
                        namespaceName,
                        dataOperation,
                        parameters);

                    if (polymorph != null)
                    {
                        id = polymorph.IntegerValue;
                    }
                }
            }
            catch (Exception exc)
            {
                if (ErrorProcessor != null)
                {
                    ErrorProcessor.LogError(methodName, namespaceName, exc);
                }
            }
            return id;
        }


        /// <summary>
        /// New objects go through Insert and then receive their identity; all others go through
        /// Update. For example, an Insert that yields 42 calls UpdateIdentity(42) and returns true,
        /// while -1 or 0 leaves the object untouched and returns false. There is no try block here,
        /// because Insert and Update catch their own exceptions.
        /// </summary>
        public bool Save(ref ObjectLibrary.BusinessObjects.DatabaseTypes databaseTypes)
        {
            bool success = false;
            int id;

            if (databaseTypes != null)
            {
                if (databaseTypes.IsNew == true)
                {
                    id = Insert(databaseTypes);

                    if (id > 0)
                    {
                        databaseTypes.UpdateIdentity(id);
                        success = true;
                    }
                }
                else
                {
                    success = Update(databaseTypes);
                }
            }
            return success;
        }


        /// <summary>
        /// Uses the same result rule as Delete: only an explicit True from the bridge counts as
        /// success.
        /// </summary>
        public bool Update(ObjectLibrary.BusinessObjects.DatabaseTypes databaseTypes)
        {
            bool success = false;
            string methodName = "Update";
            string namespaceName = "RADStudioApplicationLogicComponent.Controllers";

            try
            {
                if (databaseTypes != null)
                {
                    ApplicationController.DataOperationMethod dataOperation = new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.DatabaseTypesMethods.UpdateDatabaseTypes);
                    PolymorphicObjectCollection parameters = CreateDatabaseTypesParameter(databaseTypes);

                    PolymorphicObject polymorph = AppController.DataBridge.PerformDataOperation(methodName,
                        namespaceName,
                        dataOperation,
                        parameters);

                    if (polymorph != null && polymorph.Boolean != null)
                    {
                        if (polymorph.Boolean.Value == RADStudioApplicationLogicComponent.DataBridge.NullableBooleanEnum.True)
                        {
                            success = true;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                if (ErrorProcessor != null)
                {
                    ErrorProcessor.LogError(methodName, namespaceName, exc);
                }
            }
            return success;
        }

        #region Properties

          /// <summary>
          /// Holds the ApplicationController whose DataBridge and DataOperations every operation in
          /// this class depends on.
          /// </summary>
          public ApplicationController AppController
		  {
			get { return appController; }
			set { appController = value; }
		  }		
		
  
        /// <summary>
        /// Gets and sets the ErrorHandler to
        /// use for Exception encapsulation.
        /// </summary>
        public ErrorHandler ErrorProcessor
        {
            get { return errorProcessor; }
            set { errorProcessor = value; }
        }
        #endregion
    }
    #endregion
}
