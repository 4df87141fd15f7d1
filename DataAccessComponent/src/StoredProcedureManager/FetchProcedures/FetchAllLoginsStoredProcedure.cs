/*
 * Names the stored procedure and table used to read every login. Callers add no parameters and run
 * the object as is.
 */
using System.Data.SqlClient;

using Microsoft.ApplicationBlocks.Data;

namespace DataAccessComponent.StoredProcedureManager.FetchProcedures
{
   public class FetchAllLoginsStoredProcedure : StoredProcedure 
   {
        public FetchAllLoginsStoredProcedure()
        {
           Init();
        }

        private void Init()
        {
            ProcedureName = "Login_FetchAll";
            TableName = "Login"; 
        }

    }
}
