/*
 * Adapts Task operations to the generic data-bridge call. Each public operation wraps its Task in
 * a one-element PolymorphicObjectCollection, binds the matching TaskMethods member of
 * AppController.DataBridge.DataOperations into an ApplicationController.DataOperationMethod
 * delegate, and has DataBridge.PerformDataOperation run it against the DataManager's connector.
 * The returned PolymorphicObject is read through a different channel per operation: Boolean for
 * Delete and Update, ObjectValue for FetchAll and Find, IntegerValue for Insert. Any exception is
 * logged through ErrorProcessor when one is set, and the caller gets the default result instead.
 * Save sits on top and chooses between Insert and Update.
 */
using System;
using RADStudioApplicationLogicComponent.Controllers;
using RADStudioApplicationLogicComponent.DataBridge;
using RADStudioApplicationLogicComponent.DataOperations;
using RADStudioApplicationLogicComponent.Logging;
using ObjectLibrary.BusinessObjects;

namespace RADStudioApplicationLogicComponent.Controllers
{
	/// <summary>
	/// Routes Task requests through the data bridge; every operation catches and logs its errors.
	/// </summary>
	public class TaskController
	{
		/// <summary>
		/// Receives LogError calls from every catch block; when it is null, failures are swallowed
		/// without any log entry.
		/// </summary>
		private ErrorHandler errorProcessor;
		private ApplicationController appController;
		
		public TaskController(ErrorHandler errorProcessorArg, ApplicationController appControllerArg)
		{
			this.ErrorProcessor = errorProcessorArg;
			this.AppController = appControllerArg;
		}
		
		/// <summary>
		/// The one element goes at index 0, and a null task is wrapped as-is, so FetchAll can pass
		/// null here because it has no null check of its own.
		/// </summary>
		private PolymorphicObjectCollection CreateTaskParameter(Task task)
		{
			PolymorphicObjectCollection parameters = new PolymorphicObjectCollection();
			PolymorphicObject parameter = new PolymorphicObject();
			parameter.ObjectValue = task;
			parameters.Add(parameter);
			
			return parameters;
		}
		
		public bool Delete(Task tempTask)
		{
			bool Deleted = false;
			// methodName and namespaceName only label the log entry; PerformDataOperation receives
			// them but does not use them.
			string methodName = "DeleteTask";
			string namespaceName = "RADStudioApplicationLogicComponent.Controllers";
			try
			{
				if (tempTask != null)
				{
					ApplicationController.DataOperationMethod method = new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.TaskMethods.DeleteTask);
					PolymorphicObjectCollection parameters = CreateTaskParameter(tempTask);
					PolymorphicObject obj = AppController.DataBridge.PerformDataOperation(methodName, namespaceName, method, parameters);
					// The result is false unless a Boolean set to True comes back; an unset
					// Boolean, False, a null task or a caught exception all give false.
					if (obj != null && obj.Boolean != null)
					{
						if (obj.Boolean.Value == NullableBooleanEnum.True)
							Deleted = true;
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
			return Deleted;
		}
		
		public TaskCollection FetchAll(Task tempTask)
		{
			TaskCollection collection = null;
			string methodName = "FetchAll";
			string namespaceName = "RADStudioApplicationLogicComponent.Controllers";
			try
			{
				ApplicationController.DataOperationMethod method = new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.TaskMethods.FetchAll);
				PolymorphicObjectCollection parameters = CreateTaskParameter(tempTask);
				PolymorphicObject obj = AppController.DataBridge.PerformDataOperation(methodName, namespaceName, method, parameters);
				// A null return means either no TaskCollection came back or an exception was
				// caught. An empty but non-null collection is still returned.
				if (obj != null && obj.ObjectValue as TaskCollection != null)
				{
					collection = (TaskCollection)obj.ObjectValue;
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
		
		public Task Find(Task tempTask)
		{
			Task Task = null;
			string methodName = "Find";
			string namespaceName = "RADStudioApplicationLogicComponent.Controllers";
			try
			{
				// A null tempTask skips the data bridge entirely and returns null.
				if (tempTask != null)
				{
					ApplicationController.DataOperationMethod method = new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.TaskMethods.FindTask);
					PolymorphicObjectCollection parameters = CreateTaskParameter(tempTask);
					PolymorphicObject obj = AppController.DataBridge.PerformDataOperation(methodName, namespaceName, method, parameters);
					if (obj != null && obj.ObjectValue as Task != null)
					{
						Task = (Task)obj.ObjectValue;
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
			return Task;
		}
		
		/// <summary>
		/// Returns -1 when nothing was inserted.
		/// </summary>
		public int Insert(Task task)
		{
			int insertedID = -1;
			string methodName = "Insert";
			string namespaceName = "RADStudioApplicationLogicComponent.Controllers";
			try
			{
				if (task != null)
				{
					ApplicationController.DataOperationMethod method = new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.TaskMethods.InsertTask);
					PolymorphicObjectCollection parameters = CreateTaskParameter(task);
					PolymorphicObject obj = AppController.DataBridge.PerformDataOperation(methodName, namespaceName, method, parameters);
					// IntegerValue starts at -1 in PolymorphicObject, so an operation that never
					// sets it yields -1 here, just as a null task or a caught exception does.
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
		/// Inserts a new record (and gives it its id) or updates an existing one.
		/// </summary>
		public bool Save(ref Task task)
		{
			bool Saved = false;
			if (task != null)
			{
				if (task.IsNew)
				{
					int id = Insert(task);
					// Only a positive id counts: -1 from a failed Insert, or 0, leaves the
					// identity unchanged and returns false.
					if (id > 0)
					{
						// The new id is written back into the caller's Task object before success
						// is reported.
						task.UpdateIdentity(id);
						Saved = true;
					}
				}
				else
				{
					Saved = Update(task);	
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
		
		public bool Update(Task task)
		{
			bool Updated = false;
			string methodName = "Update";
			string namespaceName = "RADStudioApplicationLogicComponent.Controllers";
			try
			{
				if (task != null)
				{
					ApplicationController.DataOperationMethod method = new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.TaskMethods.UpdateTask);
					PolymorphicObjectCollection parameters = CreateTaskParameter(task);
					PolymorphicObject obj = AppController.DataBridge.PerformDataOperation(methodName, namespaceName, method, parameters);
					// Same rule as Delete: only a Boolean set to True counts as updated.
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
