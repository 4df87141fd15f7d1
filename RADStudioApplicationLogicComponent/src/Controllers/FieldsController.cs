/*
 * Gives the client side create, read, update and delete access to Fields records without touching
 * the database directly. Each operation places the Fields object in a one-element parameter
 * collection and binds the matching FieldsMethods method as a DataOperationMethod delegate. It
 * then lets AppController.DataBridge.PerformDataOperation carry out the call. The result fields
 * filled in by FieldsMethods decide the return value: a Boolean for delete and update, ObjectValue
 * for fetch and find, and IntegerValue for insert. Failures are logged when an ErrorProcessor
 * exists and are reported only through false, null or -1.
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
    #region FieldsController

    /// <summary>
    /// Manages the exchange between the Fields Client
    /// application and the Application Layer.
    /// </summary>
    public class FieldsController
    {
        #region Fields

        /// <summary>
        /// May be null. The catch blocks test it first, so errors are then dropped silently.
        /// </summary>
        private ErrorHandler errorProcessor;
        /// <summary>
        /// Must be assigned before use. A null value makes the delegate construction throw inside
        /// each try block, which ends in the default result.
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
        public FieldsController(ErrorHandler errorProcessorArg, ApplicationController appControllerArg)
        {
            // Both values go through the property setters, and no argument validation takes place.
            ErrorProcessor = errorProcessorArg;
            AppController = appControllerArg;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// FieldsMethods reads parameters[0].ObjectValue and expects a Fields there, so exactly one
        /// entry is added. An empty collection would make that indexer throw.
        /// </summary>
        private PolymorphicObjectCollection CreateFieldsParameter(Fields fields)
        {
            PolymorphicObjectCollection parameters = new PolymorphicObjectCollection();

            PolymorphicObject polymorph = new PolymorphicObject();
            polymorph.ObjectValue = fields;
            parameters.Add(polymorph);

            return parameters;
        }

        #endregion
       

        /// <summary>
        /// FieldsMethods.DeleteFields sets Boolean only after a stored procedure was built, and
        /// this method treats an unset Boolean as failure.
        /// </summary>
        public bool Delete(ObjectLibrary.BusinessObjects.Fields tempFields)
        {
            bool success = false;
            string methodName = "DeleteFields";
            string namespaceName = "RADStudioApplicationLogicComponent.Controllers";

            try
            {
                if (tempFields != null)
                {
                    ApplicationController.DataOperationMethod dataOperation = new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.FieldsMethods.DeleteFields);
                    PolymorphicObjectCollection parameters = CreateFieldsParameter(tempFields);

                    PolymorphicObject polymorph = AppController.DataBridge.PerformDataOperation(methodName,
                        namespaceName,
                        dataOperation,
                        parameters);

                    // A null Boolean means FieldsMethods never ran the delete, for example when
                    // the first parameter was not a Fields object.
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
        /// A null argument is not rejected here. FieldsMethods.FetchAll then passes null on to
        /// CreateFetchAllFieldsStoredProcedure instead of a Fields filter.
        /// </summary>
        public ObjectLibrary.BusinessObjects.FieldsCollection FetchAll(ObjectLibrary.BusinessObjects.Fields tempFields)
        {
            ObjectLibrary.BusinessObjects.FieldsCollection fieldsCollection = null;
            string methodName = "FetchAll";
            string namespaceName = "RADStudioApplicationLogicComponent.Controllers";

            try
            {
                ApplicationController.DataOperationMethod dataOperation = new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.FieldsMethods.FetchAll);
                PolymorphicObjectCollection parameters = CreateFieldsParameter(tempFields);

                PolymorphicObject polymorph = AppController.DataBridge.PerformDataOperation(methodName,
                    namespaceName,
                    dataOperation,
                    parameters);

                // FieldsMethods leaves ObjectValue unset when FetchAllFields returns null, and
                // this test turns that case into a null return.
                if (polymorph != null && polymorph.ObjectValue as ObjectLibrary.BusinessObjects.FieldsCollection != null)
                {
                    fieldsCollection = (ObjectLibrary.BusinessObjects.FieldsCollection)polymorph.ObjectValue;
                }
            }
            catch (Exception exc)
            {
                if (ErrorProcessor != null)
                {
                    ErrorProcessor.LogError(methodName, namespaceName, exc);
                }
            }
            return fieldsCollection;
        }


        /// <summary>
        /// Returns the Fields that FieldsMethods.FindFields placed in ObjectValue, or null when
        /// nothing of that type came back.
        /// </summary>
        public ObjectLibrary.BusinessObjects.Fields Find(ObjectLibrary.BusinessObjects.Fields tempFields)
        {
            ObjectLibrary.BusinessObjects.Fields fields = null;
            string methodName = "Find";
            string namespaceName = "RADStudioApplicationLogicComponent.Controllers";

            try
            {
                if (tempFields != null)
                {
                    ApplicationController.DataOperationMethod dataOperation = new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.FieldsMethods.FindFields);
                    PolymorphicObjectCollection parameters = CreateFieldsParameter(tempFields);

                    PolymorphicObject polymorph = AppController.DataBridge.PerformDataOperation(methodName,
                        namespaceName,
                        dataOperation,
                        parameters);

                    // The as test covers both an empty result and an unexpected type before the
                    // cast.
                    if (polymorph != null && polymorph.ObjectValue as ObjectLibrary.BusinessObjects.Fields != null)
                    {
                            fields = (ObjectLibrary.BusinessObjects.Fields)polymorph.ObjectValue;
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
            return fields;
        }


        /// <summary>
        /// The id is the value that FieldsManager.InsertFields produced and that FieldsMethods
        /// stored in IntegerValue. It stays -1 for null input, a null result or a caught exception.
        /// </summary>
        public int Insert(ObjectLibrary.BusinessObjects.Fields fields)
        {
            int id = -1;
            string methodName = "Insert";
            string namespaceName = "RADStudioApplicationLogicComponent.Controllers";

            try
            {
                if (fields != null)
                {
                    ApplicationController.DataOperationMethod dataOperation = new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.FieldsMethods.InsertFields);
                    PolymorphicObjectCollection parameters = CreateFieldsParameter(fields);

                    PolymorphicObject polymorph = AppController.DataBridge.PerformDataOperation(methodName,
                        namespaceName,
                        dataOperation,
                        parameters);

                    // IntegerValue is copied whenever a result object exists, even if
                    // FieldsMethods did not set it. Save filters the value with its
                    // greater-than-zero check.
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
        /// Chooses Insert for objects flagged IsNew and Update for all others. For example, an
        /// insert returning 7 leads to UpdateIdentity(7) and true, while a non-positive id returns
        /// false and leaves the identity unchanged. The object is changed in place; the ref
        /// parameter is never reassigned.
        /// </summary>
        public bool Save(ref ObjectLibrary.BusinessObjects.Fields fields)
        {
            bool success = false;
            int id;

            if (fields != null)
            {
                if (fields.IsNew == true)
                {
                    id = Insert(fields);

                    if (id > 0)
                    {
                        fields.UpdateIdentity(id);
                        success = true;
                    }
                }
                else
                {
                    success = Update(fields);
                }
            }
            return success;
        }


        public bool Update(ObjectLibrary.BusinessObjects.Fields fields)
        {
            bool success = false;
            string methodName = "Update";
            string namespaceName = "RADStudioApplicationLogicComponent.Controllers";

            try
            {
                if (fields != null)
                {
                    ApplicationController.DataOperationMethod dataOperation = new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.FieldsMethods.UpdateFields);
                    PolymorphicObjectCollection parameters = CreateFieldsParameter(fields);

                    PolymorphicObject polymorph = AppController.DataBridge.PerformDataOperation(methodName,
                        namespaceName,
                        dataOperation,
                        parameters);

                    // FieldsMethods.UpdateFields maps the manager's bool to True or False. Only
                    // True counts here, and an unset Boolean counts as failure.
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
          /// Source of the DataBridge through which every Fields operation in this class is routed.
          /// </summary>
          public ApplicationController AppController
		  {
			get { return appController; }
			set { appController = value; }
		  }		
		
  
        /// <summary>
        /// Gets and sets the ErrorHandler to
        /// use for Exception encapsuslation.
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
