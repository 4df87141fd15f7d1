/*
 * Names the ProjectDefaults_Insert procedure and its ProjectDefaults table for the inherited
 * members, and sets no parameters.
 */
namespace DataAccessComponent.StoredProcedureManager.InsertProcedures
{
    public class InsertProjectDefaultsStoredProcedure : StoredProcedure
    {
        public InsertProjectDefaultsStoredProcedure()
        {
            ProcedureName = "ProjectDefaults_Insert";
            TableName = "ProjectDefaults";
        }
    }
}
