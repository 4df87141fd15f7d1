/*
 * Holds Task objects in insertion order and answers simple queries by scanning them. GetIndex,
 * FindFirstIncompleteTask and CompletedCount each walk the list from the start on every call, so
 * their cost grows with Count and no result is cached; adding or removing tasks is reflected on
 * the next call.
 */
using System;
using System.Collections;

namespace ObjectLibrary.BusinessObjects
{
    [Serializable]
    public class TaskCollection : CollectionBase
    {
        public Task this[int Index]
        {
            get { return (Task)List[Index]; }
        }

        public TaskCollection() : base() {}

        public void Add(Task item)
        {
            List.Add(item);
        }

        /// <summary>
        /// Returns the position of the first task with this ID, or -1 when none matches.
        /// </summary>
        public int GetIndex(int TaskID)
        {
            for (int i = 0; i < Count; i++)
            {
                // With duplicate IDs the earliest position wins; unsaved tasks all share key 0, so
                // GetIndex(0) finds only the first of them.
                if (this[i].TaskID == TaskID)
                {
                    return i;
                }
            }
            return -1;
        }

        public Task FindFirstIncompleteTask()
        {
            // Returns the earliest incomplete task in list order; an empty list or one where every
            // task is complete gives null rather than an exception.
            foreach (Task task in this)
            {
                if (!task.IsComplete)
                {
                    return task;
                }
            }
            return null;
        }

        public int CompletedCount
        {
            get
            {
                // Example: three tasks with IsComplete true, false, true give a count of 2; an
                // empty collection gives 0.
                int completed = 0;
                foreach (Task task in this)
                {
                    if (task.IsComplete)
                    {
                        completed++;
                    }
                }
                return completed;
            }
        }
    }
}
