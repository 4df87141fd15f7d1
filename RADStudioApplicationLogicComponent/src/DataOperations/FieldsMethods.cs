/*
 * Runs Fields database operations on behalf of the data bridge. Each method takes the parameter
 * collection and a DataConnector, and reads the Fields object from the first parameter. It asks
 * FieldsWriterBase to build the matching stored-procedure object, executes it through
 * DataManager.FieldsManager, and packs the outcome into a new PolymorphicObject. Delete and update
 * set a NullableBoolean, fetch and find set ObjectValue, and insert sets IntegerValue. A null or
 * disconnected connector makes each method throw, and nothing is caught here, so all exceptions
 * leave to the caller.
 */
using System;
using System.Data.SqlClient;
using DataAccessComponent.DataManager;
using ObjectLibrary.BusinessObjects;
using DataAccessComponent.StoredProcedureManager;
using DataAccessComponent.StoredProcedureManager.DeleteProcedures;
using DataAccessComponent.StoredProcedureManager.FetchProcedures;
using DataAccessComponent.StoredProcedureManager.InsertProcedures;
using DataAccessComponent.StoredProcedureManager.UpdateProcedures;

/// <summary>
/// The DataOperations namespace manages the interaction
/// between the Data Accessor and the Application Logic.
/// </summary>
namespace RADStudioApplicationLogicComponent.DataOperations
{
    #region FieldsMethods
    /// <summary>
    /// Executes the database operations that deal with
    /// the business objects and responds with the results.
    /// </summary>
    public class FieldsMethods
    {
        #region Fields

        // A reference to the DataManager used to manage
        // the transactions for the application.
        private DataManager dataManager;

        #endregion

        #region Constructors

        /// <summary>
        /// Class constructor that sets the DataManager
        /// properties to the specified parameter value.
        /// </summary> 
        /// <param name="dataManagerArg">A reference to the application's DataManager.</param>        
        public FieldsMethods(DataManager dataManagerArg)
        {
            // Stored through the property, and every operation later reaches FieldsManager through
            // it. A null value makes the first database call throw a NullReferenceException.
            DataManager = dataManagerArg;
        }



        #endregion

        /// <summary>
        /// The connection is checked before the parameters are read, so a bad connector throws even
        /// if the parameters are also invalid. An empty parameter collection makes parameters[0]
        /// throw.
        /// </summary>
        internal PolymorphicObject DeleteFields(PolymorphicObjectCollection parameters, DataConnector dataConnector)
        {
            PolymorphicObject polymorph = new PolymorphicObject();

            if (dataConnector != null && dataConnector.Connected)
            {
                DeleteFieldsStoredProcedure procedure;
                procedure = null;

                // The as test fails for both null and other types, which leaves procedure
                // null.
                if (parameters[0].ObjectValue as ObjectLibrary.BusinessObjects.Fields != null)
                {
                    ObjectLibrary.BusinessObjects.Fields fields = (ObjectLibrary.BusinessObjects.Fields)parameters[0].ObjectValue;
                    if (fields != null)
                    {
                        procedure = DataAccessComponent.DataManager.Writers.FieldsWriterBase.CreateDeleteFieldsStoredProcedure(fields);
                    }
                }

                if (procedure != null)
                {
                    // The bool from FieldsManager is translated into the tri-state NullableBoolean
                    // that the controllers compare against NullableBooleanEnum.True.
                    bool returnValue = this.DataManager.FieldsManager.DeleteFields(procedure, dataConnector);

                    // Boolean is created only on this path. When no procedure was built, the
                    // returned object keeps Boolean null, which the controller reads as failure.
                    polymorph.Boolean = new RADStudioApplicationLogicComponent.DataBridge.NullableBoolean();
                    if (returnValue == true)
                    {
                        polymorph.Boolean.Value = RADStudioApplicationLogicComponent.DataBridge.NullableBooleanEnum.True;
                    }
                    else
                    {
                        polymorph.Boolean.Value = RADStudioApplicationLogicComponent.DataBridge.NullableBooleanEnum.False;
                    }
                }
            }
            else
            {
                // This is reached only when the connector is null or not connected.
                throw new Exception("The database connection is not available.");
            }
            return polymorph;
        }

        /// <summary>
        /// Here the Fields argument acts as an optional input. A null or other-typed first
        /// parameter still reaches CreateFetchAllFieldsStoredProcedure, as null.
        /// </summary>
        internal PolymorphicObject FetchAll(PolymorphicObjectCollection parameters, DataConnector dataConnector)
        {
            PolymorphicObject polymorph = new PolymorphicObject();
            ObjectLibrary.BusinessObjects.FieldsCollection fieldsCollection = null;
            // Declared outside the connection check so that the test below can see it. It stays
            // null when the connector is missing or disconnected.
            FetchAllFieldsStoredProcedure procedure = null;

            if (dataConnector != null && dataConnector.Connected)
            {
                ObjectLibrary.BusinessObjects.Fields fields;
                fields = null;

                if (parameters[0].ObjectValue as ObjectLibrary.BusinessObjects.Fields != null)
                {
                    fields = (ObjectLibrary.BusinessObjects.Fields)parameters[0].ObjectValue;
                }

                // Runs only when a connected connector is present, whatever the first parameter
                // contained.
                procedure = DataAccessComponent.DataManager.Writers.FieldsWriterBase.CreateFetchAllFieldsStoredProcedure(fields);
            }

            // Any null procedure leads to the throw below. This covers a missing connection and
            // also a writer that returned null, and both cases give the same message.
            if (procedure != null)
            {
                fieldsCollection = this.DataManager.FieldsManager.FetchAllFields(procedure, dataConnector);

                if (fieldsCollection != null)
                {
                    polymorph.ObjectValue = fieldsCollection;
                }
            }
            else
            {
                // Unlike the other methods, this throw depends on the procedure and not directly
                // on the connector.
                throw new Exception("The database connection is not available.");
            }
            return polymorph;
        }

        /// <summary>
        /// As in DeleteFields, a null or disconnected connector throws. A first parameter of
        /// another type leaves ObjectValue unset.
        /// </summary>
        internal PolymorphicObject FindFields(PolymorphicObjectCollection parameters, DataConnector dataConnector)
        {
            PolymorphicObject polymorph = new PolymorphicObject();
            ObjectLibrary.BusinessObjects.Fields fields = null;

            if (dataConnector != null && dataConnector.Connected)
            {
                FindFieldsStoredProcedure procedure;
                procedure = null;

                if (parameters[0].ObjectValue as ObjectLibrary.BusinessObjects.Fields != null)
                {
                    ObjectLibrary.BusinessObjects.Fields parameterValueObject = (ObjectLibrary.BusinessObjects.Fields)parameters[0].ObjectValue;

                    if (parameterValueObject != null)
                    {
                        procedure = DataAccessComponent.DataManager.Writers.FieldsWriterBase.CreateFindFieldsStoredProcedure(parameterValueObject);
                    }

                    // A null procedure returns the object with ObjectValue unset, so the
                    // controller's Find yields null.
                    if (procedure != null)
                    {
                        fields = this.DataManager.FieldsManager.FindFields(procedure, dataConnector);

                        if (fields != null)
                        {
                            polymorph.ObjectValue = fields;
                        }
                    }
                }
            }
            else
            {
                throw new Exception("The database connection is not available.");
            }
            return polymorph;
        }

        /// <summary>
        /// IntegerValue is set only when a procedure was built. Otherwise the returned object keeps
        /// its default, and the controller copies that value anyway.
        /// </summary>
        internal PolymorphicObject InsertFields(PolymorphicObjectCollection parameters, DataConnector dataConnector)
        {
            PolymorphicObject polymorph = new PolymorphicObject();
            ObjectLibrary.BusinessObjects.Fields fields = null;

            if (dataConnector != null && dataConnector.Connected)
            {
                InsertFieldsStoredProcedure procedure;
                procedure = null;

                if (parameters[0].ObjectValue as ObjectLibrary.BusinessObjects.Fields != null)
                {
                    fields = (ObjectLibrary.BusinessObjects.Fields)parameters[0].ObjectValue;
                    if (fields != null)
                    {
                        procedure = DataAccessComponent.DataManager.Writers.FieldsWriterBase.CreateInsertFieldsStoredProcedure(fields);
                    }

                    if (procedure != null)
                    {
                        // The id comes from FieldsManager.InsertFields. The controller's Save then
                        // applies UpdateIdentity only if this id is above zero.
                        polymorph.IntegerValue = this.DataManager.FieldsManager.InsertFields(procedure, dataConnector);
                    }
                }
            }
            else
            {
                throw new Exception("The database connection is not available.");
            }
            return polymorph;
        }

        /// <summary>
        /// Follows the same shape as DeleteFields. A first parameter that is not a Fields leaves
        /// Boolean null, and a bad connector throws.
        /// </summary>
        internal PolymorphicObject UpdateFields(PolymorphicObjectCollection parameters, DataConnector dataConnector)
        {
            PolymorphicObject polymorph = new PolymorphicObject();
            ObjectLibrary.BusinessObjects.Fields fields = null;

            if (dataConnector != null && dataConnector.Connected)
            {
                UpdateFieldsStoredProcedure procedure;
                procedure = null;

                if (parameters[0].ObjectValue as ObjectLibrary.BusinessObjects.Fields != null)
                {
                    fields = (ObjectLibrary.BusinessObjects.Fields)parameters[0].ObjectValue;
                    if (fields != null)
                    {
                        procedure = DataAccessComponent.DataManager.Writers.FieldsWriterBase.CreateUpdateFieldsStoredProcedure(fields);
                    }

                    if (procedure != null)
                    {
                        // True or False in Boolean mirrors this manager result, and the
                        // controller's Update returns true only for True.
                        bool returnValue = this.DataManager.FieldsManager.UpdateFields(procedure, dataConnector);

                        polymorph.Boolean = new RADStudioApplicationLogicComponent.DataBridge.NullableBoolean();
                        if (returnValue == true)
                        {
                            polymorph.Boolean.Value = RADStudioApplicationLogicComponent.DataBridge.NullableBooleanEnum.True;
                        }
                        else
                        {
                            polymorph.Boolean.Value = RADStudioApplicationLogicComponent.DataBridge.NullableBooleanEnum.False;
                        }
                    }
                }
            }
            else
            {
                throw new Exception("The database connection is not available.");
            }

            return polymorph;
        }


        #region Properties

        /// <summary>
        /// This is the shared state that every operation uses to reach FieldsManager. It has to be
        /// set, either here or through the constructor, before any method runs.
        /// </summary>
        public DataAccessComponent.DataManager.DataManager DataManager
        {
            get { return dataManager; }
            set { dataManager = value; }
        }

        #endregion
    }
    #endregion
}
