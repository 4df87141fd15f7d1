using System.Data.SqlClient;
using StackFrame.SharpQuery.DataAccesLayer;
using StackFrame.SharpQuery.StoredProcedues;
using DataAccessComponent.StoredProcedureManager;
using ObjectBase;
namespace DataAccessComponent.StoredProcedureManager.FetchProcedures
{
	public class FindMilestoneStoredProcedure : StackFrame.SharpQuery.StoredProcedues.StoredProcedure 
	{		
		public FindMilestoneStoredProcedure() 
		{
			Init();
		}		
		
		private void Init()  
		{
			// Must match the stored procedure's name in the database exactly, so a rename there
			// needs the same change here.
			ProcedureName = "Milestone_Find";
			TableName = "Milestone";
		}
	}
}
