using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Client.Controls;
using Client.Enumerations;

using ObjectLibrary.BusinessObjects;

namespace Client.Forms
{
	/// <summary>
	/// The main window: the Tasks screen (TaskPad, TaskControlPanel, GraphControl), the Users
	/// screen (LoginControlPanel) and, for administrators, the AdminControl that switches between
	/// them and opens the project editor.
	/// </summary>
	public class MainForm : Form
	{
		# region Class Level Variables

		private Client.Gateway.Gateway gateway;
		private Login loggedOnUser;
		private Project openProject;

		internal TaskPad TaskPad;
		internal TaskControlPanel TaskControlPanel;
		internal GraphControl GraphControl;
		internal AdminControl AdminControl;
		internal LoginControlPanel LoginControlPanel;

		private IContainer components = null;

		# endregion

		# region Construction

		public MainForm(Login login)
		{
			InitializeComponent();

			Init(login);
		}

		# endregion

		# region Events

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			SaveLoggedOnUser();
		}

		private void MainForm_Load(object sender, EventArgs e)
		{
			// Opens on the screen the user had last.
			if (HasLoggedOnUser)
			{
				OpenControl((LastControlEnum)LoggedOnUser.LastControl);
			}
		}

		# endregion

		# region Methods

		private void Init(Login login)
		{
			Gateway = new Client.Gateway.Gateway();
			LoggedOnUser = login;

			AdminControl.Visible = (HasLoggedOnUser && LoggedOnUser.IsAdmin);

			LoadOpenProject();
		}

		/// <summary>
		/// Asks before a delete; true for Yes.
		/// </summary>
		public bool ConfirmDelete(string itemType, string itemName)
		{
			string message = "Delete the " + itemType + " '" + itemName + "'?";
			DialogResult result = MessageBox.Show(message, "Confirm Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			return (result == DialogResult.Yes);
		}

		/// <summary>
		/// Deletes the task after a confirmation, then shows the list again with nothing selected.
		/// </summary>
		public void DeleteTask(Task task)
		{
			if (task != null && ConfirmDelete("Task", task.TaskText))
			{
				bool deleted = Gateway.AppController.ControllerManager.TaskController.Delete(task);

				if (deleted)
				{
					LoggedOnUser.LastTask = null;
					LoadTasks();

					// A page left empty by the delete falls back to the last page.
					if (TaskPad.TotalPages > 0 && TaskPad.PageNumber > TaskPad.TotalPages)
					{
						TaskPad.PageNumber = TaskPad.TotalPages;
					}
					TaskPad.DisplayTasks(null);
					UIEnable();
				}
			}
		}

		/// <summary>
		/// The percent of the open project that is done: the MilestonePercent of its completed
		/// milestones.
		/// </summary>
		public void DrawGraph()
		{
			int percent = 0;

			if (HasOpenProject && OpenProject.HasTasks)
			{
				foreach (Task task in OpenProject.Tasks)
				{
					if (task.IsComplete && task.IsMilestone)
					{
						percent += task.MilestonePercent;
					}
				}
			}

			GraphControl.DrawGraph(percent);
		}

		/// <summary>
		/// Opens the task editor on the task; the tasks are reloaded afterwards, so edits left by
		/// a cancel are dropped.
		/// </summary>
		public void EditTask(Task task)
		{
			LoggedOnUser.LastTask = task;

			using (TaskEditorForm taskEditorForm = new TaskEditorForm())
			{
				taskEditorForm.Setup(this);
				taskEditorForm.ShowDialog();
			}

			TaskUpdated(task);
		}

		/// <summary>
		/// The open project is the logged-on user's last project, with that user's tasks in it.
		/// </summary>
		private void LoadOpenProject()
		{
			Project project = null;

			if (HasLoggedOnUser && LoggedOnUser.LastProjectID > 0)
			{
				project = Gateway.FindProject(LoggedOnUser.LastProjectID);
			}

			OpenProject = project;
			LoadTasks();
		}

		/// <summary>
		/// Fetches the logged-on user's tasks of the open project, by priority then rank.
		/// </summary>
		private void LoadTasks()
		{
			if (HasOpenProject && HasLoggedOnUser)
			{
				Task filter = new Task();
				filter.ProjectID = OpenProject.ProjectID;
				filter.AssignedToID = LoggedOnUser.LoginID;

				OpenProject.Tasks = Gateway.AppController.ControllerManager.TaskController.FetchAll(filter);
			}
		}

		/// <summary>
		/// Shows a screen and remembers it in the logged-on user's LastControl. The Projects
		/// screen is the project editor dialog; the Tasks screen follows it.
		/// </summary>
		public void OpenControl(LastControlEnum control)
		{
			LoggedOnUser.LastControl = (int)control;

			switch (control)
			{
				case LastControlEnum.Users:
					ShowTasksScreen(false);
					LoginControlPanel.Visible = true;
					LoginControlPanel.Render();
					break;

				case LastControlEnum.Projects:
					OpenProjectEditor();
					OpenControl(LastControlEnum.Tasks);
					break;

				default:
					LoginControlPanel.Visible = false;
					ShowTasksScreen(true);
					TaskPad.OpenNotebook();
					UIEnable();
					break;
			}
		}

		/// <summary>
		/// Edits the open project, or a new one when none is open. A saved project becomes the
		/// open one (the editor records it as the user's last project).
		/// </summary>
		private void OpenProjectEditor()
		{
			Project project = OpenProject;
			if (project == null)
			{
				project = new Project();
			}
			int previousProjectID = LoggedOnUser.LastProjectID;

			using (ProjectEditorForm projectEditorForm = new ProjectEditorForm())
			{
				projectEditorForm.Gateway = Gateway;
				projectEditorForm.Setup(this, project);
				projectEditorForm.ShowDialog();

				// The last task belongs to the project that was open before.
				if (!projectEditorForm.UserCancelled && LoggedOnUser.LastProjectID != previousProjectID)
				{
					LoggedOnUser.LastTask = null;
				}
			}

			// Reloaded in any case, so edits left by a cancel are dropped.
			LoadOpenProject();
		}

		/// <summary>
		/// Stores the user's last project, task and screen.
		/// </summary>
		private void SaveLoggedOnUser()
		{
			if (HasLoggedOnUser)
			{
				Login login = LoggedOnUser;
				Gateway.AppController.ControllerManager.LoginController.Save(ref login);
			}
		}

		public void SetTaskPadControlWidth(int width)
		{
			TaskPad.Width = width;
		}

		private void ShowTasksScreen(bool visible)
		{
			TaskPad.Visible = visible;
			TaskControlPanel.Visible = visible;
			GraphControl.Visible = visible;
		}

		/// <summary>
		/// Swaps the ranks of two tasks and saves both.
		/// </summary>
		public bool SwapRanks(Task firstTask, Task secondTask)
		{
			int rank = firstTask.Rank;
			firstTask.Rank = secondTask.Rank;
			secondTask.Rank = rank;

			bool saved = Gateway.AppController.ControllerManager.TaskController.Save(ref firstTask);
			if (saved)
			{
				saved = Gateway.AppController.ControllerManager.TaskController.Save(ref secondTask);
			}

			return saved;
		}

		public void TaskSelected(Task task)
		{
			if (HasLoggedOnUser)
			{
				LoggedOnUser.LastTask = task;
			}
		}

		/// <summary>
		/// Reloads the tasks and shows the page of the updated task, selected.
		/// </summary>
		public void TaskUpdated(Task task)
		{
			LoadTasks();

			Task updatedTask = null;
			if (task != null && HasOpenProject && OpenProject.HasTasks)
			{
				int index = OpenProject.Tasks.GetIndex(task.TaskID);
				if (index >= 0)
				{
					updatedTask = OpenProject.Tasks[index];
				}
			}
			LoggedOnUser.LastTask = updatedTask;

			TaskPad.DisplayTasks(updatedTask);
			UIEnable();
		}

		/// <summary>
		/// New tasks need an open project.
		/// </summary>
		public void UIEnable()
		{
			TaskControlPanel.Enabled = HasOpenProject;
			TaskControlPanel.UIEnable();
		}

		# endregion

		# region Properties

		public Client.Gateway.Gateway Gateway
		{
			get { return gateway; }
			set { gateway = value; }
		}

		public bool HasLoggedOnUser
		{
			get { return (LoggedOnUser != null); }
		}

		public bool HasOpenProject
		{
			get { return (OpenProject != null); }
		}

		public bool HasSelectedTask
		{
			get { return (SelectedTask != null); }
		}

		public Login LoggedOnUser
		{
			get { return loggedOnUser; }
			set { loggedOnUser = value; }
		}

		public Project OpenProject
		{
			get { return openProject; }
			set { openProject = value; }
		}

		/// <summary>
		/// The logged-on user's last task.
		/// </summary>
		public Task SelectedTask
		{
			get
			{
				Task task = null;
				if (HasLoggedOnUser)
				{
					task = LoggedOnUser.LastTask;
				}
				return task;
			}
		}

		# endregion

		# region Windows Form Designer generated code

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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
			this.AdminControl = new Client.Controls.AdminControl();
			this.TaskControlPanel = new Client.Controls.TaskControlPanel();
			this.TaskPad = new Client.Controls.TaskPad();
			this.GraphControl = new Client.Controls.GraphControl();
			this.LoginControlPanel = new Client.Controls.LoginControlPanel();
			this.SuspendLayout();
			// 
			// AdminControl
			// 
			this.AdminControl.BackColor = Color.Transparent;
			this.AdminControl.Location = new Point(8, 8);
			this.AdminControl.Name = "AdminControl";
			this.AdminControl.Size = new Size(134, 129);
			this.AdminControl.TabIndex = 0;
			this.AdminControl.Visible = false;
			// 
			// TaskControlPanel
			// 
			this.TaskControlPanel.BackColor = Color.Transparent;
			this.TaskControlPanel.Enabled = false;
			this.TaskControlPanel.Location = new Point(38, 160);
			this.TaskControlPanel.Name = "TaskControlPanel";
			this.TaskControlPanel.Size = new Size(72, 240);
			this.TaskControlPanel.TabIndex = 1;
			// 
			// TaskPad
			// 
			this.TaskPad.Location = new Point(150, 8);
			this.TaskPad.Name = "TaskPad";
			this.TaskPad.PageNumber = 1;
			this.TaskPad.Size = new Size(840, 522);
			this.TaskPad.TabIndex = 2;
			// 
			// GraphControl
			// 
			this.GraphControl.BackColor = Color.DarkGray;
			this.GraphControl.Location = new Point(150, 538);
			this.GraphControl.Name = "GraphControl";
			this.GraphControl.Size = new Size(840, 80);
			this.GraphControl.TabIndex = 3;
			// 
			// LoginControlPanel
			// 
			this.LoginControlPanel.BackColor = Color.Transparent;
			this.LoginControlPanel.Location = new Point(150, 8);
			this.LoginControlPanel.Name = "LoginControlPanel";
			this.LoginControlPanel.Size = new Size(556, 354);
			this.LoginControlPanel.TabIndex = 4;
			this.LoginControlPanel.Visible = false;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(1000, 626);
			this.Controls.Add(this.LoginControlPanel);
			this.Controls.Add(this.GraphControl);
			this.Controls.Add(this.TaskPad);
			this.Controls.Add(this.TaskControlPanel);
			this.Controls.Add(this.AdminControl);
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Elephant Tracks";
			this.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
			this.Load += new EventHandler(this.MainForm_Load);
			this.ResumeLayout(false);
		}

		# endregion
	}
}
