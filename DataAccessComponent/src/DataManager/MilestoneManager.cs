/*
 * Runs milestone stored procedures against a DataConnector by handing each call to a DataHelper
 * created in the constructor. Every public method first checks that the connector is non-null and
 * Connected. If it is not, the method returns a default without touching the database: false, null
 * or -1. The two fetch methods take the DataSet the helper loads and pass either its first table
 * or its first row to MilestoneReader. That turns the raw data into Milestone business objects.
 */
using System.Data;
using DataAccessComponent.StoredProcedureManager.DeleteProcedures;
using DataAccessComponent.StoredProcedureManager.FetchProcedures;
using DataAccessComponent.StoredProcedureManager.InsertProcedures;
using DataAccessComponent.StoredProcedureManager.UpdateProcedures;
using ObjectLibrary.BusinessObjects;

using DataAccessComponent.DataManager.Readers;


namespace DataAccessComponent.DataManager
{
  /// <summary>
  /// Summary description for MilestoneManager.
  /// </summary>
  public class MilestoneManager
  {
    private DataManager dataManager;
    private DataHelper  dataHelper;

    /// <summary>
    /// Init has to run here, because every public method dereferences DataHelper and would throw if
    /// it were still null.
    /// </summary>
    public MilestoneManager(DataManager dataManagerArg)
    {
      this.DataManager = dataManagerArg;
      Init();
    }
    
    #region Public Methods

    /// <summary>
    /// Returns false both when the connector is null or disconnected and when DeleteRecord itself
    /// reports false, so callers cannot tell those cases apart.
    /// </summary>
    public bool DeleteMilestone(DeleteMilestoneStoredProcedure deleteMilestoneProc, DataConnector databaseConnector)
    {
      bool returnValue = false;

      if (databaseConnector != null)
      {
        if (databaseConnector.Connected)
        {
          returnValue = this.DataHelper.DeleteRecord(deleteMilestoneProc, databaseConnector);
        }
      }

      return returnValue;
    }

    /// <summary>
    /// Null means there was no usable connection, no DataSet or no first table. A table with zero
    /// rows gives an empty collection instead, because LoadCollection always creates a new
    /// collection.
    /// </summary>
    public MilestoneCollection FetchAllMilestones(FetchAllMilestonesStoredProcedure fetchAllMilestonesProc, DataConnector databaseConnector)
    {
      MilestoneCollection milestoneCollection = null;
      
      if (databaseConnector != null)
      {
        if (databaseConnector.Connected)
        {
          DataSet dataSet = this.DataHelper.LoadDataSet(fetchAllMilestonesProc, databaseConnector);
          
          if (dataSet != null)
          {
            DataTable dataTable = this.DataHelper.ReturnFirstTable(dataSet);

            if (dataTable != null)
            {
              milestoneCollection = MilestoneReader.LoadCollection(dataTable);
            }
          }
        }
      }
      return milestoneCollection;
    }

    /// <summary>
    /// Only the first row of the first result is read. Any extra rows the procedure returns are
    /// ignored, and null means no connection, no DataSet or no row.
    /// </summary>
    public Milestone FindMilestone(FindMilestoneStoredProcedure findMilestoneProc, DataConnector databaseConnector)
    {
      Milestone milestone = null;

      if (databaseConnector != null)
      {
        if (databaseConnector.Connected)
        {
          DataSet dataSet = this.DataHelper.LoadDataSet(findMilestoneProc, databaseConnector);

          if (dataSet != null)
          {
            DataRow dataRow = this.DataHelper.ReturnFirstRow(dataSet);
            if (dataRow != null)
            {
              milestone = MilestoneReader.Load(dataRow);
            }
          }
        }
      }
      return milestone;
    }

    #endregion

    /// <summary>
    /// The only place the helper is assigned, so each manager owns its own DataHelper instance
    /// unless the internal setter later replaces it.
    /// </summary>
    private void Init()
    {
      this.DataHelper = new DataHelper();
    }

    /// <summary>
    /// -1 is the result when the call is never attempted. Otherwise the method passes on whatever
    /// InsertRecord returns.
    /// </summary>
    public int InsertMilestone(InsertMilestoneStoredProcedure insertMilestoneProc, DataConnector databaseConnector)
    {
      int identity = -1;

      if (databaseConnector != null)
      {
        if (databaseConnector.Connected)
        {
          identity = this.DataHelper.InsertRecord(insertMilestoneProc, databaseConnector);
        }
      }

      return identity;
    }

    /// <summary>
    /// Same guard pattern as DeleteMilestone: false covers both a skipped call and a failed update.
    /// </summary>
    public bool UpdateMilestone(UpdateMilestoneStoredProcedure updateMilestoneProc, DataConnector databaseConnector)
    {
      bool returnValue = false;

      if (databaseConnector != null)
      {
        if (databaseConnector.Connected)
        {
          returnValue = this.DataHelper.UpdateRecord(updateMilestoneProc, databaseConnector);
        }
      }

      return returnValue;          
    }

    /// <summary>
    /// The internal setter lets code in this assembly swap the helper after construction, and every
    /// later call then uses the new instance.
    /// </summary>
    internal DataHelper DataHelper
    {
      get { return dataHelper; }
      set { dataHelper = value;}
    }

    internal DataManager DataManager
    {
      get { return dataManager; }
      set { dataManager = value;}
    }
  }
}
