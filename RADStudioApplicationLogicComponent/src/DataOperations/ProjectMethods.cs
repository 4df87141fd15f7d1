/*
 * Implements the Project data operations run by DataBridge delegates: find, insert and update.
 * Each one requires a non-null, connected DataConnector and throws otherwise. Each reads a Project
 * from parameters[0], gets a stored-procedure object from ProjectWriterBase and hands it with the
 * connector to DataManager.ProjectManager. The result comes back in a new PolymorphicObject:
 * ObjectValue for the found Project, IntegerValue for the inserted id, Boolean for the update
 * outcome. A first parameter that is not a Project, or a writer that returns null, makes the
 * operation return that object with its defaults rather than throw.
 */
using System;
using RADStudioApplicationLogicComponent.DataBridge;
using DataAccessComponent.DataManager;
using DataAccessComponent.DataManager.Writers;
using ObjectLibrary.BusinessObjects;

namespace RADStudioApplicationLogicComponent.DataOperations
{
    /// <summary>
    /// Each method reads the Project from the first parameter, has ProjectWriterBase build the stored-procedure object,
    /// runs it through DataManager.ProjectManager and wraps the outcome in a PolymorphicObject.
    /// </summary>
    public class ProjectMethods
    {
        #region Members
        /// <summary>
        /// Each operation reads this through the property on every call, so replacing DataManager
        /// changes which ProjectManager later operations use.
        /// </summary>
        private DataManager dataManager;
        #endregion

        public ProjectMethods(DataManager dataManagerArg)
        {
            DataManager = dataManagerArg;
        }

        #region Methods
        /// <summary>
        /// Finds one project by ProjectID. ObjectValue stays unset when nothing is found.
        /// </summary>
        internal PolymorphicObject FindProject(PolymorphicObjectCollection parameters, DataConnector dataConnector)
        {
            PolymorphicObject polymorphicObject = new PolymorphicObject();
            ObjectLibrary.BusinessObjects.Project businessObject = null;
            DataAccessComponent.StoredProcedureManager.FetchProcedures.FindProjectStoredProcedure selectStoredProcedureObject = null;

            // The connection is checked before the parameters, so a dead connector throws even for
            // an invalid parameter.
            if (dataConnector != null && dataConnector.Connected)
            {
                // Only parameters[0] is read. The as-check makes a null or non-Project value a
                // no-op rather than a cast exception.
                if (parameters[0].ObjectValue as ObjectLibrary.BusinessObjects.Project != null)
                {
                    ObjectLibrary.BusinessObjects.Project parameterValueObject = (ObjectLibrary.BusinessObjects.Project)parameters[0].ObjectValue;

                    if (parameterValueObject != null)
                    {
                        selectStoredProcedureObject = ProjectWriterBase.CreateFindProjectStoredProcedure(parameterValueObject);
                    }

                    if (selectStoredProcedureObject != null)
                    {
                        businessObject = this.DataManager.ProjectManager.FindProject(selectStoredProcedureObject, dataConnector);

                        // ObjectValue is set only to a found Project, so a caller that tests it
                        // with an as-cast gets null when there is no match.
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

            // A default object here means a non-Project parameter, a null procedure or no project
            // found; callers cannot tell these apart.
            return polymorphicObject;
        }

        /// <summary>
        /// IntegerValue carries the new id from InsertProject.
        /// </summary>
        internal PolymorphicObject InsertProject(PolymorphicObjectCollection parameters, DataConnector dataConnector)
        {
            PolymorphicObject polymorphicObject = new PolymorphicObject();
            ObjectLibrary.BusinessObjects.Project businessObject = null;
            DataAccessComponent.StoredProcedureManager.InsertProcedures.InsertProjectStoredProcedure insertStoredProcedureObject;

            if (dataConnector != null && dataConnector.Connected)
            {
                // It is assigned before the branches so that the null test below compiles when the
                // Project check fails.
                insertStoredProcedureObject = null;

                if (parameters[0].ObjectValue as ObjectLibrary.BusinessObjects.Project != null)
                {
                    businessObject = (ObjectLibrary.BusinessObjects.Project)parameters[0].ObjectValue;

                    if (businessObject != null)
                    {
                        insertStoredProcedureObject = ProjectWriterBase.CreateInsertProjectStoredProcedure(businessObject);
                    }

                    if (insertStoredProcedureObject != null)
                    {
                        // When this line is skipped, IntegerValue keeps its -1 default, so a
                        // caller reading IntegerValue cannot tell a skipped insert from one that
                        // returned -1.
                        polymorphicObject.IntegerValue = this.DataManager.ProjectManager.InsertProject(insertStoredProcedureObject, dataConnector);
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
        internal PolymorphicObject UpdateProject(PolymorphicObjectCollection parameters, DataConnector dataConnector)
        {
            PolymorphicObject polymorphicObject = new PolymorphicObject();
            ObjectLibrary.BusinessObjects.Project businessObject = null;
            DataAccessComponent.StoredProcedureManager.UpdateProcedures.UpdateProjectStoredProcedure updateStoredProcedureObject;

            if (dataConnector != null && dataConnector.Connected)
            {
                updateStoredProcedureObject = null;

                if (parameters[0].ObjectValue as ObjectLibrary.BusinessObjects.Project != null)
                {
                    businessObject = (ObjectLibrary.BusinessObjects.Project)parameters[0].ObjectValue;

                    if (businessObject != null)
                    {
                        updateStoredProcedureObject = ProjectWriterBase.CreateUpdateProjectStoredProcedure(businessObject);
                    }

                    if (updateStoredProcedureObject != null)
                    {
                        bool result = this.DataManager.ProjectManager.UpdateProject(updateStoredProcedureObject, dataConnector);

                        // Boolean is created only when ProjectManager was called, so a null
                        // Boolean means no update was attempted, while False means it ran and
                        // reported failure.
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
        public DataManager DataManager
        {
            get { return dataManager; }
            set { dataManager = value; }
        }
        #endregion
    }
}
