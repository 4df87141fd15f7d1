/*
 * Shows one task as a row and lets the user change its complete, milestone, percent and priority
 * values in place, reorder it, save it, or hand it to the main form for editing or deletion. Setup
 * stores the task together with a serialized snapshot of it. Each edit writes straight into the
 * task object, and UIEnable then compares the task with that snapshot to decide whether the save
 * icon appears; a successful save takes a fresh snapshot. Selection, enabling and visibility are
 * recomputed together through the Selected setter and UIEnable. The hosting MainForm supplies the
 * gateway, the open project and rank swaps.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObjectLibrary.BusinessObjects;

namespace Client.Controls
{
    public class TaskControl : UserControl
    {
        /// <summary>
        /// Kept as a plain field because Save passes it by ref to the task controller, which a
        /// property cannot be. Whatever instance the controller leaves there becomes the row's
        /// task.
        /// </summary>
        private ObjectLibrary.BusinessObjects.Task selectedTask;
        private bool selected;

        public TaskControl()
        {
            InitializeComponent();
            Init();
        }

        //Properties Start
        public byte[] InitialTask { get; set; }
        /// <summary>
        /// Set to a new Guid once per instance in Init, so each row carries its own identifier even
        /// when two rows show the same task.
        /// </summary>
        public Guid ControlID { get; set; }

        /// <summary>
        /// True only when a snapshot exists and its IsComplete differs from the current task. The
        /// snapshot is deserialized anew on every read. With no snapshot it is false, so the
        /// complete handler leaves priority and rank alone.
        /// </summary>
        public bool HasCompleteChanged { get {
                bool changed = false;
                if (InitialTask != null) {
                    Task oldTask = (Task)Client.ClientUtil.SerializationManager.DeserializeObject(InitialTask);
                    if (oldTask.IsComplete != SelectedTask.IsComplete) {
                        changed = true;
                    }
                }
                return changed;
            }}

        public bool HasGateway { get {
                bool exists = (Gateway != null);
                return exists;
            }}
        public bool HasParentMainForm { get {
                bool exists = (ParentMainForm != null);
                return exists;
            } }
        public bool HasParentTaskPad { get {
                bool exists = (ParentTaskPad != null);
                return exists;
            }}
        public bool HasSelectedTask { get {
                bool selected = (SelectedTask != null);
                return selected;
            }}

        /// <summary>
        /// Null whenever the control is not on a MainForm; Save checks this through HasGateway
        /// before touching the controller.
        /// </summary>
        public Client.Gateway.Gateway Gateway { get {
                Client.Gateway.Gateway gateway = null;
                if (HasParentMainForm) {
                    gateway = ParentMainForm.Gateway;
                }
                return gateway;
            }}
        public Client.Forms.MainForm ParentMainForm { get {
                Client.Forms.MainForm parent = this.ParentForm as Client.Forms.MainForm;
                return parent;
            }}
        /// <summary>
        /// Only the direct Parent is checked, so selection is reported only when the row is added
        /// straight to a TaskPad's controls.
        /// </summary>
        public TaskPad ParentTaskPad { get {return (this.Parent as TaskPad);}}

        public bool Selected { get {
                return selected;
            } set {
                selected = value;
                SelectedPanel.Visible = selected;
                // Only a change to selected is reported to the TaskPad; deselecting just hides the
                // lime bar. The main form and this row then rerun their enabling so both reflect
                // the new state.
                if(Selected && HasParentTaskPad) {
                    ParentTaskPad.TaskControlSelected(this);
                }
                if(HasParentMainForm) {
                    ParentMainForm.UIEnable();
                }
                UIEnable();
            }
        }

        public ObjectLibrary.BusinessObjects.Task SelectedTask
        {
            get { return selectedTask; }
            set { selectedTask = value; }
        }
        //Properties End

        //Methods Start
        private void Init() {
            // Assigning through the setter hides the selection bar and runs UIEnable. At
            // construction there is no parent yet, so the TaskPad and MainForm calls are skipped.
            Selected = false;
            this.ControlID = Guid.NewGuid();
            UIEnable();
        }

        private void UIEnable() {
            // Editing controls follow Selected, but a completed task keeps them disabled even when
            // its row is selected.
            bool enabled = Selected;
            if (HasSelectedTask && SelectedTask.IsComplete)
            {
                enabled = false;
            }
            // Only direct children are walked. The two side panels stay enabled, so the select,
            // edit, delete and move icons inside them remain clickable on an unselected row, while
            // the check boxes, percent box and priority editor are disabled. SaveButton's final
            // state is set afterwards by UIVisibility.
            foreach (Control ctrl in this.Controls) {
                if (ctrl.Parent == LeftPanel) {
                    ctrl.Enabled = true;
                }
                else if (ctrl == LeftPanel) {
                    ctrl.Enabled = true;
                }
                else if (ctrl == SaveButton) {
                    ctrl.Enabled = true;
                }
                else if (ctrl == RightPanel) {
                    ctrl.Enabled = true;
                }
                else {
                    ctrl.Enabled = enabled;
                }                
            }
            UIVisibility();
            this.Refresh();
        }

        /// <summary>
        /// The percent fields appear only for milestones and the save icon only when the task
        /// differs from its snapshot. The move icons appear only for an incomplete task in the open
        /// project that has a neighbour on that side.
        /// </summary>
        private void UIVisibility() {
            bool dirty = false;
            bool showPercent = false;
            bool showMoveUp = false; 
            bool showMoveDown = false;
            if (HasSelectedTask) {
                if (SelectedTask.IsMilestone) {
                    showPercent = true;
                }
                if (InitialTask != null) {
                    dirty = Client.ClientUtil.SerializationManager.HasObjectChanged(InitialTask, SelectedTask);
                }
                if (!SelectedTask.IsComplete) {
                    if (HasParentMainForm && ParentMainForm.HasOpenProject) {
                        showMoveUp = ParentMainForm.OpenProject.HasTaskAbove(SelectedTask);
                        showMoveDown = ParentMainForm.OpenProject.HasTaskBelow(SelectedTask);
                    }
                }
            }
            PercentageLabel.Visible = showPercent;
            MilestonePercentUpDown.Visible = showPercent;
            SaveButton.Visible = dirty;
            SaveButton.Enabled = dirty;
            MoveUpButton.Visible = showMoveUp;
            MoveDownButton.Visible = showMoveDown;
        }

        private void Save()
        {
            // Does nothing without a gateway and a task.
            if(HasGateway && HasSelectedTask) {
                bool success = Gateway.AppController.ControllerManager.TaskController.Save(ref selectedTask);
                if (success)
                {
                    // Taking a new snapshot after success makes the task match it again, so the
                    // following UIEnable hides the save icon.
                    InitialTask = Client.ClientUtil.SerializationManager.SerializeObject(SelectedTask);
                    UIEnable();
                    if(HasParentMainForm) {
                        ParentMainForm.TaskUpdated(SelectedTask);
                    }
                }
                else
                {
                    // On failure the snapshot is kept, so the save icon stays visible for another
                    // attempt. The message carries the exception held by the app controller.
                    string message = "An error occurred saving the Task. The error thrown was: " + Environment.NewLine + Gateway.AppController.Exception;
                    string caption = "Save Failed";
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Swaps rank with the next task of the open project through the main form, and reports the
        /// task as updated only when the swap succeeds. Returns false when there is no task, no
        /// main form, no open project or no task below. MoveUp mirrors this with the task above.
        /// </summary>
        private bool MoveDown() {
            bool success = false; 
            Task taskBelow = null;
            if(HasSelectedTask && HasParentMainForm && ParentMainForm.HasOpenProject) {
                taskBelow = ParentMainForm.OpenProject.FindTaskBelow(SelectedTask);
                if(taskBelow != null) {
                    success = ParentMainForm.SwapRanks(SelectedTask, taskBelow);
                }
                if (success) {
                    ParentMainForm.TaskUpdated(SelectedTask);
                }
            }
            return success;
        }

        private bool MoveUp() {
            bool success = false;
            Task taskAbove = null;
            if(HasSelectedTask && HasParentMainForm && ParentMainForm.HasOpenProject) {
                taskAbove = ParentMainForm.OpenProject.FindTaskAbove(SelectedTask);
                if(taskAbove != null) {
                    success = ParentMainForm.SwapRanks(SelectedTask, taskAbove);
                }
                if (success) {
                    ParentMainForm.TaskUpdated(SelectedTask);
                }
            }
            return success;
        }

        /// <summary>
        /// Copies the editor's priority into the task and recomputes its rank only while that
        /// priority differs from the snapshot. For example, a task loaded at priority 2 gets a new
        /// rank on changing to 3, but setting it back to 2 keeps the rank from that change.
        /// </summary>
        internal void PriorityChanged() {
            if (HasSelectedTask && HasParentMainForm && ParentMainForm.HasOpenProject) {
                SelectedTask.Priority = (int)PriorityEditorControl.Priority;
                if (PriorityHasChanges()) {
                    SelectedTask.Rank = ParentMainForm.OpenProject.FindNewRank(SelectedTask);
                }

                UIEnable();
            }
        }
        /// <summary>
        /// False when there is no snapshot or no task; otherwise compares only Priority against a
        /// fresh deserialization of the snapshot.
        /// </summary>
        public bool PriorityHasChanges() {
            bool changed = false;
            if (InitialTask != null && HasSelectedTask)
            {
                Task oldTask = (Task)Client.ClientUtil.SerializationManager.DeserializeObject(InitialTask);
                if(oldTask != null) {
                    changed = !(oldTask.Priority == SelectedTask.Priority);
                }
            }
            return changed;
        }

        internal void Setup(ObjectLibrary.BusinessObjects.Task task) {
            this.SelectedTask = task;
            // The snapshot is taken before the fields are filled, so the CheckedChanged and
            // ValueChanged events raised while filling them compare equal to it. As a result, a
            // task loaded as complete is not given a new priority and rank.
            if(HasSelectedTask) {
                InitialTask = Client.ClientUtil.SerializationManager.SerializeObject(selectedTask);
            }
            DisplaySelectedTask();
            UIEnable();
        }

        private void DisplaySelectedTask() {
            string mainText = "";
            string notes = "";
            bool complete = false;
            bool milestone = false;
            int milestonePercent = 0;
            bool milestonePercentVisible = false;
            int priority = 0;
            string duedate = "";

            // With no task, every field falls back to empty text, unchecked, zero, or priority 0.
            if (HasSelectedTask) {
                mainText = SelectedTask.TaskText;
                notes = SelectedTask.Notes;
                complete = SelectedTask.IsComplete;
                milestone = SelectedTask.IsMilestone;
                milestonePercent = SelectedTask.MilestonePercent;
                priority = FindPriority();
                // ToShortDateString formats the date with the current culture.
                duedate = SelectedTask.Duedate.ToShortDateString();
                milestonePercentVisible = SelectedTask.IsMilestone;
            }
            MainLabel.Text = mainText;
            CompleteCheckBox.Checked = complete;
            MilestoneCheckBox.Checked = milestone;
            // Raises MilestonePercentUpDown_ValueChanged when the value differs. NumericUpDown
            // throws for values outside its range, which here is the default 0 to 100.
            MilestonePercentUpDown.Value = milestonePercent;
            MilestonePercentUpDown.Visible = milestonePercentVisible;
            DuedateLabel.Text = duedate;
            PriorityEditorControl.Priority = (ObjectLibrary.Enumerations.PriorityEnum)priority;
        }

        private int FindPriority() {
            int priority = 0;
            if (HasSelectedTask) {
                priority = SelectedTask.Priority;
            }
            return priority;
        }
        //Methods End

        //Event Handlers
        private void DeleteTaskButton_Click(object sender, EventArgs e)
        {
            if (HasParentMainForm) {
                // Selecting first runs the setter, so the TaskPad learns of this row before the
                // main form deletes its task.
                if (!Selected) {
                    Selected = true;
                }
                ParentMainForm.DeleteTask(SelectedTask);
            }
        }

        private void EditTaskButton_Click(object sender, EventArgs e)
        {
            if (HasSelectedTask) {
                // The row is selected before the main form opens its editor for the task.
                if (!Selected) {
                    Selected = true;
                }
                ParentMainForm.EditTask(SelectedTask);
            }
        }

        private void MilestoneCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (HasSelectedTask) {
                SelectedTask.IsMilestone = MilestoneCheckBox.Checked;
                UIEnable();
            }
        }

        private void CompleteCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (HasSelectedTask) {
                SelectedTask.IsComplete = CompleteCheckBox.Checked;

                // Only a change from incomplete to complete, relative to the snapshot, resets
                // priority to 4 and rank to one past the open project's completed count; with 3
                // completed tasks the rank becomes 4. Unchecking restores neither value.
                if (SelectedTask.IsComplete)
                {
                    if (HasCompleteChanged)
                    {
                        SelectedTask.Priority = 4;
                        SelectedTask.Rank = ParentMainForm.OpenProject.Tasks.CompletedCount + 1;
                    }
                }

                UIEnable();
            }
        }

        private void MilestonePercentUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (HasSelectedTask) {
                // Written on every value change, including the one raised while Setup fills the
                // fields, and can mark the task as changed.
                SelectedTask.MilestonePercent = (int)MilestonePercentUpDown.Value;
                UIEnable();
            }
        }

        private void MoveDownButton_Click(object sender, EventArgs e)
        {
            MoveDown();
        }

        private void MoveUpButton_Click(object sender, EventArgs e)
        {
            MoveUp();
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void SelectTaskButton_Click(object sender, EventArgs e)
        {
            // Goes through the setter, so the row is highlighted and the TaskPad notified even if
            // the row was already selected.
            Selected = true;
        }

        //Designer
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaskControl));
            this.MilestoneCheckBox = new System.Windows.Forms.CheckBox();
            this.CompleteCheckBox = new System.Windows.Forms.CheckBox();
            this.PercentageLabel = new System.Windows.Forms.Label();
            this.MilestonePercentUpDown = new System.Windows.Forms.NumericUpDown();
            this.LeftPanel = new System.Windows.Forms.Panel();
            this.EditTaskButton = new System.Windows.Forms.PictureBox();
            this.DeleteTaskButton = new System.Windows.Forms.PictureBox();
            this.SelectTaskButton = new System.Windows.Forms.PictureBox();
            this.SelectedPanel = new System.Windows.Forms.Panel();
            this.MainLabel = new System.Windows.Forms.Label();
            this.RightPanel = new System.Windows.Forms.Panel();
            this.SaveButton = new System.Windows.Forms.PictureBox();
            this.MoveDownButton = new System.Windows.Forms.PictureBox();
            this.MoveUpButton = new System.Windows.Forms.PictureBox();
            this.DuedateLabel = new System.Windows.Forms.Label();
            this.PriorityEditorControl = new PriorityEditorControl();
            ((System.ComponentModel.ISupportInitialize)(this.MilestonePercentUpDown)).BeginInit();
            this.LeftPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EditTaskButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeleteTaskButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectTaskButton)).BeginInit();
            this.RightPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SaveButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MoveDownButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MoveUpButton)).BeginInit();
            this.SuspendLayout();
            // 
            // MilestoneCheckBox
            // 
            this.MilestoneCheckBox.AutoSize = true;
            this.MilestoneCheckBox.Location = new System.Drawing.Point(127, 63);
            this.MilestoneCheckBox.Name = "MilestoneCheckBox";
            this.MilestoneCheckBox.Size = new System.Drawing.Size(71, 17);
            this.MilestoneCheckBox.TabIndex = 1;
            this.MilestoneCheckBox.Text = "Milestone";
            this.MilestoneCheckBox.UseVisualStyleBackColor = true;
            this.MilestoneCheckBox.CheckedChanged += new System.EventHandler(this.MilestoneCheckBox_CheckedChanged);
            // 
            // CompleteCheckBox
            // 
            this.CompleteCheckBox.AutoSize = true;
            this.CompleteCheckBox.Location = new System.Drawing.Point(51, 63);
            this.CompleteCheckBox.Name = "CompleteCheckBox";
            this.CompleteCheckBox.Size = new System.Drawing.Size(70, 17);
            this.CompleteCheckBox.TabIndex = 2;
            this.CompleteCheckBox.Text = "Complete";
            this.CompleteCheckBox.UseVisualStyleBackColor = true;
            this.CompleteCheckBox.CheckedChanged += new System.EventHandler(this.CompleteCheckBox_CheckedChanged);
            // 
            // PercentageLabel
            // 
            this.PercentageLabel.AutoSize = true;
            this.PercentageLabel.Location = new System.Drawing.Point(198, 64);
            this.PercentageLabel.Name = "PercentageLabel";
            this.PercentageLabel.Size = new System.Drawing.Size(47, 13);
            this.PercentageLabel.TabIndex = 3;
            this.PercentageLabel.Text = "Percent:";
            // 
            // MilestonePercentUpDown
            // 
            this.MilestonePercentUpDown.Location = new System.Drawing.Point(246, 62);
            this.MilestonePercentUpDown.Name = "MilestonePercentUpDown";
            this.MilestonePercentUpDown.Size = new System.Drawing.Size(42, 20);
            this.MilestonePercentUpDown.TabIndex = 4;
            this.MilestonePercentUpDown.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.MilestonePercentUpDown.ValueChanged += new System.EventHandler(this.MilestonePercentUpDown_ValueChanged);
            // 
            // LeftPanel
            // 
            this.LeftPanel.BackColor = System.Drawing.Color.Transparent;
            this.LeftPanel.Controls.Add(this.EditTaskButton);
            this.LeftPanel.Controls.Add(this.DeleteTaskButton);
            this.LeftPanel.Controls.Add(this.SelectTaskButton);
            this.LeftPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftPanel.Location = new System.Drawing.Point(0, 0);
            this.LeftPanel.Name = "LeftPanel";
            this.LeftPanel.Size = new System.Drawing.Size(32, 84);
            this.LeftPanel.TabIndex = 5;
            // 
            // EditTaskButton
            // 
            this.EditTaskButton.Image = ((System.Drawing.Image)(resources.GetObject("EditTaskButton.Image")));
            this.EditTaskButton.Location = new System.Drawing.Point(4, 32);
            this.EditTaskButton.Name = "EditTaskButton";
            this.EditTaskButton.Size = new System.Drawing.Size(24, 24);
            this.EditTaskButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.EditTaskButton.TabIndex = 2;
            this.EditTaskButton.TabStop = false;
            this.EditTaskButton.Click += new System.EventHandler(this.EditTaskButton_Click);
            // 
            // DeleteTaskButton
            // 
            this.DeleteTaskButton.Image = ((System.Drawing.Image)(resources.GetObject("DeleteTaskButton.Image")));
            this.DeleteTaskButton.Location = new System.Drawing.Point(6, 60);
            this.DeleteTaskButton.Name = "DeleteTaskButton";
            this.DeleteTaskButton.Size = new System.Drawing.Size(20, 20);
            this.DeleteTaskButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.DeleteTaskButton.TabIndex = 1;
            this.DeleteTaskButton.TabStop = false;
            this.DeleteTaskButton.Click += new System.EventHandler(this.DeleteTaskButton_Click);
            // 
            // SelectTaskButton
            // 
            this.SelectTaskButton.Image = ((System.Drawing.Image)(resources.GetObject("SelectTaskButton.Image")));
            this.SelectTaskButton.Location = new System.Drawing.Point(4, 4);
            this.SelectTaskButton.Name = "SelectTaskButton";
            this.SelectTaskButton.Size = new System.Drawing.Size(24, 24);
            this.SelectTaskButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.SelectTaskButton.TabIndex = 0;
            this.SelectTaskButton.TabStop = false;
            this.SelectTaskButton.Click += new System.EventHandler(this.SelectTaskButton_Click);
            // 
            // SelectedPanel
            // 
            this.SelectedPanel.BackColor = System.Drawing.Color.Lime;
            this.SelectedPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.SelectedPanel.Location = new System.Drawing.Point(32, 0);
            this.SelectedPanel.Name = "SelectedPanel";
            this.SelectedPanel.Size = new System.Drawing.Size(10, 84);
            this.SelectedPanel.TabIndex = 8;
            // 
            // MainLabel
            // 
            this.MainLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MainLabel.ForeColor = System.Drawing.Color.DimGray;
            this.MainLabel.Location = new System.Drawing.Point(45, 2);
            this.MainLabel.Name = "MainLabel";
            this.MainLabel.Size = new System.Drawing.Size(249, 64);
            this.MainLabel.TabIndex = 9;
            this.MainLabel.Text = "This is a long item. It is so long that it will wrap into the next line again and again and again.";
            // 
            // RightPanel
            // 
            this.RightPanel.Controls.Add(this.SaveButton);
            this.RightPanel.Controls.Add(this.MoveDownButton);
            this.RightPanel.Controls.Add(this.MoveUpButton);
            this.RightPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightPanel.Location = new System.Drawing.Point(362, 0);
            this.RightPanel.Name = "RightPanel";
            this.RightPanel.Size = new System.Drawing.Size(24, 84);
            this.RightPanel.TabIndex = 10;
            // 
            // SaveButton
            // 
            this.SaveButton.Image = ((System.Drawing.Image)(resources.GetObject("SaveButton.Image")));
            this.SaveButton.Location = new System.Drawing.Point(0, 59);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(24, 24);
            this.SaveButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.SaveButton.TabIndex = 10;
            this.SaveButton.TabStop = false;
            this.SaveButton.Visible = false;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // MoveDownButton
            // 
            this.MoveDownButton.BackColor = System.Drawing.Color.Transparent;
            this.MoveDownButton.Image = ((System.Drawing.Image)(resources.GetObject("MoveDownButton.Image")));
            this.MoveDownButton.Location = new System.Drawing.Point(0, 32);
            this.MoveDownButton.Name = "MoveDownButton";
            this.MoveDownButton.Size = new System.Drawing.Size(24, 24);
            this.MoveDownButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.MoveDownButton.TabIndex = 9;
            this.MoveDownButton.TabStop = false;
            this.MoveDownButton.Click += new System.EventHandler(this.MoveDownButton_Click);
            // 
            // MoveUpButton
            // 
            this.MoveUpButton.BackColor = System.Drawing.Color.Transparent;
            this.MoveUpButton.Image = ((System.Drawing.Image)(resources.GetObject("MoveUpButton.Image")));
            this.MoveUpButton.Location = new System.Drawing.Point(0, 4);
            this.MoveUpButton.Name = "MoveUpButton";
            this.MoveUpButton.Size = new System.Drawing.Size(24, 24);
            this.MoveUpButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.MoveUpButton.TabIndex = 8;
            this.MoveUpButton.TabStop = false;
            this.MoveUpButton.Click += new System.EventHandler(this.MoveUpButton_Click);
            // 
            // DuedateLabel
            // 
            this.DuedateLabel.AutoSize = true;
            this.DuedateLabel.Location = new System.Drawing.Point(300, 66);
            this.DuedateLabel.Name = "DuedateLabel";
            this.DuedateLabel.Size = new System.Drawing.Size(59, 13);
            this.DuedateLabel.TabIndex = 11;
            this.DuedateLabel.Text = "8/14/2007";
            // 
            // PriorityEditorControl
            // 
            this.PriorityEditorControl.BackColor = System.Drawing.Color.Transparent;
            this.PriorityEditorControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PriorityEditorControl.Dropped = false;
            this.PriorityEditorControl.Location = new System.Drawing.Point(300, 2);
            this.PriorityEditorControl.Name = "PriorityEditorControl";
            this.PriorityEditorControl.Priority = ObjectLibrary.Enumerations.PriorityEnum.High;
            this.PriorityEditorControl.Size = new System.Drawing.Size(48, 16);
            this.PriorityEditorControl.TabIndex = 12;
            // 
            // TaskControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.PriorityEditorControl);
            this.Controls.Add(this.DuedateLabel);
            this.Controls.Add(this.MilestonePercentUpDown);
            this.Controls.Add(this.PercentageLabel);
            this.Controls.Add(this.CompleteCheckBox);
            this.Controls.Add(this.MilestoneCheckBox);
            this.Controls.Add(this.RightPanel);
            this.Controls.Add(this.MainLabel);
            this.Controls.Add(this.SelectedPanel);
            this.Controls.Add(this.LeftPanel);
            this.Name = "TaskControl";
            this.Size = new System.Drawing.Size(386, 84);
            ((System.ComponentModel.ISupportInitialize)(this.MilestonePercentUpDown)).EndInit();
            this.LeftPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.EditTaskButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeleteTaskButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectTaskButton)).EndInit();
            this.RightPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SaveButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MoveDownButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MoveUpButton)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Child controls built by InitializeComponent. UIEnable and UIVisibility base their
        /// enabling and visibility on these instances.
        /// </summary>
        private System.Windows.Forms.CheckBox MilestoneCheckBox;
        private System.Windows.Forms.CheckBox CompleteCheckBox;
        private System.Windows.Forms.Label PercentageLabel;
        private System.Windows.Forms.NumericUpDown MilestonePercentUpDown;
        private System.Windows.Forms.Panel LeftPanel;
        private System.Windows.Forms.PictureBox SelectTaskButton;
        private System.Windows.Forms.Panel SelectedPanel;
        private System.Windows.Forms.PictureBox DeleteTaskButton;
        private System.Windows.Forms.Label MainLabel;
        private System.Windows.Forms.Panel RightPanel;
        private System.Windows.Forms.PictureBox MoveDownButton;
        private System.Windows.Forms.PictureBox MoveUpButton;
        private System.Windows.Forms.PictureBox EditTaskButton;
        private System.Windows.Forms.Label DuedateLabel;
        private PriorityEditorControl PriorityEditorControl;
        private System.Windows.Forms.PictureBox SaveButton;
    }
}
