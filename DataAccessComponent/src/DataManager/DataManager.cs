/*
 * Builds one shared data connector and a set of per-entity managers, and hands each manager a
 * reference back to this object so any manager can reach the connector and its sibling managers.
 * Construction does all the wiring at once through Init, and every member is then exposed through
 * a read/write property, so a caller can swap a connector or a single manager after construction.
 */
using DataAccessComponent;
using DataAccessComponent.Access;

using DataAccessComponent.StoredProcedureManager;
using DataAccessComponent.StoredProcedureManager.FetchProcedures;
using DataAccessComponent.StoredProcedureManager.InsertProcedures;
using DataAccessComponent.StoredProcedureManager.UpdateProcedures;
using DataAccessComponent.StoredProcedureManager.DeleteProcedures;

using DataAccessComponent.DataManager.Readers;
using DataAccessComponent.DataManager.Writers;

namespace DataAccessComponent.DataManager
{
    public class DataManager
    {
        /// <summary>
        /// The connector is created here but not opened. The managers take a connector on every
        /// call and do nothing unless that connector reports Connected.
        /// </summary>
        private DataConnector dataConnector = null;

        private LoginManager loginManager = null;

        private MilestoneManager milestoneManager = null;

        private ProjectManager projectManager = null;

        private TaskManager taskManager = null;

        private DatabaseTypesManager databaseTypesManager = null;

        private FieldsManager fieldsManager = null;

        private ProjectDefaultsManager projectDefaultsManager = null;

        private ReferencesSetsManager referencesSetsManager = null;

        private TablesManager tablesManager = null;

        public DataManager()
        {
            Init();
        }

        /// <summary>
        /// The connector is created before the managers so that it already exists whenever a
        /// manager reaches it through the back-reference. Each manager receives this partly built
        /// object, so a manager constructor must not rely on managers created after it.
        /// </summary>
        private void Init()
        {
            this.DataConnector = new DataConnector();
            // Each manager stores this reference, and LoginManager and TaskManager do nothing more
            // with it during construction.
            this.LoginManager = new LoginManager(this);
            this.MilestoneManager = new MilestoneManager(this);
            this.ProjectManager = new ProjectManager(this);
            this.TaskManager = new TaskManager(this);
            this.DatabaseTypesManager = new DatabaseTypesManager(this);
            this.FieldsManager = new FieldsManager(this);
            this.ProjectDefaultsManager = new ProjectDefaultsManager(this);
            this.ReferencesSetsManager = new ReferencesSetsManager(this);
            this.TablesManager = new TablesManager(this);
        }

        /// <summary>
        /// The public setter lets a caller replace the connector at any time, and the managers pick
        /// up the new one only if the caller passes it in.
        /// </summary>
        public DataConnector DataConnector
        {
            get { return dataConnector; }
            set { dataConnector = value; }
        }

        public LoginManager LoginManager
        {
            get { return loginManager; }
            set { loginManager = value; }
        }

        public MilestoneManager MilestoneManager
        {
            get { return milestoneManager; }
            set { milestoneManager = value; }
        }

        public ProjectManager ProjectManager
        {
            get { return projectManager; }
            set { projectManager = value; }
        }

        public TaskManager TaskManager
        {
            get { return taskManager; }
            set { taskManager = value; }
        }

        public DatabaseTypesManager DatabaseTypesManager
        {
            get { return databaseTypesManager; }
            set { databaseTypesManager = value; }
        }

        public FieldsManager FieldsManager
        {
            get { return fieldsManager; }
            set { fieldsManager = value; }
        }

        public ProjectDefaultsManager ProjectDefaultsManager
        {
            get { return projectDefaultsManager; }
            set { projectDefaultsManager = value; }
        }

        public ReferencesSetsManager ReferencesSetsManager
        {
            get { return referencesSetsManager; }
            set { referencesSetsManager = value; }
        }

        public TablesManager TablesManager
        {
            get { return tablesManager; }
            set { tablesManager = value; }
        }

    }
}
