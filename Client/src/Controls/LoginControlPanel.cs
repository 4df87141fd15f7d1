/*
 * Provides a panel for listing, adding, editing and deleting logins. The list box is filled from
 * the login controller, which is reached through the gateway of the parent MainForm. Picking a row
 * pushes that login into the embedded EditLoginControl through the SelectedLogin setter. EditType
 * switches between view mode and the add and edit modes. UIEnable turns on only the edit control
 * while editing and only the other child controls while viewing. Cancel and Reload are internal
 * entry points that return the panel to view mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObjectLibrary.BusinessObjects;
using ObjectLibrary.Enumerations;

namespace Client.Controls
{
	public class LoginControlPanel : UserControl
	{
		# region Class Level Variables

		private LoginCollection allLogins;
		private Login selectedLogin;

		private EditTypeEnum editType;
		private int selectedIndex;
		
		private Label LoginsLabel;
		private ListBox LoginListBox;
		internal Button NewLoginButton;
		internal Button DeleteLoginButton;
		internal Button EditLoginButton;
		private Label ManageLoginsLabel;
		private EditLoginControl EditLoginControl;

		private IContainer components = null;

		# endregion

		# region Construction

		public LoginControlPanel()
		{
			InitializeComponent();

			Init();
		}

		# endregion

		# region Events

		private void DeleteLoginButton_Click(object sender, EventArgs e)
		{
			DeleteLogin();
		}

		private void EditLoginButton_Click(object sender, EventArgs e)
		{
			EditSelectedLogin();
		}

		/// <summary>
		/// Assigning SelectedLogin also calls EditLoginControl.Setup, so the edit pane follows the
		/// highlighted row; a cleared selection passes null.
		/// </summary>
		private void LoginListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			SelectedIndex = LoginListBox.SelectedIndex;
			SelectedLogin = LoginListBox.SelectedItem as Login;
		}

		private void NewLoginButton_Click(object sender, EventArgs e)
		{
			CreateNewLogin();
		}

		# endregion

		# region Methods

		internal void Cancel()
		{
			EditType = EditTypeEnum.ViewMode;

			// Re-selecting the current row makes SelectedIndexChanged fire, so the edit control is
			// set up again from the list item.
			RestoreItem();

			UIEnable();
		}

		private void CreateNewLogin()
		{
			EditType = EditTypeEnum.Add;
			// The new Login is shown only in the edit control and is not added to the list box;
			// the list changes only when Render fetches the logins again.
			SelectedLogin = new Login();

			EditLoginControl.Setup(SelectedLogin);

			UIEnable();
		}

		private void DeleteLogin()
		{
			if (HasSelectedLogin)
			{
				if (HasParentMainForm)
				{
					// Deletion needs a selected login, a MainForm parent, the user's confirmation
					// and a gateway; if any is missing, or the controller returns false, nothing
					// changes.
					bool userResponse = ParentMainForm.ConfirmDelete("User", SelectedLogin.LoginName);
					if (userResponse)
					{
						if (HasGateway)
						{
							bool success = this.Gateway.AppController.ControllerManager.LoginController.Delete(SelectedLogin);
							if (success)
							{
								// Clearing the selection empties the edit control before Render
								// fetches the list again and selects its first row, if there is
								// one.
								SelectedLogin = null;
								Render();
							}
						}
					}
				}
			}
		}

		private void DisplayLogins()
		{
			LoginListBox.Items.Clear();
			if (AllLogins != null)
			{
				foreach (Login login in AllLogins)
				{
					LoginListBox.Items.Add(login);
				}

				// Selecting row 0 raises SelectedIndexChanged, so the first login loads into the
				// edit control; a null or empty collection leaves no row selected.
				if (LoginListBox.Items.Count > 0)
				{
					LoginListBox.SelectedIndex = 0;
				}
			}
		}

		private void EditSelectedLogin()
		{
			EditType = EditTypeEnum.Edit;

			UIEnable();
		}

		/// <summary>
		/// Skips logins still marked IsNew. For example, rows with IDs 4, 7 and 9 and a loginID of
		/// 7 give 1; an ID that is not found gives -1.
		/// </summary>
		private int FindListIndex(int loginID)
		{
			int result = -1;
			for (int i = 0; i < LoginListBox.Items.Count; i++)
			{
				Login login = LoginListBox.Items[i] as Login;
				if (login != null &&
					!login.IsNew)
				{
					if (login.LoginID == loginID)
					{
						result = i;
						break;
					}
				}
			}
			return result;
		}

		private void Init()
		{
			EditType = EditTypeEnum.ViewMode;
			UIEnable();
		}

		public void Render()
		{
			if (HasGateway)
			{
				AllLogins = this.Gateway.AppController.ControllerManager.LoginController.FetchAll(new Login());
				DisplayLogins();
			}
		}

		internal void Reload(ObjectLibrary.BusinessObjects.Login login)
		{
			Render();
			if (login != null)
			{
				// When the ID is not found the index is -1, which clears the selection; a new
				// login keeps the row 0 selection made by DisplayLogins.
				if (!login.IsNew)
				{
					int index = FindListIndex(login.LoginID);
					LoginListBox.SelectedIndex = index;
				}
			}
			EditType = EditTypeEnum.ViewMode;
			UIEnable();
		}

		private void RestoreItem()
		{
			int temp = LoginListBox.SelectedIndex;

			// Setting -1 first forces a real change, so the handler runs even when temp equals the
			// current index.
			LoginListBox.SelectedIndex = -1;
			LoginListBox.SelectedIndex = temp;
		}

		# endregion

		# region Properties

		public int SelectedIndex
		{
			get { return selectedIndex; }
			set { selectedIndex = value; }
		}

		private void UIEnable()
		{
			bool editing = !(EditType == EditTypeEnum.ViewMode);
			bool notEditing = EditType == EditTypeEnum.ViewMode;
			foreach (Control control in this.Controls)
			{
				String controlName = control.GetType().ToString();
				// The edit control is matched by the full name of its type; every other child
				// control, including the list and the buttons, is enabled only in view mode.
				if (controlName == "Client.Controls.EditLoginControl")
				{
					control.Enabled = editing;
				}
				else
				{
					control.Enabled = notEditing;
				}
			}
			this.Refresh();
		}

		public LoginCollection AllLogins
		{
			get { return allLogins; }
			set { allLogins = value; }
		}

		public EditTypeEnum EditType
		{
			get { return editType; }
			set { editType = value; }
		}

		public Client.Gateway.Gateway Gateway
		{
			get
			{
				Client.Gateway.Gateway gateway = ParentMainForm.Gateway;
				return gateway;
			}
		}

		public bool HasGateway
		{
			get
			{
				bool result = !(this.Gateway == null);
				return result;
			}
		}

		public bool HasParentMainForm
		{
			get
			{
				bool result = (ParentMainForm != null);
				return result;
			}
		}

		public bool HasSelectedLogin
		{
			get
			{
				bool result = (SelectedLogin != null);
				return result;
			}
		}

		public Client.Forms.MainForm ParentMainForm
		{
			get
			{
				// Returns null while the panel has no parent form, or when the parent form is not
				// a MainForm.
				Client.Forms.MainForm parentForm = this.ParentForm as Client.Forms.MainForm;
				return parentForm;
			}
		}

		public Login SelectedLogin
		{
			get { return selectedLogin; }
			set
			{
				selectedLogin = value;
				EditLoginControl.Setup(SelectedLogin);
			}
		}

		# endregion

		# region Component Designer generated code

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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(LoginControlPanel));
			this.LoginsLabel = new Label();
			this.LoginListBox = new ListBox();
			this.NewLoginButton = new Button();
			this.DeleteLoginButton = new Button();
			this.EditLoginButton = new Button();
			this.ManageLoginsLabel = new Label();
			this.EditLoginControl = new EditLoginControl();
			this.SuspendLayout();
			// 
			// LoginsLabel
			// 
			this.LoginsLabel.AutoSize = true;
			this.LoginsLabel.Location = new Point(36, 88);
			this.LoginsLabel.Name = "LoginsLabel";
			this.LoginsLabel.Size = new Size(67, 13);
			this.LoginsLabel.TabIndex = 0;
			this.LoginsLabel.Text = "Login Name:";
			// 
			// LoginListBox
			// 
			this.LoginListBox.FormattingEnabled = true;
			this.LoginListBox.Location = new Point(36, 104);
			this.LoginListBox.Name = "LoginListBox";
			this.LoginListBox.Size = new Size(204, 160);
			this.LoginListBox.TabIndex = 1;
			this.LoginListBox.SelectedIndexChanged += new EventHandler(this.LoginListBox_SelectedIndexChanged);
			// 
			// NewLoginButton
			// 
			this.NewLoginButton.BackgroundImage = ((Image)(resources.GetObject("NewLoginButton.BackgroundImage")));
			this.NewLoginButton.BackgroundImageLayout = ImageLayout.Stretch;
			this.NewLoginButton.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.NewLoginButton.ForeColor = Color.Ivory;
			this.NewLoginButton.Location = new Point(36, 270);
			this.NewLoginButton.Name = "NewLoginButton";
			this.NewLoginButton.Size = new Size(64, 22);
			this.NewLoginButton.TabIndex = 25;
			this.NewLoginButton.TabStop = false;
			this.NewLoginButton.Text = "New";
			this.NewLoginButton.UseVisualStyleBackColor = true;
			this.NewLoginButton.Click += new EventHandler(this.NewLoginButton_Click);
			// 
			// DeleteLoginButton
			// 
			this.DeleteLoginButton.BackgroundImage = ((Image)(resources.GetObject("DeleteLoginButton.BackgroundImage")));
			this.DeleteLoginButton.BackgroundImageLayout = ImageLayout.Stretch;
			this.DeleteLoginButton.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.DeleteLoginButton.ForeColor = Color.Ivory;
			this.DeleteLoginButton.Location = new Point(176, 270);
			this.DeleteLoginButton.Name = "DeleteLoginButton";
			this.DeleteLoginButton.Size = new Size(64, 22);
			this.DeleteLoginButton.TabIndex = 24;
			this.DeleteLoginButton.TabStop = false;
			this.DeleteLoginButton.Text = "Delete";
			this.DeleteLoginButton.UseVisualStyleBackColor = true;
			this.DeleteLoginButton.Click += new EventHandler(this.DeleteLoginButton_Click);
			// 
			// EditLoginButton
			// 
			this.EditLoginButton.BackgroundImage = ((Image)(resources.GetObject("EditLoginButton.BackgroundImage")));
			this.EditLoginButton.BackgroundImageLayout = ImageLayout.Stretch;
			this.EditLoginButton.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.EditLoginButton.ForeColor = Color.Ivory;
			this.EditLoginButton.Location = new Point(106, 270);
			this.EditLoginButton.Name = "EditLoginButton";
			this.EditLoginButton.Size = new Size(64, 22);
			this.EditLoginButton.TabIndex = 26;
			this.EditLoginButton.TabStop = false;
			this.EditLoginButton.Text = "Edit";
			this.EditLoginButton.UseVisualStyleBackColor = true;
			this.EditLoginButton.Click += new EventHandler(this.EditLoginButton_Click);
			// 
			// ManageLoginsLabel
			// 
			this.ManageLoginsLabel.AutoSize = true;
			this.ManageLoginsLabel.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.ManageLoginsLabel.Location = new Point(36, 30);
			this.ManageLoginsLabel.Name = "ManageLoginsLabel";
			this.ManageLoginsLabel.Size = new Size(140, 24);
			this.ManageLoginsLabel.TabIndex = 28;
			this.ManageLoginsLabel.Text = "Manage Logins";
			// 
			// EditLoginControl
			// 
			this.EditLoginControl.BackColor = Color.Transparent;
			this.EditLoginControl.BackgroundImageLayout = ImageLayout.Stretch;
			this.EditLoginControl.Enabled = false;
			this.EditLoginControl.InitialLogin = null;
			this.EditLoginControl.Location = new Point(244, 68);
			this.EditLoginControl.Name = "EditLoginControl";
			this.EditLoginControl.Size = new Size(309, 286);
			this.EditLoginControl.TabIndex = 29;
			// 
			// LoginControlPanel
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.Transparent;
			this.BorderStyle = BorderStyle.FixedSingle;
			this.Controls.Add(this.EditLoginControl);
			this.Controls.Add(this.ManageLoginsLabel);
			this.Controls.Add(this.EditLoginButton);
			this.Controls.Add(this.NewLoginButton);
			this.Controls.Add(this.DeleteLoginButton);
			this.Controls.Add(this.LoginListBox);
			this.Controls.Add(this.LoginsLabel);
			this.Name = "LoginControlPanel";
			this.Size = new Size(556, 354);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		# endregion
	}
}
