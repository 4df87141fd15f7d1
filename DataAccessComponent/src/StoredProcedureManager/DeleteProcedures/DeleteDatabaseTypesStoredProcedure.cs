/*
 * Names the DatabaseTypes_Delete procedure and its table for the inherited members, and sets no
 * parameters itself.
 */
namespace DataAccessComponent.StoredProcedureManager.DeleteProcedures
{
    public class DeleteDatabaseTypesStoredProcedure : StoredProcedure
    {
        public DeleteDatabaseTypesStoredProcedure()
        {
            ProcedureName = "DatabaseTypes_Delete";
            TableName = "DatabaseTypes";
        }
    }
}
