/*
 * Names the ReferencesSets_Delete procedure and its ReferencesSets table for the inherited
 * members, and sets no parameters itself.
 */
namespace DataAccessComponent.StoredProcedureManager.DeleteProcedures
{
    public class DeleteReferencesSetsStoredProcedure : StoredProcedure
    {
        public DeleteReferencesSetsStoredProcedure()
        {
            ProcedureName = "ReferencesSets_Delete";
            TableName = "ReferencesSets";
        }
    }
}
