/*
 * Describes the Login_Find stored procedure on the Login table; the constructor sets both names
 * through Init.
 */
namespace DataAccessComponent.StoredProcedureManager.FetchProcedures
{
	public class FindLoginStoredProcedure : StoredProcedure
	{
		public FindLoginStoredProcedure()
		{
			Init();
		}
		
		private void Init()
		{	
			ProcedureName = "Login_Find";
			TableName = "Login";

		}
	}
}
