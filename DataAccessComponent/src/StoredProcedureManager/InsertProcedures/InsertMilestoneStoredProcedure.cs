/*
 * Gives a StoredProcedure the Milestone_Insert procedure name and the Milestone table name.
 */
using System.Data.SqlClient;
using DataAccessComponent.StoredProcedureManager;
namespace DataAccessComponent.StoredProcedureManager.InsertProcedures
{
	public class InsertMilestoneStoredProcedure : StoredProcedure 
	{		
		public InsertMilestoneStoredProcedure() 
		{
			Init();
		}		
		
		/// <summary>
		/// Runs once from the constructor, setting both names.
		/// </summary>
		private void Init()  
		{
			ProcedureName = "Milestone_Insert";
			TableName = "Milestone";
		}
	}
}
