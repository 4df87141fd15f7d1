/*
 * Names the ReferencesSets_Find procedure and its ReferencesSets table for the inherited members,
 * with no parameters.
 */
namespace DataAccessComponent.StoredProcedureManager.FetchProcedures
{
    public class FindReferencesSetsStoredProcedure : StoredProcedure
    {
        public FindReferencesSetsStoredProcedure()
        {
            ProcedureName = "ReferencesSets_Find";
            TableName = "ReferencesSets";
        }
    }
}
