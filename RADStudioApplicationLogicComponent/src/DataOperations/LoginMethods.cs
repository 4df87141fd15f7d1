/*
 * Implements the Login data operations that a DataBridge delegate runs. Every method first
 * requires a non-null, connected DataConnector, reads a Login from parameters[0], has a writer
 * turn it into a stored-procedure object and passes that to DataManager.LoginManager together with
 * the connector. FindLogin builds its procedure with LoginWriter; the other four use
 * LoginWriterBase. Results go back in a fresh PolymorphicObject through the channel each caller
 * expects: Boolean for delete and update, ObjectValue for fetch and find, IntegerValue for insert.
 * Except in FetchAll, a first parameter that is not a Login makes the operation return that object
 * with its defaults.
 */
using System;
using RADStudioApplicationLogicComponent.DataBridge;
using DataAccessComponent.DataManager;
using DataAccessComponent.DataManager.Writers;
using ObjectLibrary.BusinessObjects;

namespace RADStudioApplicationLogicComponent.DataOperations
{
    /// <summary>
    /// Each method reads the Login from the first parameter, has LoginWriterBase build the stored-procedure object,
    /// runs it through DataManager.LoginManager and wraps the outcome in a PolymorphicObject.
    /// </summary>
    public class LoginMethods
    {
        #region Members
        /// <summary>
        /// Each operation reads this at call time; the connector comes in separately as a
        /// parameter.
        /// </summary>
        private DataManager dataManager;
        #endregion

        public LoginMethods(DataManager dataManagerArg)
        {
            DataManager = dataManagerArg;
        }

        #region Methods
        /// <summary>
        /// Throws when the connector is null or not connected.
        /// </summary>
        internal PolymorphicObject DeleteLogin(PolymorphicObjectCollection parameters, DataConnector dataConnector)
        {
            PolymorphicObject polymorphicObject = new PolymorphicObject();

            // The connection check comes first, so an unavailable connector throws even when
            // parameters hold no Login.
            if (dataConnector != null && dataConnector.Connected)
            {
                DataAccessComponent.StoredProcedureManager.DeleteProcedures.DeleteLoginStoredProcedure deleteStoredProcedureObject = null;

                // Only parameters[0] is read. The as-check turns a null or non-Login value into a
                // silent no-op rather than a cast exception.
                if (parameters[0].ObjectValue as ObjectLibrary.BusinessObjects.Login != null)
                {
                    ObjectLibrary.BusinessObjects.Login businessObject = (ObjectLibrary.BusinessObjects.Login)parameters[0].ObjectValue;

                    if (businessObject != null)
                    {
                        deleteStoredProcedureObject = LoginWriterBase.CreateDeleteLoginStoredProcedure(businessObject);
                    }
                }

                // With no procedure, Boolean stays unset.
                if (deleteStoredProcedureObject != null)
                {
                    bool result = this.DataManager.LoginManager.DeleteLogin(deleteStoredProcedureObject, dataConnector);
                    // Boolean is created only after LoginManager answers, so a caller that sees a
                    // null Boolean knows that no delete was attempted.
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

            // The object is returned even when no delete ran, so callers must test Boolean for
            // null before reading its Value.
            return polymorphicObject;
        }

        /// <summary>
        /// Lists every login. Throws when not connected.
        /// </summary>
        internal PolymorphicObject FetchAll(PolymorphicObjectCollection parameters, DataConnector dataConnector)
        {
            PolymorphicObject polymorphicObject = new PolymorphicObject();
            ObjectLibrary.BusinessObjects.LoginCollection collection = null;
            DataAccessComponent.StoredProcedureManager.FetchProcedures.FetchAllLoginsStoredProcedure selectStoredProcedureObject = null;

            // Here the connection check only decides whether a procedure is built. The throw below
            // fires whenever selectStoredProcedureObject is null, which also happens if
            // CreateFetchAllLoginsStoredProcedure returns null on a good connection.
            if (dataConnector != null && dataConnector.Connected)
            {
                ObjectLibrary.BusinessObjects.Login businessObject = null;

                // A non-Login or null parameter is not an error here: businessObject stays null
                // and is passed to the writer as-is, the same null that SystemController passes.
                if (parameters[0].ObjectValue as ObjectLibrary.BusinessObjects.Login != null)
                {
                    businessObject = (ObjectLibrary.BusinessObjects.Login)parameters[0].ObjectValue;
                }

                selectStoredProcedureObject = LoginWriterBase.CreateFetchAllLoginsStoredProcedure(businessObject);
            }

            if (selectStoredProcedureObject != null)
            {
                collection = this.DataManager.LoginManager.FetchAllLogins(selectStoredProcedureObject, dataConnector);

                // An empty but non-null collection is still returned; only null leaves ObjectValue
                // unset.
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
        /// LoginWriter finds by LoginName when LoginID is 0. ObjectValue stays unset when nothing is found.
        /// </summary>
        internal PolymorphicObject FindLogin(PolymorphicObjectCollection parameters, DataConnector dataConnector)
        {
            PolymorphicObject polymorphicObject = new PolymorphicObject();
            ObjectLibrary.BusinessObjects.Login businessObject = null;
            DataAccessComponent.StoredProcedureManager.FetchProcedures.FindLoginStoredProcedure selectStoredProcedureObject = null;

            if (dataConnector != null && dataConnector.Connected)
            {
                // As in DeleteLogin, only a Login at parameters[0] leads to a lookup; anything
                // else returns an empty PolymorphicObject without error.
                if (parameters[0].ObjectValue as ObjectLibrary.BusinessObjects.Login != null)
                {
                    ObjectLibrary.BusinessObjects.Login parameterValueObject = (ObjectLibrary.BusinessObjects.Login)parameters[0].ObjectValue;

                    if (parameterValueObject != null)
                    {
                        selectStoredProcedureObject = LoginWriter.CreateFindLoginStoredProcedure(parameterValueObject);
                    }

                    // If the writer returns null, the lookup is skipped and ObjectValue stays
                    // unset, the same result as finding no login.
                    if (selectStoredProcedureObject != null)
                    {
                        businessObject = this.DataManager.LoginManager.FindLogin(selectStoredProcedureObject, dataConnector);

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
        /// IntegerValue carries the new id from InsertLogin.
        /// </summary>
        internal PolymorphicObject InsertLogin(PolymorphicObjectCollection parameters, DataConnector dataConnector)
        {
            PolymorphicObject polymorphicObject = new PolymorphicObject();
            ObjectLibrary.BusinessObjects.Login businessObject = null;
            DataAccessComponent.StoredProcedureManager.InsertProcedures.InsertLoginStoredProcedure insertStoredProcedureObject;

            // A missing or disconnected connector throws before parameters are examined, so an
            // invalid parameter on a dead connection reports the connection, not the parameter.
            if (dataConnector != null && dataConnector.Connected)
            {
                // insertStoredProcedureObject is declared without a value, so it is set here
                // before the branches that may leave it unassigned, which lets the null test below
                // compile.
                insertStoredProcedureObject = null;

                if (parameters[0].ObjectValue as ObjectLibrary.BusinessObjects.Login != null)
                {
                    businessObject = (ObjectLibrary.BusinessObjects.Login)parameters[0].ObjectValue;

                    if (businessObject != null)
                    {
                        insertStoredProcedureObject = LoginWriterBase.CreateInsertLoginStoredProcedure(businessObject);
                    }

                    if (insertStoredProcedureObject != null)
                    {
                        // IntegerValue stays at its default of -1 when no procedure was built.
                        // Otherwise it holds whatever InsertLogin returns, for example 42 for a
                        // new row with id 42.
                        polymorphicObject.IntegerValue = this.DataManager.LoginManager.InsertLogin(insertStoredProcedureObject, dataConnector);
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
        /// Reports the outcome as a NullableBoolean.
        /// </summary>
        internal PolymorphicObject UpdateLogin(PolymorphicObjectCollection parameters, DataConnector dataConnector)
        {
            PolymorphicObject polymorphicObject = new PolymorphicObject();
            ObjectLibrary.BusinessObjects.Login businessObject = null;
            DataAccessComponent.StoredProcedureManager.UpdateProcedures.UpdateLoginStoredProcedure updateStoredProcedureObject;

            if (dataConnector != null && dataConnector.Connected)
            {
                updateStoredProcedureObject = null;

                if (parameters[0].ObjectValue as ObjectLibrary.BusinessObjects.Login != null)
                {
                    businessObject = (ObjectLibrary.BusinessObjects.Login)parameters[0].ObjectValue;

                    if (businessObject != null)
                    {
                        updateStoredProcedureObject = LoginWriterBase.CreateUpdateLoginStoredProcedure(businessObject);
                    }

                    if (updateStoredProcedureObject != null)
                    {
                        // Boolean is set only on this path, so a non-Login parameter or a null
                        // procedure leaves it null, while False means the update ran and reported
                        // failure.
                        bool result = this.DataManager.LoginManager.UpdateLogin(updateStoredProcedureObject, dataConnector);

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
        /// Replacing this redirects all later operations of this instance to another DataManager's
        /// LoginManager.
        /// </summary>
        public DataManager DataManager
        {
            get { return dataManager; }
            set { dataManager = value; }
        }
        #endregion
    }
}
