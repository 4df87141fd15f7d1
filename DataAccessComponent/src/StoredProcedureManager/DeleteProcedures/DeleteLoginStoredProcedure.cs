/*
 * Describes the stored procedure that deletes a login. The constructor fixes ProcedureName and
 * TableName, and the caller must assign Parameters.
 */
using ObjectLibrary.Enumerations;


namespace DataAccessComponent.StoredProcedureManager.DeleteProcedures
{
  /// <summary>
  /// Summary description for DeleteLoginStoredProcedure.
  /// </summary>
  public class DeleteLoginStoredProcedure: StoredProcedure
  {
    public DeleteLoginStoredProcedure()
    {
      Init();
    }

    private void Init()
    {
      ProcedureName = "Login_Delete";
      TableName = "Login";
    }
  }
}
