using System.Data.SqlClient;
using StackFrame.SharpQuery.DataAccesLayer;
using StackFrame.SharpQuery.StoredProcedues;
using DataAccessComponent.StoredProcedureManager;
using ObjectBase;
namespace DataAccessComponent.StoredProcedureManager.FetchProcedures
{
	public class FindTaskStoredProcedure : StackFrame.SharpQuery.StoredProcedues.StoredProcedure 
	{		
		public FindTaskStoredProcedure() 
		{
			Init();
		}		
		
		/// <summary>
		/// Private and called only by the constructor, so every new instance starts out naming
		/// Task_Find on Task.
		/// </summary>
		private void Init()  
		{
			ProcedureName = "Task_Find";
			TableName = "Task";
		}
	}
}
