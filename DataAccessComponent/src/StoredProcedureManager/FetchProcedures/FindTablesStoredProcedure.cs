/*
 * Names Tables_Find and its table; the writer attaches @TablesID and builds none for null.
 */
namespace DataAccessComponent.StoredProcedureManager.FetchProcedures
{
    public class FindTablesStoredProcedure : StoredProcedure
    {
        public FindTablesStoredProcedure()
        {
            ProcedureName = "Tables_Find";
            TableName = "Tables";
        }
    }
}
