/*
 * Names the Fields_Find procedure and its Fields table, and sets no parameters itself.
 */
namespace DataAccessComponent.StoredProcedureManager.FetchProcedures
{
    public class FindFieldsStoredProcedure : StoredProcedure
    {
        public FindFieldsStoredProcedure()
        {
            ProcedureName = "Fields_Find";
            TableName = "Fields";
        }
    }
}
