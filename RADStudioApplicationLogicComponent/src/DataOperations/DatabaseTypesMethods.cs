/*
 * Runs the database side of DatabaseTypes operations. Each method takes its argument from
 * parameters[0].ObjectValue, builds a stored procedure through DatabaseTypesWriterBase, runs it
 * through DataManager.DatabaseTypesManager on the given DataConnector, and packs the outcome into
 * a new PolymorphicObject. Delete and Update report a NullableBoolean, Find and FetchAll set
 * ObjectValue, and Insert sets IntegerValue. Each method throws when the connector is null or not
 * connected. Apart from FetchAll, a wrong-typed argument or a null procedure returns the
 * PolymorphicObject with nothing set. DataManager is read only after a procedure has been built.
 */
using System;
using RADStudioApplicationLogicComponent.DataBridge;
using RADStudioApplicationLogicComponent.Controllers;
using DataAccessComponent.DataManager;
using DataAccessComponent.DataManager.Writers;
using DataAccessComponent.StoredProcedureManager.DeleteProcedures;
using DataAccessComponent.StoredProcedureManager.FetchProcedures;
using DataAccessComponent.StoredProcedureManager.InsertProcedures;
using DataAccessComponent.StoredProcedureManager.UpdateProcedures;
using ObjectLibrary.BusinessObjects;

namespace RADStudioApplicationLogicComponent.DataOperations
{
	public class DatabaseTypesMethods
	{
		private DataManager dataManager;
		
		public DatabaseTypesMethods(DataManager dataManagerArg)
		{
			this.DataManager = dataManagerArg;
		}
		
		/// <summary>
		/// A first parameter that is not a DatabaseTypes, or a null procedure from the writer,
		/// returns obj with Boolean still unset. A caller that tests Boolean for null can tell this
		/// apart from a delete that ran and returned false.
		/// </summary>
		internal PolymorphicObject DeleteDatabaseTypes(PolymorphicObjectCollection parameters, DataConnector	dataConnector)
		{
			PolymorphicObject obj = new PolymorphicObject();
			if (dataConnector != null && dataConnector.Connected)
			{
				DeleteDatabaseTypesStoredProcedure procedure = null;
				
				// The as-check already excludes null, so the null test that follows always passes.
				if (parameters[0].ObjectValue as DatabaseTypes != null)
				{
					DatabaseTypes parameter = (DatabaseTypes)parameters[0].ObjectValue;
					if (parameter != null)
					{
						procedure = DatabaseTypesWriterBase.CreateDeleteDatabaseTypesStoredProcedure(parameter);
					}
				}
				if (procedure != null)
				{
					bool deleted = DataManager.DatabaseTypesManager.DeleteDatabaseTypes(procedure, dataConnector);
					// Boolean is created only after the manager has been called, so its presence
					// shows that the delete actually ran.
					obj.Boolean = new NullableBoolean();
					if (deleted)
					{
						obj.Boolean.Value = NullableBooleanEnum.True;
					}
					else
					{
						obj.Boolean.Value = NullableBooleanEnum.False;
					}
				}
			}
			else
			{
				// For a null or disconnected connector the caller gets this exception instead of a
				// PolymorphicObject.
				throw new Exception("The database connection is not available.");
			}	
			return obj;
		}
		
		/// <summary>
		/// A missing or wrong-typed first parameter is passed to the writer as a null filter
		/// instead of returning early. The exception below is thrown both when the connector is
		/// unavailable and when a connected call gets no procedure from the writer.
		/// </summary>
		internal PolymorphicObject FetchAll(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject obj = new PolymorphicObject();
			DatabaseTypesCollection returnValue = null;
			FetchAllDatabaseTypesStoredProcedure procedure = null;
			if (dataConnector != null && dataConnector.Connected)
			{
				DatabaseTypes procParameter = null;
				
				if (parameters[0].ObjectValue as DatabaseTypes != null)
				{
					procParameter = (DatabaseTypes)parameters[0].ObjectValue;
				}
				procedure = DatabaseTypesWriterBase.CreateFetchAllDatabaseTypesStoredProcedure(procParameter);
			}
			if (procedure != null)
			{
				returnValue = DataManager.DatabaseTypesManager.FetchAllDatabaseTypes(procedure, dataConnector);
				// A null collection from the manager leaves ObjectValue unset instead of storing
				// null.
				if (returnValue != null)
				{
					obj.ObjectValue = returnValue;
				}
			}
			else
			{
				throw new Exception("The database connection is not available.");
			}
			return obj;
		}
		
		/// <summary>
		/// Throws when the connector is null or not connected; a first parameter of another type
		/// leaves ObjectValue unset.
		/// </summary>
		internal PolymorphicObject FindDatabaseTypes(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject obj = new PolymorphicObject();
			DatabaseTypes retObj = null;
			if (dataConnector != null && dataConnector.Connected)
			{
				FindDatabaseTypesStoredProcedure procedure = null;
				
				if (parameters[0].ObjectValue as DatabaseTypes != null)
				{
					DatabaseTypes parameter = (DatabaseTypes)parameters[0].ObjectValue;
					if (parameter != null)
					{
						procedure = DatabaseTypesWriterBase.CreateFindDatabaseTypesStoredProcedure(parameter);
					}
					if (procedure != null)
					{
						// ObjectValue is set only for a non-null match, so a miss and a
						// wrong-typed argument both return an empty PolymorphicObject.
						retObj = DataManager.DatabaseTypesManager.FindDatabaseTypes(procedure, dataConnector);
						if (retObj != null)
						{
							obj.ObjectValue = retObj;
						}
					}
				}
			}
			else
			{
				throw new Exception("The database connection is not available.");
			}
			return obj;
		}
		
		/// <summary>
		/// Throws when the connector is null or not connected. An empty result leaves
		/// IntegerValue unset, and the caller reads it as the inserted id.
		/// </summary>
		internal PolymorphicObject InsertDatabaseTypes(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject obj = new PolymorphicObject();
			DatabaseTypes parameter = null;
			InsertDatabaseTypesStoredProcedure procedure = null;
			if (dataConnector != null && dataConnector.Connected)
			{
				if (parameters[0].ObjectValue as DatabaseTypes != null)
				{
					parameter = (DatabaseTypes)parameters[0].ObjectValue;
					if (parameter != null)
					{
						procedure = DatabaseTypesWriterBase.CreateInsertDatabaseTypesStoredProcedure(parameter);
					}
					if (procedure != null)
					{
						// The manager's return value is stored as it comes back, with no check
						// here that it is a positive id.
						obj.IntegerValue = DataManager.DatabaseTypesManager.InsertDatabaseTypes(procedure, dataConnector);
					}
				}
			}
			else
			{
				throw new Exception("The database connection is not available.");
			}
			return obj;
		}
		
		/// <summary>
		/// Throws when the connector is null or not connected. If the argument is not a
		/// DatabaseTypes, the returned object has no Boolean set.
		/// </summary>
		internal PolymorphicObject UpdateDatabaseTypes(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject obj = new PolymorphicObject();
			DatabaseTypes parameter = null;
			if (dataConnector != null && dataConnector.Connected)
			{
				UpdateDatabaseTypesStoredProcedure procedure = null;
				
				if (parameters[0].ObjectValue as DatabaseTypes != null)
				{
					parameter = (DatabaseTypes)parameters[0].ObjectValue;
					if (parameter != null)
					{
						procedure = DatabaseTypesWriterBase.CreateUpdateDatabaseTypesStoredProcedure(parameter);
					}
					if (procedure != null)
					{
						bool updated = DataManager.DatabaseTypesManager.UpdateDatabaseTypes(procedure, dataConnector);
						// The manager's false becomes an explicit False, which differs from the
						// unset Boolean returned when no procedure was built.
						obj.Boolean = new NullableBoolean();
						if (updated)
						{
							obj.Boolean.Value = NullableBooleanEnum.True;
						}
						else
						{
							obj.Boolean.Value = NullableBooleanEnum.False;
						}
					}
				}
			}
			else
			{
				throw new Exception("The database connection is not available.");
			}
			return obj;
		}

		/// <summary>
		/// Every method reads this after building a procedure, so replacing it affects only later
		/// calls on the same instance.
		/// </summary>
		public DataManager DataManager
		{
			get { return dataManager; }
			set { dataManager = value; }
		}
	}
}
