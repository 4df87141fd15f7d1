/*
 * Builds milestone stored-procedure objects for delete, fetch-all, find, insert and update, and
 * fills their Parameters from a Milestone's properties. The internal helpers always return an
 * array of fixed length. For a null milestone every slot in that array is null. The public find,
 * insert and update builders return null for a null milestone, but the delete builder still
 * returns a procedure. Parameter names identify each value. Array order follows the property list,
 * not the column order used by MilestoneReader.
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
  /// Summary description for MilestoneWriterBase.
  /// </summary>
  public class MilestoneWriterBase
  {
    /// <summary>
    /// The array always has length 1, and its single slot is null when the milestone is null.
    /// </summary>
    internal static SqlParameter[] CreatePrimaryKeyParameter(Milestone milestone)
    {
      SqlParameter[] primaryKeyParameterCollection = new SqlParameter[1];
      
      if (milestone != null)
      {
        SqlParameter primaryKeyParameter = new SqlParameter("@MilestoneID", milestone.MilestoneID);
        primaryKeyParameterCollection[0] = primaryKeyParameter;
      }

      return primaryKeyParameterCollection;
    }

    #region Delete Procedures

    /// <summary>
    /// There is no null check here. A null milestone still produces a procedure whose Parameters
    /// holds one null element.
    /// </summary>
    public static DeleteMilestoneStoredProcedure CreateDeleteMilestoneStoredProcedure(Milestone milestone)
    {
      DeleteMilestoneStoredProcedure deleteProc = new DeleteMilestoneStoredProcedure();
      deleteProc.Parameters = CreatePrimaryKeyParameter(milestone);
      return deleteProc;
    }

    #endregion

    #region Fetch Procedures

    /// <summary>
    /// The milestone argument is not read, and Parameters is never assigned. The procedure
    /// therefore carries StoredProcedure's default null parameter array.
    /// </summary>
    public static FetchAllMilestonesStoredProcedure CreateFetchAllMilestonesStoredProcedure(Milestone milestone)
    {
      FetchAllMilestonesStoredProcedure fetchAllProc = new FetchAllMilestonesStoredProcedure();
      return fetchAllProc;
    }

    /// <summary>
    /// Returns null for a null milestone, so callers must check before passing the result to
    /// MilestoneManager.FindMilestone.
    /// </summary>
    public static FindMilestoneStoredProcedure CreateFindMilestoneStoredProcedure(Milestone milestone)
    {
      FindMilestoneStoredProcedure findProc = null;

      if (milestone != null)
      {
        findProc = new FindMilestoneStoredProcedure();
        findProc.Parameters = CreatePrimaryKeyParameter(milestone);
      }

      return findProc;
    }

    #endregion

    #region Insert Procedures

    internal static SqlParameter[] CreateInsertParameters(Milestone milestone)
    {
      SqlParameter[] parameterCollection = new SqlParameter[8];
      SqlParameter parameter = null;

      if (milestone != null)
      {
        parameter = new SqlParameter("@CreateByID",milestone.CreateByID);
        parameterCollection[0] = parameter;

        // A null date is sent as SqlDateTime.Null so that the procedure receives a database NULL.
        // Otherwise the date value itself is sent.
        if (milestone.CreatedDate == null)
          parameter = new SqlParameter("@CreatedDate", SqlDateTime.Null);
        else
          parameter = new SqlParameter("@CreatedDate", milestone.CreatedDate);
        parameterCollection[1] = parameter;

        parameter = new SqlParameter("@ModifiedByID",milestone.ModifiedByID);
        parameterCollection[2] = parameter;

        if (milestone.ModifiedDate == null)
          parameter = new SqlParameter("@ModifiedDate", SqlDateTime.Null);
        else
          parameter = new SqlParameter("@ModifiedDate", milestone.ModifiedDate);
        parameterCollection[3] = parameter;

        // Name is passed exactly as held, with no conversion of a null or empty string.
        parameter = new SqlParameter("@Name",milestone.Name);
        parameterCollection[4] = parameter;

        parameter = new SqlParameter("@PercentComplete",milestone.PercentComplete);
        parameterCollection[5] = parameter;

        parameter = new SqlParameter("@ProjectID",milestone.ProjectID);
        parameterCollection[6] = parameter;

        parameter = new SqlParameter("@TaskID",milestone.TaskID);
        parameterCollection[7] = parameter;

      }

      return parameterCollection;
    }

    /// <summary>
    /// Returns null for a null milestone. Otherwise the procedure receives the eight-element insert
    /// array.
    /// </summary>
    public static InsertMilestoneStoredProcedure CreateInsertMilestoneStoredProcedure(Milestone milestone)
    {
      InsertMilestoneStoredProcedure insertProc = null;

      if (milestone != null)
      {
        insertProc = new InsertMilestoneStoredProcedure();
        insertProc.Parameters = CreateInsertParameters(milestone);
      }

      return insertProc;
    }

    #endregion

    #region Update Procedures

    internal static SqlParameter[] CreateUpdateParameters(Milestone milestone)
    {
      SqlParameter[] parameterCollection = new SqlParameter[9];
      SqlParameter parameter = null;

      if (milestone != null)
      {
        parameter = new SqlParameter("@CreateByID",milestone.CreateByID);
        parameterCollection[0] = parameter;

        if (milestone.CreatedDate == null)
          parameter = new SqlParameter("@CreatedDate", SqlDateTime.Null);
        else
          parameter = new SqlParameter("@CreatedDate", milestone.CreatedDate);
        parameterCollection[1] = parameter;

        parameter = new SqlParameter("@ModifiedByID",milestone.ModifiedByID);
        parameterCollection[2] = parameter;

        if (milestone.ModifiedDate == null)
          parameter = new SqlParameter("@ModifiedDate", SqlDateTime.Null);
        else
          parameter = new SqlParameter("@ModifiedDate", milestone.ModifiedDate);
        parameterCollection[3] = parameter;

        parameter = new SqlParameter("@Name",milestone.Name);
        parameterCollection[4] = parameter;

        parameter = new SqlParameter("@PercentComplete",milestone.PercentComplete);
        parameterCollection[5] = parameter;

        parameter = new SqlParameter("@ProjectID",milestone.ProjectID);
        parameterCollection[6] = parameter;

        parameter = new SqlParameter("@TaskID",milestone.TaskID);
        parameterCollection[7] = parameter;

        // The key is last, so changing the field list means moving this entry and enlarging the
        // array size above in step.
        parameter = new SqlParameter("@MilestoneID",milestone.MilestoneID);
        parameterCollection[8] = parameter;
      }

      return parameterCollection;
    }

    /// <summary>
    /// Returns null for a null milestone, and MilestoneManager.UpdateMilestone does not check for
    /// that.
    /// </summary>
    public static UpdateMilestoneStoredProcedure CreateUpdateMilestoneStoredProcedure(Milestone milestone)
    {
      UpdateMilestoneStoredProcedure updateProc = null;

      if (milestone != null)
      {
        updateProc = new UpdateMilestoneStoredProcedure();
        updateProc.Parameters = CreateUpdateParameters(milestone);
      }

      return updateProc;
    }

    #endregion
  }
}
