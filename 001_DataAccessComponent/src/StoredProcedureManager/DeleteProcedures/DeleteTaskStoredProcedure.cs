using System.Data.SqlClient;
using StackFrame.SharpQuery.DataAccesLayer;
using StackFrame.SharpQuery.StoredProcedues;
using DataAccessComponent.StoredProcedureManager;
using ObjectBase;
namespace DataAccessComponent.StoredProcedureManager.DeleteProcedures
{
	public class DeleteTaskStoredProcedure : StackFrame.SharpQuery.StoredProcedues.StoredProcedure 
	{		
		public DeleteTaskStoredProcedure() 
		{
			Init();
		}		
		
		private void Init()  
		{
			// Procedure names follow Table_Action; here the Task table is paired with the delete
			// action.
			ProcedureName = "Task_Delete";
			TableName = "Task";
		}
	}
}
