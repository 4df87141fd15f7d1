/*
 * Sets up a StoredProcedure that names the Task_Delete procedure and the Task table.
 */
using System.Data.SqlClient;
using DataAccessComponent.StoredProcedureManager;
namespace DataAccessComponent.StoredProcedureManager.DeleteProcedures
{
	public class DeleteTaskStoredProcedure : StoredProcedure 
	{		
		public DeleteTaskStoredProcedure() 
		{
			Init();
		}		
		
		/// <summary>
		/// Runs in the constructor, setting both names before it returns.
		/// </summary>
		private void Init()  
		{
			ProcedureName = "Task_Delete";
			TableName = "Task";
		}
	}
}
