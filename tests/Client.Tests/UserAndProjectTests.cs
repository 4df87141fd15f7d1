/*
 * Opens the main window with no project and drives the Users screen and the project editor through
 * their private fields. The login test creates a login with a random name in EditLoginControl,
 * checks the list and the selection, and then deletes the login by answering Yes to the
 * confirmation. The project test submits the editor twice, first without a name and then with one.
 * It checks that the new project opens on the Tasks screen, and that closing the window stores the
 * last project and screen on the admin login, read back through a separate gateway.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Client.Controls;
using Client.Enumerations;
using Client.Forms;
using ObjectLibrary.BusinessObjects;
using Xunit;

namespace Client.Tests
{
    /// <summary>
    /// The Users screen and the project editor of the main window.
    /// </summary>
    public class UserAndProjectTests
    {
        [Fact]
        public void ALoginMadeInTheEditorIsListedAndDeleteRemovesIt()
        {
            using (MainForm mainForm = Ui.OpenMainForm(false))
            {
                // Switching screens also records the choice in the logged-on user's LastControl,
                // as the next assert checks.
                mainForm.OpenControl(LastControlEnum.Users);
                LoginControlPanel panel = Ui.Get<LoginControlPanel>(mainForm, "LoginControlPanel");
                EditLoginControl editor = Ui.Get<EditLoginControl>(panel, "EditLoginControl");
                ListBox list = Ui.Get<ListBox>(panel, "LoginListBox");
                // A random suffix keeps the name clear of logins already stored by earlier runs.
                string name = "user" + Guid.NewGuid().ToString("N").Substring(0, 8);

                Assert.True(panel.Visible);
                Assert.Equal(LastControlEnum.Users, (LastControlEnum)mainForm.LoggedOnUser.LastControl);

                // New opens the editor for a blank login, and its text boxes are then filled in
                // directly.
                Ui.Get<Button>(panel, "NewLoginButton").PerformClick();
                Ui.Get<TextBox>(editor, "LoginNameTextBox").Text = name;
                Ui.Get<TextBox>(editor, "PasswordTextBox").Text = "secret";
                Ui.Get<TextBox>(editor, "FirstNameTextBox").Text = "Test";
                Ui.Get<CheckBox>(editor, "IsActiveCheckBox").Checked = true;
                Ui.Get<Button>(editor, "SaveButton").PerformClick();

                Assert.Contains(name, list.Items.Cast<Login>().Select(l => l.LoginName));
                Assert.Equal(name, ((Login)list.SelectedItem).LoginName);
                Assert.Equal("Test", Ui.Get<TextBox>(editor, "FirstNameTextBox").Text);
                // After a save the new login stays selected with its details shown, but the editor
                // is read-only until another action.
                Assert.False(editor.Enabled);

                List<string> messages = new List<string>();
                // The confirmation is answered Yes, and its text must contain the login name.
                using (Ui.AnswerMessageBox(DialogResult.Yes, messages))
                {
                    Ui.Get<Button>(panel, "DeleteLoginButton").PerformClick();
                }

                Assert.Single(messages);
                Assert.Contains(name, messages[0]);
                Assert.DoesNotContain(name, list.Items.Cast<Login>().Select(l => l.LoginName));
            }
        }

        [Fact]
        public void AProjectWithoutANameIsRefusedAndOneWithANameSavesAndOpens()
        {
            using (MainForm mainForm = Ui.OpenMainForm(false))
            {
                string name = "Project " + Guid.NewGuid().ToString("N").Substring(0, 8);
                bool refused = false;
                string validationText = null;
                Assert.False(mainForm.HasOpenProject);

                // Both saves happen in one queued action, because after a refused save the dialog
                // has to stay open for the second attempt, and only the second save closes it.
                using (Ui.WhenOpen<ProjectEditorForm>(editorForm =>
                {
                    ProjectEditorControl editor = Ui.Get<ProjectEditorControl>(editorForm, "ProjectEditorControl");
                    ValidationControl validation = Ui.Get<ValidationControl>(editor, "ValidationControl");

                    Ui.Get<Button>(editor, "SaveButton").PerformClick();
                    // Results are copied to locals here, so the asserts run in the test body after
                    // the dialog closes and not inside the timer tick.
                    refused = validation.Visible && editorForm.Visible && editorForm.UserCancelled;
                    validationText = Ui.Get<Label>(validation, "MissingFieldsLabel").Text;

                    Ui.Get<TextBox>(editor, "ProjectNameTextBox").Text = name;
                    Ui.Get<Button>(editor, "SaveButton").PerformClick();
                }))
                {
                    // Opening the Projects screen shows the modal editor, so this call returns
                    // only after the queued action has saved the project.
                    mainForm.OpenControl(LastControlEnum.Projects);
                }

                Assert.True(refused);
                Assert.Contains("'ProjectName' is required", validationText);
                // AdminUserID is not reported missing; the saved project gets the admin's ID 1
                // without it being typed in.
                Assert.DoesNotContain("Admin User", validationText);

                Assert.Equal(name, mainForm.OpenProject.ProjectName);
                Assert.Equal(1, mainForm.OpenProject.AdminUserID);
                Assert.Equal(mainForm.OpenProject.ProjectID, mainForm.LoggedOnUser.LastProjectID);
                // Saving a new project switches the window to the Tasks screen, titled with the
                // project name.
                Assert.Equal(LastControlEnum.Tasks, (LastControlEnum)mainForm.LoggedOnUser.LastControl);
                Assert.Equal(name + " To Do List:", Ui.Get<Label>(Ui.Get<TaskPad>(mainForm, "TaskPad"), "MainLabel").Text);
                Assert.True(Ui.Get<TaskControlPanel>(mainForm, "TaskControlPanel").Enabled);

                // Closing the window stores the last project and screen.
                mainForm.Close();
                // A new gateway reads the login from the database and not from the window's
                // in-memory copy, so the check proves the values were written on close.
                Login probe = new Login();
                probe.LoginName = "admin";
                Login saved = Ui.NewGateway().AppController.ControllerManager.LoginController.Find(probe);
                // OpenProject is still readable after Close, and the using block then disposes the
                // window.
                Assert.Equal(mainForm.OpenProject.ProjectID, saved.LastProjectID);
                Assert.Equal((int)LastControlEnum.Tasks, saved.LastControl);
            }
        }
    }
}
