/*
 * Builds and holds one instance of each of ten domain controllers and hands them all the same
 * error handler and application controller. The constructor stores those two shared dependencies
 * first and only then calls Init. Init reads them back through the properties, so the order
 * matters: swapped round, every controller would be built with null. All references stay reachable
 * and replaceable through public read/write properties.
 */
namespace RADStudioApplicationLogicComponent.Controllers {
	public class ControllerManager	{
		private ApplicationController appController;
		private RADStudioApplicationLogicComponent.Logging.ErrorHandler errorProcessor;
		private DatabasesController databasesController;
		private DatabaseTypesController databasetypesController;
		private FieldsController fieldsController;
		private LoginController loginController;
		private ProjectController projectController;
		private ProjectDefaultsController projectdefaultsController;
		private ProjectReferencesController projectreferencesController;
		private ReferencesSetsController referencessetsController;
		private TablesController tablesController;
		private TaskController taskController;
		/// <summary>
		/// Both arguments are stored before Init runs, because Init passes ErrorProcessor and
		/// AppController to every controller it creates. A null argument is not rejected here; it
		/// is simply handed on to all ten controllers.
		/// </summary>
		public ControllerManager(
			RADStudioApplicationLogicComponent.Logging.ErrorHandler errorProcessorArg,
			ApplicationController appControllerArg)
		{
			ErrorProcessor = errorProcessorArg;
			AppController = appControllerArg;
			Init();
		}
		/// <summary>
		/// Each controller gets the same pair of references, so all of them report through one
		/// error handler and share one application controller. Calling this again would replace
		/// every controller with a fresh instance and drop any state the old ones held.
		/// </summary>
		private void Init()
		{
			this.DatabasesController = new DatabasesController(ErrorProcessor, AppController);
			this.DatabaseTypesController = new DatabaseTypesController(ErrorProcessor, AppController);
			this.FieldsController = new FieldsController(ErrorProcessor, AppController);
			this.LoginController = new LoginController(ErrorProcessor, AppController);
			this.ProjectController = new ProjectController(ErrorProcessor, AppController);
			this.ProjectDefaultsController = new ProjectDefaultsController(ErrorProcessor, AppController);
			this.ProjectReferencesController = new ProjectReferencesController(ErrorProcessor, AppController);
			this.ReferencesSetsController = new ReferencesSetsController(ErrorProcessor, AppController);
			this.TablesController = new TablesController(ErrorProcessor, AppController);
			this.TaskController = new TaskController(ErrorProcessor, AppController);
		}
		/// <summary>
		/// Setting this after construction changes only the manager's own field. The controllers
		/// already built keep the application controller they were constructed with.
		/// </summary>
		public ApplicationController AppController
		{
			get { return appController; }
			set { appController = value; }
		}
		/// <summary>
		/// Like AppController, reassigning this later does not change the error handler the
		/// existing controllers were given.
		/// </summary>
		public RADStudioApplicationLogicComponent.Logging.ErrorHandler ErrorProcessor
		{
			get { return errorProcessor; }
			set { errorProcessor = value; }
		}
		/// <summary>
		/// The controller properties are public setters, so a caller can swap one controller for
		/// another. The swap is visible only to code that reaches controllers through this manager.
		/// </summary>
		public DatabasesController DatabasesController
		{
			get { return databasesController; }
			set { databasesController = value; }
		}
		public DatabaseTypesController DatabaseTypesController
		{
			get { return databasetypesController; }
			set { databasetypesController = value; }
		}
		public FieldsController FieldsController
		{
			get { return fieldsController; }
			set { fieldsController = value; }
		}
		public LoginController LoginController
		{
			get { return loginController; }
			set { loginController = value; }
		}
		public ProjectController ProjectController
		{
			get { return projectController; }
			set { projectController = value; }
		}
		public ProjectDefaultsController ProjectDefaultsController
		{
			get { return projectdefaultsController; }
			set { projectdefaultsController = value; }
		}
		public ProjectReferencesController ProjectReferencesController
		{
			get { return projectreferencesController; }
			set { projectreferencesController = value; }
		}
		public ReferencesSetsController ReferencesSetsController
		{
			get { return referencessetsController; }
			set { referencessetsController = value; }
		}
		public TablesController TablesController
		{
			get { return tablesController; }
			set { tablesController = value; }
		}
		public TaskController TaskController
		{
			get { return taskController; }
			set { taskController = value; }
		}
	}
}
