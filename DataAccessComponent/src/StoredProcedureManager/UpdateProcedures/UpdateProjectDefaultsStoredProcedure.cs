/*
 * Names the ProjectDefaults_Update procedure and its ProjectDefaults table for the inherited
 * members, and sets no parameters.
 */
namespace DataAccessComponent.StoredProcedureManager.UpdateProcedures
{
    public class UpdateProjectDefaultsStoredProcedure : StoredProcedure
    {
        public UpdateProjectDefaultsStoredProcedure()
        {
            ProcedureName = "ProjectDefaults_Update";
            TableName = "ProjectDefaults";
        }
    }
}
