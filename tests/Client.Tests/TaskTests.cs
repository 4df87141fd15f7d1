/*
 * Exercises the Tasks screen through private fields. Slot finds a numbered TaskControl in the
 * TaskPad, and ShownTexts reads the labels of the visible slots in slot order. Each test opens a
 * new main window on a fresh, empty project, so only its own tasks appear. Editor steps are queued
 * with Ui.WhenOpen before the click that opens the modal TaskEditorForm, because the click only
 * returns once that dialog has closed. Checks cover what the pad shows and the Task objects in
 * OpenProject.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Client.Controls;
using Client.Forms;
using ObjectLibrary.BusinessObjects;
using Xunit;

namespace Client.Tests
{
    /// <summary>
    /// The Tasks screen of the main window: the task pad, its task controls, the navigator and the
    /// task editor.
    /// </summary>
    public class TaskTests
    {
        /// <summary>
        /// Numbers start at 1 and map to fields TaskControl1, TaskControl2 and so on; a number with
        /// no such field makes Ui.Get throw MissingFieldException.
        /// </summary>
        private static TaskControl Slot(MainForm mainForm, int number)
        {
            return Ui.Get<TaskControl>(Ui.Get<TaskPad>(mainForm, "TaskPad"), "TaskControl" + number);
        }

        private static string[] ShownTexts(MainForm mainForm)
        {
            // Five slots make up one page. Hidden slots are skipped, so a page that shows two
            // tasks gives two texts, and an empty pad gives an empty array.
            return Enumerable.Range(1, 5).Select(n => Slot(mainForm, n)).Where(slot => slot.Visible)
                .Select(slot => Ui.Get<Label>(slot, "MainLabel").Text).ToArray();
        }

        private static TextBox EditorTextBox(TaskEditorForm editorForm)
        {
            return Ui.Get<TextBox>(Ui.Get<TaskEditorControl>(editorForm, "TaskEditorControl"), "TaskTextBox");
        }

        [Fact]
        public void ANewTaskSavedInTheEditorAppearsAndACancelledEditLeavesNothingBehind()
        {
            using (MainForm mainForm = Ui.OpenMainForm(true))
            {
                TaskControlPanel panel = Ui.Get<TaskControlPanel>(mainForm, "TaskControlPanel");
                Assert.True(panel.Enabled);

                using (Ui.WhenOpen<TaskEditorForm>(editorForm =>
                {
                    EditorTextBox(editorForm).Text = "Write the report";
                    Ui.Get<Button>(Ui.Get<TaskEditorControl>(editorForm, "TaskEditorControl"), "SaveButton").PerformClick();
                }))
                {
                    // Adding a task first selects it and then opens the editor; both the save and
                    // the cancel inside the queued action close the dialog, so the asserts below
                    // see the finished result.
                    Ui.Click(Ui.Get<PictureBox>(panel, "AddTaskButton"));
                }

                Assert.Equal(new[] { "Write the report" }, ShownTexts(mainForm));
                Assert.True(Slot(mainForm, 1).Selected);
                // The new task is the first one in OpenProject.Tasks and is also the main window's
                // selected task.
                Assert.Equal(mainForm.OpenProject.Tasks[0].TaskID, mainForm.SelectedTask.TaskID);

                // A cancelled edit must leave both the pad label and the shared SelectedTask text
                // unchanged, so the typed text is not written back to the Task object.
                using (Ui.WhenOpen<TaskEditorForm>(editorForm =>
                {
                    EditorTextBox(editorForm).Text = "Changed, then cancelled";
                    Ui.Get<Button>(Ui.Get<TaskEditorControl>(editorForm, "TaskEditorControl"), "CancelSaveButton").PerformClick();
                }))
                {
                    Ui.Click(Ui.Get<PictureBox>(Slot(mainForm, 1), "EditTaskButton"));
                }

                Assert.Equal(new[] { "Write the report" }, ShownTexts(mainForm));
                Assert.Equal("Write the report", mainForm.SelectedTask.TaskText);
            }
        }

        [Fact]
        public void SevenTasksMakeTwoPagesAndTheNavigatorMovesBetweenThem()
        {
            using (MainForm mainForm = Ui.OpenMainForm(true))
            {
                // Tasks are saved straight through the controller, not through the editor.
                Ui.AddTasks(mainForm, "t1", "t2", "t3", "t4", "t5", "t6", "t7");
                TaskPad pad = Ui.Get<TaskPad>(mainForm, "TaskPad");
                PageNavigatorControl navigator = Ui.Get<PageNavigatorControl>(pad, "PageNavigatorControl");
                // The navigator must lie fully inside the pad's client area, so it is not clipped.
                Assert.True(navigator.Visible && navigator.Bottom <= pad.ClientSize.Height);

                // The last task added is selected, so its page shows.
                Assert.Equal(new[] { "t6", "t7" }, ShownTexts(mainForm));
                // Seven tasks at five per page round up to two pages, and the selected t7 is on
                // page 2.
                Assert.Equal("2", Ui.Get<Label>(navigator, "CurrentPageLabel").Text);
                Assert.Equal("2", Ui.Get<Label>(navigator, "TotalPagesLabel").Text);

                Ui.Click(Ui.Get<PictureBox>(navigator, "MovePrevButton"));
                Assert.Equal(new[] { "t1", "t2", "t3", "t4", "t5" }, ShownTexts(mainForm));
                Assert.Equal("1", Ui.Get<Label>(navigator, "CurrentPageLabel").Text);
                Assert.True(Ui.Get<PictureBox>(navigator, "MoveNextButton").Enabled);
                // On the first page only the backward button is disabled.
                Assert.False(Ui.Get<PictureBox>(navigator, "MovePrevButton").Enabled);

                Ui.Click(Ui.Get<PictureBox>(navigator, "MoveLastButton"));
                Assert.Equal(new[] { "t6", "t7" }, ShownTexts(mainForm));
                Assert.Equal("2", Ui.Get<Label>(navigator, "CurrentPageLabel").Text);
            }
        }

        [Fact]
        public void CompletingATaskGivesItPriority4AndRanksItAfterTheCompletedOnes()
        {
            using (MainForm mainForm = Ui.OpenMainForm(true))
            {
                Ui.AddTasks(mainForm, "a", "b", "c");

                // Both rounds use slot 1: completing "a" moves it down, so "b" becomes the first
                // slot. The assert on the next lines checks that.
                foreach (string text in new[] { "a", "b" })
                {
                    TaskControl slot = Slot(mainForm, 1);
                    Assert.Equal(text, slot.SelectedTask.TaskText);
                    // The slot is selected first, which makes its check box and save button usable
                    // in place.
                    Ui.Click(Ui.Get<PictureBox>(slot, "SelectTaskButton"));
                    Ui.Get<CheckBox>(slot, "CompleteCheckBox").Checked = true;
                    Ui.Click(Ui.Get<PictureBox>(slot, "SaveButton"));
                }

                Assert.Equal(new[] { "c", "a", "b" }, ShownTexts(mainForm));
                Task[] tasks = mainForm.OpenProject.Tasks.Cast<Task>().ToArray();
                // OpenProject.Tasks is kept in the shown order (c, a, b): the open task keeps
                // priority 1000 and the completed ones get 4.
                Assert.Equal(new[] { 1000, 4, 4 }, tasks.Select(t => t.Priority));
                Assert.True(tasks[1].IsComplete && tasks[2].IsComplete);
                // "b" was completed after "a", so it gets the higher rank and is listed after it.
                Assert.True(tasks[2].Rank > tasks[1].Rank);
            }
        }

        [Fact]
        public void MoveUpAndDownSwapRanksAndDeleteAsksFirst()
        {
            using (MainForm mainForm = Ui.OpenMainForm(true))
            {
                Ui.AddTasks(mainForm, "a", "b", "c");

                // Slot 2 holds "b" at first; moving it up swaps it with "a". Ranks are then
                // renumbered 1, 2 and 3 in list order, and the moved task becomes the selected
                // one.
                Ui.Click(Ui.Get<PictureBox>(Slot(mainForm, 2), "MoveUpButton"));
                Assert.Equal(new[] { "b", "a", "c" }, ShownTexts(mainForm));
                Assert.Equal(new[] { 1, 2, 3 }, mainForm.OpenProject.Tasks.Cast<Task>().Select(t => t.Rank));
                Assert.Equal("b", mainForm.SelectedTask.TaskText);

                // Slot 2 now holds "a"; moving it down swaps it with "c", giving b, c, a.
                Ui.Click(Ui.Get<PictureBox>(Slot(mainForm, 2), "MoveDownButton"));
                Assert.Equal(new[] { "b", "c", "a" }, ShownTexts(mainForm));
                Assert.Equal("a", mainForm.SelectedTask.TaskText);

                List<string> messages = new List<string>();
                using (Ui.AnswerMessageBox(DialogResult.Yes, messages))
                {
                    // Slot 2 now holds "c". The confirmation names the task in quotes, and
                    // deleting it leaves no task selected.
                    Ui.Click(Ui.Get<PictureBox>(Slot(mainForm, 2), "DeleteTaskButton"));
                }
                Assert.Single(messages);
                Assert.Contains("'c'", messages[0]);
                Assert.Equal(new[] { "b", "a" }, ShownTexts(mainForm));
                Assert.Null(mainForm.SelectedTask);
            }
        }

        [Fact]
        public void GraphValueFillsThePanelInProportionToMaximum()
        {
            // The graph is built alone, with no form around it.
            using (GraphControl graph = new GraphControl())
            {
                graph.Maximum = 200;
                graph.GraphValue = 100;

                // 100 of a maximum of 200 is one half, so the value picture must be half the panel
                // width, with integer division (for example, a 151-pixel panel gives 75).
                Assert.Equal(Ui.Get<Panel>(graph, "EmptyPanel").Width / 2, Ui.Get<PictureBox>(graph, "ValuePictureBox").Width);
            }
        }
    }
}
