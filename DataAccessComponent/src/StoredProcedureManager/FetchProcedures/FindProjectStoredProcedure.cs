namespace DataAccessComponent.StoredProcedureManager.FetchProcedures
{
    /// <summary>
    /// Names the Project_Find procedure against the Project table; these strings must match the
    /// database names exactly.
    /// </summary>
    public class FindProjectStoredProcedure : StoredProcedure
    {
        public FindProjectStoredProcedure() {
            Init();
        }

        #region "Private Methods"
        /// <summary>
        /// Method Name: Init()
        /// Purpose: This method will initialize table and procedure name.        
        /// </summary>
        private void Init()
        {
            ProcedureName = "Project_Find";
            TableName = "Project";
        }
        #endregion    
    }    
}
