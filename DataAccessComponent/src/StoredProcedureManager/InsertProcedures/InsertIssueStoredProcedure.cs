/*
 * Configures a StoredProcedure for the Issue_Insert procedure against the Issue table.
 */
using System.Data.SqlClient;
using DataAccessComponent.StoredProcedureManager;
namespace DataAccessComponent.StoredProcedureManager.InsertProcedures
{
	public class InsertIssueStoredProcedure : StoredProcedure 
	{		
		public InsertIssueStoredProcedure() 
		{
			Init();
		}		
		
		/// <summary>
		/// Sets both names during construction.
		/// </summary>
		private void Init()  
		{
			ProcedureName = "Issue_Insert";
			TableName = "Issue";
		}
	}
}
