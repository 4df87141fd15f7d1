/*
 * Names the ReferencesSets_Insert procedure and its ReferencesSets table for the inherited
 * members, and sets no parameters.
 */
namespace DataAccessComponent.StoredProcedureManager.InsertProcedures
{
    public class InsertReferencesSetsStoredProcedure : StoredProcedure
    {
        public InsertReferencesSetsStoredProcedure()
        {
            ProcedureName = "ReferencesSets_Insert";
            TableName = "ReferencesSets";
        }
    }
}
