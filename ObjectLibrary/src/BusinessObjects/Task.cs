/*
 * Holds one task as a mutable serializable record. Every field except the key has a public getter
 * and setter, and the key changes only through UpdateIdentity. The dates and the priority take
 * their values when the object is constructed, so CreatedDate and ModifiedDate show when this
 * object was built until a caller overwrites them. Numeric fields such as Priority, TaskType and
 * the various IDs are plain ints with no range checks.
 */
using System;

using ObjectLibrary.Enumerations;

namespace ObjectLibrary.BusinessObjects
{
    /// <summary>
    /// One to-do item of a project. A new task starts at Normal priority, due today.
    /// </summary>
    [Serializable]
    public class Task
    {
        private int assignedToID;
        private int createdByID;
        /// <summary>
        /// DateTime.Now is read once per construction and includes the local time of day;
        /// ModifiedDate starts with its own reading a moment later, so the two may differ by a
        /// tick.
        /// </summary>
        private DateTime createdDate = DateTime.Now;
        /// <summary>
        /// DateTime.Today is local midnight, so the default due date carries no time part, unlike
        /// the two Now stamps.
        /// </summary>
        private DateTime duedate = DateTime.Today;
        private bool isAccepted;
        private bool isComplete;
        private bool isMilestone;
        private bool isRead;
        private int milestonePercent;
        private int modifiedByID;
        private DateTime modifiedDate = DateTime.Now;
        private string notes;
        private int parentTaskID;
        /// <summary>
        /// Kept as an int rather than the enum, so values between the named levels, such as 4 or
        /// 3000, can be stored; the default cast gives 1000.
        /// </summary>
        private int priority = (int)PriorityEnum.Normal;
        private int projectID;
        private int rank;
        /// <summary>
        /// Zero until UpdateIdentity runs, which is what makes IsNew report true for a freshly
        /// built task.
        /// </summary>
        private int taskID;
        private string taskText;
        private int taskType;
        private int transferToID;

        public Task()
        {
        }

        public void UpdateIdentity(int taskIDArg)
        {
            // No check is made on the value; passing 0 or a negative number makes the task count
            // as new again.
            taskID = taskIDArg;
        }

        public bool IsNew
        {
            // Any key below 1 marks a task not yet stored; a stored key of 1 or more flips this to
            // false.
            get { return (TaskID < 1); }
        }

        public int TaskID
        {
            get { return taskID; }
        }

        public int AssignedToID
        {
            get { return assignedToID; }
            set { assignedToID = value; }
        }

        public int CreatedByID
        {
            get { return createdByID; }
            set { createdByID = value; }
        }

        public DateTime CreatedDate
        {
            get { return createdDate; }
            set { createdDate = value; }
        }

        public DateTime Duedate
        {
            get { return duedate; }
            set { duedate = value; }
        }

        public bool IsAccepted
        {
            get { return isAccepted; }
            set { isAccepted = value; }
        }

        public bool IsComplete
        {
            get { return isComplete; }
            set { isComplete = value; }
        }

        public bool IsMilestone
        {
            get { return isMilestone; }
            set { isMilestone = value; }
        }

        public bool IsRead
        {
            get { return isRead; }
            set { isRead = value; }
        }

        public int MilestonePercent
        {
            get { return milestonePercent; }
            set { milestonePercent = value; }
        }

        public int ModifiedByID
        {
            get { return modifiedByID; }
            set { modifiedByID = value; }
        }

        public DateTime ModifiedDate
        {
            get { return modifiedDate; }
            set { modifiedDate = value; }
        }

        public string Notes
        {
            get { return notes; }
            set { notes = value; }
        }

        public int ParentTaskID
        {
            get { return parentTaskID; }
            set { parentTaskID = value; }
        }

        public int Priority
        {
            get { return priority; }
            set { priority = value; }
        }

        public int ProjectID
        {
            get { return projectID; }
            set { projectID = value; }
        }

        public int Rank
        {
            get { return rank; }
            set { rank = value; }
        }

        public string TaskText
        {
            get { return taskText; }
            set { taskText = value; }
        }

        public int TaskType
        {
            get { return taskType; }
            set { taskType = value; }
        }

        public int TransferToID
        {
            get { return transferToID; }
            set { transferToID = value; }
        }
    }
}
