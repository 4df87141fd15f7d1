/*
 * Names the DatabaseTypes_Find procedure and its DatabaseTypes table for the inherited members,
 * with no parameters.
 */
namespace DataAccessComponent.StoredProcedureManager.FetchProcedures
{
    public class FindDatabaseTypesStoredProcedure : StoredProcedure
    {
        public FindDatabaseTypesStoredProcedure()
        {
            ProcedureName = "DatabaseTypes_Find";
            TableName = "DatabaseTypes";
        }
    }
}
