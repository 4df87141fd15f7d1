using System.Data.SqlClient;
using StackFrame.SharpQuery.DataAccesLayer;
using StackFrame.SharpQuery.StoredProcedues;
using DataAccessComponent.StoredProcedureManager;
using ObjectBase;
namespace DataAccessComponent.StoredProcedureManager.InsertProcedures
{
	/// <summary>
	/// ProcedureName and TableName share the Issue prefix; keep the two in step if either changes.
	/// </summary>
	public class InsertIssueStoredProcedure : StackFrame.SharpQuery.StoredProcedues.StoredProcedure 
	{		
		public InsertIssueStoredProcedure() 
		{
			Init();
		}		
		
		private void Init()  
		{
			ProcedureName = "Issue_Insert";
			TableName = "Issue";
		}
	}
}
