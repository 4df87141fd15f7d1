/*
 * Builds Milestone objects from DataRows by fixed column position, not by column name. The
 * procedure's result columns must therefore arrive in the order set by the index variables below.
 * Any exception during mapping is swallowed, so callers get back partially filled objects rather
 * than errors.
 */
using System.Data;
using ObjectLibrary.BusinessObjects;

using DataAccessComponent.DataManager;

namespace DataAccessComponent.DataManager.Readers
{
  /// <summary>
  /// Summary description for MilestoneReader.
  /// </summary>
  public class MilestoneReader 
  {
    public static Milestone Load(DataRow dataRow)
    {
      Milestone milestone = new Milestone();

      // These positions index ItemArray directly. If a column is added or moved in the procedure's
      // result set, every later field shifts to the wrong property without any error.
      int CreateByIDIndex = 0;
      int CreatedDateIndex = 1;
      int MilestoneIDIndex = 2;
      int ModifiedByIDIndex = 3;
      int ModifiedDateIndex = 4;
      int NameIndex = 5;
      int PercentCompleteIndex = 6;
      int ProjectIDIndex = 7;
      int TaskIDIndex = 8;

      // Fields assigned before an exception keep their values, and the rest keep whatever new
      // Milestone() gave them. For example, a row with only five columns throws at ItemArray[5],
      // so Name, PercentComplete, ProjectID and TaskID stay unset.
      try
      {
        milestone.CreateByID = DataHelper.ParseInteger( dataRow.ItemArray[CreateByIDIndex], 0 );
        milestone.CreatedDate = DataHelper.ParseDate( dataRow.ItemArray[CreatedDateIndex] );
        // The identity goes through UpdateIdentity instead of a property setter, and ParseInteger
        // is called with 0 as its second argument.
        milestone.UpdateIdentity(DataHelper.ParseInteger( dataRow.ItemArray[MilestoneIDIndex], 0 ));
        milestone.ModifiedByID = DataHelper.ParseInteger( dataRow.ItemArray[ModifiedByIDIndex], 0 );
        milestone.ModifiedDate = DataHelper.ParseDate( dataRow.ItemArray[ModifiedDateIndex] );
        milestone.Name = DataHelper.ParseString( dataRow.ItemArray[NameIndex] );
        milestone.PercentComplete = DataHelper.ParseInteger( dataRow.ItemArray[PercentCompleteIndex], 0 );
        milestone.ProjectID = DataHelper.ParseInteger( dataRow.ItemArray[ProjectIDIndex], 0 );
        milestone.TaskID = DataHelper.ParseInteger( dataRow.ItemArray[TaskIDIndex], 0 );
      }
      catch {}

      return milestone;
    }

    public static MilestoneCollection LoadCollection(DataTable dataTable)
    {
      MilestoneCollection milestoneCollection = new MilestoneCollection();
      
      // A null table throws on dataTable.Rows, and that exception is caught here, so the result is
      // an empty collection. A failure part way through returns the milestones added so far.
      try
      {
        foreach(DataRow dataRow in dataTable.Rows)
        {
          Milestone milestone = Load(dataRow);
          milestoneCollection.Add(milestone);
        }
      }
      catch{}

      return milestoneCollection;
    }
  }
}
