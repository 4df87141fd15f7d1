/*
 * Names the ReferencesSets_FetchAll procedure and its ReferencesSets table for the inherited
 * members, and sets no parameters.
 */
namespace DataAccessComponent.StoredProcedureManager.FetchProcedures
{
    public class FetchAllReferencesSetsStoredProcedure : StoredProcedure
    {
        public FetchAllReferencesSetsStoredProcedure()
        {
            ProcedureName = "ReferencesSets_FetchAll";
            TableName = "ReferencesSets";
        }
    }
}
