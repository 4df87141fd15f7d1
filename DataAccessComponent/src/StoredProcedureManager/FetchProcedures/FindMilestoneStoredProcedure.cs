/*
 * Names the Milestone_Find procedure and the Milestone table for a StoredProcedure.
 */
using System.Data.SqlClient;
using DataAccessComponent.StoredProcedureManager;
namespace DataAccessComponent.StoredProcedureManager.FetchProcedures
{
	public class FindMilestoneStoredProcedure : StoredProcedure 
	{		
		public FindMilestoneStoredProcedure() 
		{
			Init();
		}		
		
		/// <summary>
		/// Private, and called only by the constructor.
		/// </summary>
		private void Init()  
		{
			ProcedureName = "Milestone_Find";
			TableName = "Milestone";
		}
	}
}
