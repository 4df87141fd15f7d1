/*
 * Offers find, insert, update and save for Project records through the shared data bridge; there
 * is no delete or fetch-all here. Each call packs the Project into a single-item parameter list,
 * binds a ProjectMethods operation as a DataOperationMethod and runs it through
 * DataBridge.PerformDataOperation. Find unpacks an object, Update a NullableBooleanEnum and Insert
 * an integer key. Exceptions are caught and handed to ErrorProcessor when it is set, so callers
 * get null, false or -1 instead.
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
	/// Routes Project requests through the data bridge; every operation catches and logs its errors.
	/// </summary>
	public class ProjectController
	{
		private ErrorHandler errorProcessor;
		private ApplicationController appController;
		
		public ProjectController(ErrorHandler errorProcessorArg, ApplicationController appControllerArg)
		{
			this.ErrorProcessor = errorProcessorArg;
			this.AppController = appControllerArg;
		}
		
		/// <summary>
		/// The Project sits alone at index 0 of the list; the bound data operation receives it from
		/// there.
		/// </summary>
		private PolymorphicObjectCollection CreateProjectParameter(Project project)
		{
			PolymorphicObjectCollection parameters = new PolymorphicObjectCollection();
			PolymorphicObject parameter = new PolymorphicObject();
			parameter.ObjectValue = project;
			parameters.Add(parameter);
			
			return parameters;
		}
		
		public Project Find(Project tempProject)
		{
			Project Project = null;
			string methodName = "Find";
			string namespaceName = "RADStudioApplicationLogicComponent.Controllers";
			try
			{
				// A null Project skips the data call and returns null without logging.
				if (tempProject != null)
				{
					// Reading AppController.DataBridge.DataOperations to build the delegate can
					// throw when any link is null; that is caught and logged below like a data
					// failure.
					ApplicationController.DataOperationMethod method = new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.ProjectMethods.FindProject);
					PolymorphicObjectCollection parameters = CreateProjectParameter(tempProject);
					PolymorphicObject obj = AppController.DataBridge.PerformDataOperation(methodName, namespaceName, method, parameters);
					// The as-test turns a null ObjectValue or a value of another type into a null
					// result instead of a cast exception.
					if (obj != null && obj.ObjectValue as Project != null)
					{
						Project = (Project)obj.ObjectValue;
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
			return Project;
		}
		
		/// <summary>
		/// Returns -1 when nothing was inserted.
		/// </summary>
		public int Insert(Project project)
		{
			int insertedID = -1;
			string methodName = "Insert";
			string namespaceName = "RADStudioApplicationLogicComponent.Controllers";
			try
			{
				// A null project returns -1 with no data call.
				if (project != null)
				{
					ApplicationController.DataOperationMethod method = new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.ProjectMethods.InsertProject);
					PolymorphicObjectCollection parameters = CreateProjectParameter(project);
					PolymorphicObject obj = AppController.DataBridge.PerformDataOperation(methodName, namespaceName, method, parameters);
					if (obj != null)
					{
						// Whatever integer the data layer returns is passed on unchanged; only the
						// method's own defaults produce -1.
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
		public bool Save(ref Project project)
		{
			// No try block is needed here: Insert and Update catch their own failures and report
			// them as -1 or false.
			bool Saved = false;
			if (project != null)
			{
				if (project.IsNew)
				{
					int id = Insert(project);
					// Example: an insert returning 15 sets the key to 15 and Save returns true; 0
					// or -1 leaves the Project new and unsaved.
					if (id > 0)
					{
						project.UpdateIdentity(id);
						Saved = true;
					}
				}
				else
				{
					// An already-stored Project is sent straight to Update, whose Boolean result
					// becomes Save's result.
					Saved = Update(project);	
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
		
		public bool Update(Project project)
		{
			bool Updated = false;
			string methodName = "Update";
			string namespaceName = "RADStudioApplicationLogicComponent.Controllers";
			try
			{
				// A null project returns false without logging.
				if (project != null)
				{
					ApplicationController.DataOperationMethod method = new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.ProjectMethods.UpdateProject);
					PolymorphicObjectCollection parameters = CreateProjectParameter(project);
					PolymorphicObject obj = AppController.DataBridge.PerformDataOperation(methodName, namespaceName, method, parameters);
					// Only a result whose Boolean is present and equal to True counts; anything
					// else leaves Updated false.
					if (obj != null && obj.Boolean != null)
					{
						if (obj.Boolean.Value == NullableBooleanEnum.True)
							Updated = true;
					}
				}
			}
			catch (Exception e)
			{	
				// With no ErrorProcessor set, the exception is not recorded anywhere and only the
				// false return shows the failure.
				if (ErrorProcessor != null)
				{
					ErrorProcessor.LogError(methodName, namespaceName, e);
			    }
			}
			return Updated;
		}
	}
}
