/*
 * Passes generic PolymorphicObjectCollection requests for Tables records to
 * DataManager.TablesManager. Every method takes a Tables object from the first parameter, asks
 * TablesWriterBase for the matching stored-procedure object, and runs it on the supplied
 * DataConnector. The result goes back in a new PolymorphicObject: delete and update fill its
 * Boolean, insert its IntegerValue, and fetch-all and find its ObjectValue. A DataConnector that
 * is null or not Connected makes each method throw, and the constructor's DataManager is the only
 * state shared between calls.
 */
using System;
using RADStudioApplicationLogicComponent.DataBridge;
using DataAccessComponent.DataManager;
using DataAccessComponent.DataManager.Writers;
using ObjectLibrary.BusinessObjects;

namespace RADStudioApplicationLogicComponent.DataOperations
{
    public class TablesMethods
    {
        #region Members
        /// <summary>
        /// Holds the manager used for all Tables operations; nothing else is stored between calls.
        /// </summary>
        private DataManager dataManager;
        #endregion

        /// <summary>
        /// No validation is done here; a null DataManager surfaces only when a method dereferences
        /// it.
        /// </summary>
        public TablesMethods(DataManager dataManagerArg)
        {
            DataManager = dataManagerArg;
        }

        #region Methods
        /// <summary>
        /// Removes the Tables record given in parameters[0]. A parameter of another type means no
        /// delete runs and the result has no Boolean assigned here, which callers should
        /// distinguish from NullableBooleanEnum.False.
        /// </summary>
        internal PolymorphicObject DeleteTables(PolymorphicObjectCollection parameters, DataConnector dataConnector)
        {
            PolymorphicObject polymorphicObject = new PolymorphicObject();

            if (dataConnector != null && dataConnector.Connected)
            {
                DataAccessComponent.StoredProcedureManager.DeleteProcedures.DeleteTablesStoredProcedure deleteStoredProcedureObject = null;

                // A non-Tables value makes the cast return null, so the delete is skipped quietly
                // rather than failing.
                if (parameters[0].ObjectValue as ObjectLibrary.BusinessObjects.Tables != null)
                {
                    ObjectLibrary.BusinessObjects.Tables businessObject = (ObjectLibrary.BusinessObjects.Tables)parameters[0].ObjectValue;

                    if (businessObject != null)
                    {
                        deleteStoredProcedureObject = TablesWriterBase.CreateDeleteTablesStoredProcedure(businessObject);
                    }
                }

                if (deleteStoredProcedureObject != null)
                {
                    bool result = this.DataManager.TablesManager.DeleteTables(deleteStoredProcedureObject, dataConnector);
                    // The manager's bool becomes a NullableBoolean; for example true maps to
                    // NullableBooleanEnum.True.
                    polymorphicObject.Boolean = new RADStudioApplicationLogicComponent.DataBridge.NullableBoolean();

                    if (result)
                    {
                        polymorphicObject.Boolean.Value = RADStudioApplicationLogicComponent.DataBridge.NullableBooleanEnum.True;
                    }
                    else
                    {
                        polymorphicObject.Boolean.Value = RADStudioApplicationLogicComponent.DataBridge.NullableBooleanEnum.False;
                    }
                }
            }
            else
            {
                throw new Exception("The database connection is not available.");
            }

            return polymorphicObject;
        }

        /// <summary>
        /// Fetches every Tables row. The first parameter is optional here: without a Tables object,
        /// null is passed to CreateFetchAllTablesStoredProcedure and the fetch still proceeds.
        /// </summary>
        internal PolymorphicObject FetchAll(PolymorphicObjectCollection parameters, DataConnector dataConnector)
        {
            PolymorphicObject polymorphicObject = new PolymorphicObject();
            ObjectLibrary.BusinessObjects.TablesCollection collection = null;
            DataAccessComponent.StoredProcedureManager.FetchProcedures.FetchAllTablesStoredProcedure selectStoredProcedureObject = null;

            if (dataConnector != null && dataConnector.Connected)
            {
                ObjectLibrary.BusinessObjects.Tables businessObject = null;

                if (parameters[0].ObjectValue as ObjectLibrary.BusinessObjects.Tables != null)
                {
                    businessObject = (ObjectLibrary.BusinessObjects.Tables)parameters[0].ObjectValue;
                }

                selectStoredProcedureObject = TablesWriterBase.CreateFetchAllTablesStoredProcedure(businessObject);
            }

            // Because the procedure object is created only while connected, its absence is what
            // triggers the connection exception below.
            if (selectStoredProcedureObject != null)
            {
                collection = this.DataManager.TablesManager.FetchAllTables(selectStoredProcedureObject, dataConnector);

                // ObjectValue is assigned only for a non-null collection, so callers must handle
                // an unset value.
                if (collection != null)
                {
                    polymorphicObject.ObjectValue = collection;
                }
            }
            else
            {
                throw new Exception("The database connection is not available.");
            }

            return polymorphicObject;
        }

        /// <summary>
        /// Finds a single Tables record matching the object in parameters[0]; when nothing is found
        /// or the parameter has another type, ObjectValue stays unset and the method returns
        /// normally.
        /// </summary>
        internal PolymorphicObject FindTables(PolymorphicObjectCollection parameters, DataConnector dataConnector)
        {
            PolymorphicObject polymorphicObject = new PolymorphicObject();
            ObjectLibrary.BusinessObjects.Tables businessObject = null;
            DataAccessComponent.StoredProcedureManager.FetchProcedures.FindTablesStoredProcedure selectStoredProcedureObject = null;

            if (dataConnector != null && dataConnector.Connected)
            {
                // The parameter is inspected only after the connection check, so a disconnected
                // connector throws first.
                if (parameters[0].ObjectValue as ObjectLibrary.BusinessObjects.Tables != null)
                {
                    ObjectLibrary.BusinessObjects.Tables parameterValueObject = (ObjectLibrary.BusinessObjects.Tables)parameters[0].ObjectValue;

                    if (parameterValueObject != null)
                    {
                        selectStoredProcedureObject = TablesWriterBase.CreateFindTablesStoredProcedure(parameterValueObject);
                    }

                    if (selectStoredProcedureObject != null)
                    {
                        businessObject = this.DataManager.TablesManager.FindTables(selectStoredProcedureObject, dataConnector);

                        if (businessObject != null)
                        {
                            polymorphicObject.ObjectValue = businessObject;
                        }
                    }
                }
            }
            else
            {
                throw new Exception("The database connection is not available.");
            }

            return polymorphicObject;
        }

        /// <summary>
        /// Inserts the Tables object from parameters[0]; the integer the manager returns is copied
        /// into IntegerValue only when an insert procedure was built.
        /// </summary>
        internal PolymorphicObject InsertTables(PolymorphicObjectCollection parameters, DataConnector dataConnector)
        {
            PolymorphicObject polymorphicObject = new PolymorphicObject();
            ObjectLibrary.BusinessObjects.Tables businessObject = null;
            DataAccessComponent.StoredProcedureManager.InsertProcedures.InsertTablesStoredProcedure insertStoredProcedureObject;

            if (dataConnector != null && dataConnector.Connected)
            {
                insertStoredProcedureObject = null;

                if (parameters[0].ObjectValue as ObjectLibrary.BusinessObjects.Tables != null)
                {
                    businessObject = (ObjectLibrary.BusinessObjects.Tables)parameters[0].ObjectValue;

                    if (businessObject != null)
                    {
                        insertStoredProcedureObject = TablesWriterBase.CreateInsertTablesStoredProcedure(businessObject);
                    }

                    if (insertStoredProcedureObject != null)
                    {
                        polymorphicObject.IntegerValue = this.DataManager.TablesManager.InsertTables(insertStoredProcedureObject, dataConnector);
                    }
                }
            }
            else
            {
                throw new Exception("The database connection is not available.");
            }

            return polymorphicObject;
        }


        /// <summary>
        /// Updates the Tables object from parameters[0], mapping the manager's bool to a
        /// NullableBoolean exactly as DeleteTables does.
        /// </summary>
        internal PolymorphicObject UpdateTables(PolymorphicObjectCollection parameters, DataConnector dataConnector)
        {
            PolymorphicObject polymorphicObject = new PolymorphicObject();
            ObjectLibrary.BusinessObjects.Tables businessObject = null;
            DataAccessComponent.StoredProcedureManager.UpdateProcedures.UpdateTablesStoredProcedure updateStoredProcedureObject;

            if (dataConnector != null && dataConnector.Connected)
            {
                updateStoredProcedureObject = null;

                if (parameters[0].ObjectValue as ObjectLibrary.BusinessObjects.Tables != null)
                {
                    businessObject = (ObjectLibrary.BusinessObjects.Tables)parameters[0].ObjectValue;

                    if (businessObject != null)
                    {
                        updateStoredProcedureObject = TablesWriterBase.CreateUpdateTablesStoredProcedure(businessObject);
                    }

                    if (updateStoredProcedureObject != null)
                    {
                        // The NullableBoolean is created only after this call returns, so a
                        // skipped update leaves Boolean unassigned by this method.
                        bool result = this.DataManager.TablesManager.UpdateTables(updateStoredProcedureObject, dataConnector);

                        polymorphicObject.Boolean = new RADStudioApplicationLogicComponent.DataBridge.NullableBoolean();

                        if (result)
                        {
                            polymorphicObject.Boolean.Value = RADStudioApplicationLogicComponent.DataBridge.NullableBooleanEnum.True;
                        }
                        else
                        {
                            polymorphicObject.Boolean.Value = RADStudioApplicationLogicComponent.DataBridge.NullableBooleanEnum.False;
                        }
                    }
                }
            }
            else
            {
                throw new Exception("The database connection is not available.");
            }

            return polymorphicObject;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Read on every call, so replacing the manager through this setter redirects later
        /// operations.
        /// </summary>
        public DataManager DataManager
        {
            get { return dataManager; }
            set { dataManager = value; }
        }
        #endregion
    }
}
