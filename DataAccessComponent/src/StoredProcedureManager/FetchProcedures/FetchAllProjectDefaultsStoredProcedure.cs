/*
 * Names the ProjectDefaults_FetchAll procedure and its ProjectDefaults table for the inherited
 * members, and sets no parameters.
 */
namespace DataAccessComponent.StoredProcedureManager.FetchProcedures
{
    public class FetchAllProjectDefaultsStoredProcedure : StoredProcedure
    {
        public FetchAllProjectDefaultsStoredProcedure()
        {
            ProcedureName = "ProjectDefaults_FetchAll";
            TableName = "ProjectDefaults";
        }
    }
}
