/*
 * Sets up a StoredProcedure naming the Task_Insert procedure and the Task table.
 */
using System.Data.SqlClient;
using DataAccessComponent.StoredProcedureManager;
namespace DataAccessComponent.StoredProcedureManager.InsertProcedures
{
	public class InsertTaskStoredProcedure : StoredProcedure 
	{		
		public InsertTaskStoredProcedure() 
		{
			Init();
		}		
		
		/// <summary>
		/// Only the constructor calls this.
		/// </summary>
		private void Init()  
		{
			ProcedureName = "Task_Insert";
			TableName = "Task";
		}
	}
}
