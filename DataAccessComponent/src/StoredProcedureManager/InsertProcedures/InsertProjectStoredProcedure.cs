namespace DataAccessComponent.StoredProcedureManager.InsertProcedures
{
/// <summary>
/// Names Project_Insert on the Project table, the same table FindProjectStoredProcedure and
/// DeleteProjectStoredProcedure target.
/// </summary>
public class InsertProjectStoredProcedure : StoredProcedure
   {
        public InsertProjectStoredProcedure() {
            Init();
        }

        #region "Private Methods"
        /// <summary>
        /// Method Name: Init()
        /// Purpose: This method will initialize table and procedure name.        
        /// </summary>
        private void Init()
        {
            ProcedureName = "Project_Insert";
            TableName = "Project";
        }
        #endregion    
    }    
}
