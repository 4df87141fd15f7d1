/*
 * Names Tables_Update and its table; the writer then attaches @Name, @ProjectID and @TablesID.
 */
namespace DataAccessComponent.StoredProcedureManager.UpdateProcedures
{
    public class UpdateTablesStoredProcedure : StoredProcedure
    {
        public UpdateTablesStoredProcedure()
        {
            ProcedureName = "Tables_Update";
            TableName = "Tables";
        }
    }
}
