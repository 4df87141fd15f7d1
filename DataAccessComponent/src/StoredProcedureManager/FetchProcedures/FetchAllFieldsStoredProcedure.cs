/*
 * Names the Fields_FetchAll procedure and its Fields table, and sets no parameters itself.
 */
namespace DataAccessComponent.StoredProcedureManager.FetchProcedures
{
    public class FetchAllFieldsStoredProcedure : StoredProcedure
    {
        public FetchAllFieldsStoredProcedure()
        {
            ProcedureName = "Fields_FetchAll";
            TableName = "Fields";
        }
    }
}
