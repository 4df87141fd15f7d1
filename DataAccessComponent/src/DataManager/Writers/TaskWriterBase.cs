/*
 * Builds task stored-procedure objects for delete, fetch-all, find, insert and update, and fills
 * Parameters from a Task's properties. Each internal helper allocates an array of fixed size. For
 * a null task every slot stays null. The public find, insert and update builders return null for a
 * null task, but delete still returns a procedure. Parameter names carry the binding. The order of
 * the arrays differs from TaskReader's column order: TaskText is at 16 here but at 17 in the
 * reader, so changes to one do not carry over to the other.
 */
using System.Data.SqlClient;
using System.Data.SqlTypes;
using ObjectLibrary.BusinessObjects;
using DataAccessComponent.StoredProcedureManager.DeleteProcedures;
using DataAccessComponent.StoredProcedureManager.FetchProcedures;
using DataAccessComponent.StoredProcedureManager.InsertProcedures;
using DataAccessComponent.StoredProcedureManager.UpdateProcedures;

namespace DataAccessComponent.DataManager.Writers
{
  /// <summary>
  /// Summary description for TaskWriterBase.
  /// </summary>
  public class TaskWriterBase
  {
    /// <summary>
    /// The array always has length 1, with a null element for a null task.
    /// </summary>
    internal static SqlParameter[] CreatePrimaryKeyParameter(Task task)
    {
      SqlParameter[] primaryKeyParameterCollection = new SqlParameter[1];
      
      if (task != null)
      {
        SqlParameter primaryKeyParameter = new SqlParameter("@TaskID", task.TaskID);
        primaryKeyParameterCollection[0] = primaryKeyParameter;
      }

      return primaryKeyParameterCollection;
    }

    #region Delete Procedures

    /// <summary>
    /// There is no null check. A null task yields a procedure whose Parameters is a one-element
    /// array holding null.
    /// </summary>
    public static DeleteTaskStoredProcedure CreateDeleteTaskStoredProcedure(Task task)
    {
      DeleteTaskStoredProcedure deleteProc = new DeleteTaskStoredProcedure();
      deleteProc.Parameters = CreatePrimaryKeyParameter(task);
      return deleteProc;
    }

    #endregion

    #region Fetch Procedures

    /// <summary>
    /// The task argument is ignored and Parameters is left null. TaskWriter provides a same-named
    /// builder that adds filters and a procedure name.
    /// </summary>
    public static FetchAllTasksStoredProcedure CreateFetchAllTasksStoredProcedure(Task task)
    {
      FetchAllTasksStoredProcedure fetchAllProc = new FetchAllTasksStoredProcedure();
      return fetchAllProc;
    }

    public static FindTaskStoredProcedure CreateFindTaskStoredProcedure(Task task)
    {
      FindTaskStoredProcedure findProc = null;

      if (task != null)
      {
        findProc = new FindTaskStoredProcedure();
        findProc.Parameters = CreatePrimaryKeyParameter(task);
      }

      return findProc;
    }

    #endregion

    #region Insert Procedures

    internal static SqlParameter[] CreateInsertParameters(Task task)
    {
      SqlParameter[] parameterCollection = new SqlParameter[19];
      SqlParameter parameter = null;

      if (task != null)
      {
        parameter = new SqlParameter("@AssignedToID",task.AssignedToID);
        parameterCollection[0] = parameter;

        parameter = new SqlParameter("@CreatedByID",task.CreatedByID);
        parameterCollection[1] = parameter;

        // Null dates are converted to SqlDateTime.Null so the procedure receives a database NULL.
        // The same check repeats for Duedate and ModifiedDate.
        if (task.CreatedDate == null)
          parameter = new SqlParameter("@CreatedDate", SqlDateTime.Null);
        else
          parameter = new SqlParameter("@CreatedDate", task.CreatedDate);
        parameterCollection[2] = parameter;

        // The parameter name @Duedate keeps this exact casing and spelling, and it must match what
        // the procedure declares.
        if (task.Duedate == null)
          parameter = new SqlParameter("@Duedate", SqlDateTime.Null);
        else
          parameter = new SqlParameter("@Duedate", task.Duedate);
        parameterCollection[3] = parameter;

        // The four flags are sent as bool values, with no conversion in this code.
        parameter = new SqlParameter("@IsAccepted",task.IsAccepted);
        parameterCollection[4] = parameter;

        parameter = new SqlParameter("@IsComplete",task.IsComplete);
        parameterCollection[5] = parameter;

        parameter = new SqlParameter("@IsMilestone",task.IsMilestone);
        parameterCollection[6] = parameter;

        parameter = new SqlParameter("@IsRead",task.IsRead);
        parameterCollection[7] = parameter;

        parameter = new SqlParameter("@MilestonePercent",task.MilestonePercent);
        parameterCollection[8] = parameter;

        parameter = new SqlParameter("@ModifiedByID",task.ModifiedByID);
        parameterCollection[9] = parameter;

        if (task.ModifiedDate == null)
          parameter = new SqlParameter("@ModifiedDate", SqlDateTime.Null);
        else
          parameter = new SqlParameter("@ModifiedDate", task.ModifiedDate);
        parameterCollection[10] = parameter;

        // Notes and TaskText are passed exactly as held, with no trimming or length check.
        parameter = new SqlParameter("@Notes",task.Notes);
        parameterCollection[11] = parameter;

        parameter = new SqlParameter("@ParentTaskID",task.ParentTaskID);
        parameterCollection[12] = parameter;

        parameter = new SqlParameter("@Priority",task.Priority);
        parameterCollection[13] = parameter;

        parameter = new SqlParameter("@ProjectID",task.ProjectID);
        parameterCollection[14] = parameter;

        parameter = new SqlParameter("@Rank",task.Rank);
        parameterCollection[15] = parameter;

        parameter = new SqlParameter("@TaskText",task.TaskText);
        parameterCollection[16] = parameter;

        parameter = new SqlParameter("@TaskType",task.TaskType);
        parameterCollection[17] = parameter;

        parameter = new SqlParameter("@TransferToID",task.TransferToID);
        parameterCollection[18] = parameter;

      }

      return parameterCollection;
    }

    /// <summary>
    /// Returns null for a null task. Otherwise the procedure receives the nineteen-element insert
    /// array.
    /// </summary>
    public static InsertTaskStoredProcedure CreateInsertTaskStoredProcedure(Task task)
    {
      InsertTaskStoredProcedure insertProc = null;

      if (task != null)
      {
        insertProc = new InsertTaskStoredProcedure();
        insertProc.Parameters = CreateInsertParameters(task);
      }

      return insertProc;
    }

    #endregion

    #region Update Procedures

    internal static SqlParameter[] CreateUpdateParameters(Task task)
    {
      SqlParameter[] parameterCollection = new SqlParameter[20];
      SqlParameter parameter = null;

      if (task != null)
      {
        parameter = new SqlParameter("@AssignedToID",task.AssignedToID);
        parameterCollection[0] = parameter;

        parameter = new SqlParameter("@CreatedByID",task.CreatedByID);
        parameterCollection[1] = parameter;

        if (task.CreatedDate == null)
          parameter = new SqlParameter("@CreatedDate", SqlDateTime.Null);
        else
          parameter = new SqlParameter("@CreatedDate", task.CreatedDate);
        parameterCollection[2] = parameter;

        if (task.Duedate == null)
          parameter = new SqlParameter("@Duedate", SqlDateTime.Null);
        else
          parameter = new SqlParameter("@Duedate", task.Duedate);
        parameterCollection[3] = parameter;

        parameter = new SqlParameter("@IsAccepted",task.IsAccepted);
        parameterCollection[4] = parameter;

        parameter = new SqlParameter("@IsComplete",task.IsComplete);
        parameterCollection[5] = parameter;

        parameter = new SqlParameter("@IsMilestone",task.IsMilestone);
        parameterCollection[6] = parameter;

        parameter = new SqlParameter("@IsRead",task.IsRead);
        parameterCollection[7] = parameter;

        parameter = new SqlParameter("@MilestonePercent",task.MilestonePercent);
        parameterCollection[8] = parameter;

        parameter = new SqlParameter("@ModifiedByID",task.ModifiedByID);
        parameterCollection[9] = parameter;

        if (task.ModifiedDate == null)
          parameter = new SqlParameter("@ModifiedDate", SqlDateTime.Null);
        else
          parameter = new SqlParameter("@ModifiedDate", task.ModifiedDate);
        parameterCollection[10] = parameter;

        parameter = new SqlParameter("@Notes",task.Notes);
        parameterCollection[11] = parameter;

        parameter = new SqlParameter("@ParentTaskID",task.ParentTaskID);
        parameterCollection[12] = parameter;

        parameter = new SqlParameter("@Priority",task.Priority);
        parameterCollection[13] = parameter;

        parameter = new SqlParameter("@ProjectID",task.ProjectID);
        parameterCollection[14] = parameter;

        parameter = new SqlParameter("@Rank",task.Rank);
        parameterCollection[15] = parameter;

        parameter = new SqlParameter("@TaskText",task.TaskText);
        parameterCollection[16] = parameter;

        parameter = new SqlParameter("@TaskType",task.TaskType);
        parameterCollection[17] = parameter;

        parameter = new SqlParameter("@TransferToID",task.TransferToID);
        parameterCollection[18] = parameter;

        // The key sits in the final slot. Adding a field means growing the array above and
        // shifting this index in step, or the key is lost or an IndexOutOfRangeException is
        // thrown.
        parameter = new SqlParameter("@TaskID",task.TaskID);
        parameterCollection[19] = parameter;
      }

      return parameterCollection;
    }

    /// <summary>
    /// Returns null for a null task, so callers must check before running the update.
    /// </summary>
    public static UpdateTaskStoredProcedure CreateUpdateTaskStoredProcedure(Task task)
    {
      UpdateTaskStoredProcedure updateProc = null;

      if (task != null)
      {
        updateProc = new UpdateTaskStoredProcedure();
        updateProc.Parameters = CreateUpdateParameters(task);
      }

      return updateProc;
    }

    #endregion
  }
}
