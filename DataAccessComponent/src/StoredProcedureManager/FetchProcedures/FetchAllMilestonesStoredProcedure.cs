namespace DataAccessComponent.StoredProcedureManager.FetchProcedures
{
    /// <summary>
    /// Procedure FetchAllMilestonesStoredProcedure provides functionality to fetch details from database.
    /// </summary>
    public class FetchAllMilestonesStoredProcedure : StoredProcedure
    {
        /// <summary>
        /// Init runs in the constructor, so every instance carries its procedure and table names
        /// before it is used.
        /// </summary>
        public FetchAllMilestonesStoredProcedure() {
            Init();
        }

        #region "Private Methods"

        /// <summary>
        /// Method Name: Init()
        /// Purpose: This method will Initialize procedure instance.
        /// </summary>
        private void Init()
        {
            ProcedureName = "Milestone_FetchAll";
            TableName = "Milestone";      
        }
        #endregion      
    }    
}
