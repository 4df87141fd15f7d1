/*
 * Gives the milestone builders inherited from MilestoneWriterBase a concrete class to call
 * through; it adds no members of its own.
 */
using System.Data.SqlClient;
using System.Data.SqlTypes;
using ObjectLibrary.BusinessObjects;
using DataAccessComponent.StoredProcedureManager.FetchProcedures;

namespace DataAccessComponent.DataManager.Writers
{
  /// <summary>
  /// Summary description for MilestoneWriter.
  /// </summary>
  public class MilestoneWriter : MilestoneWriterBase
  {
    public MilestoneWriter()
    {
    }
  }
}
