/*
 * Shows the open project's tasks as a paged notebook, five per page, in five fixed TaskControl
 * slots, with a notes area and a page navigator. Project, tasks and user are all read from the
 * hosting MainForm on each access. With no MainForm host or no open project, the pad shows a
 * closed cover at half width. OpenNotebook picks the starting task and page. DisplayTasks fills
 * the slots for PageNumber, then asks the main form to redraw its graph and refresh its controls.
 * TaskControlSelected passes a slot's selection back to the main form and unselects the other
 * slots.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Client.Forms;
using ObjectLibrary.BusinessObjects;


namespace Client.Controls
{
	public class TaskPad : UserControl
	{
		/// <summary>
		/// These are the widths the pad asks the main form to give it: 840 holds the list and the
		/// notes side by side, and 420 holds only the closed cover.
		/// </summary>
		private const int OpenWidth = 840;
		private const int ClosedWidth = 420;

		/// <summary>
		/// Holds the 1-based page being shown. Init sets it to 1. OpenNotebook can set it to 0 when
		/// no task list exists, because TotalPages is then 0.
		/// </summary>
		private int pageNumber;

		/// <summary>
		/// Slots 1 to 5 run top to bottom, and FindTaskControl maps a slot number to one of them.
		/// </summary>
		internal TaskControl TaskControl1;
		internal TaskControl TaskControl2;
		internal TaskControl TaskControl3;
		internal TaskControl TaskControl4;
		internal TaskControl TaskControl5;
		internal Label MainLabel;
		internal PictureBox ClosedPictureBox;
		internal PageNavigatorControl PageNavigatorControl;
		internal Label NotesLabel;

		private IContainer components = null;


		public TaskPad ()
		{
			InitializeComponent ();
			// Init must follow InitializeComponent because OpenNotebook touches the designer's
			// controls. During construction there is no parent form yet, so this call takes the
			// closed-cover path.
			Init ();
		} // TaskPad ()


		public void Clear ()
		{
			// This clears only the highlight; HideTasks handles visibility.
			TaskControl1.Selected = false;
			TaskControl2.Selected = false;
			TaskControl3.Selected = false;
			TaskControl4.Selected = false;
			TaskControl5.Selected = false;
		} // Clear();


		internal void DisplayTasks (Task taskToSelect)
		{
			int i = 0;
			TaskControl taskControl = null;
			int startTaskIndex;
			int endTaskIndex;
			int currentTaskIndex;
			Task currentTask;

			if (taskToSelect != null)
			{
				// The pad jumps to the page holding the task to select. FindPageNumber returns 0
				// for a task not in the list, and the current page is then kept.
				int pageNumber = this.FindPageNumber (taskToSelect);

				if (pageNumber > 0 & pageNumber != PageNumber)
				{
					PageNumber = pageNumber;
				}
			}
			// Page p covers indices (p-1)*5 to (p-1)*5+4, so page 3 covers 10 to 14.
			startTaskIndex = (PageNumber - 1) * 5;
			endTaskIndex = startTaskIndex + (5 - 1);

			// Hiding and unselecting every slot first ensures that slots past the end of a short
			// last page stay blank.
			HideTasks();
			Clear ();

			if (HasTasks)
			{
				if (endTaskIndex >= Tasks.Count)
				{
					// The end is clamped to the last task: with 12 tasks on page 3, only indices
					// 10 and 11 are shown, and slots 3 to 5 stay hidden.
					endTaskIndex = Tasks.Count - 1;
				}

				for ( currentTaskIndex = startTaskIndex; currentTaskIndex <= endTaskIndex; currentTaskIndex ++ )
				{
					// This skips negative indices, which arise when PageNumber is 0.
					if (currentTaskIndex >= 0 & currentTaskIndex < Tasks.Count)
					{
						// i counts only the tasks actually shown, so they fill the slots from the
						// top without gaps.
						i ++;
						currentTask = Tasks [currentTaskIndex];
						taskControl = FindTaskControl(i);
						SetupTaskControl (taskControl, currentTask, taskToSelect);
					}
				}

				// The navigator and the graph are refreshed only when a task list exists.
				SetupPageNavigationControl();
				DrawGraph ();
			}
		} // DisplayTasks ()


		private void DrawGraph ()
		{
			if (HasParentMainForm)
			{
				// Nothing is forwarded when the pad is not hosted on a MainForm.
				ParentMainForm.DrawGraph ();
				ParentMainForm.UIEnable ();
			}
		} // DrawGraph ()


		private void Init ()
		{
			PageNumber = 1;
			OpenNotebook ();
		} // Init ()


		/// <summary>
		/// Converts a task's index to a 1-based page of five: index 0 to 4 gives page 1, and index
		/// 5 gives page 2. Returns 0 for a null task, no task list or a task not in the list.
		/// </summary>
		private int FindPageNumber (Task task)
		{
			int pageNumber = 0;
			int taskIndex;

			if (task != null)
			{
				taskIndex = -1;

				if (HasTasks)
				{
					taskIndex = Tasks.GetIndex(task.TaskID);
	
					// The index drops by 5 until it is negative, counting the steps: 12, 7, 2
					// gives page 3. A negative index skips the loop and leaves 0.
					while (taskIndex >= 0)
					{
						pageNumber ++;
						taskIndex -= 5;
					}
				}
			}
			return pageNumber;
		} // FindPageNumber ()


		private TaskControl FindTaskControl (int controlNumber)
		{
			TaskControl taskControl = null;

			// Numbers outside 1 to 5 return null, and SetupTaskControl then does nothing.
			switch (controlNumber)
			{
				case 1:
					taskControl = TaskControl1;
					break;
				case 2:
					taskControl = TaskControl2;
					break;
				case 3:
					taskControl = TaskControl3;
					break;
				case 4:
					taskControl = TaskControl4;
					break;
				case 5:
					taskControl = TaskControl5;
					break;
			} // switch on control number

			return taskControl;
		} // FindTaskControl ()


		private int FindTotalPages ()
		{
			int totalPages = 0;
			int tasksLeft;

			if (HasTasks)
			{
				tasksLeft = Tasks.Count;

				// The do-while counts at least one page whenever a list exists: 0 or 5 tasks give
				// 1 page, and 6 give 2. No list gives 0.
				do
				{
					totalPages ++;
					tasksLeft -= 5;
				} while (tasksLeft > 0);
			}
			return totalPages;
		} // FindTotalPages ()


		private void HideTasks ()
		{
			TaskControl1.Visible = false;
			TaskControl2.Visible = false;
			TaskControl3.Visible = false;
			TaskControl4.Visible = false;
			TaskControl5.Visible = false;
			// Repaints immediately so the hidden slots disappear before the new page is filled.
			this.Refresh();
		} // HideTasks ()


		public void OpenNotebook ()
		{
			Task lastTask = null;

			if (HasOpenProject)
			{
				ClosedPictureBox.Visible = false;

				// Restoring the last task needs a host with a logged-on user. Otherwise lastTask
				// stays null and DisplayTasks shows the current PageNumber.
				if (HasParentMainForm && ParentMainForm.HasLoggedOnUser)
				{
					ParentMainForm.SetTaskPadControlWidth (OpenWidth);
					MainLabel.Text = OpenProject.ProjectName + " To Do List:";

					// The user's LastTask is reloaded through the gateway from LastTaskID,
					// replacing whatever object the user held before.
					ParentMainForm.LoggedOnUser.LastTask = ParentMainForm.Gateway.FindTask (ParentMainForm.LoggedOnUser.LastTaskID);

					lastTask = ParentMainForm.LoggedOnUser.LastTask;

					// A missing or completed last task is replaced by the first incomplete task in
					// the list.
					if (lastTask==null || lastTask.IsComplete == true)
					{
						if (HasTasks)
						{
							lastTask = Tasks.FindFirstIncompleteTask ();
						}
					}
					
					if (lastTask==null)
					{
						// With no task to resume, the pad opens on the last page; 12 tasks give
						// page 3.
						this.PageNumber = this.TotalPages;
					}
					
					// The chosen task is written back as the user's LastTask, even when it is
					// null.
					ParentMainForm.LoggedOnUser.LastTask = lastTask;
				}
				DisplayTasks (lastTask);
			}
			else
			{
				// Without an open project, the cover hides the list, and the narrow width is
				// requested only when a MainForm host exists.
				ClosedPictureBox.Visible = true;

				if (HasParentMainForm)
				{
					ParentMainForm.SetTaskPadControlWidth (ClosedWidth);
				}
			}
			// This runs on both paths, so the navigator is hidden whenever no project is open.
			SetupPageNavigationControl ();
		} // OpenNotebook ()


		private void SetupPageNavigationControl ()
		{
			this.PageNavigatorControl.Visible = HasOpenProject;

			int currentPage = 1;
			int totalPages = 1;
			TaskCollection tasks = null;

			if (HasParentMainForm && ParentMainForm.HasOpenProject && ParentMainForm.OpenProject.HasTasks)
			{
				tasks = ParentMainForm.OpenProject.Tasks;

				if (tasks != null)
				{
					if (ParentMainForm.HasSelectedTask)
					{
						// A task selected on the main form takes precedence over PageNumber. If
						// that task is not in the list, FindPageNumber gives 0 for the current
						// page.
						currentPage = FindPageNumber (ParentMainForm.SelectedTask);
					}
					else
					{
						currentPage = this.PageNumber;
					}

					totalPages = FindTotalPages ();
					// Setup is reached only when the project has a task list; otherwise the
					// navigator keeps whatever it showed before.
					PageNavigatorControl.Setup (currentPage, totalPages);
				}
			}
		} // SetupPageNavigationControl ()


		private void SetupTaskControl (TaskControl taskControl, Task task, Task taskToSelect)
		{

			if (taskControl != null)
			{
				taskControl.Setup (task);

				// Tasks are matched by TaskID rather than by reference, so a separately loaded
				// copy of the same task, such as the gateway-loaded LastTask, is still
				// highlighted.
				if (task!=null && taskToSelect!=null && task.TaskID==taskToSelect.TaskID)
				{
					taskControl.Selected = true;
				}
				// A null task leaves its slot hidden.
				taskControl.Visible = (task != null);
			}
		} // SetupTaskControl ()


		internal void TaskControlSelected (TaskControl taskControl)
		{
			// Notes start empty, so selecting nothing, or a slot without a task, blanks the notes
			// area.
			string notes = "";
			Task selectedTask = null;

			if (taskControl != null && taskControl.HasSelectedTask)
			{
				selectedTask = taskControl.SelectedTask;
				notes = selectedTask.Notes;
			}
			NotesLabel.Text = notes;

			if (HasParentMainForm)
			{
				// The main form is told even when the selection is null, so its own selected task
				// is cleared as well.
				ParentMainForm.TaskSelected (selectedTask);
			}
			// The other slots are unselected last, after the main form has been updated.
			UnselectTaskControls (taskControl);
		} // TaskControlSelected()


		private void UnselectTaskControls (TaskControl taskControl)
		{
			foreach (Control control in Controls)
			{
		        if (control as TaskControl != null)
		        {
					TaskControl checkTaskControl = control as TaskControl;

					// A null taskControl matches nothing, so every slot keeps its state.
					if (checkTaskControl != null && taskControl != null && checkTaskControl.ControlID != taskControl.ControlID)
					{
						checkTaskControl.Selected = false;
					}
				}
			}
		} // UnselectTaskControls ()


		#region Component Designer generated code


		protected override void Dispose (bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose ();
			}
			base.Dispose(disposing);
		} // Dispose ()


		private void InitializeComponent ()
		{
           System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaskPad));
           this.MainLabel = new System.Windows.Forms.Label();
           this.ClosedPictureBox = new System.Windows.Forms.PictureBox();
           this.PageNavigatorControl = new Client.Controls.PageNavigatorControl();
           this.TaskControl5 = new Client.Controls.TaskControl();
           this.TaskControl4 = new Client.Controls.TaskControl();
           this.TaskControl3 = new Client.Controls.TaskControl();
           this.TaskControl2 = new Client.Controls.TaskControl();
           this.TaskControl1 = new Client.Controls.TaskControl();
           this.NotesLabel = new System.Windows.Forms.Label();
           ((System.ComponentModel.ISupportInitialize)(this.ClosedPictureBox)).BeginInit();
           this.SuspendLayout();
           // 
           // MainLabel
           // 
           this.MainLabel.BackColor = System.Drawing.Color.Transparent;
           this.MainLabel.Font = new System.Drawing.Font("Viner Hand ITC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
           this.MainLabel.ForeColor = System.Drawing.Color.Gray;
           this.MainLabel.Location = new System.Drawing.Point(45, 19);
           this.MainLabel.Name = "MainLabel";
           this.MainLabel.Size = new System.Drawing.Size(326, 28);
           this.MainLabel.TabIndex = 5;
           this.MainLabel.Text = "To Do List:";
           // 
           // ClosedPictureBox
           // 
           this.ClosedPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("ClosedPictureBox.Image")));
           this.ClosedPictureBox.Location = new System.Drawing.Point(0, 0);
           this.ClosedPictureBox.Name = "ClosedPictureBox";
           // The cover fills the left 420 px, the same as ClosedWidth.
           this.ClosedPictureBox.Size = new System.Drawing.Size(420, 524);
           this.ClosedPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
           this.ClosedPictureBox.TabIndex = 6;
           this.ClosedPictureBox.TabStop = false;
           // 
           // PageNavigatorControl
           // 
           this.PageNavigatorControl.BackColor = System.Drawing.Color.Transparent;
           this.PageNavigatorControl.Location = new System.Drawing.Point(32, 486);
           this.PageNavigatorControl.Name = "PageNavigatorControl";
           this.PageNavigatorControl.Size = new System.Drawing.Size(228, 28);
           this.PageNavigatorControl.TabIndex = 7;
           this.PageNavigatorControl.Visible = false;
           // 
           // TaskControl5
           // 
           this.TaskControl5.BackColor = System.Drawing.Color.Transparent;
           // Each slot gets its own fixed ControlID, which UnselectTaskControls uses to skip the
           // chosen slot.
           this.TaskControl5.ControlID = new System.Guid("f7c8d96c-f61f-4b25-9cca-1ea5f21c3f06");
           this.TaskControl5.InitialTask = null;
           this.TaskControl5.Location = new System.Drawing.Point(3, 404);
           this.TaskControl5.Name = "TaskControl5";
           this.TaskControl5.Selected = false;
           this.TaskControl5.SelectedTask = null;
           this.TaskControl5.Size = new System.Drawing.Size(386, 84);
           this.TaskControl5.TabIndex = 4;
           this.TaskControl5.Visible = false;
           // 
           // TaskControl4
           // 
           this.TaskControl4.BackColor = System.Drawing.Color.Transparent;
           this.TaskControl4.ControlID = new System.Guid("3d910b2f-c84e-452a-9a21-25c86ec24537");
           this.TaskControl4.InitialTask = null;
           this.TaskControl4.Location = new System.Drawing.Point(3, 316);
           this.TaskControl4.Name = "TaskControl4";
           this.TaskControl4.Selected = false;
           this.TaskControl4.SelectedTask = null;
           this.TaskControl4.Size = new System.Drawing.Size(386, 84);
           this.TaskControl4.TabIndex = 3;
           this.TaskControl4.Visible = false;
           // 
           // TaskControl3
           // 
           this.TaskControl3.BackColor = System.Drawing.Color.Transparent;
           this.TaskControl3.ControlID = new System.Guid("8633bb6c-523c-42b5-8491-b49ec86b735e");
           this.TaskControl3.InitialTask = null;
           this.TaskControl3.Location = new System.Drawing.Point(3, 228);
           this.TaskControl3.Name = "TaskControl3";
           this.TaskControl3.Selected = false;
           this.TaskControl3.SelectedTask = null;
           this.TaskControl3.Size = new System.Drawing.Size(386, 84);
           this.TaskControl3.TabIndex = 2;
           this.TaskControl3.Visible = false;
           // 
           // TaskControl2
           // 
           this.TaskControl2.BackColor = System.Drawing.Color.Transparent;
           this.TaskControl2.ControlID = new System.Guid("c2e85271-6999-4ce6-b008-f6254f8256b4");
           this.TaskControl2.InitialTask = null;
           this.TaskControl2.Location = new System.Drawing.Point(3, 140);
           this.TaskControl2.Name = "TaskControl2";
           this.TaskControl2.Selected = false;
           this.TaskControl2.SelectedTask = null;
           this.TaskControl2.Size = new System.Drawing.Size(386, 84);
           this.TaskControl2.TabIndex = 1;
           this.TaskControl2.Visible = false;
           // 
           // TaskControl1
           // 
           this.TaskControl1.BackColor = System.Drawing.Color.Transparent;
           this.TaskControl1.ControlID = new System.Guid("e9b5ef69-c651-4089-ab97-6321c5a25d59");
           this.TaskControl1.InitialTask = null;
           // Slots stack 88 px apart from y 52 (52, 140, 228, 316, 404), each 84 px tall.
           this.TaskControl1.Location = new System.Drawing.Point(3, 52);
           this.TaskControl1.Name = "TaskControl1";
           this.TaskControl1.Selected = false;
           this.TaskControl1.SelectedTask = null;
           this.TaskControl1.Size = new System.Drawing.Size(386, 84);
           this.TaskControl1.TabIndex = 0;
           this.TaskControl1.Visible = false;
           // 
           // NotesLabel
           // 
           this.NotesLabel.BackColor = System.Drawing.Color.Transparent;
           this.NotesLabel.Font = new System.Drawing.Font("Arial", 9.75F);
           this.NotesLabel.ForeColor = System.Drawing.Color.DimGray;
           // The notes lie to the right of x 420, outside the width the closed cover uses.
           this.NotesLabel.Location = new System.Drawing.Point(463, 40);
           this.NotesLabel.Name = "NotesLabel";
           this.NotesLabel.Size = new System.Drawing.Size(360, 420);
           this.NotesLabel.TabIndex = 8;
           // 
           // TaskPad
           // 
           this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
           this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
           this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
           this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
           this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
           this.Controls.Add(this.NotesLabel);
           this.Controls.Add(this.PageNavigatorControl);
           this.Controls.Add(this.ClosedPictureBox);
           this.Controls.Add(this.MainLabel);
           this.Controls.Add(this.TaskControl5);
           this.Controls.Add(this.TaskControl4);
           this.Controls.Add(this.TaskControl3);
           this.Controls.Add(this.TaskControl2);
           this.Controls.Add(this.TaskControl1);
           this.DoubleBuffered = true;
           this.Name = "TaskPad";
           this.Size = new System.Drawing.Size(840, 522);
           ((System.ComponentModel.ISupportInitialize)(this.ClosedPictureBox)).EndInit();
           this.ResumeLayout(false);

		} // InitializeComponent ()

		#endregion


		/// <summary>
		/// Returns false instead of failing when there is no MainForm host.
		/// </summary>
		public bool HasLoggedOnUser
		{
			get
			{
				bool retVal = false;

				if (HasParentMainForm)
				{
					retVal = ParentMainForm.HasLoggedOnUser;
				}
				return retVal;
			}
		} // HasLoggedOnUser ()


		public bool HasOpenProject
		{
			get
			{
				bool hasOpenProject = (OpenProject != null);
				return hasOpenProject;
			}
		} // HasOpenProject ()
		
		
		public bool HasParentMainForm
		{
			get
			{
				bool hasParentMainForm = (ParentMainForm != null);
				return hasParentMainForm;
			}
		} // HasParentMainForm ()


		public bool HasTasks
		{
			get
			{
				bool hasTasks = (Tasks != null);
				return hasTasks;
			}
		} // HasTasks ()


		/// <summary>
		/// Read from the main form on every access, so it follows project changes there without
		/// caching.
		/// </summary>
		public Project OpenProject
		{
			get
			{
				Project openProject = null;

				if (HasParentMainForm)
				{
					openProject = ParentMainForm.OpenProject;
				}
				return openProject;
			}
		} // OpenProject ()


		/// <summary>
		/// Setting the page does not redraw it; DisplayTasks must run for the shown page to change.
		/// </summary>
		public int PageNumber
		{
			get { return pageNumber; }
			set
			{
				pageNumber = value;
			}
		} // PageNumber ()


		/// <summary>
		/// Null when the top-level form is not a MainForm, or when the pad has no parent yet, as
		/// during construction.
		/// </summary>
		public MainForm ParentMainForm
		{
			get
			{
				MainForm parentMainForm = this.ParentForm as MainForm;
				return parentMainForm;
			}
		}


		/// <summary>
		/// Null whenever no project is open; HasTasks, FindTotalPages and DisplayTasks all depend
		/// on this chain.
		/// </summary>
		public TaskCollection Tasks
		{
			get
			{
				TaskCollection tasks = null;
				if (HasOpenProject)
				{
					tasks = OpenProject.Tasks;
				}
				return tasks;
			}
		} // Tasks ()
		

		/// <summary>
		/// Recomputed from the task list on each read, so it is 0 when no list exists.
		/// </summary>
		public int TotalPages
		{
			get 
			{
				int totalPages = FindTotalPages();

				return totalPages;
			}
		} // TotalPages ()
	}
}
