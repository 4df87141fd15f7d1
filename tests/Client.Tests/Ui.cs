using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Client.Forms;
using ObjectLibrary.BusinessObjects;

namespace Client.Tests
{
    /// <summary>
    /// Shared helpers: private fields by reflection, clicks, dialogs answered from a timer, and a
    /// main window for the seed administrator on a fresh project.
    /// </summary>
    internal static class Ui
    {
        private const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Get<T>(object owner, string fieldName)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(fieldName, AnyInstance | BindingFlags.DeclaredOnly);
                if (field != null)
                {
                    return (T)field.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, fieldName);
        }

        /// <summary>
        /// Raises Click on any control (picture boxes have no PerformClick).
        /// </summary>
        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Runs the action on the first visible form of the given type as soon as one is open (a
        /// modal dialog's loop keeps the timer ticking). After ten seconds it closes any dialog
        /// still open, so a test fails instead of hanging.
        /// </summary>
        public static Timer WhenOpen(Func<Form, bool> match, Action<Form> action)
        {
            Timer timer = new Timer();
            timer.Interval = 100;
            int ticks = 0;
            timer.Tick += delegate
            {
                ticks++;
                Form found = null;
                foreach (Form form in Application.OpenForms)
                {
                    if (form.Visible && (match(form) || ticks > 100 && form.Modal))
                    {
                        found = form;
                        break;
                    }
                }
                if (found != null)
                {
                    timer.Stop();
                    if (ticks > 100)
                    {
                        found.Close();
                    }
                    else
                    {
                        action(found);
                    }
                }
            };
            timer.Start();
            return timer;
        }

        public static Timer WhenOpen<TForm>(Action<TForm> action) where TForm : Form
        {
            return WhenOpen(form => form is TForm, form => action((TForm)form));
        }

        /// <summary>
        /// Answers the next message box and adds its text to texts.
        /// </summary>
        public static Timer AnswerMessageBox(DialogResult answer, List<string> texts)
        {
            return WhenOpen(form => form.GetType().Name == "MessageBoxForm", form =>
            {
                texts.Add(Get<string>(form, "msgbox_text"));
                form.DialogResult = answer;
            });
        }

        public static Client.Gateway.Gateway NewGateway()
        {
            return new Client.Gateway.Gateway();
        }

        /// <summary>
        /// The seed administrator, on the Tasks screen, with a new project of its own open (or none).
        /// </summary>
        public static MainForm OpenMainForm(bool withProject)
        {
            var controllers = NewGateway().AppController.ControllerManager;
            Login probe = new Login();
            probe.LoginName = "admin";
            Login admin = controllers.LoginController.Find(probe);

            admin.LastProjectID = 0;
            if (withProject)
            {
                Project project = new Project();
                project.ProjectName = "Project " + Guid.NewGuid().ToString("N").Substring(0, 8);
                project.AdminUserID = admin.LoginID;
                controllers.ProjectController.Save(ref project);
                admin.LastProjectID = project.ProjectID;
            }
            admin.LastTask = null;
            admin.LastControl = 0;

            MainForm mainForm = new MainForm(admin);
            mainForm.Show();
            return mainForm;
        }

        /// <summary>
        /// Saves tasks straight through the TaskController (ranked as the editor ranks them) and
        /// shows the list again.
        /// </summary>
        public static void AddTasks(MainForm mainForm, params string[] texts)
        {
            Task task = null;
            foreach (string text in texts)
            {
                task = new Task();
                task.TaskText = text;
                task.Notes = "";
                task.ProjectID = mainForm.OpenProject.ProjectID;
                task.AssignedToID = mainForm.LoggedOnUser.LoginID;
                task.Rank = mainForm.OpenProject.FindNewRank(task);
                mainForm.Gateway.AppController.ControllerManager.TaskController.Save(ref task);
                mainForm.OpenProject.Tasks.Add(task);
            }
            mainForm.TaskUpdated(task);
        }
    }
}
