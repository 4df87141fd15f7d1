/*
 * Builds stored-procedure objects that delete, fetch, insert or update a Project, filling each
 * one's Parameters with SqlParameter arrays built from the project's properties. The key parameter
 * is @ProjectID; insert sends @AdminUserID and @ProjectName, and update sends both plus
 * @ProjectID. None of these methods runs a procedure; they only prepare the objects.
 */
using System.Data.SqlClient;
using ObjectLibrary.BusinessObjects;
using DataAccessComponent.StoredProcedureManager;
using DataAccessComponent.StoredProcedureManager.FetchProcedures;
using DataAccessComponent.StoredProcedureManager.DeleteProcedures;
using DataAccessComponent.StoredProcedureManager.InsertProcedures;
using DataAccessComponent.StoredProcedureManager.UpdateProcedures;
using Microsoft.ApplicationBlocks.Data;

namespace DataAccessComponent.DataManager.Writers
{
	/// <summary>
	/// Contains common code for object persistence
	/// </summary>
	public class ProjectWriterBase
	{
		#region Parameters

		/// <summary>
		/// The array always has one slot; with a null project that slot stays null instead of the
		/// method returning null.
		/// </summary>
		internal static SqlParameter[] CreatePrimaryKeyParameter(Project project)
		{
			SqlParameter[] parameter = new SqlParameter[1];

			if (project != null)
			{
				SqlParameter param = new SqlParameter("@ProjectID", project.ProjectID);
				parameter[0] = param;

			}

			return parameter;
		}


		#endregion
		#region Create Delete Stored Procedure

		public static DeleteProjectStoredProcedure CreateDeleteProjectStoredProcedure(Project project)
		{
			DeleteProjectStoredProcedure deleteProc = new DeleteProjectStoredProcedure();
			// Unlike the find, insert and update builders, this one has no null check, so a null
			// project gives a procedure whose only parameter is null.
			deleteProc.Parameters = CreatePrimaryKeyParameter(project);
			return deleteProc;
		}


		#endregion
		#region Create Fetch Stored Procedure

		/// <summary>
		/// The project argument is ignored and no parameters are set, since the fetch covers every
		/// project.
		/// </summary>
		public static FetchAllProjectsStoredProcedure CreateFetchAllProjectsStoredProcedure(Project project)
		{
			FetchAllProjectsStoredProcedure fetchProc = new FetchAllProjectsStoredProcedure();
			return fetchProc;
		}

		public static FindProjectStoredProcedure CreateFindProjectStoredProcedure(Project project)
		{
			// A null project gives a null procedure, so callers must check the result.
			FindProjectStoredProcedure fetchProc = null;

			if (project != null)
			{
				fetchProc = new FindProjectStoredProcedure();
				fetchProc.Parameters = CreatePrimaryKeyParameter(project);

			}
			return fetchProc;

		}


		#endregion
		#region Create Update Stored Procedure

		/// <summary>
		/// Two slots, for AdminUserID and ProjectName; the ProjectID is not sent on insert.
		/// </summary>
		internal static SqlParameter[] CreateInsertParameters(Project project)
		{
			SqlParameter[] parameter = new SqlParameter[2];
			SqlParameter param = null;

			if (project != null)
			{
				param = new SqlParameter("@AdminUserID", project.AdminUserID);
				parameter[0] = param;

				param = new SqlParameter("@ProjectName", project.ProjectName);
				parameter[1] = param;

			}

			return parameter;
		}


		/// <summary>
		/// Returns null for a null project, so the null-filled parameter array is never attached.
		/// </summary>
		public static InsertProjectStoredProcedure CreateInsertProjectStoredProcedure(Project project)
		{
			InsertProjectStoredProcedure insertProc = null;

			if (project != null)
			{
				insertProc = new InsertProjectStoredProcedure();
				insertProc.Parameters = CreateInsertParameters(project);

			}
			return insertProc;
		}


		internal static SqlParameter[] CreateUpdateParameters(Project project)
		{
			SqlParameter[] parameter = new SqlParameter[3];
			SqlParameter param = null;

			if (project != null)
			{
				param = new SqlParameter("@AdminUserID", project.AdminUserID);
				parameter[0] = param;

				param = new SqlParameter("@ProjectName", project.ProjectName);
				parameter[1] = param;

				param = new SqlParameter("@ProjectID", project.ProjectID);
				parameter[2] = param;

			}

			return parameter;
		}


		public static UpdateProjectStoredProcedure CreateUpdateProjectStoredProcedure(Project project)
		{
			UpdateProjectStoredProcedure updateProc = null;

			if (project != null)
			{
				updateProc = new UpdateProjectStoredProcedure();
				updateProc.Parameters = CreateUpdateParameters(project);

			}
			return updateProc;
		}

		#endregion	
	}
}
