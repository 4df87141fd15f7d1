/*
 * Builds the ProjectDefaults stored procedures and their SqlParameter arrays. Internal helpers
 * turn one object into a key array, a two-item insert array (Name and ProjectID) or a three-item
 * update array with the key last. Public factories create the procedure and attach the array that
 * matches each operation. Delete produces a procedure even for null input, and fetch-all does not
 * look at its argument.
 */
using System.Data.SqlClient;
using ObjectLibrary.BusinessObjects;
using DataAccessComponent.StoredProcedureManager.DeleteProcedures;
using DataAccessComponent.StoredProcedureManager.FetchProcedures;
using DataAccessComponent.StoredProcedureManager.InsertProcedures;
using DataAccessComponent.StoredProcedureManager.UpdateProcedures;

namespace DataAccessComponent.DataManager.Writers
{
    /// <summary>
    /// Builds the ProjectDefaults stored procedures; Find, Insert and Update return null for a null argument.
    /// </summary>
    public class ProjectDefaultsWriterBase
    {
        /// <summary>
        /// With null input the one-slot array is returned with its slot null rather than empty or
        /// absent.
        /// </summary>
        internal static SqlParameter[] CreatePrimaryKeyParameter(ProjectDefaults projectDefaults)
        {
            SqlParameter[] parameter = new SqlParameter[1];

            if (projectDefaults != null)
            {
                parameter[0] = new SqlParameter("@ProjectDefaultsID", projectDefaults.ProjectDefaultsID);
            }

            return parameter;
        }

        /// <summary>
        /// Insert sends Name and the owning ProjectID; the ProjectDefaultsID key is left out.
        /// </summary>
        internal static SqlParameter[] CreateInsertParameters(ProjectDefaults projectDefaults)
        {
            SqlParameter[] parameter = new SqlParameter[2];

            if (projectDefaults != null)
            {
                parameter[0] = new SqlParameter("@Name", projectDefaults.Name);
                parameter[1] = new SqlParameter("@ProjectID", projectDefaults.ProjectID);
            }

            return parameter;
        }

        internal static SqlParameter[] CreateUpdateParameters(ProjectDefaults projectDefaults)
        {
            SqlParameter[] parameter = new SqlParameter[3];

            if (projectDefaults != null)
            {
                parameter[0] = new SqlParameter("@Name", projectDefaults.Name);
                parameter[1] = new SqlParameter("@ProjectID", projectDefaults.ProjectID);
                parameter[2] = new SqlParameter("@ProjectDefaultsID", projectDefaults.ProjectDefaultsID);
            }

            return parameter;
        }

        public static DeleteProjectDefaultsStoredProcedure CreateDeleteProjectDefaultsStoredProcedure(ProjectDefaults projectDefaults)
        {
            // No null guard is applied, so a procedure is always returned; with null input its
            // only parameter slot is null.
            DeleteProjectDefaultsStoredProcedure deleteProc = new DeleteProjectDefaultsStoredProcedure();
            deleteProc.Parameters = CreatePrimaryKeyParameter(projectDefaults);
            return deleteProc;
        }

        public static FetchAllProjectDefaultsStoredProcedure CreateFetchAllProjectDefaultsStoredProcedure(ProjectDefaults projectDefaults)
        {
            // The argument plays no part; each call just returns a new procedure.
            return new FetchAllProjectDefaultsStoredProcedure();
        }

        public static FindProjectDefaultsStoredProcedure CreateFindProjectDefaultsStoredProcedure(ProjectDefaults projectDefaults)
        {
            FindProjectDefaultsStoredProcedure fetchProc = null;

            if (projectDefaults != null)
            {
                // Find uses the same key-only parameter array as delete.
                fetchProc = new FindProjectDefaultsStoredProcedure();
                fetchProc.Parameters = CreatePrimaryKeyParameter(projectDefaults);
            }

            return fetchProc;
        }

        public static InsertProjectDefaultsStoredProcedure CreateInsertProjectDefaultsStoredProcedure(ProjectDefaults projectDefaults)
        {
            InsertProjectDefaultsStoredProcedure insertProc = null;

            if (projectDefaults != null)
            {
                // Only a non-null object gets here, so the array has both Name and ProjectID.
                insertProc = new InsertProjectDefaultsStoredProcedure();
                insertProc.Parameters = CreateInsertParameters(projectDefaults);
            }

            return insertProc;
        }

        public static UpdateProjectDefaultsStoredProcedure CreateUpdateProjectDefaultsStoredProcedure(ProjectDefaults projectDefaults)
        {
            UpdateProjectDefaultsStoredProcedure updateProc = null;

            if (projectDefaults != null)
            {
                // Only a non-null object gets here, so Name, ProjectID and the key are all
                // present.
                updateProc = new UpdateProjectDefaultsStoredProcedure();
                updateProc.Parameters = CreateUpdateParameters(projectDefaults);
            }

            return updateProc;
        }
    }
}
