/*
 * Passes task requests from the application layer to the data access component. Each of the five
 * operations checks that the DataConnector is present and connected, takes the Task from the first
 * PolymorphicObject in the parameters, has a writer class build the matching stored-procedure
 * object, and hands that object and the same connector to DataManager.TaskManager. The outcome
 * goes into a fresh PolymorphicObject: delete and update report through Boolean, insert through
 * IntegerValue, and find and fetch-all through ObjectValue. The DataManager given to the
 * constructor is the only state the methods share. Every call needs a connected connector,
 * otherwise it throws a plain Exception with the same message.
 */
using System;
using RADStudioApplicationLogicComponent.DataBridge;
using DataAccessComponent.DataManager;
using DataAccessComponent.DataManager.Writers;
using ObjectLibrary.BusinessObjects;

namespace RADStudioApplicationLogicComponent.DataOperations
{
    /// <summary>
    /// Each method reads the Task from the first parameter, has TaskWriterBase build the stored-procedure object,
    /// runs it through DataManager.TaskManager and wraps the outcome in a PolymorphicObject.
    /// </summary>
    public class TaskMethods
    {
        #region Members
        /// <summary>
        /// Holds the DataManager whose TaskManager runs every procedure. It is set through the
        /// DataManager property, and the constructor also goes through that property.
        /// </summary>
        private DataManager dataManager;
        #endregion

        /// <summary>
        /// Stores the argument through the property setter. The methods read it only when they run
        /// a procedure, so nothing is checked here.
        /// </summary>
        public TaskMethods(DataManager dataManagerArg)
        {
            DataManager = dataManagerArg;
        }

        #region Methods
        /// <summary>
        /// Throws when the connector is null or not connected.
        /// </summary>
        internal PolymorphicObject DeleteTask(PolymorphicObjectCollection parameters, DataConnector dataConnector)
        {
            PolymorphicObject polymorphicObject = new PolymorphicObject();

            // The && short-circuits, so Connected is never read on a null connector, and nothing
            // in parameters is touched unless both checks pass.
            if (dataConnector != null && dataConnector.Connected)
            {
                DataAccessComponent.StoredProcedureManager.DeleteProcedures.DeleteTaskStoredProcedure deleteStoredProcedureObject = null;

                // The as-cast yields null for any value that is not a Task, including a null
                // ObjectValue. A wrong type therefore leaves the procedure object null, and the
                // method returns an empty PolymorphicObject instead of throwing.
                if (parameters[0].ObjectValue as ObjectLibrary.BusinessObjects.Task != null)
                {
                    ObjectLibrary.BusinessObjects.Task businessObject = (ObjectLibrary.BusinessObjects.Task)parameters[0].ObjectValue;

                    if (businessObject != null)
                    {
                        deleteStoredProcedureObject = TaskWriterBase.CreateDeleteTaskStoredProcedure(businessObject);
                    }
                }

                // With no procedure, Boolean stays unset.
                if (deleteStoredProcedureObject != null)
                {
                    // Runs the delete on the caller's connector. The bool is mapped below onto the
                    // three-state NullableBoolean, so a caller can tell a failed delete (False)
                    // from one that never ran.
                    bool result = this.DataManager.TaskManager.DeleteTask(deleteStoredProcedureObject, dataConnector);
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
                // Reached only for a null or disconnected connector. The controller tests look for
                // "not available" in this message after the controller has caught it.
                throw new Exception("The database connection is not available.");
            }

            return polymorphicObject;
        }

        /// <summary>
        /// TaskWriter filters by the task's ProjectID and AssignedToID. Throws when not connected.
        /// </summary>
        internal PolymorphicObject FetchAll(PolymorphicObjectCollection parameters, DataConnector dataConnector)
        {
            PolymorphicObject polymorphicObject = new PolymorphicObject();
            ObjectLibrary.BusinessObjects.TaskCollection collection = null;
            DataAccessComponent.StoredProcedureManager.FetchProcedures.FetchAllTasksStoredProcedure selectStoredProcedureObject = null;

            if (dataConnector != null && dataConnector.Connected)
            {
                // Stays null when the first parameter is not a Task, and is still passed to the
                // writer below in that case.
                ObjectLibrary.BusinessObjects.Task businessObject = null;

                if (parameters[0].ObjectValue as ObjectLibrary.BusinessObjects.Task != null)
                {
                    businessObject = (ObjectLibrary.BusinessObjects.Task)parameters[0].ObjectValue;
                }

                // Built with TaskWriter, whereas the other four methods use TaskWriterBase.
                selectStoredProcedureObject = TaskWriter.CreateFetchAllTasksStoredProcedure(businessObject);
            }

            // This null test stands in for the connection check. The procedure object is non-null
            // only when the connector was connected and the writer returned one, so any other case
            // ends in the exception.
            if (selectStoredProcedureObject != null)
            {
                collection = this.DataManager.TaskManager.FetchAllTasks(selectStoredProcedureObject, dataConnector);

                // A null collection leaves ObjectValue unset. A non-null collection, even an empty
                // one, is handed back as is.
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
        /// Finds one task by TaskID. ObjectValue stays unset when nothing is found.
        /// </summary>
        internal PolymorphicObject FindTask(PolymorphicObjectCollection parameters, DataConnector dataConnector)
        {
            PolymorphicObject polymorphicObject = new PolymorphicObject();
            ObjectLibrary.BusinessObjects.Task businessObject = null;
            DataAccessComponent.StoredProcedureManager.FetchProcedures.FindTaskStoredProcedure selectStoredProcedureObject = null;

            if (dataConnector != null && dataConnector.Connected)
            {
                // Only parameters[0] is read, and any further entries are ignored. A non-Task
                // value leaves the result empty without an exception.
                if (parameters[0].ObjectValue as ObjectLibrary.BusinessObjects.Task != null)
                {
                    ObjectLibrary.BusinessObjects.Task parameterValueObject = (ObjectLibrary.BusinessObjects.Task)parameters[0].ObjectValue;

                    if (parameterValueObject != null)
                    {
                        selectStoredProcedureObject = TaskWriterBase.CreateFindTaskStoredProcedure(parameterValueObject);
                    }

                    if (selectStoredProcedureObject != null)
                    {
                        // TaskManager gives back the matching Task or null. For a Task whose id
                        // matches no row, ObjectValue is never set, and the caller gets an empty
                        // PolymorphicObject.
                        businessObject = this.DataManager.TaskManager.FindTask(selectStoredProcedureObject, dataConnector);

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
        /// IntegerValue carries the new id from InsertTask.
        /// </summary>
        internal PolymorphicObject InsertTask(PolymorphicObjectCollection parameters, DataConnector dataConnector)
        {
            PolymorphicObject polymorphicObject = new PolymorphicObject();
            ObjectLibrary.BusinessObjects.Task businessObject = null;
            DataAccessComponent.StoredProcedureManager.InsertProcedures.InsertTaskStoredProcedure insertStoredProcedureObject;

            if (dataConnector != null && dataConnector.Connected)
            {
                insertStoredProcedureObject = null;

                if (parameters[0].ObjectValue as ObjectLibrary.BusinessObjects.Task != null)
                {
                    businessObject = (ObjectLibrary.BusinessObjects.Task)parameters[0].ObjectValue;

                    if (businessObject != null)
                    {
                        insertStoredProcedureObject = TaskWriterBase.CreateInsertTaskStoredProcedure(businessObject);
                    }

                    if (insertStoredProcedureObject != null)
                    {
                        // The caller receives the new id only through IntegerValue, because
                        // nothing here writes it into the Task. If the first parameter is not a
                        // Task, IntegerValue is never assigned.
                        polymorphicObject.IntegerValue = this.DataManager.TaskManager.InsertTask(insertStoredProcedureObject, dataConnector);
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
        internal PolymorphicObject UpdateTask(PolymorphicObjectCollection parameters, DataConnector dataConnector)
        {
            PolymorphicObject polymorphicObject = new PolymorphicObject();
            ObjectLibrary.BusinessObjects.Task businessObject = null;
            DataAccessComponent.StoredProcedureManager.UpdateProcedures.UpdateTaskStoredProcedure updateStoredProcedureObject;

            if (dataConnector != null && dataConnector.Connected)
            {
                updateStoredProcedureObject = null;

                if (parameters[0].ObjectValue as ObjectLibrary.BusinessObjects.Task != null)
                {
                    businessObject = (ObjectLibrary.BusinessObjects.Task)parameters[0].ObjectValue;

                    if (businessObject != null)
                    {
                        updateStoredProcedureObject = TaskWriterBase.CreateUpdateTaskStoredProcedure(businessObject);
                    }

                    if (updateStoredProcedureObject != null)
                    {
                        // Uses the same mapping as DeleteTask: true becomes
                        // NullableBooleanEnum.True, false becomes False, and Boolean stays unset
                        // when no procedure was built.
                        bool result = this.DataManager.TaskManager.UpdateTask(updateStoredProcedureObject, dataConnector);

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
        /// Settable after construction. Each method reads it at call time, so a replacement
        /// DataManager applies from the next call on.
        /// </summary>
        public DataManager DataManager
        {
            get { return dataManager; }
            set { dataManager = value; }
        }
        #endregion
    }
}
