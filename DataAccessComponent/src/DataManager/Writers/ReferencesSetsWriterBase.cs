/*
 * Creates the ReferencesSets stored procedures and fills their SqlParameter arrays from a
 * ReferencesSets object. The internal helpers build a key-only array, an insert array of Name and
 * ProjectID, and an update array that appends the key. Each public factory pairs one procedure
 * with one of these arrays. Delete skips the null check that Find, Insert and Update make, and
 * fetch-all ignores its argument.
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
    /// Builds the ReferencesSets stored procedures; Find, Insert and Update return null for a null argument.
    /// </summary>
    public class ReferencesSetsWriterBase
    {
        /// <summary>
        /// A null argument still yields a one-element array whose element is null; delete forwards
        /// it as is.
        /// </summary>
        internal static SqlParameter[] CreatePrimaryKeyParameter(ReferencesSets referencesSets)
        {
            SqlParameter[] parameter = new SqlParameter[1];

            if (referencesSets != null)
            {
                parameter[0] = new SqlParameter("@ReferencesSetsID", referencesSets.ReferencesSetsID);
            }

            return parameter;
        }

        /// <summary>
        /// Insert carries Name and ProjectID only; the ReferencesSetsID key is not passed.
        /// </summary>
        internal static SqlParameter[] CreateInsertParameters(ReferencesSets referencesSets)
        {
            SqlParameter[] parameter = new SqlParameter[2];

            if (referencesSets != null)
            {
                parameter[0] = new SqlParameter("@Name", referencesSets.Name);
                parameter[1] = new SqlParameter("@ProjectID", referencesSets.ProjectID);
            }

            return parameter;
        }

        internal static SqlParameter[] CreateUpdateParameters(ReferencesSets referencesSets)
        {
            SqlParameter[] parameter = new SqlParameter[3];

            if (referencesSets != null)
            {
                parameter[0] = new SqlParameter("@Name", referencesSets.Name);
                parameter[1] = new SqlParameter("@ProjectID", referencesSets.ProjectID);
                parameter[2] = new SqlParameter("@ReferencesSetsID", referencesSets.ReferencesSetsID);
            }

            return parameter;
        }

        public static DeleteReferencesSetsStoredProcedure CreateDeleteReferencesSetsStoredProcedure(ReferencesSets referencesSets)
        {
            // Always constructed, so callers get a non-null procedure even when the argument was
            // null.
            DeleteReferencesSetsStoredProcedure deleteProc = new DeleteReferencesSetsStoredProcedure();
            deleteProc.Parameters = CreatePrimaryKeyParameter(referencesSets);
            return deleteProc;
        }

        public static FetchAllReferencesSetsStoredProcedure CreateFetchAllReferencesSetsStoredProcedure(ReferencesSets referencesSets)
        {
            // Nothing from the argument is used; a new procedure is returned every time.
            return new FetchAllReferencesSetsStoredProcedure();
        }

        public static FindReferencesSetsStoredProcedure CreateFindReferencesSetsStoredProcedure(ReferencesSets referencesSets)
        {
            FindReferencesSetsStoredProcedure fetchProc = null;

            if (referencesSets != null)
            {
                // Find shares the key-only array layout with delete.
                fetchProc = new FindReferencesSetsStoredProcedure();
                fetchProc.Parameters = CreatePrimaryKeyParameter(referencesSets);
            }

            return fetchProc;
        }

        public static InsertReferencesSetsStoredProcedure CreateInsertReferencesSetsStoredProcedure(ReferencesSets referencesSets)
        {
            InsertReferencesSetsStoredProcedure insertProc = null;

            if (referencesSets != null)
            {
                // Reached only for a non-null object, so both insert parameters exist.
                insertProc = new InsertReferencesSetsStoredProcedure();
                insertProc.Parameters = CreateInsertParameters(referencesSets);
            }

            return insertProc;
        }

        public static UpdateReferencesSetsStoredProcedure CreateUpdateReferencesSetsStoredProcedure(ReferencesSets referencesSets)
        {
            UpdateReferencesSetsStoredProcedure updateProc = null;

            if (referencesSets != null)
            {
                // Reached only for a non-null object, so all three update parameters exist.
                updateProc = new UpdateReferencesSetsStoredProcedure();
                updateProc.Parameters = CreateUpdateParameters(referencesSets);
            }

            return updateProc;
        }
    }
}
