/*
 * Configures a StoredProcedure with the Task_Find procedure name and the Task table.
 */
using System.Data.SqlClient;
using DataAccessComponent.StoredProcedureManager;
namespace DataAccessComponent.StoredProcedureManager.FetchProcedures
{
	public class FindTaskStoredProcedure : StoredProcedure 
	{		
		public FindTaskStoredProcedure() 
		{
			Init();
		}		
		
		/// <summary>
		/// This is the constructor's only step.
		/// </summary>
		private void Init()  
		{
			ProcedureName = "Task_Find";
			TableName = "Task";
		}
	}
}
