/*
 * Adapts calls that pass a PolymorphicObjectCollection to the ReferencesSets data manager. Each
 * method reads a ReferencesSets object from the first parameter and has ReferencesSetsWriterBase
 * build a delete, fetch-all, find, insert or update stored-procedure object from it. It runs that
 * object through DataManager.ReferencesSetsManager on the given DataConnector and wraps the
 * outcome in a new PolymorphicObject: a NullableBoolean for delete and update, an IntegerValue for
 * insert, and an ObjectValue for fetch-all and find. The DataManager passed to the constructor is
 * the only state the methods share, and each call needs a non-null, Connected connector.
 */
using System;
using RADStudioApplicationLogicComponent.DataBridge;
using DataAccessComponent.DataManager;
using DataAccessComponent.DataManager.Writers;
using ObjectLibrary.BusinessObjects;

namespace RADStudioApplicationLogicComponent.DataOperations
{
    public class ReferencesSetsMethods
    {
        #region Members
        /// <summary>
        /// Backing store for the DataManager property; every method reaches the ReferencesSets
        /// manager through it.
        /// </summary>
        private DataManager dataManager;
        #endregion

        /// <summary>
        /// Assigns through the property without a null check, so a null argument only fails once a
        /// method reaches the manager call.
        /// </summary>
        public ReferencesSetsMethods(DataManager dataManagerArg)
        {
            DataManager = dataManagerArg;
        }

        #region Methods
        /// <summary>
        /// Deletes the ReferencesSets described by parameters[0]. If that parameter is not a
        /// ReferencesSets, no database call is made and the returned PolymorphicObject carries no
        /// Boolean set by this method, so callers must not read a missing Boolean as a failed
        /// delete.
        /// </summary>
        internal PolymorphicObject DeleteReferencesSets(PolymorphicObjectCollection parameters, DataConnector dataConnector)
        {
            PolymorphicObject polymorphicObject = new PolymorphicObject();

            // The connection is checked before the parameters are read, so a null or closed
            // connector throws even when the parameter is also wrong.
            if (dataConnector != null && dataConnector.Connected)
            {
                DataAccessComponent.StoredProcedureManager.DeleteProcedures.DeleteReferencesSetsStoredProcedure deleteStoredProcedureObject = null;

                // The as-cast yields null for any other type, which leaves the procedure object
                // null and skips the call instead of raising an InvalidCastException.
                if (parameters[0].ObjectValue as ObjectLibrary.BusinessObjects.ReferencesSets != null)
                {
                    ObjectLibrary.BusinessObjects.ReferencesSets businessObject = (ObjectLibrary.BusinessObjects.ReferencesSets)parameters[0].ObjectValue;

                    if (businessObject != null)
                    {
                        deleteStoredProcedureObject = ReferencesSetsWriterBase.CreateDeleteReferencesSetsStoredProcedure(businessObject);
                    }
                }

                if (deleteStoredProcedureObject != null)
                {
                    bool result = this.DataManager.ReferencesSetsManager.DeleteReferencesSets(deleteStoredProcedureObject, dataConnector);
                    // A fresh NullableBoolean is made per call and the manager's bool is mapped
                    // onto it; a delete that returns false gives NullableBooleanEnum.False rather
                    // than an unset value.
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
        /// Fetches all ReferencesSets rows. Unlike the other methods, it accepts a missing or
        /// wrongly typed first parameter: businessObject stays null and is still handed to the
        /// writer.
        /// </summary>
        internal PolymorphicObject FetchAll(PolymorphicObjectCollection parameters, DataConnector dataConnector)
        {
            PolymorphicObject polymorphicObject = new PolymorphicObject();
            ObjectLibrary.BusinessObjects.ReferencesSetsCollection collection = null;
            DataAccessComponent.StoredProcedureManager.FetchProcedures.FetchAllReferencesSetsStoredProcedure selectStoredProcedureObject = null;

            if (dataConnector != null && dataConnector.Connected)
            {
                ObjectLibrary.BusinessObjects.ReferencesSets businessObject = null;

                if (parameters[0].ObjectValue as ObjectLibrary.BusinessObjects.ReferencesSets != null)
                {
                    businessObject = (ObjectLibrary.BusinessObjects.ReferencesSets)parameters[0].ObjectValue;
                }

                selectStoredProcedureObject = ReferencesSetsWriterBase.CreateFetchAllReferencesSetsStoredProcedure(businessObject);
            }

            // The exception below depends on the procedure object, not on the connector directly;
            // it covers the disconnected case because the object is only built inside the
            // connection check above.
            if (selectStoredProcedureObject != null)
            {
                collection = this.DataManager.ReferencesSetsManager.FetchAllReferencesSets(selectStoredProcedureObject, dataConnector);

                // A null collection from the manager leaves ObjectValue unset, so callers must
                // test for that rather than expect an empty collection.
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
        /// Looks up one ReferencesSets using the object in parameters[0] as search input. With a
        /// wrong parameter type or no match, ObjectValue is left unset and no exception is raised.
        /// </summary>
        internal PolymorphicObject FindReferencesSets(PolymorphicObjectCollection parameters, DataConnector dataConnector)
        {
            PolymorphicObject polymorphicObject = new PolymorphicObject();
            ObjectLibrary.BusinessObjects.ReferencesSets businessObject = null;
            DataAccessComponent.StoredProcedureManager.FetchProcedures.FindReferencesSetsStoredProcedure selectStoredProcedureObject = null;

            if (dataConnector != null && dataConnector.Connected)
            {
                if (parameters[0].ObjectValue as ObjectLibrary.BusinessObjects.ReferencesSets != null)
                {
                    ObjectLibrary.BusinessObjects.ReferencesSets parameterValueObject = (ObjectLibrary.BusinessObjects.ReferencesSets)parameters[0].ObjectValue;

                    if (parameterValueObject != null)
                    {
                        selectStoredProcedureObject = ReferencesSetsWriterBase.CreateFindReferencesSetsStoredProcedure(parameterValueObject);
                    }

                    if (selectStoredProcedureObject != null)
                    {
                        businessObject = this.DataManager.ReferencesSetsManager.FindReferencesSets(selectStoredProcedureObject, dataConnector);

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
        /// Inserts the ReferencesSets from parameters[0] and puts the manager's integer result in
        /// IntegerValue, which is only assigned when an insert procedure was built.
        /// </summary>
        internal PolymorphicObject InsertReferencesSets(PolymorphicObjectCollection parameters, DataConnector dataConnector)
        {
            PolymorphicObject polymorphicObject = new PolymorphicObject();
            ObjectLibrary.BusinessObjects.ReferencesSets businessObject = null;
            DataAccessComponent.StoredProcedureManager.InsertProcedures.InsertReferencesSetsStoredProcedure insertStoredProcedureObject;

            if (dataConnector != null && dataConnector.Connected)
            {
                insertStoredProcedureObject = null;

                if (parameters[0].ObjectValue as ObjectLibrary.BusinessObjects.ReferencesSets != null)
                {
                    businessObject = (ObjectLibrary.BusinessObjects.ReferencesSets)parameters[0].ObjectValue;

                    if (businessObject != null)
                    {
                        insertStoredProcedureObject = ReferencesSetsWriterBase.CreateInsertReferencesSetsStoredProcedure(businessObject);
                    }

                    if (insertStoredProcedureObject != null)
                    {
                        polymorphicObject.IntegerValue = this.DataManager.ReferencesSetsManager.InsertReferencesSets(insertStoredProcedureObject, dataConnector);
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
        /// Updates the ReferencesSets from parameters[0] and reports the outcome the same way
        /// DeleteReferencesSets does, creating the NullableBoolean only after the update call has
        /// returned.
        /// </summary>
        internal PolymorphicObject UpdateReferencesSets(PolymorphicObjectCollection parameters, DataConnector dataConnector)
        {
            PolymorphicObject polymorphicObject = new PolymorphicObject();
            ObjectLibrary.BusinessObjects.ReferencesSets businessObject = null;
            DataAccessComponent.StoredProcedureManager.UpdateProcedures.UpdateReferencesSetsStoredProcedure updateStoredProcedureObject;

            if (dataConnector != null && dataConnector.Connected)
            {
                updateStoredProcedureObject = null;

                if (parameters[0].ObjectValue as ObjectLibrary.BusinessObjects.ReferencesSets != null)
                {
                    businessObject = (ObjectLibrary.BusinessObjects.ReferencesSets)parameters[0].ObjectValue;

                    if (businessObject != null)
                    {
                        updateStoredProcedureObject = ReferencesSetsWriterBase.CreateUpdateReferencesSetsStoredProcedure(businessObject);
                    }

                    if (updateStoredProcedureObject != null)
                    {
                        bool result = this.DataManager.ReferencesSetsManager.UpdateReferencesSets(updateStoredProcedureObject, dataConnector);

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
        /// The public setter lets the manager be replaced after construction; methods read it at
        /// call time, so a replacement applies to later calls.
        /// </summary>
        public DataManager DataManager
        {
            get { return dataManager; }
            set { dataManager = value; }
        }
        #endregion
    }
}
