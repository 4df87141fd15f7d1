/*
 * Hosts a TaskEditorControl in a centred dialog with no control box. Setup hands the MainForm to
 * the control, and SelectedTask reads the task back from it. UserCancelled starts out true, so it
 * stays true unless a caller sets it to false.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObjectLibrary.BusinessObjects;

namespace Client.Forms
{
	public class TaskEditorForm : Form
	{
		# region Class Level Variables

		private bool userCancelled;
		private Client.Controls.TaskEditorControl TaskEditorControl;

		private IContainer components = null;

		# endregion

		# region Construction

		public TaskEditorForm()
		{
			InitializeComponent();

			Init();
		}

		# endregion

		# region Events

		private void TaskEditorForm_Load(object sender, EventArgs e)
		{
			// Once the form loads, input focus moves to the task text box, so the user can start
			// typing at once.
			TaskEditorControl.SetFocusToTaskTextBox();
		}

		# endregion

		# region Methods

		private void Init()
		{
			UserCancelled = true;
		}

		public void Setup(MainForm mainFormArg)
		{
			TaskEditorControl.Setup(mainFormArg);
		}

		# endregion

		# region Properties

		public ObjectLibrary.BusinessObjects.Task SelectedTask
		{
			get
			{
				ObjectLibrary.BusinessObjects.Task selectedTask = TaskEditorControl.SelectedTask;
				return selectedTask;
			}
		}

		public bool UserCancelled
		{
			get { return userCancelled; }
			set { userCancelled = value; }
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(TaskEditorForm));
			this.TaskEditorControl = new Client.Controls.TaskEditorControl();
			this.SuspendLayout();
			// 
			// TaskEditorControl
			// 
			this.TaskEditorControl.BackColor = Color.Transparent;
			this.TaskEditorControl.BackgroundImage = ((Image)(resources.GetObject("TaskEditorControl.BackgroundImage")));
			this.TaskEditorControl.BackgroundImageLayout = ImageLayout.Stretch;
			this.TaskEditorControl.BorderStyle = BorderStyle.Fixed3D;
			this.TaskEditorControl.Dock = DockStyle.Fill;
			this.TaskEditorControl.InitialTask = null;
			this.TaskEditorControl.Location = new Point(0, 0);
			this.TaskEditorControl.MainForm = null;
			this.TaskEditorControl.Name = "TaskEditorControl";
			this.TaskEditorControl.Size = new Size(664, 464);
			this.TaskEditorControl.TabIndex = 0;
			// 
			// TaskEditorForm
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(664, 464);
			this.ControlBox = false;
			this.Controls.Add(this.TaskEditorControl);
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.Name = "TaskEditorForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Edit Task";
			this.Load += new EventHandler(this.TaskEditorForm_Load);
			this.ResumeLayout(false);
		}

		# endregion
	}
}
