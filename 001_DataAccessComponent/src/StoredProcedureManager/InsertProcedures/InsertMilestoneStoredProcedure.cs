using System.Data.SqlClient;
using StackFrame.SharpQuery.DataAccesLayer;
using StackFrame.SharpQuery.StoredProcedues;
using DataAccessComponent.StoredProcedureManager;
using ObjectBase;
namespace DataAccessComponent.StoredProcedureManager.InsertProcedures
{
	public class InsertMilestoneStoredProcedure : StackFrame.SharpQuery.StoredProcedues.StoredProcedure 
	{		
		public InsertMilestoneStoredProcedure() 
		{
			Init();
		}		
		
		/// <summary>
		/// Called from the constructor, so both names are set before the constructor returns to any
		/// caller.
		/// </summary>
		private void Init()  
		{
			ProcedureName = "Milestone_Insert";
			TableName = "Milestone";
		}
	}
}
