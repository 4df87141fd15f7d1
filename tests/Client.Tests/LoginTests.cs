/*
 * Drives the log-in window without the program's startup: ShowLoginForm calls the form's
 * non-public Setup by reflection with the name and password already filled in, then shows it, and
 * each test clicks the log-in button it reaches through Ui.Get. A correct password must hide the
 * form without cancelling and leave the admin login in the control. Refused logins raise a message
 * box that a timer answers and records; the form must then stay visible and report itself as
 * cancelled.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Client.Controls;
using Client.Forms;
using RADStudioApplicationLogicComponent.Connection;
using Xunit;

namespace Client.Tests
{
    /// <summary>
    /// The log-in window, as Program sets it up; needs the seed login admin / admin.
    /// </summary>
    public class LoginTests
    {
        /// <summary>
        /// Show is not modal, so it returns at once and the test keeps control to click buttons on
        /// the live form.
        /// </summary>
        private static LoginForm ShowLoginForm(string userName, string password)
        {
            LoginForm loginForm = new LoginForm();
            // Setup is private, so it is looked up by reflection; if it is renamed, GetMethod
            // returns null and Invoke throws a NullReferenceException.
            typeof(LoginForm).GetMethod("Setup", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(loginForm, new object[] { false, userName, password, new ApplicationConfigurationManager() });
            loginForm.Show();
            return loginForm;
        }

        [Fact]
        public void TheRightPasswordLogsInAndClosesTheWindow()
        {
            LoginForm loginForm = ShowLoginForm("admin", "admin");
            LoginControl loginControl = Ui.Get<LoginControl>(loginForm, "LoginControl");

            Ui.Get<Button>(loginControl, "LogInButton").PerformClick();

            Assert.False(loginForm.UserCancelled);
            Assert.False(loginForm.Visible);
            // The admin row is expected to have LoginID 1 in the database.
            Assert.Equal(1, loginControl.CurrentLogin.LoginID);
            Assert.True(loginControl.CurrentLogin.IsAdmin);
        }

        [Theory]
        [InlineData("admin", "wrong", "The password does not match the password in the database.")]
        [InlineData("nobody", "admin", "The user 'nobody' was not found.")]
        [InlineData("", "", "The user '' was not found.")]
        public void AWrongPasswordOrNameIsRefusedWithAMessage(string userName, string password, string expectedMessage)
        {
            List<string> messages = new List<string>();
            // The answering timer must be running before the click, because the refused login
            // shows a modal message box and PerformClick does not return until that box closes.
            using (LoginForm loginForm = ShowLoginForm(userName, password))
            using (Timer timer = Ui.AnswerMessageBox(DialogResult.OK, messages))
            {
                LoginControl loginControl = Ui.Get<LoginControl>(loginForm, "LoginControl");

                Ui.Get<Button>(loginControl, "LogInButton").PerformClick();

                Assert.Equal(new[] { expectedMessage }, messages);
                // After a refusal UserCancelled stays true, so only a successful login clears it.
                Assert.True(loginForm.UserCancelled);
                Assert.True(loginForm.Visible);

                // Cancelling after a refusal keeps UserCancelled true.
                Ui.Get<Button>(loginControl, "CancelLoginButton").PerformClick();
                Assert.True(loginForm.UserCancelled);
            }
        }
    }
}
