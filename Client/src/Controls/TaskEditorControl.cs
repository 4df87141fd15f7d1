/*
 * Edits the task that MainForm exposes as SelectedTask, hosted inside a TaskEditorForm. Setup
 * stores the main form, copies the task's fields into the controls, serializes the task as a
 * baseline and sets the form title. Each change handler writes its control's value straight into
 * the task and calls UIEnable, which enables Save only while the task differs from that baseline.
 * Saving stamps dates, gives a new task a rank from the open project, and saves through the
 * gateway's TaskController. On success it closes the parent form with UserCancelled false; on
 * failure it shows the controller's exception.
 */
using System;
using System.Windows.Forms;

using Client.ClientUtil;
using Client.Forms;

using ObjectLibrary.BusinessObjects;
using ObjectLibrary.Enumerations;

namespace Client.Controls
{
    /// <summary>
    /// Class TaskEditorControl inherits from UserControl
    /// </summary>
    public partial class TaskEditorControl : UserControl
    {
        #region Attributes
        /// <summary>
        /// Serialized copy of the task taken in Setup; null before Setup, and UIEnable compares the
        /// live task against it.
        /// </summary>
        private byte[] initialTask;
        private MainForm mainForm;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public TaskEditorControl()
        {
            InitializeComponent();

            // Runs before Setup, while MainForm is still null, so UIEnable disables Save and the
            // combo's initial index change writes nothing.
            Init();
        }
        #endregion

        #region Events
        private void Calendar_DateSelected(object sender, DateRangeEventArgs e)
        {
            DateTime date = e.Start;
            // Assigning the label text raises DueDateValueLabel_TextChanged, which parses it back
            // into Duedate. The short date format drops the time of day, so the stored due date
            // becomes midnight of the picked day.
            DueDateValueLabel.Text = date.ToShortDateString();
            CalendarPanel.Visible = false;
            // The calendar panel and PickDate share one location, so they swap visibility.
            PickDate.Visible = true;
        }

        private void CancelSaveButton_Click(object sender, EventArgs e)
        {
            // Closes without touching UserCancelled, unlike SaveButton_Click, so the form keeps
            // whatever value it already had.
            if (HasParentTaskEditorForm == true)
            {
                ParentTaskEditorForm.Close();
            }
        }

        private void CompleteCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (HasSelectedTask == true)
            {
                SelectedTask.IsComplete = CompleteCheckBox.Checked;
                UIEnable();
            }
        }

        private void DetailsTextBox_TextChanged(object sender, EventArgs e)
        {
            if (HasSelectedTask == true)
            {
                SelectedTask.Notes = DetailsTextBox.Text;

                if (string.IsNullOrEmpty(SelectedTask.Notes) == true)
                {
                    SelectedTask.Notes = "";
                }

                UIEnable();
            }
        }

        private void DueDateValueLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (HasSelectedTask == true)
                {
                    // Parse uses the current culture, as does the ToShortDateString that filled
                    // the label. Text that fails to parse is ignored and the old due date stays,
                    // but UIEnable still runs.
                    SelectedTask.Duedate = DateTime.Parse(DueDateValueLabel.Text);
                }
            }
            catch
            {

            }

            UIEnable();
        }

        private void MilestoneCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (HasSelectedTask == true)
            {
                SelectedTask.IsMilestone = MilestoneCheckBox.Checked;
                bool enableMilestoneInformation = SelectedTask.IsMilestone;
                PercentageLabel.Visible = enableMilestoneInformation;
                MilestonePercentUpDown.Visible = enableMilestoneInformation;
                // Unchecking resets the stored percent to 0; rechecking takes the percent the
                // up-down still shows.
                if (SelectedTask.IsMilestone == false)
                {
                    SelectedTask.MilestonePercent = 0;
                }
                else
                {
                    SelectedTask.MilestonePercent = (int)MilestonePercentUpDown.Value;
                }

                UIEnable();
            }

        }

        private void MilestonePercentUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (HasSelectedTask == true)
            {
                if (SelectedTask.IsMilestone == true)
                {
                    // While milestone is off, up-down changes are not stored, so the task's
                    // percent stays 0 until the box is checked.
                    SelectedTask.MilestonePercent = (int)MilestonePercentUpDown.Value;
                }

                UIEnable();
            }
        }

        private void PickDate_Click(object sender, EventArgs e)
        {
            if (HasSelectedTask == true)
            {
                PickDate.Visible = false;
                // Opening the calendar does not change the task; UIEnable here only refreshes the
                // Save state.
                CalendarPanel.Visible = true;

                UIEnable();
            }
        }

        private void PriorityComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no item selected, the task's priority falls back to Normal.
            PriorityEnum priority = PriorityEnum.Normal;
            if (PriorityComboBox.SelectedItem != null)
            {
                priority = (PriorityEnum)PriorityComboBox.SelectedItem;
            }
            if (HasSelectedTask == true)
            {
                // Stored as the enum's integer; FindPriorityIndex maps it back to a combo index.
                SelectedTask.Priority = (int)priority;
                UIEnable();
            }
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            // If any of the three is missing, the click does nothing and shows no message.
            if (HasGateway == true && HasSelectedTask == true && HasMainForm == true)
            {
                if (SelectedTask.IsNew == true)
                {
                    SelectedTask.CreatedDate = DateTime.Now;
                    // A new task gets its creation time and a rank from the open project, read
                    // through MainForm, before its first save.
                    SelectedTask.Rank = OpenProject.FindNewRank(SelectedTask);
                }
                // The stamped dates stay on the task even when saving fails, and the editor then
                // remains open.
                SelectedTask.ModifiedDate = DateTime.Now;

                Task task = SelectedTask;
                bool saved = Gateway.AppController.ControllerManager.TaskController.Save(ref task);
                if (saved == true)
                {
                    if (HasParentTaskEditorForm == true)
                    {
                        // Marks the close as a successful save for whoever reads UserCancelled
                        // afterwards.
                        ParentTaskEditorForm.UserCancelled = false;
                        ParentTaskEditorForm.Close();
                    }
                }
                else
                {
                    // The error text is whatever Gateway.AppController.Exception holds after the
                    // failed Save.
                    string message = "An error occurred saving the Task. The error thrown was: " + Environment.NewLine + Gateway.AppController.Exception;
                    string caption = "Save Failed";
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void StartupTimer_Tick(object sender, EventArgs e)
        {
            // The timer is disabled first so each SetFocusToTaskTextBox call yields one focus
            // attempt.
            StartupTimer.Enabled = false;
            TaskTextBox.Focus();
        }

        private void TaskTextBox_TextChanged(object sender, EventArgs e)
        {
            if (HasSelectedTask == true)
            {
                //because we can't have any nulls from this data object
                SelectedTask.TaskText = TaskTextBox.Text;

                if (string.IsNullOrEmpty(SelectedTask.TaskText) == true)
                {
                    SelectedTask.TaskText = "";
                }

                UIEnable();
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// DisplaySelectedTask
        /// </summary>
        private void DisplaySelectedTask()
        {
            // These defaults are shown when no task is selected: empty texts, unchecked boxes,
            // percent 0 and today's date.
            string taskText = "";
            string details = "";
            bool complete = false;
            bool isMilestone = false;
            int percent = 0;
            int priority = 0;
            DateTime duedate = DateTime.Now;

            if (SelectedTask != null)
            {
                taskText = SelectedTask.TaskText;
                details = SelectedTask.Notes;
                complete = SelectedTask.IsComplete;
                isMilestone = SelectedTask.IsMilestone;
                percent = SelectedTask.MilestonePercent;
                priority = SelectedTask.Priority;
                duedate = SelectedTask.Duedate;
            }

            TaskTextBox.Text = taskText;
            DetailsTextBox.Text = details;
            CompleteCheckBox.Checked = complete;
            // Checking the milestone box runs its handler, which copies the up-down's old value
            // into the task. Because percent was read beforehand, assigning Value next raises
            // ValueChanged and writes the task's own percent back.
            MilestoneCheckBox.Checked = isMilestone;
            // percent must lie within the up-down's Minimum to Maximum, which are the
            // NumericUpDown defaults 0 to 100 since none are set. Otherwise the assignment throws
            // ArgumentOutOfRangeException.
            MilestonePercentUpDown.Value = percent;
            // When the index actually changes, SelectedIndexChanged writes the item's enum value
            // into Priority, so a stored number above Urgent's becomes Urgent's.
            PriorityComboBox.SelectedIndex = FindPriorityIndex();
            DueDateValueLabel.Text = duedate.ToShortDateString();
        }

        /// <summary>
        /// FindPriorityIndex
        /// </summary>
        /// <returns></returns>
        private int FindPriorityIndex()
        {
            int index = 0;

            if (HasSelectedTask == true)
            {
                int priority = SelectedTask.Priority;
                // Urgent's value or higher gives index 2, a value above Normal's but below
                // Urgent's gives 1, and Normal's or lower gives 0. These indexes follow the item
                // order Normal, Rush, Urgent.
                if (priority >= (int)PriorityEnum.Urgent)
                {
                    index = 2;
                }
                else if (priority > (int)PriorityEnum.Normal)
                {
                    index = 1;
                }
            }

            return index;
        }

        /// <summary>
        /// Init
        /// </summary>
        private void Init()
        {
            LoadPrioritiesComboBox();
            UIEnable();
            TaskTextBox.Focus();
        }

        /// <summary>
        /// LoadPrioritiesComboBox
        /// </summary>
        private void LoadPrioritiesComboBox()
        {
            PriorityComboBox.Items.Clear();
            PriorityComboBox.Items.Add(PriorityEnum.Normal);
            PriorityComboBox.Items.Add(PriorityEnum.Rush);
            PriorityComboBox.Items.Add(PriorityEnum.Urgent);
            // Selecting index 0 raises SelectedIndexChanged; called from Init, no task is
            // reachable, so nothing is written.
            PriorityComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// SetFocusToTaskTextBox
        /// </summary>
        internal void SetFocusToTaskTextBox()
        {
            // The timer's Tick focuses the text box later and then turns itself off.
            StartupTimer.Enabled = true;
        }


        /// <summary>
        /// Setup
        /// </summary>
        /// <param name="mainFormArg"></param>
        public void Setup(MainForm mainFormArg)
        {
            // Call this with MainForm.SelectedTask already set and the control already on a
            // TaskEditorForm, because the title is set on ParentTaskEditorForm without a null
            // check.
            MainForm = mainFormArg;
            // Filling the controls raises their change handlers, which write values back into the
            // task, such as the due date trimmed to midnight. The snapshot is taken after this, so
            // those writes do not count as changes.
            DisplaySelectedTask();

            //serialize the object for later change tracking
            InitialTask = SerializationManager.SerializeObject(SelectedTask);

            string newFormText = "Create New Task";
            // A null task also gets the "Create New Task" title.
            if (HasSelectedTask == true)
            {
                if (SelectedTask.IsNew == false)
                {
                    newFormText = "Edit Task";
                }
            }

            ParentTaskEditorForm.Text = newFormText;

            UIEnable();
        }

        /// <summary>
        /// UIEnable
        /// </summary>
        private void UIEnable()
        {
            bool saveEnable = false;

            if (HasSelectedTask == true)
            {
                // Every handler calls this after writing into the task, so the Save state follows
                // each edit.
                saveEnable = SerializationManager.HasObjectChanged(InitialTask, SelectedTask);
            }

            SaveButton.Enabled = saveEnable;
        }

        #endregion

        #region Properties
        /// <summary>
        /// HasGateway
        /// </summary>
        public bool HasGateway
        {
            get
            {
                bool hasGateway = (Gateway != null);
                return hasGateway;
            }
        }

        /// <summary>
        /// HasMainForm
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
        /// HasOpenProject
        /// </summary>
        public bool HasOpenProject
        {
            get
            {
                bool hasOpenProject = (OpenProject != null);
                return hasOpenProject;
            }
        }

        /// <summary>
        /// HasParentTaskEditorForm
        /// </summary>
        public bool HasParentTaskEditorForm
        {
            get
            {
                bool hasParentTaskEditorForm = (ParentTaskEditorForm != null);
                return hasParentTaskEditorForm;
            }
        }

        /// <summary>
        /// HasSelectedTask
        /// </summary>
        public bool HasSelectedTask
        {
            get
            {
                bool hasSelectedTask = (SelectedTask != null);
                return hasSelectedTask;
            }
        }


        /// <summary>
        /// Gateway
        /// </summary>
        public Gateway.Gateway Gateway
        {
            get
            {
                Gateway.Gateway gateway = null;
                if (HasMainForm == true)
                {
                    // Gateway, OpenProject and SelectedTask are read through MainForm on every
                    // access and are null until Setup assigns it.
                    gateway = MainForm.Gateway;
                }
                return gateway;
            }
        }

        /// <summary>
        /// InitialTask
        /// </summary>
        public byte[] InitialTask
        {
            get
            {
                return initialTask;
            }
            set
            {
                initialTask = value;
            }
        }

        /// <summary>
        /// MainForm
        /// </summary>
        public MainForm MainForm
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
        /// OpenProject
        /// </summary>
        public Project OpenProject
        {
            get
            {
                Project openProject = null;
                if (HasMainForm == true)
                {
                    openProject = MainForm.OpenProject;
                }
                return openProject;
            }
        }

        /// <summary>
        /// ParentTaskEditorForm
        /// </summary>
        public TaskEditorForm ParentTaskEditorForm
        {
            get
            {
                // ParentForm is the form holding the control at any depth, not only its direct
                // Parent.
                TaskEditorForm parent = this.ParentForm as TaskEditorForm;
                return parent;
            }
        }

        /// <summary>
        /// SelectedTask
        /// </summary>
        public Task SelectedTask
        {
            get
            {
                Task selectedTask = null;
                if (HasMainForm == true)
                {
                    // Handlers write straight into whatever object MainForm.SelectedTask returns.
                    selectedTask = MainForm.SelectedTask;
                }
                return selectedTask;
            }
        }

        #endregion

    }
}
