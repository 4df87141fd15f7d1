/*
 * Exercises the controllers of ApplicationController against the database. A reflection-driven
 * theory pushes one new object of each kind through Save, a second Save, Find, FetchAll and
 * Delete. Further facts cover the task filter, the seeded login, null arguments, a disconnected
 * connector, the connection check and required-field validation. Controllers and their methods are
 * reached by name through reflection, so the strings used here must match the property and method
 * names exactly. Each test builds its own ApplicationController, so no controller state carries
 * over between tests.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using ObjectLibrary.BusinessObjects;
using RADStudioApplicationLogicComponent.ClientValidation;
using RADStudioApplicationLogicComponent.Controllers;
using Xunit;

namespace ApplicationLogicComponent.Tests
{
    /// <summary>
    /// Runs every controller against MariaDB through an ApplicationController made as the Client makes it.
    /// </summary>
    public class ControllerTests
    {
        /// <summary>
        /// Each name is turned into a ControllerManager property name such as TaskController. A
        /// name with no matching property makes GetProperty return null, and reading it then
        /// throws.
        /// </summary>
        private static readonly string[] ControllerNames = { "Login", "Task", "Project", "DatabaseTypes", "Fields", "ProjectDefaults", "ReferencesSets", "Tables" };

        /// <summary>
        /// Each row pairs a new object with the name of a string property that the theory
        /// overwrites with "changed".
        /// </summary>
        public static IEnumerable<object[]> NewObjects()
        {
            DateTime today = DateTime.Today;
            yield return new object[] { new Login { LoginName = "tester", Password = "secret", IsActive = true }, "LoginName" };
            // Task is the only row that sets dates. Its ProjectID of 7 keeps it out of the
            // ProjectID 8 filter test.
            yield return new object[] { new Task { TaskText = "Write tests", ProjectID = 7, AssignedToID = 3, CreatedDate = today, Duedate = today, ModifiedDate = today }, "TaskText" };
            yield return new object[] { new Project { ProjectName = "Tracker", AdminUserID = 1 }, "ProjectName" };
            yield return new object[] { new DatabaseTypes { Name = "MariaDB" }, "Name" };
            yield return new object[] { new Fields { Name = "CustomerName", TablesID = 1 }, "Name" };
            yield return new object[] { new ProjectDefaults { Name = "Namespace", ProjectID = 1 }, "Name" };
            yield return new object[] { new ReferencesSets { Name = "System.Data", ProjectID = 1 }, "Name" };
            yield return new object[] { new Tables { Name = "Customer", ProjectID = 1 }, "Name" };
        }

        private static object Controller(ApplicationController appController, string entityName)
        {
            // Reads the "<name>Controller" property; for example, the entity Tables gives
            // TablesController.
            return typeof(ControllerManager).GetProperty(entityName + "Controller").GetValue(appController.ControllerManager, null);
        }

        private static object Call(object target, string methodName, params object[] arguments)
        {
            // Looks the method up by name alone. GetMethod throws AmbiguousMatchException if the
            // controller overloads that name.
            return target.GetType().GetMethod(methodName).Invoke(target, arguments);
        }

        private static int Id(object item)
        {
            // Finds the id by the convention "type name plus ID"; for example, Tables gives
            // TablesID. The cast requires that property to be an int.
            return (int)item.GetType().GetProperty(item.GetType().Name + "ID").GetValue(item, null);
        }

        [Theory]
        [MemberData(nameof(NewObjects))]
        public void SaveInsertsThenUpdatesAndFindFetchAllDeleteSeeIt(object item, string textProperty)
        {
            object controller = Controller(new ApplicationController(), item.GetType().Name);
            PropertyInfo text = item.GetType().GetProperty(textProperty);

            // The same array is reused for both Save calls because Invoke copies a ref parameter's
            // final value back into the array.
            object[] saveArguments = { item };
            Assert.True((bool)Call(controller, "Save", saveArguments));
            // A positive id shows the insert wrote the new key back into the object.
            Assert.True(Id(item) > 0);

            text.SetValue(item, "changed", null);
            // The object now carries an id, so this Save is the update, and Find then reads the
            // stored text back.
            Assert.True((bool)Call(controller, "Save", saveArguments));
            Assert.Equal("changed", text.GetValue(Call(controller, "Find", item), null));

            // Controllers that have no FetchAll method skip the listing and delete checks
            // entirely.
            if (controller.GetType().GetMethod("FetchAll") != null)
            {
                List<int> ids = new List<int>();
                foreach (object listed in (IEnumerable)Call(controller, "FetchAll", item))
                {
                    ids.Add(Id(listed));
                }
                Assert.Contains(Id(item), ids);
                Assert.True((bool)Call(controller, "Delete", item));
                // Find returns null once Delete has removed the row.
                Assert.Null(Call(controller, "Find", item));
            }
        }

        [Fact]
        public void TaskFetchAllKeepsToTheProjectAndAssignee()
        {
            TaskController controller = new ApplicationController().ControllerManager.TaskController;
            Task task = new Task { TaskText = "Filtered", ProjectID = 8, AssignedToID = 4, CreatedDate = DateTime.Today, Duedate = DateTime.Today, ModifiedDate = DateTime.Today };
            Assert.True(controller.Save(ref task));

            // Single requires this to be the only task with ProjectID 8 and AssignedToID 4 in the
            // database. Changing the assignee to 5 must then match none.
            Assert.Single(controller.FetchAll(new Task { ProjectID = 8, AssignedToID = 4 }));
            Assert.Empty(controller.FetchAll(new Task { ProjectID = 8, AssignedToID = 5 }));
        }

        [Fact]
        public void LoginFindByNameFindsTheSeededAdministrator()
        {
            Login found = new ApplicationController().ControllerManager.LoginController.Find(new Login { LoginName = "admin" });

            // Relies on a seeded login named admin whose password is also admin.
            Assert.True(found.PasswordsMatch("admin"));
        }

        [Fact]
        public void ControllersGivenNullReturnFalseNullOrMinusOne()
        {
            ApplicationController appController = new ApplicationController();
            foreach (string name in ControllerNames)
            {
                object controller = Controller(appController, name);
                foreach (string method in new[] { "Delete", "Find", "Insert", "Save", "Update" })
                {
                    MethodInfo info = controller.GetType().GetMethod(method);
                    if (info == null) continue;
                    // An array holding one null passes a single null argument. Passing null by
                    // itself would mean no arguments at all.
                    object result = info.Invoke(controller, new object[] { null });
                    // Accepts null, false or -1, so one check fits methods that return objects,
                    // bools or ints.
                    Assert.True(result == null || false.Equals(result) || (-1).Equals(result), name + "." + method + " gave " + result);
                }
            }
            // Null input must be turned away without any exception being stored on the
            // ApplicationController.
            Assert.Null(appController.Exception);
        }

        [Fact]
        public void ControllersOnADisconnectedConnectorFailAndKeepTheException()
        {
            foreach (string name in ControllerNames)
            {
                foreach (string method in new[] { "Delete", "FetchAll", "Find", "Insert", "Update" })
                {
                    // A new ApplicationController is made for each call, so the exception checked
                    // belongs to this method alone.
                    ApplicationController appController = new ApplicationController();
                    // Clearing Connected sends the data operations down their not-available
                    // branch, for example the throw in TaskMethods, before any procedure is built.
                    appController.DataManager.DataConnector.Connected = false;
                    object controller = Controller(appController, name);
                    MethodInfo info = controller.GetType().GetMethod(method);
                    if (info == null) continue;
                    // A default instance of the first parameter's type is enough, since the call
                    // fails on the connection before the object's values matter.
                    object item = Activator.CreateInstance(info.GetParameters()[0].ParameterType);

                    object result = info.Invoke(controller, new[] { item });
                    Assert.True(result == null || false.Equals(result) || (-1).Equals(result), name + "." + method + " gave " + result);
                    // The controller is expected to catch the exception and keep it, for example
                    // TaskMethods' "The database connection is not available."
                    Assert.Contains("not available", appController.Exception.Message);
                }
            }
        }

        [Fact]
        public void SystemControllerReportsWhetherTheDatabaseCanBeReached()
        {
            ApplicationController appController = new ApplicationController();
            Assert.True(appController.SystemController.TestDatabaseConnection());

            // Port 1 is chosen so no server answers there, which turns the same check false.
            appController.DataManager.DataConnector.ConnectionString = "Server=localhost;Port=1;Database=radstudio;User ID=radstudio;Password=radstudio";
            Assert.False(appController.SystemController.TestDatabaseConnection());
        }

        [Fact]
        public void ClientValidationManagerChecksStringsIntegersAndMustBeTrueBooleans()
        {
            Login login = new Login();
            // The last constructor argument is true only for IsActive, the must-be-true boolean,
            // and IsRequiredInteger makes LastProjectID an integer check.
            RequiredField integer = new RequiredField("LastProjectID", "Project is required", login, false);
            integer.IsRequiredInteger = true;
            ClientValidationManager manager = new ClientValidationManager();
            manager.RequiredFields.Add(new RequiredField("LoginName", "Name is required", login, false));
            manager.RequiredFields.Add(integer);
            manager.RequiredFields.Add(new RequiredField("IsActive", "Must be active", login, true));

            Assert.False(manager.Validate(login));
            // A new Login fails all three rules.
            Assert.Equal(3, manager.MissingFields.Count);

            login.LoginName = "someone";
            login.LastProjectID = 2;
            Assert.False(manager.Validate(login));
            // With the name and project filled in, only the IsActive rule still fails, so it is
            // the first and only missing entry.
            Assert.Equal("Must be active", manager.MissingFields[0].Message);

            login.IsActive = true;
            Assert.True(manager.Validate(login));
            Assert.Empty(manager.MissingFields);
        }
    }
}
