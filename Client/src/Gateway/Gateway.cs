/*
 * Routes project, task, login and database-connection requests through the ApplicationController
 * created in the constructor, via its ControllerManager. Every method reads AppController, so
 * assigning the setter redirects all later calls, and a null value makes them throw. Password
 * checking happens here, not in the controller.
 */
using System;
using ObjectLibrary.BusinessObjects;
using RADStudioApplicationLogicComponent.Controllers;

namespace Client.Gateway
{
    public class Gateway
    {
        ApplicationController appController = null;
        Exception exception;

        public Gateway()
        {
            AppController = new ApplicationController();
        }

        internal Project FindProject(int projectID)
        {
            // Only the identity is set on this probe object, so the controller's Find matches on
            // the ID alone.
            Project project = new Project();
            project.UpdateIdentity(projectID);
            Project foundProject = AppController.ControllerManager.ProjectController.Find(project);

            return foundProject;
        }

        internal Task FindTask(int taskID)
        {
            Task task = new Task();
            task.UpdateIdentity(taskID);
            Task foundTask = AppController.ControllerManager.TaskController.Find(task);

            return foundTask;
        }

        /// <summary>
        /// ref lets LoginController.Save update or replace the caller's Login instance.
        /// </summary>
        public bool Save(ref Login login)
        {
            bool saved = AppController.ControllerManager.LoginController.Save(ref login);

            return saved;
        }

        /// <summary>
        /// Returns the stored Login only when the name lookup and the password check both succeed;
        /// otherwise returns null and sets message, which is left untouched on success.
        /// </summary>
        public Login LoginUser(Login login, ref string message)
        {
            Login loggedInUser = null;
            Login foundLogin = AppController.ControllerManager.LoginController.Find(login);

            if (foundLogin != null)
            {
                if (foundLogin.PasswordsMatch(login.Password))
                {
                    loggedInUser = foundLogin;
                }
                else
                {
                    message = "The password does not match the password in the database.";
                }
            }
            else
            {
                message = "The user '" + login.LoginName + "' was not found.";
            }

            return loggedInUser;
        }

        public bool TestDatabaseConnection()
        {
            bool testResult = false;
            testResult = AppController.ControllerManager.AppController.SystemController.TestDatabaseConnection();

            return testResult;
        }


        public ApplicationController AppController
        {
            get { return appController; }
            set { appController = value; }
        }

        /// <summary>
        /// No method here assigns this; it only stores what callers set.
        /// </summary>
        public Exception Exception
        {
            get { return exception; }
            set { exception = value; }
        }
    }
}
