/*
 * Names the DatabaseTypes_FetchAll procedure and its DatabaseTypes table for the inherited
 * members, and sets no parameters.
 */
namespace DataAccessComponent.StoredProcedureManager.FetchProcedures
{
    public class FetchAllDatabaseTypesStoredProcedure : StoredProcedure
    {
        public FetchAllDatabaseTypesStoredProcedure()
        {
            ProcedureName = "DatabaseTypes_FetchAll";
            TableName = "DatabaseTypes";
        }
    }
}
