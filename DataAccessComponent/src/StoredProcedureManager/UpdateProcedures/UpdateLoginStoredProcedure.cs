/*
 * Describes the Login_Update stored procedure on the Login table; the constructor sets both names
 * through Init.
 */
namespace DataAccessComponent.StoredProcedureManager.UpdateProcedures
{
	public class UpdateLoginStoredProcedure : StoredProcedure
	{
		public UpdateLoginStoredProcedure()
		{
			Init();
		}
		
		private void Init()
		{	
			ProcedureName = "Login_Update";
			TableName = "Login";

		}
	}
}
