/*
 * Names the ProjectDefaults_Delete procedure and its ProjectDefaults table for the inherited
 * members, and sets no parameters itself.
 */
namespace DataAccessComponent.StoredProcedureManager.DeleteProcedures
{
    public class DeleteProjectDefaultsStoredProcedure : StoredProcedure
    {
        public DeleteProjectDefaultsStoredProcedure()
        {
            ProcedureName = "ProjectDefaults_Delete";
            TableName = "ProjectDefaults";
        }
    }
}
