/*
 * Runs a save, find, list and update cycle for five kinds of business object through the
 * controllers of one ApplicationController, printing each result to the console. At the end, each
 * object is deleted. Save takes its object by ref, so the id stored for the new row can be printed
 * straight after it. The second Save on the same object, with that id in place, is the update, and
 * a fresh Find shows the changed name. Fields depends on the Tables id saved just before it. The
 * deletes run Fields, Tables, DatabaseTypes, ProjectDefaults, ReferencesSets, so the field goes
 * before the table it points to.
 */
using System;
using ObjectLibrary.BusinessObjects;
using RADStudioApplicationLogicComponent.Controllers;

namespace ControllerExample
{
    /// <summary>
    /// Saves, finds, lists, updates and deletes one object of each kind through the ControllerManager.
    /// </summary>
    class Program
    {
        static void Main()
        {
            // Every controller used below comes from this one ApplicationController instance.
            ControllerManager controllers = new ApplicationController().ControllerManager;

            DatabaseTypes databaseTypes = new DatabaseTypes();
            databaseTypes.Name = "MariaDB";
            // The concatenation is evaluated left to right, so Save runs before DatabaseTypesID is
            // read. The id printed is therefore the value written back through ref.
            Console.WriteLine("DatabaseTypes saved: " + controllers.DatabaseTypesController.Save(ref databaseTypes) + ", id " + databaseTypes.DatabaseTypesID);
            Console.WriteLine("DatabaseTypes found: " + controllers.DatabaseTypesController.Find(databaseTypes).Name);
            Console.WriteLine("DatabaseTypes listed: " + controllers.DatabaseTypesController.FetchAll(null).Count);
            databaseTypes.Name = "SQL Server";
            // This second Save on the same object, now carrying an id, is the update. Find is
            // called afterwards so the printed name is the one read back from the database.
            Console.WriteLine("DatabaseTypes updated: " + controllers.DatabaseTypesController.Save(ref databaseTypes) + ", now " + controllers.DatabaseTypesController.Find(databaseTypes).Name);

            Tables tables = new Tables();
            tables.Name = "Customer";
            // ProjectID 1 is set by hand, and no project with that id is created here.
            tables.ProjectID = 1;
            Console.WriteLine("Tables saved: " + controllers.TablesController.Save(ref tables) + ", id " + tables.TablesID);
            Console.WriteLine("Tables found: " + controllers.TablesController.Find(tables).Name);
            Console.WriteLine("Tables listed: " + controllers.TablesController.FetchAll(null).Count);
            tables.Name = "Customers";
            Console.WriteLine("Tables updated: " + controllers.TablesController.Save(ref tables) + ", now " + controllers.TablesController.Find(tables).Name);

            Fields fields = new Fields();
            fields.Name = "CustomerName";
            // Links the field to the table through the id that the Tables Save wrote back, so the
            // table must be saved first.
            fields.TablesID = tables.TablesID;
            Console.WriteLine("Fields saved: " + controllers.FieldsController.Save(ref fields) + ", id " + fields.FieldsID);
            // Find runs twice here, once for each printed value, so this line makes two lookups.
            Console.WriteLine("Fields found: " + controllers.FieldsController.Find(fields).Name + " in table " + controllers.FieldsController.Find(fields).TablesID);
            Console.WriteLine("Fields listed: " + controllers.FieldsController.FetchAll(null).Count);
            fields.Name = "CompanyName";
            Console.WriteLine("Fields updated: " + controllers.FieldsController.Save(ref fields) + ", now " + controllers.FieldsController.Find(fields).Name);

            ProjectDefaults projectDefaults = new ProjectDefaults();
            projectDefaults.Name = "Namespace";
            projectDefaults.ProjectID = 1;
            Console.WriteLine("ProjectDefaults saved: " + controllers.ProjectDefaultsController.Save(ref projectDefaults) + ", id " + projectDefaults.ProjectDefaultsID);
            Console.WriteLine("ProjectDefaults found: " + controllers.ProjectDefaultsController.Find(projectDefaults).Name);
            Console.WriteLine("ProjectDefaults listed: " + controllers.ProjectDefaultsController.FetchAll(null).Count);
            projectDefaults.Name = "OutputFolder";
            Console.WriteLine("ProjectDefaults updated: " + controllers.ProjectDefaultsController.Save(ref projectDefaults) + ", now " + controllers.ProjectDefaultsController.Find(projectDefaults).Name);

            ReferencesSets referencesSets = new ReferencesSets();
            referencesSets.Name = "System.Data";
            referencesSets.ProjectID = 1;
            Console.WriteLine("ReferencesSets saved: " + controllers.ReferencesSetsController.Save(ref referencesSets) + ", id " + referencesSets.ReferencesSetsID);
            Console.WriteLine("ReferencesSets found: " + controllers.ReferencesSetsController.Find(referencesSets).Name);
            Console.WriteLine("ReferencesSets listed: " + controllers.ReferencesSetsController.FetchAll(null).Count);
            referencesSets.Name = "System.Xml";
            Console.WriteLine("ReferencesSets updated: " + controllers.ReferencesSetsController.Save(ref referencesSets) + ", now " + controllers.ReferencesSetsController.Find(referencesSets).Name);

            // The field is deleted before the table its TablesID refers to.
            Console.WriteLine("Fields deleted: " + controllers.FieldsController.Delete(fields));
            Console.WriteLine("Tables deleted: " + controllers.TablesController.Delete(tables));
            Console.WriteLine("DatabaseTypes deleted: " + controllers.DatabaseTypesController.Delete(databaseTypes));
            Console.WriteLine("ProjectDefaults deleted: " + controllers.ProjectDefaultsController.Delete(projectDefaults));
            Console.WriteLine("ReferencesSets deleted: " + controllers.ReferencesSetsController.Delete(referencesSets));
        }
    }
}
