/*
 * Names Tables_Insert and its table; the writer then attaches @Name and @ProjectID to it.
 */
namespace DataAccessComponent.StoredProcedureManager.InsertProcedures
{
    public class InsertTablesStoredProcedure : StoredProcedure
    {
        public InsertTablesStoredProcedure()
        {
            ProcedureName = "Tables_Insert";
            TableName = "Tables";
        }
    }
}
