/*
 * Runs DataManager's per-entity managers against a live database named in the application config.
 * Each manager call takes a stored-procedure description built by the matching Writer and a
 * DataConnector. The constructor configures and connects the shared connector. Each test inserts
 * its own rows and then updates them, finds them by ID or name, fetches all rows and deletes them;
 * after the delete, a find must give null. The last test shows what the managers return with a
 * connector that is not connected or is null: null from find and fetch, -1 from insert, and false
 * from update and delete.
 */
using System;
using System.Configuration;
using System.Linq;

using DataAccessComponent.DataManager;
using DataAccessComponent.DataManager.Writers;
using ObjectLibrary.BusinessObjects;
using ObjectLibrary.Parsers;
using Xunit;

namespace DataAccessTests
{
    /// <summary>
    /// Login, Milestone, Project and Task through DataManager on MariaDB (tests/run.sh loads it).
    /// </summary>
    public class DataManagerTests
    {
        /// <summary>
        /// xUnit creates a new instance of the class for each test, so each test gets its own
        /// DataManager and connection.
        /// </summary>
        private readonly DataManager dataManager = new DataManager();

        /// <summary>
        /// The database type is parsed from appSettings and the connection string comes from the
        /// entry named RADStudio. Both are set before Connected is switched on. If that entry is
        /// missing, the indexer returns null and reading ConnectionString throws.
        /// </summary>
        public DataManagerTests()
        {
            dataManager.DataConnector.DatabaseType = Parser.ParseDatabaseType(ConfigurationManager.AppSettings["DatabaseType"]);
            dataManager.DataConnector.ConnectionString = ConfigurationManager.ConnectionStrings["RADStudio"].ConnectionString;
            dataManager.DataConnector.Connected = true;
        }

        private DataConnector Connector
        {
            get { return dataManager.DataConnector; }
        }

        [Fact]
        public void LoginIsSavedFoundByNameAndIdUpdatedListedAndDeleted()
        {
            // A random login name avoids clashes with rows left by other runs.
            string name = "user" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Login login = new Login();
            login.LoginName = name;
            login.Password = "secret";
            login.IsAdmin = true;
            // LastTaskID is set to a value other than zero, so the find below shows that the
            // column really round-trips.
            login.LastTaskID = 7;

            // InsertLogin returns the new row's ID, and a value above zero means the insert took
            // effect.
            int id = dataManager.LoginManager.InsertLogin(LoginWriter.CreateInsertLoginStoredProcedure(login), Connector);
            Assert.True(id > 0);

            Login byName = new Login();
            byName.LoginName = name;
            // byName carries only LoginName, so this find goes by name.
            Login found = dataManager.LoginManager.FindLogin(LoginWriter.CreateFindLoginStoredProcedure(byName), Connector);
            Assert.Equal(id, found.LoginID);
            // The password is checked through PasswordsMatch, not by comparing the stored field.
            Assert.True(found.PasswordsMatch("secret"));
            Assert.True(found.IsAdmin);
            Assert.Equal(7, found.LastTaskID);

            found.FirstName = "Ada";
            Assert.True(dataManager.LoginManager.UpdateLogin(LoginWriter.CreateUpdateLoginStoredProcedure(found), Connector));
            // found now carries its LoginID, so the same writer builds a find by ID that returns
            // the updated row.
            Login byId = dataManager.LoginManager.FindLogin(LoginWriter.CreateFindLoginStoredProcedure(found), Connector);
            Assert.Equal("Ada", byId.FirstName);
            Assert.Equal(name, byId.LoginName);

            // The fetch-all writer gets null because it takes no filter object. GetIndex returns a
            // non-negative index only when the ID is in the collection.
            LoginCollection all = dataManager.LoginManager.FetchAllLogins(LoginWriter.CreateFetchAllLoginsStoredProcedure(null), Connector);
            Assert.True(all.GetIndex(id) >= 0);

            Assert.True(dataManager.LoginManager.DeleteLogin(LoginWriter.CreateDeleteLoginStoredProcedure(found), Connector));
            // A find after the delete must give null, which shows the row is gone.
            Assert.Null(dataManager.LoginManager.FindLogin(LoginWriter.CreateFindLoginStoredProcedure(found), Connector));
        }

        [Fact]
        public void MilestoneMakesItsRoundTrip()
        {
            Milestone milestone = new Milestone();
            milestone.Name = "Beta";
            milestone.PercentComplete = 40;
            // The created date has whole seconds and no fraction, so the exact equality check
            // after the round trip does not depend on sub-second precision.
            milestone.CreatedDate = new DateTime(2026, 1, 2, 3, 4, 5);

            // UpdateIdentity gives the object the ID that insert returned, so the later update,
            // find and delete all target this row.
            milestone.UpdateIdentity(dataManager.MilestoneManager.InsertMilestone(MilestoneWriter.CreateInsertMilestoneStoredProcedure(milestone), Connector));
            milestone.PercentComplete = 60;
            Assert.True(dataManager.MilestoneManager.UpdateMilestone(MilestoneWriter.CreateUpdateMilestoneStoredProcedure(milestone), Connector));

            Milestone found = dataManager.MilestoneManager.FindMilestone(MilestoneWriter.CreateFindMilestoneStoredProcedure(milestone), Connector);
            Assert.Equal("Beta", found.Name);
            Assert.Equal(60, found.PercentComplete);
            Assert.Equal(new DateTime(2026, 1, 2, 3, 4, 5), found.CreatedDate);
            // The inserted row must be among the fetched milestones, matched by ID.
            Assert.Contains(dataManager.MilestoneManager.FetchAllMilestones(MilestoneWriter.CreateFetchAllMilestonesStoredProcedure(null), Connector).Cast<Milestone>(),
                m => m.MilestoneID == milestone.MilestoneID);

            Assert.True(dataManager.MilestoneManager.DeleteMilestone(MilestoneWriter.CreateDeleteMilestoneStoredProcedure(milestone), Connector));
            Assert.Null(dataManager.MilestoneManager.FindMilestone(MilestoneWriter.CreateFindMilestoneStoredProcedure(milestone), Connector));
        }

        [Fact]
        public void ProjectMakesItsRoundTrip()
        {
            Project project = new Project();
            project.ProjectName = "Apollo";
            project.AdminUserID = 1;

            // The project is inserted as "Apollo" and renamed before the find, so the name that
            // comes back can only be the updated one.
            project.UpdateIdentity(dataManager.ProjectManager.InsertProject(ProjectWriter.CreateInsertProjectStoredProcedure(project), Connector));
            project.ProjectName = "Gemini";
            Assert.True(dataManager.ProjectManager.UpdateProject(ProjectWriter.CreateUpdateProjectStoredProcedure(project), Connector));

            Project found = dataManager.ProjectManager.FindProject(ProjectWriter.CreateFindProjectStoredProcedure(project), Connector);
            Assert.Equal("Gemini", found.ProjectName);
            Assert.Equal(1, found.AdminUserID);
            Assert.Contains(dataManager.ProjectManager.FetchAllProjects(ProjectWriter.CreateFetchAllProjectsStoredProcedure(null), Connector).Cast<Project>(),
                p => p.ProjectID == project.ProjectID);

            Assert.True(dataManager.ProjectManager.DeleteProject(ProjectWriter.CreateDeleteProjectStoredProcedure(project), Connector));
            Assert.Null(dataManager.ProjectManager.FindProject(ProjectWriter.CreateFindProjectStoredProcedure(project), Connector));
        }

        /// <summary>
        /// Inserts one task with the given fields and takes on its new ID. Notes and Duedate are
        /// left at their defaults.
        /// </summary>
        private Task InsertTask(int projectID, int assignedToID, int priority, int rank, string text)
        {
            Task task = new Task();
            task.ProjectID = projectID;
            task.AssignedToID = assignedToID;
            task.Priority = priority;
            task.Rank = rank;
            task.TaskText = text;
            task.UpdateIdentity(dataManager.TaskManager.InsertTask(TaskWriter.CreateInsertTaskStoredProcedure(task), Connector));
            return task;
        }

        [Fact]
        public void TaskMakesItsRoundTrip()
        {
            // Project ID 900 is only a value here; no project row is created for it.
            Task task = InsertTask(900, 1, 1000, 1, "Write the report");
            task.IsComplete = true;
            task.Notes = "done";
            Assert.True(dataManager.TaskManager.UpdateTask(TaskWriter.CreateUpdateTaskStoredProcedure(task), Connector));

            Task found = dataManager.TaskManager.FindTask(TaskWriter.CreateFindTaskStoredProcedure(task), Connector);
            Assert.Equal("Write the report", found.TaskText);
            Assert.Equal("done", found.Notes);
            Assert.True(found.IsComplete);
            // Duedate is never set, so this checks that the default value survives the round trip.
            Assert.Equal(task.Duedate, found.Duedate);

            Assert.True(dataManager.TaskManager.DeleteTask(TaskWriter.CreateDeleteTaskStoredProcedure(task), Connector));
            Assert.Null(dataManager.TaskManager.FindTask(TaskWriter.CreateFindTaskStoredProcedure(task), Connector));
        }

        [Fact]
        public void FetchAllForProjectGivesThatLoginsTasksOfThatProjectByPriorityThenRank()
        {
            // Random.Next gives 10000 to 99998, so rows from other runs are unlikely to share this
            // project and disturb the ordering check.
            int projectID = new Random().Next(10000, 99999);
            Task low = InsertTask(projectID, 1, 1000, 1, "low");
            // The rank-2 urgent task is inserted before the rank-1 one, so the expected order
            // comes from rank and not from insertion order.
            Task urgentSecond = InsertTask(projectID, 1, 10000, 2, "urgent 2");
            Task urgentFirst = InsertTask(projectID, 1, 10000, 1, "urgent 1");
            // This row belongs to another login and the next one to another project; the filter
            // must drop both.
            InsertTask(projectID, 2, 10000, 1, "someone else's");
            InsertTask(projectID + 1, 1, 10000, 1, "another project");

            Task filter = new Task();
            filter.ProjectID = projectID;
            filter.AssignedToID = 1;
            TaskCollection tasks = dataManager.TaskManager.FetchAllTasks(TaskWriter.CreateFetchAllTasksStoredProcedure(filter), Connector);

            // The expected order puts priority 10000 before 1000 and, within one priority, rank 1
            // before rank 2: urgent 1, urgent 2, low.
            Assert.Equal(new[] { urgentFirst.TaskID, urgentSecond.TaskID, low.TaskID }, tasks.Cast<Task>().Select(t => t.TaskID));
        }

        [Fact]
        public void ConnectorThatIsNotConnectedGivesNullMinusOneOrFalseWithoutTheDatabase()
        {
            // The new connector is never marked Connected, and the host uses the reserved .invalid
            // name, which does not resolve.
            DataConnector offline = new DataConnector();
            offline.ConnectionString = "Server=nowhere.invalid";
            Login login = new Login();
            login.LoginName = "admin";

            Assert.Null(dataManager.LoginManager.FindLogin(LoginWriter.CreateFindLoginStoredProcedure(login), offline));
            Assert.Null(dataManager.TaskManager.FetchAllTasks(TaskWriter.CreateFetchAllTasksStoredProcedure(new Task()), offline));
            Assert.Equal(-1, dataManager.ProjectManager.InsertProject(ProjectWriter.CreateInsertProjectStoredProcedure(new Project()), offline));
            // A null connector also gives false, not an exception.
            Assert.False(dataManager.MilestoneManager.UpdateMilestone(MilestoneWriter.CreateUpdateMilestoneStoredProcedure(new Milestone()), null));
            Assert.False(dataManager.LoginManager.DeleteLogin(LoginWriter.CreateDeleteLoginStoredProcedure(login), offline));
        }
    }
}
