/*
 * Names the ProjectDefaults_Find procedure and its ProjectDefaults table for the inherited
 * members, and sets no parameters.
 */
namespace DataAccessComponent.StoredProcedureManager.FetchProcedures
{
    public class FindProjectDefaultsStoredProcedure : StoredProcedure
    {
        public FindProjectDefaultsStoredProcedure()
        {
            ProcedureName = "ProjectDefaults_Find";
            TableName = "ProjectDefaults";
        }
    }
}
