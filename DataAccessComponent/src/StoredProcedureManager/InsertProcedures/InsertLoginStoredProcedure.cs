/*
 * Names the stored procedure and table used to insert a login. Its parameters are attached
 * afterwards by the login writers.
 */
using System.Data.SqlClient;

using Microsoft.ApplicationBlocks.Data;

namespace DataAccessComponent.StoredProcedureManager.InsertProcedures
{   
    public class InsertLoginStoredProcedure : StoredProcedure 
    {
        public InsertLoginStoredProcedure()
        {
           Init();
        }

        private void Init()
        {
            ProcedureName = "Login_Insert";
            TableName = "Login"; 
        }

    }
}
