/*
 * Names the DatabaseTypes_Update procedure and its DatabaseTypes table for the inherited members,
 * with no parameters.
 */
namespace DataAccessComponent.StoredProcedureManager.UpdateProcedures
{
    public class UpdateDatabaseTypesStoredProcedure : StoredProcedure
    {
        public UpdateDatabaseTypesStoredProcedure()
        {
            ProcedureName = "DatabaseTypes_Update";
            TableName = "DatabaseTypes";
        }
    }
}
