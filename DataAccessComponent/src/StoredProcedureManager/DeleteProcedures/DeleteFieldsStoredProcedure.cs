/*
 * Names the Fields_Delete procedure and its Fields table, and sets no parameters itself.
 */
namespace DataAccessComponent.StoredProcedureManager.DeleteProcedures
{
    public class DeleteFieldsStoredProcedure : StoredProcedure
    {
        public DeleteFieldsStoredProcedure()
        {
            ProcedureName = "Fields_Delete";
            TableName = "Fields";
        }
    }
}
