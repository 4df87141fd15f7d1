/*
 * Runs the same cycle on five definition entities through DataManager and the static factories of
 * each WriterBase. In each cycle an insert is followed by UpdateIdentity, and IsNew must then be
 * false. A find checks the stored values; then both fields are changed, updated, and fetched back
 * by picking the item's ID out of fetch all. Finally the item is deleted, and a find must give
 * null. The constructor connects the shared connector the same way the data manager tests do, and
 * each test works only on the row it inserted.
 */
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
    /// Insert, find, update, fetch all and delete through DataManager on MariaDB, one test per definition entity.
    /// </summary>
    public class DefinitionManagersTests
    {
        private readonly DataManager dataManager = new DataManager();
        /// <summary>
        /// The same connector object as dataManager.DataConnector, kept in a field after
        /// connecting.
        /// </summary>
        private readonly DataConnector connector;

        public DefinitionManagersTests()
        {
            dataManager.DataConnector.DatabaseType = Parser.ParseDatabaseType(ConfigurationManager.AppSettings["DatabaseType"]);
            dataManager.DataConnector.ConnectionString = ConfigurationManager.ConnectionStrings["RADStudio"].ConnectionString;
            dataManager.DataConnector.Connected = true;
            connector = dataManager.DataConnector;
        }

        [Fact]
        public void DatabaseTypesRoundTrip()
        {
            DatabaseTypesManager manager = dataManager.DatabaseTypesManager;
            DatabaseTypes item = new DatabaseTypes { Name = "SQL Server" };
            item.UpdateIdentity(manager.InsertDatabaseTypes(DatabaseTypesWriterBase.CreateInsertDatabaseTypesStoredProcedure(item), connector));
            // IsNew turning false shows that UpdateIdentity took the ID returned by the insert.
            Assert.False(item.IsNew);
            Assert.Equal("SQL Server", manager.FindDatabaseTypes(DatabaseTypesWriterBase.CreateFindDatabaseTypesStoredProcedure(item), connector).Name);

            item.Name = "Access";
            Assert.True(manager.UpdateDatabaseTypes(DatabaseTypesWriterBase.CreateUpdateDatabaseTypesStoredProcedure(item), connector));
            // Single throws unless exactly one fetched row has this ID, so the check fails on a
            // missing row as well as on a duplicate.
            DatabaseTypes fetched = manager.FetchAllDatabaseTypes(DatabaseTypesWriterBase.CreateFetchAllDatabaseTypesStoredProcedure(null), connector)
                .Cast<DatabaseTypes>().Single(x => x.DatabaseTypesID == item.DatabaseTypesID);
            Assert.Equal("Access", fetched.Name);

            Assert.True(manager.DeleteDatabaseTypes(DatabaseTypesWriterBase.CreateDeleteDatabaseTypesStoredProcedure(item), connector));
            // After the delete, a find with the same ID must give null.
            Assert.Null(manager.FindDatabaseTypes(DatabaseTypesWriterBase.CreateFindDatabaseTypesStoredProcedure(item), connector));
        }

        [Fact]
        public void FieldsRoundTrip()
        {
            FieldsManager manager = dataManager.FieldsManager;
            // TablesID 3 is a plain number; no Tables row with that ID is created here.
            Fields item = new Fields { Name = "CustomerName", TablesID = 3 };
            item.UpdateIdentity(manager.InsertFields(FieldsWriterBase.CreateInsertFieldsStoredProcedure(item), connector));
            Assert.False(item.IsNew);
            Fields found = manager.FindFields(FieldsWriterBase.CreateFindFieldsStoredProcedure(item), connector);
            Assert.Equal("CustomerName", found.Name);
            Assert.Equal(3, found.TablesID);

            // Both the name and the foreign key change, so the update must write both columns for
            // the fetched row to match.
            item.Name = "OrderDate";
            item.TablesID = 4;
            Assert.True(manager.UpdateFields(FieldsWriterBase.CreateUpdateFieldsStoredProcedure(item), connector));
            Fields fetched = manager.FetchAllFields(FieldsWriterBase.CreateFetchAllFieldsStoredProcedure(null), connector)
                .Cast<Fields>().Single(x => x.FieldsID == item.FieldsID);
            Assert.Equal("OrderDate", fetched.Name);
            Assert.Equal(4, fetched.TablesID);

            Assert.True(manager.DeleteFields(FieldsWriterBase.CreateDeleteFieldsStoredProcedure(item), connector));
            Assert.Null(manager.FindFields(FieldsWriterBase.CreateFindFieldsStoredProcedure(item), connector));
        }

        [Fact]
        public void ProjectDefaultsRoundTrip()
        {
            ProjectDefaultsManager manager = dataManager.ProjectDefaultsManager;
            // ProjectID 3 is only a value; no project row is inserted for it.
            ProjectDefaults item = new ProjectDefaults { Name = "Namespace", ProjectID = 3 };
            item.UpdateIdentity(manager.InsertProjectDefaults(ProjectDefaultsWriterBase.CreateInsertProjectDefaultsStoredProcedure(item), connector));
            Assert.False(item.IsNew);
            ProjectDefaults found = manager.FindProjectDefaults(ProjectDefaultsWriterBase.CreateFindProjectDefaultsStoredProcedure(item), connector);
            Assert.Equal("Namespace", found.Name);
            Assert.Equal(3, found.ProjectID);

            item.Name = "OutputFolder";
            item.ProjectID = 4;
            // Update must return true for a row that exists, and the fetch below checks the stored
            // values.
            Assert.True(manager.UpdateProjectDefaults(ProjectDefaultsWriterBase.CreateUpdateProjectDefaultsStoredProcedure(item), connector));
            ProjectDefaults fetched = manager.FetchAllProjectDefaults(ProjectDefaultsWriterBase.CreateFetchAllProjectDefaultsStoredProcedure(null), connector)
                .Cast<ProjectDefaults>().Single(x => x.ProjectDefaultsID == item.ProjectDefaultsID);
            Assert.Equal("OutputFolder", fetched.Name);
            Assert.Equal(4, fetched.ProjectID);

            Assert.True(manager.DeleteProjectDefaults(ProjectDefaultsWriterBase.CreateDeleteProjectDefaultsStoredProcedure(item), connector));
            Assert.Null(manager.FindProjectDefaults(ProjectDefaultsWriterBase.CreateFindProjectDefaultsStoredProcedure(item), connector));
        }

        [Fact]
        public void ReferencesSetsRoundTrip()
        {
            ReferencesSetsManager manager = dataManager.ReferencesSetsManager;
            // Inserted with ProjectID 3 and moved to 4 before the update, so the fetched ProjectID
            // proves the change was written.
            ReferencesSets item = new ReferencesSets { Name = "Core", ProjectID = 3 };
            item.UpdateIdentity(manager.InsertReferencesSets(ReferencesSetsWriterBase.CreateInsertReferencesSetsStoredProcedure(item), connector));
            Assert.False(item.IsNew);
            ReferencesSets found = manager.FindReferencesSets(ReferencesSetsWriterBase.CreateFindReferencesSetsStoredProcedure(item), connector);
            Assert.Equal("Core", found.Name);
            Assert.Equal(3, found.ProjectID);

            item.Name = "Web";
            item.ProjectID = 4;
            Assert.True(manager.UpdateReferencesSets(ReferencesSetsWriterBase.CreateUpdateReferencesSetsStoredProcedure(item), connector));
            ReferencesSets fetched = manager.FetchAllReferencesSets(ReferencesSetsWriterBase.CreateFetchAllReferencesSetsStoredProcedure(null), connector)
                .Cast<ReferencesSets>().Single(x => x.ReferencesSetsID == item.ReferencesSetsID);
            Assert.Equal("Web", fetched.Name);
            Assert.Equal(4, fetched.ProjectID);

            // Delete returns true for the row that was just inserted.
            Assert.True(manager.DeleteReferencesSets(ReferencesSetsWriterBase.CreateDeleteReferencesSetsStoredProcedure(item), connector));
            Assert.Null(manager.FindReferencesSets(ReferencesSetsWriterBase.CreateFindReferencesSetsStoredProcedure(item), connector));
        }

        [Fact]
        public void TablesRoundTrip()
        {
            TablesManager manager = dataManager.TablesManager;
            Tables item = new Tables { Name = "Customer", ProjectID = 3 };
            // The insert result goes straight into UpdateIdentity, so an insert that failed would
            // show up in the IsNew check next.
            item.UpdateIdentity(manager.InsertTables(TablesWriterBase.CreateInsertTablesStoredProcedure(item), connector));
            Assert.False(item.IsNew);
            Tables found = manager.FindTables(TablesWriterBase.CreateFindTablesStoredProcedure(item), connector);
            Assert.Equal("Customer", found.Name);
            Assert.Equal(3, found.ProjectID);

            item.Name = "Order";
            item.ProjectID = 4;
            Assert.True(manager.UpdateTables(TablesWriterBase.CreateUpdateTablesStoredProcedure(item), connector));
            // Fetch all takes null as its filter, and the result is narrowed to this row by
            // TablesID.
            Tables fetched = manager.FetchAllTables(TablesWriterBase.CreateFetchAllTablesStoredProcedure(null), connector)
                .Cast<Tables>().Single(x => x.TablesID == item.TablesID);
            Assert.Equal("Order", fetched.Name);
            Assert.Equal(4, fetched.ProjectID);

            Assert.True(manager.DeleteTables(TablesWriterBase.CreateDeleteTablesStoredProcedure(item), connector));
            // A find after the delete must give null, which also leaves the table without this
            // test's row.
            Assert.Null(manager.FindTables(TablesWriterBase.CreateFindTablesStoredProcedure(item), connector));
        }
    }
}
