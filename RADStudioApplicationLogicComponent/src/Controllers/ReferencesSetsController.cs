/*
 * Offers delete, fetch-all, find, insert, update and save for ReferencesSets records. Every
 * operation follows the same path: wrap the record in a one-item parameter list and bind a
 * ReferencesSetsMethods operation as a DataOperationMethod. It then runs that through
 * DataBridge.PerformDataOperation with a method name and namespace for logging and unpacks the
 * returned PolymorphicObject. Delete and Update read a NullableBooleanEnum, Insert an integer key,
 * and Find and FetchAll an object checked by type. Caught failures leave the default result,
 * false, null or -1, so a caller cannot tell a failed data call from a record that was not found.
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
	/// Routes ReferencesSets requests through the data bridge; every operation catches and logs its errors.
	/// </summary>
	public class ReferencesSetsController
	{
		private ErrorHandler errorProcessor;
		private ApplicationController appController;
		
		public ReferencesSetsController(ErrorHandler errorProcessorArg, ApplicationController appControllerArg)
		{
			this.ErrorProcessor = errorProcessorArg;
			this.AppController = appControllerArg;
		}
		
		/// <summary>
		/// The record sits alone at index 0; FetchAll calls this even with null, which yields a
		/// one-item list holding a null value.
		/// </summary>
		private PolymorphicObjectCollection CreateReferencesSetsParameter(ReferencesSets referencesSets)
		{
			PolymorphicObjectCollection parameters = new PolymorphicObjectCollection();
			PolymorphicObject parameter = new PolymorphicObject();
			parameter.ObjectValue = referencesSets;
			parameters.Add(parameter);
			
			return parameters;
		}
		
		public bool Delete(ReferencesSets tempReferencesSets)
		{
			bool Deleted = false;
			// The logged name here is DeleteReferencesSets, unlike the short names Find, Insert
			// and Update used by the other operations.
			string methodName = "DeleteReferencesSets";
			string namespaceName = "RADStudioApplicationLogicComponent.Controllers";
			try
			{
				// A null record skips the data call and returns false without logging.
				if (tempReferencesSets != null)
				{
					// Building the delegate dereferences AppController, DataBridge and
					// DataOperations; a null in that chain throws inside the try and is logged
					// like a data error.
					ApplicationController.DataOperationMethod method = new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.ReferencesSetsMethods.DeleteReferencesSets);
					PolymorphicObjectCollection parameters = CreateReferencesSetsParameter(tempReferencesSets);
					PolymorphicObject obj = AppController.DataBridge.PerformDataOperation(methodName, namespaceName, method, parameters);
					// A null result, a null Boolean or any value besides True all leave Deleted
					// false.
					if (obj != null && obj.Boolean != null)
					{
						if (obj.Boolean.Value == NullableBooleanEnum.True)
							Deleted = true;
					}
				}
			}
			catch (Exception e)
			{	
				// When no ErrorProcessor is set, the exception is not recorded and only the false
				// result remains.
				if (ErrorProcessor != null)
				{
					ErrorProcessor.LogError(methodName, namespaceName, e);
		    	}
			}
			return Deleted;
		}
		
		public ReferencesSetsCollection FetchAll(ReferencesSets tempReferencesSets)
		{
			ReferencesSetsCollection collection = null;
			string methodName = "FetchAll";
			string namespaceName = "RADStudioApplicationLogicComponent.Controllers";
			try
			{
				// No null check guards FetchAll, so a null tempReferencesSets still reaches the
				// data operation as the parameter value.
				ApplicationController.DataOperationMethod method = new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.ReferencesSetsMethods.FetchAll);
				PolymorphicObjectCollection parameters = CreateReferencesSetsParameter(tempReferencesSets);
				PolymorphicObject obj = AppController.DataBridge.PerformDataOperation(methodName, namespaceName, method, parameters);
				// The as-test gives null for a missing result or one of another type instead of
				// throwing on the cast; an empty collection returned by the data layer is still
				// passed on.
				if (obj != null && obj.ObjectValue as ReferencesSetsCollection != null)
				{
					collection = (ReferencesSetsCollection)obj.ObjectValue;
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
		
		public ReferencesSets Find(ReferencesSets tempReferencesSets)
		{
			ReferencesSets ReferencesSets = null;
			string methodName = "Find";
			string namespaceName = "RADStudioApplicationLogicComponent.Controllers";
			try
			{
				// A null argument returns null with no data call and nothing logged.
				if (tempReferencesSets != null)
				{
					ApplicationController.DataOperationMethod method = new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.ReferencesSetsMethods.FindReferencesSets);
					PolymorphicObjectCollection parameters = CreateReferencesSetsParameter(tempReferencesSets);
					PolymorphicObject obj = AppController.DataBridge.PerformDataOperation(methodName, namespaceName, method, parameters);
					// Only an actual ReferencesSets object is accepted; any other value leaves the
					// result null.
					if (obj != null && obj.ObjectValue as ReferencesSets != null)
					{
						ReferencesSets = (ReferencesSets)obj.ObjectValue;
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
			return ReferencesSets;
		}
		
		/// <summary>
		/// Returns -1 when nothing was inserted.
		/// </summary>
		public int Insert(ReferencesSets referencesSets)
		{
			int insertedID = -1;
			string methodName = "Insert";
			string namespaceName = "RADStudioApplicationLogicComponent.Controllers";
			try
			{
				// A null record returns -1 without touching the data layer.
				if (referencesSets != null)
				{
					ApplicationController.DataOperationMethod method = new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.ReferencesSetsMethods.InsertReferencesSets);
					PolymorphicObjectCollection parameters = CreateReferencesSetsParameter(referencesSets);
					PolymorphicObject obj = AppController.DataBridge.PerformDataOperation(methodName, namespaceName, method, parameters);
					if (obj != null)
					{
						// The integer from the result is returned unchanged, so -1 comes only from
						// an exception, a null argument or a null result; Save treats any value
						// below 1 as failure.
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
		public bool Save(ref ReferencesSets referencesSets)
		{
			// Save has no try block of its own; Insert and Update already turn failures into -1 or
			// false.
			bool Saved = false;
			if (referencesSets != null)
			{
				// IsNew means a key below 1, so a record with key 0 is inserted and one with key
				// 12 is updated.
				if (referencesSets.IsNew)
				{
					int id = Insert(referencesSets);
					// Example: Insert returning 8 gives the record key 8, IsNew turns false and
					// Save returns true; a return of 0 or -1 leaves it new and Save returns false.
					if (id > 0)
					{
						// The record is changed in place, which is how the caller's variable sees
						// the new key; the ref parameter itself is never reassigned.
						referencesSets.UpdateIdentity(id);
						Saved = true;
					}
				}
				else
				{
					// A stored record goes straight to Update, and its Boolean outcome becomes
					// Save's result.
					Saved = Update(referencesSets);	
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
		
		public bool Update(ReferencesSets referencesSets)
		{
			bool Updated = false;
			string methodName = "Update";
			string namespaceName = "RADStudioApplicationLogicComponent.Controllers";
			try
			{
				// A null record returns false without a data call.
				if (referencesSets != null)
				{
					ApplicationController.DataOperationMethod method = new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.ReferencesSetsMethods.UpdateReferencesSets);
					PolymorphicObjectCollection parameters = CreateReferencesSetsParameter(referencesSets);
					PolymorphicObject obj = AppController.DataBridge.PerformDataOperation(methodName, namespaceName, method, parameters);
					// Update succeeds only when the result exists and its Boolean is True; a null
					// Boolean or any other value counts as not updated.
					if (obj != null && obj.Boolean != null)
					{
						if (obj.Boolean.Value == NullableBooleanEnum.True)
							Updated = true;
					}
				}
			}
			catch (Exception e)
			{	
				// Without an ErrorProcessor the exception is dropped, and the caller sees only
				// false.
				if (ErrorProcessor != null)
				{
					ErrorProcessor.LogError(methodName, namespaceName, e);
			    }
			}
			return Updated;
		}
	}
}
