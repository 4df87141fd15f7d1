/*
 * Adds a fetch-all builder that names a project-scoped procedure and sends @ProjectID and
 * @AssignedToID from the given task.
 */
using System.Data.SqlClient;
using System.Data.SqlTypes;
using ObjectLibrary.BusinessObjects;
using DataAccessComponent.StoredProcedureManager.FetchProcedures;

namespace DataAccessComponent.DataManager.Writers
{
  /// <summary>
  /// Summary description for TaskWriter.
  /// </summary>
  public class TaskWriter : TaskWriterBase
  {
    public TaskWriter()
    {
    }

    #region Fetch Procedures

    /// <summary>
    /// The array always has two slots, and both stay null when the task is null.
    /// </summary>
    private static SqlParameter[] CreateFetchAllTasksParameters(Task task)
    {
      SqlParameter[] parameterCollection = new SqlParameter[2];

      if (task != null)
      {
        SqlParameter parameterProjectID = new SqlParameter("@ProjectID", task.ProjectID);
        parameterCollection[0] = parameterProjectID;

        SqlParameter parameterAssignedToID = new SqlParameter("@AssignedToID", task.AssignedToID);
        parameterCollection[1] = parameterAssignedToID;
      }

      return parameterCollection;
    }

    /// <summary>
    /// Has the same static signature as TaskWriterBase.CreateFetchAllTasksStoredProcedure, so a
    /// call through TaskWriter gets this version. A call through TaskWriterBase still gets the base
    /// version, which has no parameters.
    /// </summary>
    public static FetchAllTasksStoredProcedure CreateFetchAllTasksStoredProcedure(Task task)
    {
      FetchAllTasksStoredProcedure fetchAllProc = new FetchAllTasksStoredProcedure();
      // Assigning ProcedureName here replaces whatever the FetchAllTasksStoredProcedure
      // constructor set.
      fetchAllProc.ProcedureName = "Task_FetchAllForProject";
      fetchAllProc.Parameters = CreateFetchAllTasksParameters(task);
      return fetchAllProc;
    }

    #endregion
  }
}
