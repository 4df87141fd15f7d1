using System.Data.SqlClient;
using StackFrame.SharpQuery.DataAccesLayer;
using StackFrame.SharpQuery.StoredProcedues;
using DataAccessComponent.StoredProcedureManager;
using ObjectBase;
namespace DataAccessComponent.StoredProcedureManager.InsertProcedures
{
	public class InsertTaskStoredProcedure : StackFrame.SharpQuery.StoredProcedues.StoredProcedure 
	{		
		public InsertTaskStoredProcedure() 
		{
			Init();
		}		
		
		private void Init()  
		{
			// Same Task table as Task_Find and Task_Delete; only the procedure name tells these
			// wrappers apart.
			ProcedureName = "Task_Insert";
			TableName = "Task";
		}
	}
}
