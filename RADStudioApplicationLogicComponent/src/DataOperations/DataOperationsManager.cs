/*
 * Builds and exposes the per-entity Methods objects that controllers bind into DataOperationMethod
 * delegates. The constructor creates all eight from one DataManager, so their entity managers all
 * come from that one instance. The setters allow any of them to be swapped afterwards.
 */
using DataAccessComponent.DataManager;

namespace RADStudioApplicationLogicComponent.DataOperations
{
    /// <summary>
    /// Holds one Methods object per entity, all made on the same DataManager.
    /// </summary>
    public class DataOperationsManager
    {
        private DatabaseTypesMethods databaseTypesMethods;
        private FieldsMethods fieldsMethods;
        private LoginMethods loginMethods;
        private ProjectMethods projectMethods;
        private ProjectDefaultsMethods projectDefaultsMethods;
        private ReferencesSetsMethods referencesSetsMethods;
        private TablesMethods tablesMethods;
        private TaskMethods taskMethods;

        /// <summary>
        /// LoginMethods and ProjectMethods store a null dataManager without checking it, so the
        /// failure surfaces only when one of their operations reads DataManager.
        /// </summary>
        public DataOperationsManager(DataManager dataManager)
        {
            DatabaseTypesMethods = new DatabaseTypesMethods(dataManager);
            FieldsMethods = new FieldsMethods(dataManager);
            LoginMethods = new LoginMethods(dataManager);
            ProjectMethods = new ProjectMethods(dataManager);
            ProjectDefaultsMethods = new ProjectDefaultsMethods(dataManager);
            ReferencesSetsMethods = new ReferencesSetsMethods(dataManager);
            TablesMethods = new TablesMethods(dataManager);
            TaskMethods = new TaskMethods(dataManager);
        }

        public DatabaseTypesMethods DatabaseTypesMethods
        {
            get { return databaseTypesMethods; }
            set { databaseTypesMethods = value; }
        }

        public FieldsMethods FieldsMethods
        {
            get { return fieldsMethods; }
            set { fieldsMethods = value; }
        }

        /// <summary>
        /// A replacement affects every delegate built afterwards, but not delegates already bound
        /// to the old instance.
        /// </summary>
        public LoginMethods LoginMethods
        {
            get { return loginMethods; }
            set { loginMethods = value; }
        }

        public ProjectMethods ProjectMethods
        {
            get { return projectMethods; }
            set { projectMethods = value; }
        }

        public ProjectDefaultsMethods ProjectDefaultsMethods
        {
            get { return projectDefaultsMethods; }
            set { projectDefaultsMethods = value; }
        }

        public ReferencesSetsMethods ReferencesSetsMethods
        {
            get { return referencesSetsMethods; }
            set { referencesSetsMethods = value; }
        }

        public TablesMethods TablesMethods
        {
            get { return tablesMethods; }
            set { tablesMethods = value; }
        }

        /// <summary>
        /// TaskController reaches this through AppController.DataBridge.DataOperations to bind
        /// DeleteTask, FetchAll, FindTask, InsertTask and UpdateTask.
        /// </summary>
        public TaskMethods TaskMethods
        {
            get { return taskMethods; }
            set { taskMethods = value; }
        }
    }
}
