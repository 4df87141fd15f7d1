/*
 * Offers delete, fetch-all, find, insert, update and save for Login records. Each operation wraps
 * the Login in a one-item parameter list and binds the matching LoginMethods operation of the data
 * bridge to a DataOperationMethod. It hands both to DataBridge.PerformDataOperation with a method
 * and namespace name used for logging, then unpacks the returned PolymorphicObject. Delete and
 * Update read a NullableBooleanEnum, Insert an integer and the other operations an object. Because
 * failures are caught, callers only ever see a default: false, null or -1.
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
	/// Routes Login requests through the data bridge; every operation catches and logs its errors.
	/// </summary>
	public class LoginController
	{
		private ErrorHandler errorProcessor;
		private ApplicationController appController;
		
		public LoginController(ErrorHandler errorProcessorArg, ApplicationController appControllerArg)
		{
			this.ErrorProcessor = errorProcessorArg;
			this.AppController = appControllerArg;
		}
		
		/// <summary>
		/// The Login goes in as the only item, at index 0; FetchAll calls this even with a null
		/// Login, so the list then holds one parameter whose value is null.
		/// </summary>
		private PolymorphicObjectCollection CreateLoginParameter(Login login)
		{
			PolymorphicObjectCollection parameters = new PolymorphicObjectCollection();
			PolymorphicObject parameter = new PolymorphicObject();
			parameter.ObjectValue = login;
			parameters.Add(parameter);
			
			return parameters;
		}
		
		public bool Delete(Login tempLogin)
		{
			bool Deleted = false;
			// The logged method name here is DeleteLogin, while the other operations log their own
			// short names such as Find or Update.
			string methodName = "DeleteLogin";
			string namespaceName = "RADStudioApplicationLogicComponent.Controllers";
			try
			{
				if (tempLogin != null)
				{
					// Building the delegate reads AppController.DataBridge.DataOperations; a null
					// anywhere in that chain throws inside the try and is logged like a data
					// error.
					ApplicationController.DataOperationMethod method = new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.LoginMethods.DeleteLogin);
					PolymorphicObjectCollection parameters = CreateLoginParameter(tempLogin);
					PolymorphicObject obj = AppController.DataBridge.PerformDataOperation(methodName, namespaceName, method, parameters);
					// A null result, a null Boolean or any value other than True all leave Deleted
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
				// Without an ErrorProcessor nothing records the exception, and the caller gets
				// only the false result.
				if (ErrorProcessor != null)
				{
					ErrorProcessor.LogError(methodName, namespaceName, e);
		    	}
			}
			return Deleted;
		}
		
		public LoginCollection FetchAll(Login tempLogin)
		{
			LoginCollection collection = null;
			string methodName = "FetchAll";
			string namespaceName = "RADStudioApplicationLogicComponent.Controllers";
			try
			{
				// FetchAll has no null check on its argument, so a null tempLogin is still sent to
				// the data operation.
				ApplicationController.DataOperationMethod method = new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.LoginMethods.FetchAll);
				PolymorphicObjectCollection parameters = CreateLoginParameter(tempLogin);
				PolymorphicObject obj = AppController.DataBridge.PerformDataOperation(methodName, namespaceName, method, parameters);
				// The as-test rejects a null ObjectValue or one of another type, so the method
				// returns null instead of failing on the cast.
				if (obj != null && obj.ObjectValue as LoginCollection != null)
				{
					collection = (LoginCollection)obj.ObjectValue;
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
		
		public Login Find(Login tempLogin)
		{
			Login Login = null;
			string methodName = "Find";
			string namespaceName = "RADStudioApplicationLogicComponent.Controllers";
			try
			{
				// A null argument skips the data call and returns null without logging anything.
				if (tempLogin != null)
				{
					ApplicationController.DataOperationMethod method = new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.LoginMethods.FindLogin);
					PolymorphicObjectCollection parameters = CreateLoginParameter(tempLogin);
					PolymorphicObject obj = AppController.DataBridge.PerformDataOperation(methodName, namespaceName, method, parameters);
					// Any object that is not a Login leaves the result null.
					if (obj != null && obj.ObjectValue as Login != null)
					{
						Login = (Login)obj.ObjectValue;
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
			return Login;
		}
		
		/// <summary>
		/// Returns -1 when nothing was inserted.
		/// </summary>
		public int Insert(Login login)
		{
			int insertedID = -1;
			string methodName = "Insert";
			string namespaceName = "RADStudioApplicationLogicComponent.Controllers";
			try
			{
				// A null login returns -1 without calling the data layer.
				if (login != null)
				{
					ApplicationController.DataOperationMethod method = new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.LoginMethods.InsertLogin);
					PolymorphicObjectCollection parameters = CreateLoginParameter(login);
					PolymorphicObject obj = AppController.DataBridge.PerformDataOperation(methodName, namespaceName, method, parameters);
					if (obj != null)
					{
						// IntegerValue is returned as is, so -1 marks only an exception, a null
						// login or a null result; Save treats any value below 1 as a failed
						// insert.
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
		public bool Save(ref Login login)
		{
			// The login is never reassigned here; the caller sees the new key because
			// UpdateIdentity changes the same object that was passed in.
			bool Saved = false;
			if (login != null)
			{
				// IsNew is a key below 1, so a Login with key 0 is inserted and one with key 7 is
				// updated.
				if (login.IsNew)
				{
					int id = Insert(login);
					// Example: Insert returning 42 gives the Login key 42, IsNew becomes false and
					// Save returns true; a return of 0 or -1 leaves the Login new and Save returns
					// false.
					if (id > 0)
					{
						login.UpdateIdentity(id);
						Saved = true;
					}
				}
				else
				{
					// An existing record goes straight to Update; this method does not check its
					// key against the store.
					Saved = Update(login);	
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
		
		public bool Update(Login login)
		{
			bool Updated = false;
			string methodName = "Update";
			string namespaceName = "RADStudioApplicationLogicComponent.Controllers";
			try
			{
				if (login != null)
				{
					ApplicationController.DataOperationMethod method = new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.LoginMethods.UpdateLogin);
					PolymorphicObjectCollection parameters = CreateLoginParameter(login);
					PolymorphicObject obj = AppController.DataBridge.PerformDataOperation(methodName, namespaceName, method, parameters);
					// As with Delete, only a non-null result whose Boolean is True counts as
					// updated.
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
