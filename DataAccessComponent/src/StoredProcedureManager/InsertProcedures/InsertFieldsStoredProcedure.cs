/*
 * Names the Fields_Insert procedure and its Fields table, and sets no parameters itself.
 */
namespace DataAccessComponent.StoredProcedureManager.InsertProcedures
{
    public class InsertFieldsStoredProcedure : StoredProcedure
    {
        public InsertFieldsStoredProcedure()
        {
            ProcedureName = "Fields_Insert";
            TableName = "Fields";
        }
    }
}
