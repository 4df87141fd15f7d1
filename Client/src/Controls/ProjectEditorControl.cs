/*
 * Edits a project's name and admin user inside a ProjectEditorForm and saves them through that
 * form's Gateway. Render stores the project and takes a serialized snapshot of it. It then fetches
 * all logins and fills the combo box with admin logins only, preselecting the project's admin or,
 * for a new project, the logged-on user. Edits in the text box and combo go straight into
 * SelectedProject, and UIEnable enables Save only when the project no longer matches the snapshot.
 * SaveProject validates the two required fields, saves the project, records it as the logged-on
 * user's last project, saves that login, passes it to MainForm and closes the form as not
 * cancelled.
 */
namespace Client.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using RADStudioApplicationLogicComponent.ClientValidation;
    using Client.ClientUtil;
    using ObjectLibrary.BusinessObjects;

    /// <summary>
    /// Edits the name and admin user of a project.
    /// </summary>
    public class ProjectEditorControl : UserControl
    {
        /// <summary>
        /// Logins fetched in Render; only those with IsAdmin are added to the combo box.
        /// </summary>
        private LoginCollection allUsers;
        private Project selectedProject;
        private Client.Forms.MainForm mainForm;
        /// <summary>
        /// Serialized copy of the project taken in Render. UIEnable compares the live project
        /// against it to decide whether Save is enabled.
        /// </summary>
        private byte[] initialProject;

        internal TextBox ProjectNameTextBox;
        internal Label AdminLabel;
        internal Label ProjectNameLabel;
        private System.Windows.Forms.ComboBox AllUsersComboBox;
        internal Button CancelSaveButton;
        internal Button SaveButton;
        private ValidationControl ValidationControl;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the ProjectEditorControl class.
        /// </summary>
        public ProjectEditorControl()
        {
            InitializeComponent();

            // Before Render runs there is no snapshot, so UIEnable leaves Save disabled.
            Init();
        }

        private void AllUsersComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // selectedItem is null when SelectedIndex is -1, and that null is then assigned as
            // AdminUser.
            Login selectedItem = (AllUsersComboBox.SelectedItem as Login);

            // This handler also fires when LoadAllUsersComboBox sets SelectedIndex during Render.
            // By then SelectedProject is set, so the preselected admin is written into the project
            // after the snapshot was taken.
            if (HasSelectedProject)
            {
                SelectedProject.AdminUser = selectedItem;

                UIEnable();
            }
        }

        private void CancelSaveButton_Click(object sender, System.EventArgs e)
        {
            // Cancel only closes the form and leaves UserCancelled as the form holds it.
            // SaveProject sets it to false before closing.
            if (HasParentProjectEditorForm)
            {
                ParentProjectEditorForm.Close();
            }
        }

        private void ProjectNameTextBox_TextChanged(object sender, System.EventArgs e)
        {
            // Also fires when Render copies the project name into the box; the value written back
            // is the name the project already had.
            if (SelectedProject != null)
            {
                SelectedProject.ProjectName = ProjectNameTextBox.Text;

                UIEnable();
            }
        }

        private void SaveButton_Click(object sender, System.EventArgs e)
        {
            SaveProject();
        }

        private int FindLoggedOnUserIndex()
        {
            // Returns the combo position of the logged-on user, or -1 when no one is logged on or
            // that user is not among the listed admin logins.
            int returnValue = -1;

            int index = -1;

            if (HasLoggedOnUser)
            {
                foreach (object currentItem in AllUsersComboBox.Items)
                {
                    // index starts at -1 and is incremented before the test, so the first item
                    // gets 0.
                    index++;

                    Login currentLogin = currentItem as Login;

                    if (currentLogin != null)
                    {
                        // Matched by LoginID, so a Login instance other than the listed one still
                        // finds its entry.
                        if (currentLogin.LoginID == LoggedOnUser.LoginID)
                        {
                            returnValue = index;
                            break;
                        }
                    }
                }
            }

            return returnValue;
        }

        private int FindProjectAdminIndex()
        {
            int returnValue = -1;

            int index = -1;

            // A null or new project has no admin to look up, so the result stays -1.
            if (SelectedProject != null && !SelectedProject.IsNew)
            {
                foreach (object currentItem in AllUsersComboBox.Items)
                {
                    index++;

                    Login currentLogin = currentItem as Login;

                    if (currentLogin != null)
                    {
                        if (currentLogin.LoginID == SelectedProject.AdminUserID)
                        {
                            returnValue = index;
                            break;
                        }
                    }
                }
            }

            return returnValue;
        }

        private void Init()
        {
            UIEnable();
        }

        internal void LoadAllUsersComboBox()
        {
            if (AllUsersComboBox != null && AllUsersComboBox.Items != null)
            {
                // Clearing first keeps repeated calls from adding entries twice.
                AllUsersComboBox.Items.Clear();
            }

            if (AllUsers != null)
            {
                foreach (Login currentLogin in AllUsers)
                {
                    if (currentLogin != null)
                    {
                        if (currentLogin.IsAdmin)
                        {
                            AllUsersComboBox.Items.Add(currentLogin);
                        }
                    }
                }

                // An existing project preselects its current admin; a new or null project
                // preselects the logged-on user. An index of -1 leaves nothing selected.
                int selectedAdminIndex = -1;

                if (SelectedProject != null && !SelectedProject.IsNew)
                {
                    selectedAdminIndex = FindProjectAdminIndex();
                }
                else
                {
                    selectedAdminIndex = FindLoggedOnUserIndex();
                }

                AllUsersComboBox.SelectedIndex = selectedAdminIndex;
            }
        }

        internal void Render(Client.Forms.MainForm mainFormArg, Project projectArg)
        {
            // The project and its snapshot are set before the text box and combo are filled.
            // Filling them fires the change handlers, which write into SelectedProject and call
            // UIEnable.
            SelectedProject = projectArg;

            if (SelectedProject != null)
            {
                InitialProject = Client.ClientUtil.SerializationManager.SerializeObject(SelectedProject);
            }

            MainForm = mainFormArg;

            Login filterTarget = new Login();

            // Every link from the Gateway to the LoginController is checked; if any link is
            // missing, the name box and combo are not filled.
            if (HasGateway && this.Gateway.AppController != null && this.Gateway.AppController.ControllerManager != null && this.Gateway.AppController.ControllerManager.LoginController != null)
            {
                AllUsers = this.Gateway.AppController.ControllerManager.LoginController.FetchAll(filterTarget);

                if (HasSelectedProject)
                {
                    ProjectNameTextBox.Text = SelectedProject.ProjectName;
                }

                LoadAllUsersComboBox();
            }
        }

        /// <summary>
        /// Saves the project on screen to the database
        /// </summary>
        public bool SaveProject()
        {
            // Returns true only when validation, the project save and the login save all succeed;
            // otherwise it returns false and the form stays open.
            bool returnValue = false;

            // Needs a project, a Gateway and the hosting ProjectEditorForm, and the Gateway itself
            // comes from that form.
            if (SelectedProject != null && HasGateway && HasParentProjectEditorForm)
            {
                bool isValid = ValidateProject();

                if (isValid)
                {
                    // The field is passed by ref, so whatever the controller assigns back becomes
                    // SelectedProject before its ProjectID is read below.
                    returnValue = this.Gateway.AppController.ControllerManager.ProjectController.Save(ref selectedProject);
                    
                    if (returnValue)
                    {
                        // The saved project's ID becomes the logged-on user's last project, and
                        // that login is then saved in turn.
                        LoggedOnUser.LastProjectID = SelectedProject.ProjectID;
                        
                        Login savedLogin = LoggedOnUser;

                        // Passed by ref, so the login the controller hands back is the one given
                        // to MainForm.
                        returnValue = this.Gateway.AppController.ControllerManager.LoginController.Save(ref savedLogin);

                        if (returnValue)
                        {
                            if (HasMainForm)
                            {
                                MainForm.LoggedOnUser = savedLogin;
                            }

                            // Marks the form as closed by a successful save; Cancel closes it
                            // without setting this.
                            ParentProjectEditorForm.UserCancelled = false;
                            ParentProjectEditorForm.Close();
                        }
                    }
                }
            }

            return returnValue;
        }

        private void UIEnable()
        {
            bool saveChangesButtonIsEnabled = false;

            if (HasInitialProject && SelectedProject != null)
            {
                // SerializationManager.HasObjectChanged compares the snapshot bytes with the
                // current project, and Save is enabled only when it reports a change.
                saveChangesButtonIsEnabled = Client.ClientUtil.SerializationManager.HasObjectChanged(InitialProject, SelectedProject);
            }

            if (SaveButton != null)
            {
                SaveButton.Enabled = saveChangesButtonIsEnabled;
            }
        }

        /// <summary>
        /// The required-field list is rebuilt on each call, so repeated saves do not pile up rules.
        /// The project passes only if ProjectName is filled and AdminUserID meets the integer
        /// requirement.
        /// </summary>
        private bool ValidateProject()
        {
            bool returnValue = false;

            RequiredField rfProjectName = new RequiredField("ProjectName", "The field 'ProjectName' is required", SelectedProject, false);
            RequiredField rfAdminLoginID = new RequiredField("AdminUserID", "The field 'Admin User' is required", SelectedProject, false);
            rfAdminLoginID.IsRequiredInteger = true;

            ValidationControl.ValidationManager.RequiredFields = new RequiredFieldCollection();
            ValidationControl.ValidationManager.RequiredFields.Add(rfProjectName);
            ValidationControl.ValidationManager.RequiredFields.Add(rfAdminLoginID);

            returnValue = ValidationControl.ValidationManager.Validate(SelectedProject);

            // On failure the validation control shows the missing fields and nothing is saved.
            if (!returnValue)
            {
                ValidationControl.ShowMissingFields();
            }

            return returnValue;
        }

        /// <summary>
        /// Gets and sets all users
        /// </summary>
        public LoginCollection AllUsers
        {
            get
            {
                return allUsers;
            }
            set
            {
                allUsers = value;
            }
        }

        /// <summary>
        /// Gets an indication as to whether the ProjectEditorControl control has a gateway object
        /// </summary>
        public bool HasGateway
        {
            get
            {
                bool hasGateway = (this.Gateway != null);
                return hasGateway;
            }
        }

        /// <summary>
        /// Gets an indication as to whether the control has an initial project
        /// </summary>
        public bool HasInitialProject
        {
            get
            {
                bool hasInitialProject = (InitialProject != null);
                return hasInitialProject;
            }
        }

        /// <summary>
        /// Gets an indication as to whether the current user has logged on
        /// </summary>
        public bool HasLoggedOnUser
        {
            get
            {
                bool hasLoggedOnUser = (LoggedOnUser != null);
                return hasLoggedOnUser;
            }
        }

        /// <summary>
        /// Gets an indication as to whether the ProjectEditorControl has a reference to the MainForm
        /// </summary>
        public bool HasMainForm
        {
            get
            {
                bool hasMainForm = (MainForm != null);
                return hasMainForm;
            }
        }

        /// <summary>
        /// Gets an indication as to whether the ProjectEditorControl has a ParentProjectEditorForm
        /// </summary>
        public bool HasParentProjectEditorForm
        {
            get
            {
                bool hasParentProjectEditorForm = (ParentProjectEditorForm != null);
                return hasParentProjectEditorForm;
            }
        }

        /// <summary>
        /// Gets an indication as to whether the ProjectEditorControl control has a selected project
        /// </summary>
        public bool HasSelectedProject
        {
            get
            {
                bool hasSelectedProject = (SelectedProject != null);
                return hasSelectedProject;
            }
        }

        /// <summary>
        /// Gets and sets the serialized initial project
        /// </summary>
        public byte[] InitialProject
        {
            get
            {
                return initialProject;
            }
            set
            {
                initialProject = value;
            }
        }

        /// <summary>
        /// Gets the Gateway of the parent project editor form
        /// </summary>
        public Client.Gateway.Gateway Gateway
        {
            get
            {
                Client.Gateway.Gateway parentGateway = null;

                // The Gateway comes from the hosting ProjectEditorForm, so it is null until the
                // control sits on such a form.
                if (HasParentProjectEditorForm)
                {
                    parentGateway = ParentProjectEditorForm.Gateway;
                }

                return parentGateway;
            }
        }

        /// <summary>
        /// Gets the logged on user from the main form
        /// </summary>
        public Login LoggedOnUser
        {
            get
            {
                Login loggedOnUser = null;

                // Read from MainForm on every access, so it is null until Render has supplied a
                // main form.
                if (HasMainForm)
                {
                    loggedOnUser = MainForm.LoggedOnUser;
                }

                return loggedOnUser;
            }
        }

        /// <summary>
        /// Gets and sets the user's mainform
        /// </summary>
        public Client.Forms.MainForm MainForm
        {
            get
            {
                return mainForm;
            }
            set
            {
                mainForm = value;
            }
        }

        /// <summary>
        /// Gets the parent project editor form
        /// </summary>
        public Client.Forms.ProjectEditorForm ParentProjectEditorForm
        {
            get
            {
                // ParentForm is the top-level form, not the direct parent; the as cast gives null
                // for any other form type.
                Client.Forms.ProjectEditorForm parentControl = this.ParentForm as Client.Forms.ProjectEditorForm;
                return parentControl;
            }
        }

        /// <summary>
        /// Gets and sets the selected project
        /// </summary>
        public Project SelectedProject
        {
            get
            {
                return selectedProject;
            }
            set
            {
                selectedProject = value;
            }
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectEditorControl));
            RADStudioApplicationLogicComponent.ClientValidation.ClientValidationManager clientValidationManager1 = new RADStudioApplicationLogicComponent.ClientValidation.ClientValidationManager();
            this.ProjectNameTextBox = new System.Windows.Forms.TextBox();
            this.AdminLabel = new System.Windows.Forms.Label();
            this.ProjectNameLabel = new System.Windows.Forms.Label();
            this.AllUsersComboBox = new System.Windows.Forms.ComboBox();
            this.CancelSaveButton = new System.Windows.Forms.Button();
            this.SaveButton = new System.Windows.Forms.Button();
            this.ValidationControl = new Client.Controls.ValidationControl();
            this.SuspendLayout();
            // 
            // ProjectNameTextBox
            // 
            this.ProjectNameTextBox.Location = new System.Drawing.Point(134, 13);
            this.ProjectNameTextBox.Name = "ProjectNameTextBox";
            this.ProjectNameTextBox.Size = new System.Drawing.Size(180, 20);
            this.ProjectNameTextBox.TabIndex = 41;
            this.ProjectNameTextBox.TextChanged += new System.EventHandler(this.ProjectNameTextBox_TextChanged);
            // 
            // AdminLabel
            // 
            this.AdminLabel.BackColor = System.Drawing.Color.Transparent;
            this.AdminLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AdminLabel.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.AdminLabel.Location = new System.Drawing.Point(47, 50);
            this.AdminLabel.Name = "AdminLabel";
            this.AdminLabel.Size = new System.Drawing.Size(88, 14);
            this.AdminLabel.TabIndex = 42;
            this.AdminLabel.Text = "Admin:";
            this.AdminLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ProjectNameLabel
            // 
            this.ProjectNameLabel.BackColor = System.Drawing.Color.Transparent;
            this.ProjectNameLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ProjectNameLabel.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.ProjectNameLabel.Location = new System.Drawing.Point(47, 16);
            this.ProjectNameLabel.Name = "ProjectNameLabel";
            this.ProjectNameLabel.Size = new System.Drawing.Size(88, 14);
            this.ProjectNameLabel.TabIndex = 40;
            this.ProjectNameLabel.Text = "Project Name:";
            this.ProjectNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // AllUsersComboBox
            // 
            this.AllUsersComboBox.FormattingEnabled = true;
            this.AllUsersComboBox.Location = new System.Drawing.Point(134, 47);
            this.AllUsersComboBox.Name = "AllUsersComboBox";
            this.AllUsersComboBox.Size = new System.Drawing.Size(180, 21);
            this.AllUsersComboBox.TabIndex = 43;
            this.AllUsersComboBox.SelectedIndexChanged += new System.EventHandler(this.AllUsersComboBox_SelectedIndexChanged);
            // 
            // CancelSaveButton
            // 
            this.CancelSaveButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CancelSaveButton.BackgroundImage")));
            this.CancelSaveButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CancelSaveButton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CancelSaveButton.ForeColor = System.Drawing.Color.Ivory;
            this.CancelSaveButton.Location = new System.Drawing.Point(258, 97);
            this.CancelSaveButton.Name = "CancelSaveButton";
            this.CancelSaveButton.Size = new System.Drawing.Size(64, 22);
            this.CancelSaveButton.TabIndex = 49;
            this.CancelSaveButton.TabStop = false;
            this.CancelSaveButton.Text = "Cancel";
            this.CancelSaveButton.UseVisualStyleBackColor = true;
            this.CancelSaveButton.Click += new System.EventHandler(this.CancelSaveButton_Click);
            // 
            // SaveButton
            // 
            this.SaveButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SaveButton.BackgroundImage")));
            this.SaveButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.SaveButton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SaveButton.ForeColor = System.Drawing.Color.Ivory;
            this.SaveButton.Location = new System.Drawing.Point(188, 97);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(64, 22);
            this.SaveButton.TabIndex = 48;
            this.SaveButton.TabStop = false;
            this.SaveButton.Text = "Save";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // ValidationControl
            // 
            this.ValidationControl.BackColor = System.Drawing.Color.White;
            this.ValidationControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ValidationControl.BackgroundImage")));
            this.ValidationControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ValidationControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ValidationControl.Location = new System.Drawing.Point(8, 8);
            this.ValidationControl.Name = "ValidationControl";
            this.ValidationControl.Size = new System.Drawing.Size(320, 119);
            this.ValidationControl.TabIndex = 50;
            this.ValidationControl.ValidationManager = clientValidationManager1;
            this.ValidationControl.Visible = false;
            // 
            // ProjectEditorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.ValidationControl);
            this.Controls.Add(this.CancelSaveButton);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.AllUsersComboBox);
            this.Controls.Add(this.ProjectNameTextBox);
            this.Controls.Add(this.AdminLabel);
            this.Controls.Add(this.ProjectNameLabel);
            this.DoubleBuffered = true;
            this.Name = "ProjectEditorControl";
            this.Size = new System.Drawing.Size(335, 136);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
