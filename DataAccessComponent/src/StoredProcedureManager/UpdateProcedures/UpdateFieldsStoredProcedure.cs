/*
 * Names the Fields_Update procedure and its Fields table, and sets no parameters itself.
 */
namespace DataAccessComponent.StoredProcedureManager.UpdateProcedures
{
    public class UpdateFieldsStoredProcedure : StoredProcedure
    {
        public UpdateFieldsStoredProcedure()
        {
            ProcedureName = "Fields_Update";
            TableName = "Fields";
        }
    }
}
