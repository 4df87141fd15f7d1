namespace DataAccessComponent.StoredProcedureManager.FetchProcedures
{
    /// <summary>
    /// Names the Task_FetchAll procedure on the Task table; both names are set when the constructor
    /// runs.
    /// </summary>
    public class FetchAllTasksStoredProcedure : StoredProcedure
    {
        public FetchAllTasksStoredProcedure() {
            Init();
        }

        #region "Private Methods"
        /// <summary>
        /// Method Name: Init()
        /// Purpose: This method will initialize table and procedure name.        
        /// </summary>
        private void Init()
        {
            ProcedureName = "Task_FetchAll";
            TableName = "Task";
        }
        #endregion    
    }            
}
