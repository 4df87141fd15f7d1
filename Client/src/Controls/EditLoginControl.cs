/*
 * Shows one Login in seven text boxes and two check boxes and writes them back when Save is
 * clicked. Setup records the login as SelectedLogin and fills the boxes. SaveLogin copies the
 * boxes into that same object, saves it through the login controller of the parent panel's
 * gateway, then either asks the panel to Reload with the saved login or shows the controller's
 * exception. The parent panel is looked up from Parent on every use, so Save and Cancel only act
 * while the control sits directly inside a LoginControlPanel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ObjectLibrary.BusinessObjects;

namespace Client.Controls
{
    /// <summary>
    /// Edits one login inside a LoginControlPanel. Edits stay in the boxes until Save copies them
    /// into the login, so a cancel only has to reload the boxes.
    /// </summary>
    public class EditLoginControl : UserControl
    {
        #region Attributes
        /// <summary>
        /// Null until Setup runs. SaveLogin writes the boxes straight into this object before
        /// saving, so the caller's instance already holds the edits even if the save then returns
        /// false.
        /// </summary>
        private Login selectedLogin;
        /// <summary>
        /// Set by the LoginControlPanel designer; Cancel reloads the boxes from the login itself.
        /// </summary>
        private byte[] initialLogin;

        private Label LoginNameLabel;
        private Label PasswordLabel;
        private Label FirstNameLabel;
        private Label LastNameLabel;
        private Label NickNameLabel;
        private Label EmailLabel;
        private Label PhoneLabel;
        private TextBox LoginNameTextBox;
        private TextBox PasswordTextBox;
        private TextBox FirstNameTextBox;
        private TextBox LastNameTextBox;
        private TextBox NickNameTextBox;
        private TextBox EmailTextBox;
        private TextBox PhoneTextBox;
        private CheckBox IsAdminCheckBox;
        private CheckBox IsActiveCheckBox;
        internal Button SaveButton;
        internal Button CancelEditButton;

        private IContainer components = null;
        #endregion

        public EditLoginControl()
        {
            InitializeComponent();
        }

        #region Events
        /// <summary>
        /// Cancel is passed on to the parent panel. Outside a LoginControlPanel the click does
        /// nothing.
        /// </summary>
        private void CancelEditButton_Click(object sender, EventArgs e)
        {
            if (HasParentLoginControlPanel)
            {
                ParentLoginControlPanel.Cancel();
            }
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            SaveLogin();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Copies the boxes into the login, saves it and has the panel reload its list.
        /// </summary>
        private void SaveLogin()
        {
            // All three are needed: the login to write into, the panel that supplies the gateway
            // and does the Reload, and that gateway. If any of them is missing the click is
            // ignored and the boxes keep their text.
            if (SelectedLogin != null && HasParentLoginControlPanel && ParentLoginControlPanel.HasGateway)
            {
                Login login = SelectedLogin;
                login.LoginName = LoginNameTextBox.Text;
                login.Password = PasswordTextBox.Text;
                login.FirstName = FirstNameTextBox.Text;
                login.LastName = LastNameTextBox.Text;
                login.NickName = NickNameTextBox.Text;
                login.Email = EmailTextBox.Text;
                login.Phone = PhoneTextBox.Text;
                login.IsAdmin = IsAdminCheckBox.Checked;
                login.IsActive = IsActiveCheckBox.Checked;

                Client.Gateway.Gateway gateway = ParentLoginControlPanel.Gateway;
                // The login is passed by ref, so afterwards the local may refer to the object the
                // controller handed back, and that object, not SelectedLogin, is what Reload
                // receives.
                bool saved = gateway.AppController.ControllerManager.LoginController.Save(ref login);

                if (saved)
                {
                    ParentLoginControlPanel.Reload(login);
                }
                else
                {
                    // On failure nothing is reloaded, so the user's edits stay in the boxes for
                    // another try. The controller's exception is shown after a line break.
                    string message = "An error occurred saving the User. The error thrown was: " + Environment.NewLine + gateway.AppController.Exception;
                    MessageBox.Show(message, "Save Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Shows the login in the boxes, or blanks them for null.
        /// </summary>
        public void Setup(Login login)
        {
            // Assigned before the boxes are filled, even for null, so a Save after Setup(null) is
            // ignored.
            SelectedLogin = login;

            // These defaults are what a null login shows: empty boxes and both check boxes
            // cleared.
            string loginName = "";
            string password = "";
            string firstName = "";
            string lastName = "";
            string nickName = "";
            string email = "";
            string phone = "";
            bool isAdmin = false;
            bool isActive = false;

            if (login != null)
            {
                loginName = login.LoginName;
                password = login.Password;
                firstName = login.FirstName;
                lastName = login.LastName;
                nickName = login.NickName;
                email = login.Email;
                phone = login.Phone;
                isAdmin = login.IsAdmin;
                isActive = login.IsActive;
            }

            LoginNameTextBox.Text = loginName;
            PasswordTextBox.Text = password;
            FirstNameTextBox.Text = firstName;
            LastNameTextBox.Text = lastName;
            NickNameTextBox.Text = nickName;
            EmailTextBox.Text = email;
            PhoneTextBox.Text = phone;
            IsAdminCheckBox.Checked = isAdmin;
            IsActiveCheckBox.Checked = isActive;
        }
        #endregion

        #region Properties
        public bool HasParentLoginControlPanel
        {
            get
            {
                bool result = (ParentLoginControlPanel != null);
                return result;
            }
        }

        public byte[] InitialLogin
        {
            get { return initialLogin; }
            set { initialLogin = value; }
        }

        public LoginControlPanel ParentLoginControlPanel
        {
            get
            {
                // The as-cast gives null when the direct parent is anything other than a
                // LoginControlPanel, for example a container nested inside one, and every caller
                // treats that as having no panel.
                LoginControlPanel parent = this.Parent as LoginControlPanel;
                return parent;
            }
        }

        public Login SelectedLogin
        {
            get { return selectedLogin; }
            set { selectedLogin = value; }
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

        /// <summary>
        /// The label starts 3 px lower than its 20 px box so its 14 px text lines up with it: for
        /// top 28 the label sits at y 31.
        /// </summary>
        private static Label CreateLabel(string name, string text, int top)
        {
            Label label = new Label();
            label.BackColor = Color.Transparent;
            label.Location = new Point(4, top + 3);
            label.Name = name;
            label.Size = new Size(76, 14);
            label.Text = text;
            label.TextAlign = ContentAlignment.MiddleRight;
            return label;
        }

        /// <summary>
        /// Boxes start at x 84, which is 4 px right of the labels: they start at x 4 and are 76 px
        /// wide, ending at 80.
        /// </summary>
        private static TextBox CreateTextBox(string name, int top, int tabIndex)
        {
            TextBox textBox = new TextBox();
            textBox.Location = new Point(84, top);
            textBox.Name = name;
            textBox.Size = new Size(140, 20);
            textBox.TabIndex = tabIndex;
            return textBox;
        }

        /// <summary>
        /// Rows are 24 px apart, from top 4 to 148. The check boxes at 174 and the buttons at 200
        /// continue below them, and TabIndex runs 0 to 10 in that same order.
        /// </summary>
        private void InitializeComponent()
        {
            this.LoginNameLabel = CreateLabel("LoginNameLabel", "Login Name:", 4);
            this.LoginNameTextBox = CreateTextBox("LoginNameTextBox", 4, 0);
            this.PasswordLabel = CreateLabel("PasswordLabel", "Password:", 28);
            this.PasswordTextBox = CreateTextBox("PasswordTextBox", 28, 1);
            this.FirstNameLabel = CreateLabel("FirstNameLabel", "First Name:", 52);
            this.FirstNameTextBox = CreateTextBox("FirstNameTextBox", 52, 2);
            this.LastNameLabel = CreateLabel("LastNameLabel", "Last Name:", 76);
            this.LastNameTextBox = CreateTextBox("LastNameTextBox", 76, 3);
            this.NickNameLabel = CreateLabel("NickNameLabel", "Nick Name:", 100);
            this.NickNameTextBox = CreateTextBox("NickNameTextBox", 100, 4);
            this.EmailLabel = CreateLabel("EmailLabel", "Email:", 124);
            this.EmailTextBox = CreateTextBox("EmailTextBox", 124, 5);
            this.PhoneLabel = CreateLabel("PhoneLabel", "Phone:", 148);
            this.PhoneTextBox = CreateTextBox("PhoneTextBox", 148, 6);
            this.IsAdminCheckBox = new System.Windows.Forms.CheckBox();
            this.IsActiveCheckBox = new System.Windows.Forms.CheckBox();
            this.SaveButton = new System.Windows.Forms.Button();
            this.CancelEditButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // PasswordTextBox
            // 
            this.PasswordTextBox.PasswordChar = '*';
            // 
            // IsAdminCheckBox
            // 
            this.IsAdminCheckBox.AutoSize = true;
            this.IsAdminCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.IsAdminCheckBox.Location = new System.Drawing.Point(84, 174);
            this.IsAdminCheckBox.Name = "IsAdminCheckBox";
            this.IsAdminCheckBox.Size = new System.Drawing.Size(90, 17);
            this.IsAdminCheckBox.TabIndex = 7;
            this.IsAdminCheckBox.Text = "Administrator";
            this.IsAdminCheckBox.UseVisualStyleBackColor = false;
            // 
            // IsActiveCheckBox
            // 
            this.IsActiveCheckBox.AutoSize = true;
            this.IsActiveCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.IsActiveCheckBox.Location = new System.Drawing.Point(170, 174);
            this.IsActiveCheckBox.Name = "IsActiveCheckBox";
            this.IsActiveCheckBox.Size = new System.Drawing.Size(56, 17);
            this.IsActiveCheckBox.TabIndex = 8;
            this.IsActiveCheckBox.Text = "Active";
            this.IsActiveCheckBox.UseVisualStyleBackColor = false;
            // 
            // SaveButton
            // 
            this.SaveButton.Location = new System.Drawing.Point(96, 200);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(64, 22);
            this.SaveButton.TabIndex = 9;
            this.SaveButton.Text = "Save";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // CancelEditButton
            // 
            this.CancelEditButton.Location = new System.Drawing.Point(164, 200);
            this.CancelEditButton.Name = "CancelEditButton";
            this.CancelEditButton.Size = new System.Drawing.Size(64, 22);
            this.CancelEditButton.TabIndex = 10;
            this.CancelEditButton.Text = "Cancel";
            this.CancelEditButton.UseVisualStyleBackColor = true;
            this.CancelEditButton.Click += new System.EventHandler(this.CancelEditButton_Click);
            // 
            // EditLoginControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.CancelEditButton);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.IsActiveCheckBox);
            this.Controls.Add(this.IsAdminCheckBox);
            this.Controls.Add(this.PhoneTextBox);
            this.Controls.Add(this.PhoneLabel);
            this.Controls.Add(this.EmailTextBox);
            this.Controls.Add(this.EmailLabel);
            this.Controls.Add(this.NickNameTextBox);
            this.Controls.Add(this.NickNameLabel);
            this.Controls.Add(this.LastNameTextBox);
            this.Controls.Add(this.LastNameLabel);
            this.Controls.Add(this.FirstNameTextBox);
            this.Controls.Add(this.FirstNameLabel);
            this.Controls.Add(this.PasswordTextBox);
            this.Controls.Add(this.PasswordLabel);
            this.Controls.Add(this.LoginNameTextBox);
            this.Controls.Add(this.LoginNameLabel);
            this.Name = "EditLoginControl";
            this.Size = new System.Drawing.Size(309, 286);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
