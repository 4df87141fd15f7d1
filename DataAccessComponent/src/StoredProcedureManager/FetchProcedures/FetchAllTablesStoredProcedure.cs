/*
 * Names Tables_FetchAll and its table; CreateFetchAllTablesStoredProcedure attaches no parameters
 * to it.
 */
namespace DataAccessComponent.StoredProcedureManager.FetchProcedures
{
    public class FetchAllTablesStoredProcedure : StoredProcedure
    {
        public FetchAllTablesStoredProcedure()
        {
            ProcedureName = "Tables_FetchAll";
            TableName = "Tables";
        }
    }
}
