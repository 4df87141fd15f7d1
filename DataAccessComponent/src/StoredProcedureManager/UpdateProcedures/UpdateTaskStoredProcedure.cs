namespace DataAccessComponent.StoredProcedureManager.UpdateProcedures
{
    /// <summary>
    /// Names the Task_Update procedure for the Task table, the same table
    /// FetchAllTasksStoredProcedure reads.
    /// </summary>
    public class UpdateTaskStoredProcedure : StoredProcedure
    {
        public UpdateTaskStoredProcedure() {
            Init();
        }

        #region "Private Methods"
        /// <summary>
        /// Method Name: Init()
        /// Purpose: This method will initialize table and procedure name.        
        /// </summary>
        private void Init()
        {
            ProcedureName = "Task_Update";
            TableName = "Task";
        }
        #endregion    
    }        
}
