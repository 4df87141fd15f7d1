/*
 * Holds one milestone of a project: its name, percent complete, the ProjectID and TaskID it
 * belongs to, and who created and last modified it and when. Both dates start as the local time at
 * construction, so a new object carries its creation time until a caller overwrites it.
 * MilestoneID is set only by UpdateIdentity, and IsNew holds while the id is below 1.
 */
using System;

namespace ObjectLibrary.BusinessObjects
{
    [Serializable]
    public class Milestone
    {
        private int createByID;
        /// <summary>
        /// DateTime.Now is local time, not UTC, and each of the two defaults reads the clock
        /// separately.
        /// </summary>
        private DateTime createdDate = DateTime.Now;
        private int milestoneID;
        private int modifiedByID;
        private DateTime modifiedDate = DateTime.Now;
        private string name;
        private int percentComplete;
        private int projectID;
        private int taskID;

        public Milestone()
        {
        }

        public void UpdateIdentity(int milestoneIDArg)
        {
            milestoneID = milestoneIDArg;
        }

        public bool IsNew
        {
            // Example: 0, the default, counts as new, and so does any negative id.
            get { return (MilestoneID < 1); }
        }

        public int MilestoneID
        {
            get { return milestoneID; }
        }

        public int CreateByID
        {
            get { return createByID; }
            set { createByID = value; }
        }

        public DateTime CreatedDate
        {
            get { return createdDate; }
            set { createdDate = value; }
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

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public int PercentComplete
        {
            get { return percentComplete; }
            set { percentComplete = value; }
        }

        public int ProjectID
        {
            get { return projectID; }
            set { projectID = value; }
        }

        public int TaskID
        {
            get { return taskID; }
            set { taskID = value; }
        }
    }
}
