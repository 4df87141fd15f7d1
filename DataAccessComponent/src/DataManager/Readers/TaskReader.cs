/*
 * Maps DataRows to Task objects by fixed position in ItemArray, using twenty columns at indices 0
 * to 19. Load is applied to each row by LoadCollection. Both methods swallow exceptions and return
 * whatever they have built so far.
 */
using System.Data;
using ObjectLibrary.BusinessObjects;

using DataAccessComponent.DataManager;

namespace DataAccessComponent.DataManager.Readers
{
  /// <summary>
  /// Summary description for TaskReader.
  /// </summary>
  public class TaskReader 
  {
    public static Task Load(DataRow dataRow)
    {
      Task task = new Task();

      // The order here is the contract with the fetch procedure's SELECT list. For example, TaskID
      // must be the seventeenth column (index 16) and TaskText the eighteenth (index 17).
      int AssignedToIDIndex = 0;
      int CreatedByIDIndex = 1;
      int CreatedDateIndex = 2;
      int DueDateIndex = 3;
      int IsAcceptedIndex = 4;
      int IsCompleteIndex = 5;
      int IsMilestoneIndex = 6;
      int IsReadIndex = 7;
      int MilestonePercentIndex = 8;
      int ModifiedByIDIndex = 9;
      int ModifiedDateIndex = 10;
      int NotesIndex = 11;
      int ParentTaskIDIndex = 12;
      int PriorityIndex = 13;
      int ProjectIDIndex = 14;
      int RankIndex = 15;
      int TaskIDIndex = 16;
      int TaskTextIndex = 17;
      int TaskTypeIndex = 18;
      int TransferToIDIndex = 19;

      // If any field fails, for example because a row has fewer than twenty columns, the fields
      // already set keep their values. The remaining fields keep the defaults from new Task(), and
      // the caller sees no error.
      try
      {
        task.AssignedToID = DataHelper.ParseInteger( dataRow.ItemArray[AssignedToIDIndex], 0 );
        task.CreatedByID = DataHelper.ParseInteger( dataRow.ItemArray[CreatedByIDIndex], 0 );
        task.CreatedDate = DataHelper.ParseDate( dataRow.ItemArray[CreatedDateIndex] );
        task.Duedate = DataHelper.ParseDate( dataRow.ItemArray[DueDateIndex] );
        // The four flags are parsed with false as the second argument to ParseBoolean, in the same
        // way the integer fields pass 0.
        task.IsAccepted = DataHelper.ParseBoolean( dataRow.ItemArray[IsAcceptedIndex], false );
        task.IsComplete = DataHelper.ParseBoolean( dataRow.ItemArray[IsCompleteIndex], false );
        task.IsMilestone = DataHelper.ParseBoolean( dataRow.ItemArray[IsMilestoneIndex], false );
        task.IsRead = DataHelper.ParseBoolean( dataRow.ItemArray[IsReadIndex], false );
        task.MilestonePercent = DataHelper.ParseInteger( dataRow.ItemArray[MilestonePercentIndex], 0 );
        task.ModifiedByID = DataHelper.ParseInteger( dataRow.ItemArray[ModifiedByIDIndex], 0 );
        task.ModifiedDate = DataHelper.ParseDate( dataRow.ItemArray[ModifiedDateIndex] );
        task.Notes = DataHelper.ParseString( dataRow.ItemArray[NotesIndex] );
        task.ParentTaskID = DataHelper.ParseInteger( dataRow.ItemArray[ParentTaskIDIndex], 0 );
        task.Priority = DataHelper.ParseInteger( dataRow.ItemArray[PriorityIndex], 0 );
        task.ProjectID = DataHelper.ParseInteger( dataRow.ItemArray[ProjectIDIndex], 0 );
        task.Rank = DataHelper.ParseInteger( dataRow.ItemArray[RankIndex], 0 );
        // The identity is set through UpdateIdentity rather than a setter. Its position at index
        // 16 is not the last, so it sits between Rank and TaskText.
        task.UpdateIdentity(DataHelper.ParseInteger( dataRow.ItemArray[TaskIDIndex], 0 ));
        task.TaskText = DataHelper.ParseString( dataRow.ItemArray[TaskTextIndex] );
        task.TaskType = DataHelper.ParseInteger( dataRow.ItemArray[TaskTypeIndex], 0 );
        task.TransferToID = DataHelper.ParseInteger( dataRow.ItemArray[TransferToIDIndex], 0 );
      }
      catch {}

      return task;
    }

    public static TaskCollection LoadCollection(DataTable dataTable)
    {
      TaskCollection taskCollection = new TaskCollection();
      
      // With a null table, the NullReferenceException from Rows is caught and an empty collection
      // is returned. An exception part way through keeps the tasks added so far.
      try
      {
        foreach(DataRow dataRow in dataTable.Rows)
        {
          Task task = Load(dataRow);
          taskCollection.Add(task);
        }
      }
      catch{}

      return taskCollection;
    }
  }
}
