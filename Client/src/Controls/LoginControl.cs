/*
 * Collects a user name and password, checks them through a Gateway and, on success, stores or
 * clears them in the application settings. Setup fills the boxes from values the caller passes.
 * LogIn reuses or creates CurrentLogin, creates a Gateway on first use and asks LoginUser for the
 * matching login. A match replaces CurrentLogin and closes the parent LoginForm with UserCancelled
 * false. A failure shows the gateway's message and leaves the form open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Client.Forms;
using Client.Properties;

using ObjectLibrary.BusinessObjects;

using RADStudioApplicationLogicComponent.Connection;

namespace Client.Controls
{
    /// <summary>
    /// The log-in panel of the LoginForm: a name, a password and whether to remember them.
    /// </summary>
    public class LoginControl : UserControl
    {
        #region Attributes
        /// <summary>
        /// Null until the first LogIn. After a successful one it holds the login the gateway found,
        /// not the object that was built from the boxes.
        /// </summary>
        private Login currentLogin;
        private ApplicationConfigurationManager configuration;
        /// <summary>
        /// Created by LogIn only if nothing was assigned beforehand, then reused for every later
        /// attempt.
        /// </summary>
        private Client.Gateway.Gateway gateway;

        private Label UserNameLabel;
        private Label PasswordLabel;
        private TextBox UserNameTextBox;
        private TextBox PasswordTextBox;
        private CheckBox SavePasswordCheckBox;
        private Button LogInButton;
        private Button CancelLoginButton;

        private IContainer components = null;
        #endregion

        public LoginControl()
        {
            InitializeComponent();
        }

        #region Events
        private void CancelLoginButton_Click(object sender, EventArgs e)
        {
            // UserCancelled stays true, so the program ends.
            if (ParentForm != null)
            {
                ParentForm.Close();
            }
        }

        private void LogInButton_Click(object sender, EventArgs e)
        {
            LogIn();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Checks the name and password; on success remembers or forgets them as the box is ticked
        /// and closes the LoginForm with UserCancelled false.
        /// </summary>
        private void LogIn()
        {
            // The same object is reused across attempts. Its three fields are overwritten from the
            // boxes each time.
            if (CurrentLogin == null)
            {
                CurrentLogin = new Login();
            }
            CurrentLogin.LoginName = UserNameTextBox.Text;
            CurrentLogin.Password = PasswordTextBox.Text;
            CurrentLogin.SavePassword = SavePasswordCheckBox.Checked;

            if (Gateway == null)
            {
                Gateway = new Client.Gateway.Gateway();
            }

            string message = "";
            // On failure LoginUser returns null and the reason comes back through the ref message.
            Login foundLogin = Gateway.LoginUser(CurrentLogin, ref message);

            if (foundLogin == null)
            {
                MessageBox.Show(message, "Log In Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // The box as ticked at this moment decides. Unticking it clears the stored name
                // and password, so nothing from an earlier session is kept.
                if (SavePasswordCheckBox.Checked)
                {
                    Settings.Default.UserName = CurrentLogin.LoginName;
                    Settings.Default.Password = CurrentLogin.Password;
                    Settings.Default.SavePassword = true;
                }
                else
                {
                    Settings.Default.UserName = "";
                    Settings.Default.Password = "";
                    Settings.Default.SavePassword = false;
                }
                Settings.Default.Save();

                // The found login gets the box's value too, because it replaces CurrentLogin.
                foundLogin.SavePassword = SavePasswordCheckBox.Checked;
                CurrentLogin = foundLogin;

                // If the parent form is not a LoginForm, a successful log in closes nothing.
                LoginForm loginForm = ParentForm as LoginForm;
                if (loginForm != null)
                {
                    loginForm.UserCancelled = false;
                    loginForm.Close();
                }
            }
        }

        /// <summary>
        /// Fills the boxes with the saved name and password.
        /// </summary>
        internal void Setup(bool savePassword, string userName, string password, ApplicationConfigurationManager configurationArg)
        {
            // Only the boxes and Configuration are set. CurrentLogin and Gateway are left as they
            // were.
            Configuration = configurationArg;
            SavePasswordCheckBox.Checked = savePassword;
            UserNameTextBox.Text = userName;
            PasswordTextBox.Text = password;
        }
        #endregion

        #region Properties
        public ApplicationConfigurationManager Configuration
        {
            get { return configuration; }
            set { configuration = value; }
        }

        public Login CurrentLogin
        {
            get { return currentLogin; }
            set { currentLogin = value; }
        }

        public Client.Gateway.Gateway Gateway
        {
            get { return gateway; }
            set { gateway = value; }
        }
        #endregion

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.UserNameLabel = new System.Windows.Forms.Label();
            this.PasswordLabel = new System.Windows.Forms.Label();
            this.UserNameTextBox = new System.Windows.Forms.TextBox();
            this.PasswordTextBox = new System.Windows.Forms.TextBox();
            this.SavePasswordCheckBox = new System.Windows.Forms.CheckBox();
            this.LogInButton = new System.Windows.Forms.Button();
            this.CancelLoginButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // UserNameLabel
            // 
            this.UserNameLabel.BackColor = System.Drawing.Color.Transparent;
            this.UserNameLabel.Location = new System.Drawing.Point(4, 15);
            this.UserNameLabel.Name = "UserNameLabel";
            this.UserNameLabel.Size = new System.Drawing.Size(64, 14);
            this.UserNameLabel.TabIndex = 0;
            this.UserNameLabel.Text = "User Name:";
            this.UserNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // UserNameTextBox
            // 
            this.UserNameTextBox.Location = new System.Drawing.Point(72, 12);
            this.UserNameTextBox.Name = "UserNameTextBox";
            this.UserNameTextBox.Size = new System.Drawing.Size(146, 20);
            this.UserNameTextBox.TabIndex = 1;
            // 
            // PasswordLabel
            // 
            this.PasswordLabel.BackColor = System.Drawing.Color.Transparent;
            this.PasswordLabel.Location = new System.Drawing.Point(4, 41);
            this.PasswordLabel.Name = "PasswordLabel";
            this.PasswordLabel.Size = new System.Drawing.Size(64, 14);
            this.PasswordLabel.TabIndex = 2;
            this.PasswordLabel.Text = "Password:";
            this.PasswordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PasswordTextBox
            // 
            this.PasswordTextBox.Location = new System.Drawing.Point(72, 38);
            this.PasswordTextBox.Name = "PasswordTextBox";
            this.PasswordTextBox.PasswordChar = '*';
            this.PasswordTextBox.Size = new System.Drawing.Size(146, 20);
            this.PasswordTextBox.TabIndex = 3;
            // 
            // SavePasswordCheckBox
            // 
            this.SavePasswordCheckBox.AutoSize = true;
            this.SavePasswordCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.SavePasswordCheckBox.Location = new System.Drawing.Point(72, 64);
            this.SavePasswordCheckBox.Name = "SavePasswordCheckBox";
            this.SavePasswordCheckBox.Size = new System.Drawing.Size(100, 17);
            this.SavePasswordCheckBox.TabIndex = 4;
            this.SavePasswordCheckBox.Text = "Save Password";
            this.SavePasswordCheckBox.UseVisualStyleBackColor = false;
            // 
            // LogInButton
            // 
            this.LogInButton.Location = new System.Drawing.Point(86, 88);
            this.LogInButton.Name = "LogInButton";
            this.LogInButton.Size = new System.Drawing.Size(64, 22);
            this.LogInButton.TabIndex = 5;
            this.LogInButton.Text = "Log In";
            this.LogInButton.UseVisualStyleBackColor = true;
            this.LogInButton.Click += new System.EventHandler(this.LogInButton_Click);
            // 
            // CancelLoginButton
            // 
            this.CancelLoginButton.Location = new System.Drawing.Point(154, 88);
            this.CancelLoginButton.Name = "CancelLoginButton";
            this.CancelLoginButton.Size = new System.Drawing.Size(64, 22);
            this.CancelLoginButton.TabIndex = 6;
            this.CancelLoginButton.Text = "Cancel";
            this.CancelLoginButton.UseVisualStyleBackColor = true;
            this.CancelLoginButton.Click += new System.EventHandler(this.CancelLoginButton_Click);
            // 
            // LoginControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.CancelLoginButton);
            this.Controls.Add(this.LogInButton);
            this.Controls.Add(this.SavePasswordCheckBox);
            this.Controls.Add(this.PasswordTextBox);
            this.Controls.Add(this.PasswordLabel);
            this.Controls.Add(this.UserNameTextBox);
            this.Controls.Add(this.UserNameLabel);
            this.Name = "LoginControl";
            this.Size = new System.Drawing.Size(263, 146);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
