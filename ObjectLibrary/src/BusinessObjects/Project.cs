using System;

namespace ObjectLibrary.BusinessObjects
{
    /// <summary>
    /// A project and the tasks it lists, by priority, highest first, then by rank. A task moves
    /// only among the tasks of its own priority.
    /// </summary>
    [Serializable]
    public class Project
    {
        private Login adminUser;
        private int adminUserID;
        private int projectID;
        private string projectName;
        private TaskCollection tasks;

        public Project()
        {
        }

        public Task FindTaskAbove(Task task)
        {
            return FindNeighbourTask(task, -1);
        }

        public Task FindTaskBelow(Task task)
        {
            return FindNeighbourTask(task, 1);
        }

        /// <summary>
        /// One past the highest rank among the other tasks of the same priority; 1 when there are
        /// none.
        /// </summary>
        public int FindNewRank(Task task)
        {
            int lastRank = 0;

            if (task != null && HasTasks)
            {
                foreach (Task currentTask in Tasks)
                {
                    bool sameTask = (currentTask == task) || (!task.IsNew && currentTask.TaskID == task.TaskID);

                    if (!sameTask && currentTask.Priority == task.Priority && currentTask.Rank > lastRank)
                    {
                        lastRank = currentTask.Rank;
                    }
                }
            }

            return lastRank + 1;
        }

        public bool HasTaskAbove(Task task)
        {
            return (FindTaskAbove(task) != null);
        }

        public bool HasTaskBelow(Task task)
        {
            return (FindTaskBelow(task) != null);
        }

        /// <summary>
        /// The task listed next to this one in the given direction, when it has the same priority.
        /// </summary>
        private Task FindNeighbourTask(Task task, int direction)
        {
            Task neighbourTask = null;

            if (task != null && HasTasks)
            {
                int index = Tasks.GetIndex(task.TaskID);

                if (index >= 0)
                {
                    int neighbourIndex = index + direction;

                    if (neighbourIndex >= 0 && neighbourIndex < Tasks.Count && Tasks[neighbourIndex].Priority == task.Priority)
                    {
                        neighbourTask = Tasks[neighbourIndex];
                    }
                }
            }

            return neighbourTask;
        }

        public void UpdateIdentity(int projectIDArg)
        {
            projectID = projectIDArg;
        }

        public bool IsNew
        {
            get { return (ProjectID < 1); }
        }

        public int ProjectID
        {
            get { return projectID; }
        }

        /// <summary>
        /// The project's administrator; AdminUserID follows it.
        /// </summary>
        public Login AdminUser
        {
            get { return adminUser; }
            set
            {
                adminUser = value;
                adminUserID = (value != null) ? value.LoginID : 0;
            }
        }

        public int AdminUserID
        {
            get { return adminUserID; }
            set { adminUserID = value; }
        }

        public bool HasTasks
        {
            get { return (Tasks != null); }
        }

        public string ProjectName
        {
            get { return projectName; }
            set { projectName = value; }
        }

        public TaskCollection Tasks
        {
            get { return tasks; }
            set { tasks = value; }
        }
    }
}
