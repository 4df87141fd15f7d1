/*
 * Wraps each create, read, update and delete request for a Tables object in a one-element
 * PolymorphicObjectCollection. It passes that collection, with a delegate to the matching
 * TablesMethods operation, to AppController.DataBridge.PerformDataOperation. The returned
 * PolymorphicObject is unpacked by operation: a tri-state Boolean for Delete and Update,
 * ObjectValue for Find and FetchAll, and IntegerValue for Insert. Any exception is caught, handed
 * to ErrorProcessor when one is set, and turned into a default result of false, null or -1, so
 * callers learn of failure only through the return value. Save chooses Insert or Update from
 * IsNew.
 */
using System;
using RADStudioApplicationLogicComponent.Controllers;
using RADStudioApplicationLogicComponent.DataBridge;
using RADStudioApplicationLogicComponent.DataOperations;
using RADStudioApplicationLogicComponent.Logging;
using ObjectLibrary.BusinessObjects;

namespace RADStudioApplicationLogicComponent.Controllers
{
	public class TablesController
	{
		private ErrorHandler errorProcessor;
		private ApplicationController appController;
		
		/// <summary>
		/// Both dependencies may be null here. A null AppController shows up later as an exception
		/// that each operation catches and logs, and a null ErrorProcessor means that exception is
		/// dropped with no trace.
		/// </summary>
		public TablesController(ErrorHandler errorProcessorArg, ApplicationController appControllerArg)
		{
			this.ErrorProcessor = errorProcessorArg;
			this.AppController = appControllerArg;
		}
		
		/// <summary>
		/// The Tables object goes into ObjectValue of the single element. This matches how the
		/// operation methods in DatabaseTypesMethods read their argument back from parameters[0].
		/// </summary>
		private PolymorphicObjectCollection CreateTablesParameter(Tables tables)
		{
			PolymorphicObjectCollection parameters = new PolymorphicObjectCollection();
			PolymorphicObject parameter = new PolymorphicObject();
			parameter.ObjectValue = tables;
			parameters.Add(parameter);
			
			return parameters;
		}
		
		public bool Delete(Tables tempTables)
		{
			bool Deleted = false;
			// methodName and namespaceName go to PerformDataOperation and also to LogError, so the
			// same pair identifies the call in both places.
			string methodName = "DeleteTables";
			string namespaceName = "RADStudioApplicationLogicComponent.Controllers";
			try
			{
				if (tempTables != null)
				{
					ApplicationController.DataOperationMethod method = new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.TablesMethods.DeleteTables);
					PolymorphicObjectCollection parameters = CreateTablesParameter(tempTables);
					PolymorphicObject obj = AppController.DataBridge.PerformDataOperation(methodName, namespaceName, method, parameters);
					// Only an explicit True counts as deleted. A missing Boolean, or a Value of
					// False or Null, leaves the result false.
					if (obj != null && obj.Boolean != null)
					{
						if (obj.Boolean.Value == NullableBooleanEnum.True)
							Deleted = true;
					}
				}
			}
			catch (Exception e)
			{	
				// With no ErrorProcessor the exception is discarded and the default false is
				// returned.
				if (ErrorProcessor != null)
				{
					ErrorProcessor.LogError(methodName, namespaceName, e);
		    	}
			}
			return Deleted;
		}
		public TablesCollection FetchAll(Tables tempTables)
		{
			TablesCollection collection = null;
			string methodName = "FetchAll";
			string namespaceName = "RADStudioApplicationLogicComponent.Controllers";
			try
			{
				// tempTables is passed on even when null, because FetchAll has no null check.
				ApplicationController.DataOperationMethod method = new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.TablesMethods.FetchAll);
				PolymorphicObjectCollection parameters = CreateTablesParameter(tempTables);
				PolymorphicObject obj = AppController.DataBridge.PerformDataOperation(methodName, namespaceName, method, parameters);
				// A result whose ObjectValue is not a TablesCollection gives null, the same as a
				// failure or an exception.
				if (obj != null && obj.ObjectValue as TablesCollection != null)
				{
					collection = (TablesCollection)obj.ObjectValue;
				}
			}
			catch (Exception e)
			{	
				if (ErrorProcessor != null)
				{
					ErrorProcessor.LogError(methodName, namespaceName, e);
		    	}
			}
			return collection;
		}
		
		public Tables Find(Tables tempTables)
		{
			Tables Tables = null;
			string methodName = "Find";
			string namespaceName = "RADStudioApplicationLogicComponent.Controllers";
			try
			{
				if (tempTables != null)
				{
					ApplicationController.DataOperationMethod method = new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.TablesMethods.FindTables);
					PolymorphicObjectCollection parameters = CreateTablesParameter(tempTables);
					PolymorphicObject obj = AppController.DataBridge.PerformDataOperation(methodName, namespaceName, method, parameters);
					if (obj != null && obj.ObjectValue as Tables != null)
					{
						Tables = (Tables)obj.ObjectValue;
					}
				}
			}
			catch (Exception e)
			{	
				if (ErrorProcessor != null)
				{
					ErrorProcessor.LogError(methodName, namespaceName, e);
		    	}
			}
			return Tables;
		}
		
		/// <summary>
		/// Returns -1 for a null argument, a null result or an exception. Otherwise it returns
		/// whatever IntegerValue the operation left in the result.
		/// </summary>
		public int Insert(Tables tables)
		{
			int insertedID = -1;
			string methodName = "Insert";
			string namespaceName = "RADStudioApplicationLogicComponent.Controllers";
			try
			{
				if (tables != null)
				{
					ApplicationController.DataOperationMethod method = new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.TablesMethods.InsertTables);
					PolymorphicObjectCollection parameters = CreateTablesParameter(tables);
					PolymorphicObject obj = AppController.DataBridge.PerformDataOperation(methodName, namespaceName, method, parameters);
					if (obj != null)
					{
						insertedID = obj.IntegerValue;
					}
				}
			}
			catch (Exception e)
			{	
				if (ErrorProcessor != null)
				{
					ErrorProcessor.LogError(methodName, namespaceName, e);
		    	}
			}
			return insertedID;
		}
		
		/// <summary>
		/// Example: a new object whose Insert returns 7 gets UpdateIdentity(7) and Save returns
		/// true. An Insert returning 0 or -1 leaves the object unchanged and gives false. Insert
		/// and Update catch their own exceptions, so Save reports failure only by returning false.
		/// </summary>
		public bool Save(ref Tables tables)
		{
			bool Saved = false;
			if (tables != null)
			{
				if (tables.IsNew)
				{
					int id = Insert(tables);
					if (id > 0)
					{
						tables.UpdateIdentity(id);
						Saved = true;
					}
				}
				else
				{
					Saved = Update(tables);	
				}
			}
			return Saved;
		}
		
		public ApplicationController AppController
		{
			get { return appController; }
			set { appController = value; }
		}
		
		public ErrorHandler ErrorProcessor
		{
			get { return errorProcessor; }
			set { errorProcessor = value; }
		}
		
		/// <summary>
		/// Follows the same pattern as Delete: the result is true only when the operation returns a
		/// Boolean whose Value is True.
		/// </summary>
		public bool Update(Tables tables)
		{
			bool Updated = false;
			string methodName = "Update";
			string namespaceName = "RADStudioApplicationLogicComponent.Controllers";
			try
			{
				if (tables != null)
				{
					ApplicationController.DataOperationMethod method = new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.TablesMethods.UpdateTables);
					PolymorphicObjectCollection parameters = CreateTablesParameter(tables);
					PolymorphicObject obj = AppController.DataBridge.PerformDataOperation(methodName, namespaceName, method, parameters);
					if (obj != null && obj.Boolean != null)
					{
						if (obj.Boolean.Value == NullableBooleanEnum.True)
							Updated = true;
					}
				}
			}
			catch (Exception e)
			{	
				if (ErrorProcessor != null)
				{
					ErrorProcessor.LogError(methodName, namespaceName, e);
			    }
			}
			return Updated;
		}
	}
}
