/*
 * Names the ReferencesSets_Update procedure and its ReferencesSets table for the inherited
 * members, and sets no parameters.
 */
namespace DataAccessComponent.StoredProcedureManager.UpdateProcedures
{
    public class UpdateReferencesSetsStoredProcedure : StoredProcedure
    {
        public UpdateReferencesSetsStoredProcedure()
        {
            ProcedureName = "ReferencesSets_Update";
            TableName = "ReferencesSets";
        }
    }
}
