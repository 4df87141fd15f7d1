/*
 * Maps query results to Login objects: Load copies one DataRow into a new Login by fixed column
 * position, and LoadCollection calls Load for each row of a DataTable and gathers the results into
 * a LoginCollection. Both methods swallow every exception, so they return a partly filled object
 * or collection instead of throwing.
 */
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using ObjectLibrary.BusinessObjects;

namespace DataAccessComponent.DataManager.Readers 
{
	/// <summary>
	/// Loads a row(s) of data from the SQLServer database table(s): Login
	/// </summary>
	public class LoginReader 
	{
		public static Login Load(DataRow dataRow)
		{
			Login login = new Login();

			// Column ordinals are fixed, so the result set must return columns in exactly this
			// order; for example, ItemArray[8] is always taken as the identity.
			int Email = 0;
			int FirstName = 1;
			int IsActive = 2;
			int IsAdmin = 3;
			int LastControl = 4;
			int LastName = 5;
			int LastProjectID = 6;
			int LastTaskID = 7;
			int LoginID = 8;
			int LoginName = 9;
			int NickName = 10;
			int Password = 11;
			int Phone = 12;
	
			try
			{
				login.Email = DataHelper.ParseString(dataRow.ItemArray[Email]);
				login.FirstName = DataHelper.ParseString(dataRow.ItemArray[FirstName]);
				login.IsActive = DataHelper.ParseBoolean(dataRow.ItemArray[IsActive],false);
				login.IsAdmin = DataHelper.ParseBoolean(dataRow.ItemArray[IsAdmin],false);
				login.LastControl = DataHelper.ParseInteger(dataRow.ItemArray[LastControl],0);
				login.LastName = DataHelper.ParseString(dataRow.ItemArray[LastName]);
				login.LastProjectID = DataHelper.ParseInteger(dataRow.ItemArray[LastProjectID],0);
				login.LastTaskID = DataHelper.ParseInteger(dataRow.ItemArray[LastTaskID],0);
				// The key goes through UpdateIdentity rather than a property setter, read from
				// ordinal 8.
				login.UpdateIdentity(DataHelper.ParseInteger(dataRow.ItemArray[LoginID],0));
				login.LoginName = DataHelper.ParseString(dataRow.ItemArray[LoginName]);
				login.NickName = DataHelper.ParseString(dataRow.ItemArray[NickName]);
				login.Password = DataHelper.ParseString(dataRow.ItemArray[Password]);
				login.Phone = DataHelper.ParseString(dataRow.ItemArray[Phone]);
			}
			catch {}

			// If a column is missing or a parse throws, fields after that point keep whatever
			// Login's constructor gave them.
			return login;
		}
		
		public static LoginCollection LoadCollection(DataTable dataTable)
		{
			LoginCollection loginCollection = new LoginCollection();

			try
			{
				// Rows whose mapping failed are still added, because Load catches its own errors;
				// a null table throws here and an empty collection is returned.
				foreach(DataRow row in dataTable.Rows)
				{
					Login login = Load(row);
					loginCollection.Add(login);
				}
			}
			catch {}

			return loginCollection;
		}
	}
}
