/*
 * Maps query results to Project objects: Load reads one DataRow by column position, and
 * LoadCollection runs Load over every row of a DataTable. Failures are swallowed and partial
 * results are returned.
 */
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using ObjectLibrary.BusinessObjects;

namespace DataAccessComponent.DataManager.Readers 
{
	/// <summary>
	/// Loads a row(s) of data from the SQLServer database table(s): Project
	/// </summary>
	public class ProjectReader 
	{
		public static Project Load(DataRow dataRow)
		{
			Project project = new Project();

			// The result set must put AdminUserID, ProjectID and ProjectName at ordinals 0, 1 and
			// 2.
			int AdminUserID = 0;
			int ProjectID = 1;
			int ProjectName = 2;
	
			try
			{
				project.AdminUserID = DataHelper.ParseInteger(dataRow.ItemArray[AdminUserID],0);
				project.UpdateIdentity(DataHelper.ParseInteger(dataRow.ItemArray[ProjectID],0));
				project.ProjectName = DataHelper.ParseString(dataRow.ItemArray[ProjectName]);
			}
			catch {}

			return project;
		}
		
		public static ProjectCollection LoadCollection(DataTable dataTable)
		{
			ProjectCollection projectCollection = new ProjectCollection();

			try
			{
				// A null table makes this loop throw, and the caller gets an empty collection.
				foreach(DataRow row in dataTable.Rows)
				{
					Project project = Load(row);
					projectCollection.Add(project);
				}
			}
			catch {}

			return projectCollection;
		}
	}
}
