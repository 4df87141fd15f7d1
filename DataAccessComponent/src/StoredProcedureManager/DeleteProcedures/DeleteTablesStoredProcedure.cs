/*
 * Names Tables_Delete and its table; CreateDeleteTablesStoredProcedure then attaches the single
 * @TablesID parameter.
 */
namespace DataAccessComponent.StoredProcedureManager.DeleteProcedures
{
    public class DeleteTablesStoredProcedure : StoredProcedure
    {
        public DeleteTablesStoredProcedure()
        {
            ProcedureName = "Tables_Delete";
            TableName = "Tables";
        }
    }
}
