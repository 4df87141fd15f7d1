/*
 * Names the DatabaseTypes_Insert procedure and its DatabaseTypes table for the inherited members,
 * with no parameters.
 */
namespace DataAccessComponent.StoredProcedureManager.InsertProcedures
{
    public class InsertDatabaseTypesStoredProcedure : StoredProcedure
    {
        public InsertDatabaseTypesStoredProcedure()
        {
            ProcedureName = "DatabaseTypes_Insert";
            TableName = "DatabaseTypes";
        }
    }
}
