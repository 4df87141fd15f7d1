/*
 * Provides three picture-box buttons that add, edit and delete tasks in the project open on the
 * hosting MainForm. Every action reaches that form through ParentMainForm, which is the hosting
 * form cast to MainForm, or null when the host is any other form. The selected task is read back
 * from the form on each access. Edit and delete act only when a task is selected. UIEnable is the
 * only code shown that enables their buttons, so it must run after the selection changes for the
 * buttons to follow it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Client.Forms;
using ObjectLibrary.BusinessObjects;


namespace Client.Controls
{
	public class TaskControlPanel : System.Windows.Forms.UserControl
	{
		private PictureBox AddTaskButton;
		private PictureBox EditTaskButton;
		private PictureBox DeleteTaskButton;
		private Label NewTaskLabel;
		private Label EditTaskLabel;
		private Label DeleteTaskLabel;

		private System.ComponentModel.IContainer components = null;


		public TaskControlPanel()
		{
			InitializeComponent ();
		}


		private void AddTaskButton_Click(object sender, System.EventArgs e)
		{
			CreateTask ();
		} // AddTaskButton_Click ()


		private void DeleteTaskButton_Click(object sender, System.EventArgs e)
		{
			DeleteTask ();
		} // DeleteTaskButton_Click ()


		private void EditTaskButton_Click(object sender, System.EventArgs e)
		{
			EditTask (); 
		} // EditTaskButton_Click ()


		private void CreateTask ()
		{
			TaskEditorForm taskEditorForm = new TaskEditorForm();
			Task task = new Task();
			// ParentMainForm, its open project and its logged-on user are dereferenced here before
			// any null check, so this needs a MainForm host with a project open and a user logged
			// on.
			task.ProjectID = ParentMainForm.OpenProject.ProjectID;
			task.AssignedToID = ParentMainForm.LoggedOnUser.LoginID;
			// The new task is not passed to the editor; it reaches it only as the user's LastTask,
			// which is set before Setup is called.
			ParentMainForm.LoggedOnUser.LastTask = task;
			taskEditorForm.Setup (ParentMainForm);
			taskEditorForm.ShowDialog ();

			if (!taskEditorForm.UserCancelled && ParentMainForm != null)
			{
				// On save, the editor's SelectedTask replaces the local task, and that is the
				// object handed to TaskUpdated.
				task = taskEditorForm.SelectedTask;
				ParentMainForm.TaskUpdated (task);
			}
		} // CreateTask ()


		private void DeleteTask ()
		{
			if (HasSelectedTask)
			{
				ParentMainForm.DeleteTask (SelectedTask);
			}
		} // DeleteTask ()


		private void EditTask ()
		{
			if (HasSelectedTask)
			{
				ParentMainForm.EditTask (SelectedTask);
			}
		} // EditTask ()


		internal void UIEnable ()
		{
			bool hasSelectedTask = HasSelectedTask;
			EditTaskButton.Enabled = hasSelectedTask;
			DeleteTaskButton.Enabled = hasSelectedTask;

			this.Refresh();
		} // UIEnable ()


		public bool HasParentMainForm
		{
			get
			{
				bool hasMainForm = (ParentMainForm != null);
				return hasMainForm;
			}
		} // HasParentMainForm ()


		public bool HasSelectedTask
		{
			get
			{
				bool hasTask = (SelectedTask != null);
				return hasTask;
			}
		} // HasSelectedTask ()


		public MainForm ParentMainForm
		{
			get
			{
				MainForm mainForm = this.ParentForm as MainForm;
				return mainForm;
			}
		} // ParentMainForm ()


		public Task SelectedTask
		{
			get
			{
				Task task = null;

				if (HasParentMainForm)
				{
					task = ParentMainForm.SelectedTask;
				}
				return task;
			}
		} // SelectedTask ()


		#region Component Designer generated code


		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		} // Dispose ()


		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaskControlPanel));
           this.AddTaskButton = new System.Windows.Forms.PictureBox();
           this.EditTaskButton = new System.Windows.Forms.PictureBox();
           this.DeleteTaskButton = new System.Windows.Forms.PictureBox();
           this.NewTaskLabel = new System.Windows.Forms.Label();
           this.EditTaskLabel = new System.Windows.Forms.Label();
           this.DeleteTaskLabel = new System.Windows.Forms.Label();
           ((System.ComponentModel.ISupportInitialize)(this.AddTaskButton)).BeginInit();
           ((System.ComponentModel.ISupportInitialize)(this.EditTaskButton)).BeginInit();
           ((System.ComponentModel.ISupportInitialize)(this.DeleteTaskButton)).BeginInit();
           this.SuspendLayout();
           // 
           // AddTaskButton
           // 
           this.AddTaskButton.Image = ((System.Drawing.Image)(resources.GetObject("AddTaskButton.Image")));
           this.AddTaskButton.Location = new System.Drawing.Point(20, 20);
           this.AddTaskButton.Name = "AddTaskButton";
           this.AddTaskButton.Size = new System.Drawing.Size(32, 32);
           this.AddTaskButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
           this.AddTaskButton.TabIndex = 0;
           this.AddTaskButton.TabStop = false;
           this.AddTaskButton.Click += new System.EventHandler(this.AddTaskButton_Click);
           // 
           // EditTaskButton
           // 
           this.EditTaskButton.Enabled = false;
           this.EditTaskButton.Image = ((System.Drawing.Image)(resources.GetObject("EditTaskButton.Image")));
           this.EditTaskButton.Location = new System.Drawing.Point(20, 100);
           this.EditTaskButton.Name = "EditTaskButton";
           this.EditTaskButton.Size = new System.Drawing.Size(32, 32);
           this.EditTaskButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
           this.EditTaskButton.TabIndex = 1;
           this.EditTaskButton.TabStop = false;
           this.EditTaskButton.Click += new System.EventHandler(this.EditTaskButton_Click);
           // 
           // DeleteTaskButton
           // 
           this.DeleteTaskButton.Enabled = false;
           this.DeleteTaskButton.Image = ((System.Drawing.Image)(resources.GetObject("DeleteTaskButton.Image")));
           this.DeleteTaskButton.Location = new System.Drawing.Point(20, 180);
           this.DeleteTaskButton.Name = "DeleteTaskButton";
           this.DeleteTaskButton.Size = new System.Drawing.Size(32, 32);
           this.DeleteTaskButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
           this.DeleteTaskButton.TabIndex = 2;
           this.DeleteTaskButton.TabStop = false;
           this.DeleteTaskButton.Click += new System.EventHandler(this.DeleteTaskButton_Click);
           // 
           // NewTaskLabel
           // 
           this.NewTaskLabel.AutoSize = true;
           this.NewTaskLabel.Location = new System.Drawing.Point(8, 60);
           this.NewTaskLabel.Name = "NewTaskLabel";
           this.NewTaskLabel.Size = new System.Drawing.Size(56, 13);
           this.NewTaskLabel.TabIndex = 3;
           this.NewTaskLabel.Text = "New Task";
           // 
           // EditTaskLabel
           // 
           this.EditTaskLabel.AutoSize = true;
           this.EditTaskLabel.Location = new System.Drawing.Point(10, 140);
           this.EditTaskLabel.Name = "EditTaskLabel";
           this.EditTaskLabel.Size = new System.Drawing.Size(52, 13);
           this.EditTaskLabel.TabIndex = 4;
           this.EditTaskLabel.Text = "Edit Task";
           // 
           // DeleteTaskLabel
           // 
           this.DeleteTaskLabel.AutoSize = true;
           this.DeleteTaskLabel.Location = new System.Drawing.Point(4, 220);
           this.DeleteTaskLabel.Name = "DeleteTaskLabel";
           this.DeleteTaskLabel.Size = new System.Drawing.Size(65, 13);
           this.DeleteTaskLabel.TabIndex = 5;
           this.DeleteTaskLabel.Text = "Delete Task";
           // 
           // TaskControlPanel
           // 
           this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
           this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
           this.BackColor = System.Drawing.Color.Transparent;
           this.Controls.Add(this.DeleteTaskLabel);
           this.Controls.Add(this.EditTaskLabel);
           this.Controls.Add(this.NewTaskLabel);
           this.Controls.Add(this.DeleteTaskButton);
           this.Controls.Add(this.EditTaskButton);
           this.Controls.Add(this.AddTaskButton);
           this.Name = "TaskControlPanel";
           this.Size = new System.Drawing.Size(72, 240);
           ((System.ComponentModel.ISupportInitialize)(this.AddTaskButton)).EndInit();
           ((System.ComponentModel.ISupportInitialize)(this.EditTaskButton)).EndInit();
           ((System.ComponentModel.ISupportInitialize)(this.DeleteTaskButton)).EndInit();
           this.ResumeLayout(false);
           this.PerformLayout();

		} // InitializeComponent ()

		#endregion
	}
}
