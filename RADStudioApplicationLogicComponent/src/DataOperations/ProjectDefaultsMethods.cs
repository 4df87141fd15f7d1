/*
 * Turns generic parameter collections into ProjectDefaults stored-procedure calls. Each internal
 * method takes a ProjectDefaults from the first PolymorphicObject in the collection and asks
 * ProjectDefaultsWriterBase to build the matching procedure object. It then runs that object
 * through DataManager.ProjectDefaultsManager on the supplied connector and wraps the outcome in a
 * new PolymorphicObject. Results land in different slots: Boolean for delete and update,
 * IntegerValue for insert, ObjectValue for find and fetch-all. All five methods throw when the
 * connector is null or not connected. Apart from FetchAll, a first parameter that is not a
 * ProjectDefaults yields an empty result instead of an error.
 */
using System;
using RADStudioApplicationLogicComponent.DataBridge;
using ObjectLibrary.BusinessObjects;
using DataAccessComponent.DataManager;
using DataAccessComponent.StoredProcedureManager.FetchProcedures;
using DataAccessComponent.StoredProcedureManager.InsertProcedures;
using DataAccessComponent.StoredProcedureManager.UpdateProcedures;
using DataAccessComponent.StoredProcedureManager.DeleteProcedures;

using DataAccessComponent.DataManager.Writers;

namespace RADStudioApplicationLogicComponent.DataOperations {
	public class ProjectDefaultsMethods {
		/// <summary>
		/// Backing field for DataManager; every operation below goes through its
		/// ProjectDefaultsManager, so it must be set before any call.
		/// </summary>
		private DataAccessComponent.DataManager.DataManager dataManager;

		public ProjectDefaultsMethods(DataAccessComponent.DataManager.DataManager dataManagerArg) {
			DataManager = dataManagerArg;
		}
		/// <summary>
		/// Reports success as a NullableBoolean: True or False, taken from the manager's bool. If
		/// the first parameter is not a ProjectDefaults, no procedure runs and Boolean is never
		/// assigned.
		/// </summary>
		internal PolymorphicObject DeleteProjectDefaults (PolymorphicObjectCollection parameters, DataConnector dataConnector) {
			PolymorphicObject returnValue = new PolymorphicObject();

			if (dataConnector!=null  &&  dataConnector.Connected) {
				DeleteProjectDefaultsStoredProcedure sqlStatement = null;

				// The `as` test rejects both a wrong type and a null ObjectValue, so only a real
				// ProjectDefaults reaches the writer.
				if (parameters[0].ObjectValue as ProjectDefaults!=null) {
					ProjectDefaults paraValue0 = (ProjectDefaults)parameters[0].ObjectValue;
					if (paraValue0!=null) {
						sqlStatement = ProjectDefaultsWriterBase.CreateDeleteProjectDefaultsStoredProcedure(paraValue0);
					}
				}
				if (sqlStatement != null) {
					System.Boolean dataManagerReturnValue = DataManager.ProjectDefaultsManager.DeleteProjectDefaults(sqlStatement, dataConnector);
					// A fresh NullableBoolean is created only on this path. Callers can therefore
					// tell a run procedure from a skipped one by whether Boolean was assigned.
					returnValue.Boolean = new RADStudioApplicationLogicComponent.DataBridge.NullableBoolean();
					if (dataManagerReturnValue) {
						returnValue.Boolean.Value = RADStudioApplicationLogicComponent.DataBridge.NullableBooleanEnum.True;
					} else {
						returnValue.Boolean.Value = RADStudioApplicationLogicComponent.DataBridge.NullableBooleanEnum.False;
					}
				}
			} else {
				throw new System.Exception("The database connection is not available.");
			}	
			return returnValue;
		}	
		/// <summary>
		/// Unlike the other methods, a non-ProjectDefaults first parameter does not stop this one.
		/// paraValue0 stays null and is passed to the writer as the filter argument.
		/// </summary>
		internal PolymorphicObject FetchAll (PolymorphicObjectCollection parameters, DataConnector dataConnector) {
			PolymorphicObject returnValue = new PolymorphicObject();
			ProjectDefaultsCollection projectdefaultsReturnValue = null;
			FetchAllProjectDefaultsStoredProcedure sqlStatement = null;

			if (dataConnector != null  &&  dataConnector.Connected) {
				ProjectDefaults paraValue0 = null;
				if (parameters[0].ObjectValue as ProjectDefaults!=null) {
					paraValue0 = (ProjectDefaults)parameters[0].ObjectValue;
				}
				sqlStatement = ProjectDefaultsWriterBase.CreateFetchAllProjectDefaultsStoredProcedure(paraValue0);
			}
			// This check covers two cases with the same message: a missing connection, and a
			// writer that returned no statement.
			if (sqlStatement != null) {
				projectdefaultsReturnValue = DataManager.ProjectDefaultsManager.FetchAllProjectDefaults(sqlStatement, dataConnector);
				// A null collection from the manager leaves ObjectValue unassigned rather than
				// explicitly null.
				if (projectdefaultsReturnValue!=null) {
					returnValue.ObjectValue = projectdefaultsReturnValue;
				}
			} else {
				throw new System.Exception("The database connection is not available.");
			}
			return returnValue;
		}	
		/// <summary>
		/// On success ObjectValue holds the single ProjectDefaults found. It stays unassigned when
		/// the argument has the wrong type or the manager returns null, so callers must check it
		/// before casting.
		/// </summary>
		internal PolymorphicObject FindProjectDefaults (PolymorphicObjectCollection parameters, DataConnector dataConnector) {
			PolymorphicObject returnValue = new PolymorphicObject();
			ProjectDefaults projectdefaultsReturnValue = null;

			if (dataConnector != null  &&  dataConnector.Connected) {
				FindProjectDefaultsStoredProcedure sqlStatement = null;

				if (parameters[0].ObjectValue as ProjectDefaults!=null) {
					ProjectDefaults paraValue0 = (ProjectDefaults)parameters[0].ObjectValue;
					if (paraValue0!=null) {
						sqlStatement = ProjectDefaultsWriterBase.CreateFindProjectDefaultsStoredProcedure(paraValue0);
					}
					if (sqlStatement != null) {
						projectdefaultsReturnValue = DataManager.ProjectDefaultsManager.FindProjectDefaults(sqlStatement, dataConnector);
						if (projectdefaultsReturnValue!=null) {
							returnValue.ObjectValue = projectdefaultsReturnValue;
						}
					}
				}
			} else {
				throw new System.Exception("The database connection is not available.");
			}
			return returnValue;
		}	
		/// <summary>
		/// IntegerValue receives the manager's int return unchanged. It is left unassigned when the
		/// first parameter is not a ProjectDefaults.
		/// </summary>
		internal PolymorphicObject InsertProjectDefaults (PolymorphicObjectCollection parameters, DataConnector dataConnector) {
			PolymorphicObject returnValue = new PolymorphicObject();

				if (dataConnector != null  &&  dataConnector.Connected) {
					InsertProjectDefaultsStoredProcedure sqlStatement = null;

					if (parameters[0].ObjectValue as ProjectDefaults!=null) {
						ProjectDefaults paraValue0 = (ProjectDefaults)parameters[0].ObjectValue;
						if (paraValue0!=null) {
							sqlStatement = ProjectDefaultsWriterBase.CreateInsertProjectDefaultsStoredProcedure(paraValue0);
						}
						if (sqlStatement != null) {
							returnValue.IntegerValue = DataManager.ProjectDefaultsManager.InsertProjectDefaults(sqlStatement, dataConnector);
						}
					}
				} else {
					throw new System.Exception("The database connection is not available.");
				}
			return returnValue;
		}	
		/// <summary>
		/// Follows the same flow as DeleteProjectDefaults: a connection check, then a type check on
		/// parameters[0]. It ends with a NullableBoolean that mirrors the manager's bool result.
		/// </summary>
		internal PolymorphicObject UpdateProjectDefaults (PolymorphicObjectCollection parameters, DataConnector dataConnector) {
			PolymorphicObject returnValue = new PolymorphicObject();

			if (dataConnector != null  &&  dataConnector.Connected) {
				UpdateProjectDefaultsStoredProcedure sqlStatement = null;

				if (parameters[0].ObjectValue as ProjectDefaults!=null) {
					ProjectDefaults paraValue0 = (ProjectDefaults)parameters[0].ObjectValue;
					if (paraValue0!=null) {
						sqlStatement = ProjectDefaultsWriterBase.CreateUpdateProjectDefaultsStoredProcedure(paraValue0);
					}
					if (sqlStatement != null) {
						System.Boolean dataManagerReturnValue = DataManager.ProjectDefaultsManager.UpdateProjectDefaults(sqlStatement, dataConnector);
						returnValue.Boolean = new RADStudioApplicationLogicComponent.DataBridge.NullableBoolean();
						if (dataManagerReturnValue) {
							returnValue.Boolean.Value = RADStudioApplicationLogicComponent.DataBridge.NullableBooleanEnum.True;
						} else {
							returnValue.Boolean.Value = RADStudioApplicationLogicComponent.DataBridge.NullableBooleanEnum.False;
						}
					}
				}
			} else {
				throw new System.Exception("The database connection is not available.");
			}	
			return returnValue;
		}
		/// <summary>
		/// Set by the constructor. If it is null, each method throws a NullReferenceException once
		/// it reaches DataManager.ProjectDefaultsManager.
		/// </summary>
		public DataAccessComponent.DataManager.DataManager DataManager {
			get { return dataManager; }
			set { dataManager = value; }
		}
	}
}
