/*
 * Checks Project's neighbour lookups and new-rank rule and TaskCollection's completion count and
 * index lookups against five fixed tasks. The constructor adds them in priority-then-rank order,
 * which is the order these rules read. Under xUnit each test gets its own instance, so each test
 * starts from the same untouched project.
 */
using ObjectLibrary.BusinessObjects;
using Xunit;

namespace DataAccessTests
{
    /// <summary>
    /// Project's move and rank rules and TaskCollection's counts, on a list ordered as the
    /// database gives it: priority, highest first, then rank.
    /// </summary>
    public class ProjectRulesTests
    {
        /// <summary>
        /// Sets the id through UpdateIdentity. Tasks built with id 0 or 99 below are never added,
        /// so they stand for tasks outside the list.
        /// </summary>
        private static Task NewTask(int id, int priority, int rank, bool complete)
        {
            Task task = new Task();
            task.UpdateIdentity(id);
            task.Priority = priority;
            task.Rank = rank;
            task.IsComplete = complete;
            return task;
        }

        private readonly Task urgent1 = NewTask(1, 10000, 1, false);
        private readonly Task urgent2 = NewTask(2, 10000, 2, false);
        private readonly Task normal1 = NewTask(3, 1000, 1, false);
        /// <summary>
        /// Rank 3 leaves a gap after normal1's rank 1, so the lookups below must follow list order
        /// within a priority rather than rank plus one.
        /// </summary>
        private readonly Task normal2 = NewTask(4, 1000, 3, false);
        private readonly Task done1 = NewTask(5, 4, 1, true);
        private readonly Project project = new Project();

        public ProjectRulesTests()
        {
            project.Tasks = new TaskCollection();
            foreach (Task task in new[] { urgent1, urgent2, normal1, normal2, done1 })
            {
                project.Tasks.Add(task);
            }
        }

        [Fact]
        public void TasksMoveOnlyAmongTheirOwnPriority()
        {
            Assert.Same(urgent1, project.FindTaskAbove(urgent2));
            Assert.Same(normal2, project.FindTaskBelow(normal1));
            Assert.False(project.HasTaskAbove(urgent1));
            Assert.False(project.HasTaskBelow(urgent2));
            Assert.False(project.HasTaskAbove(normal1));
            Assert.False(project.HasTaskBelow(normal2));
            // A task that is not in the list has no task above it, even though tasks of its
            // priority 1000 exist.
            Assert.False(project.HasTaskAbove(NewTask(99, 1000, 9, false)));
        }

        [Fact]
        public void NewRankIsOnePastTheLastRankOfItsPriority()
        {
            // The last rank in priority 1000 is 3 (normal2), so the expected rank is 3 + 1 = 4,
            // not the count of two plus one.
            Assert.Equal(4, project.FindNewRank(NewTask(0, 1000, 0, false)));
            Assert.Equal(1, project.FindNewRank(NewTask(0, 5000, 0, false)));
            // urgent2 is already in the list with rank 2, and the expected value is its own rank
            // 2, not 3.
            Assert.Equal(2, project.FindNewRank(urgent2));
        }

        [Fact]
        public void CollectionCountsCompletedTasksAndFindsTheFirstIncompleteOne()
        {
            Assert.Equal(1, project.Tasks.CompletedCount);
            Assert.Same(urgent1, project.Tasks.FindFirstIncompleteTask());

            TaskCollection allDone = new TaskCollection();
            allDone.Add(done1);
            Assert.Null(allDone.FindFirstIncompleteTask());
            // An id absent from the collection gives -1.
            Assert.Equal(-1, allDone.GetIndex(urgent1.TaskID));
        }
    }
}
