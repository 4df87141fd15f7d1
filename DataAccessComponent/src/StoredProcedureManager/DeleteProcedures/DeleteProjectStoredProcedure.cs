namespace DataAccessComponent.StoredProcedureManager.DeleteProcedures
{
    /// <summary>
    /// The DeleteProjectStoredProcedure will delete an existing project record from database.
    /// </summary>
    public class DeleteProjectStoredProcedure : StoredProcedure
    {
        /// <summary>
        /// Construction sets only the procedure and table names; this class holds no key
        /// identifying which project to delete.
        /// </summary>
        public DeleteProjectStoredProcedure() {
            Init();
        }
        #region "Private Methods"

        /// <summary>
        /// Method Name: Init()
        /// Purpose: This method will Initialize procedure instance.
        /// </summary>
        private void Init()
        {
            ProcedureName = "Project_Delete";
            TableName = "Project";
        }
        #endregion       
    }    
}
