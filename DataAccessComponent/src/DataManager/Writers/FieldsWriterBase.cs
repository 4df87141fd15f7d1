/*
 * Creates the stored procedure objects for Fields and attaches parameter arrays built from a
 * Fields object. Key-only, insert and update arrays have fixed lengths of one, two and three. The
 * factories pick the array that matches each operation. Delete builds its procedure
 * unconditionally, and fetch-all ignores its argument.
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
    /// Builds the Fields stored procedures; Find, Insert and Update return null for a null argument.
    /// </summary>
    public class FieldsWriterBase
    {
        /// <summary>
        /// For a null argument the single slot stays null, and Delete sends that array on.
        /// </summary>
        internal static SqlParameter[] CreatePrimaryKeyParameter(Fields fields)
        {
            SqlParameter[] parameter = new SqlParameter[1];

            if (fields != null)
            {
                parameter[0] = new SqlParameter("@FieldsID", fields.FieldsID);
            }

            return parameter;
        }

        /// <summary>
        /// Insert carries the parent TablesID alongside Name; the FieldsID key is not sent.
        /// </summary>
        internal static SqlParameter[] CreateInsertParameters(Fields fields)
        {
            SqlParameter[] parameter = new SqlParameter[2];

            if (fields != null)
            {
                parameter[0] = new SqlParameter("@Name", fields.Name);
                parameter[1] = new SqlParameter("@TablesID", fields.TablesID);
            }

            return parameter;
        }

        internal static SqlParameter[] CreateUpdateParameters(Fields fields)
        {
            SqlParameter[] parameter = new SqlParameter[3];

            if (fields != null)
            {
                parameter[0] = new SqlParameter("@Name", fields.Name);
                parameter[1] = new SqlParameter("@TablesID", fields.TablesID);
                parameter[2] = new SqlParameter("@FieldsID", fields.FieldsID);
            }

            return parameter;
        }

        public static DeleteFieldsStoredProcedure CreateDeleteFieldsStoredProcedure(Fields fields)
        {
            // This is the only factory with no null guard, so its result is never null.
            DeleteFieldsStoredProcedure deleteProc = new DeleteFieldsStoredProcedure();
            deleteProc.Parameters = CreatePrimaryKeyParameter(fields);
            return deleteProc;
        }

        public static FetchAllFieldsStoredProcedure CreateFetchAllFieldsStoredProcedure(Fields fields)
        {
            // Returns a fresh procedure on each call without reading the Fields argument.
            return new FetchAllFieldsStoredProcedure();
        }

        public static FindFieldsStoredProcedure CreateFindFieldsStoredProcedure(Fields fields)
        {
            FindFieldsStoredProcedure fetchProc = null;

            if (fields != null)
            {
                // Reuses the key-only array that delete also uses.
                fetchProc = new FindFieldsStoredProcedure();
                fetchProc.Parameters = CreatePrimaryKeyParameter(fields);
            }

            return fetchProc;
        }

        public static InsertFieldsStoredProcedure CreateInsertFieldsStoredProcedure(Fields fields)
        {
            InsertFieldsStoredProcedure insertProc = null;

            if (fields != null)
            {
                // Reached only with a non-null object, so both insert slots are set.
                insertProc = new InsertFieldsStoredProcedure();
                insertProc.Parameters = CreateInsertParameters(fields);
            }

            return insertProc;
        }

        public static UpdateFieldsStoredProcedure CreateUpdateFieldsStoredProcedure(Fields fields)
        {
            UpdateFieldsStoredProcedure updateProc = null;

            if (fields != null)
            {
                // Reached only with a non-null object, so all three update slots are set.
                updateProc = new UpdateFieldsStoredProcedure();
                updateProc.Parameters = CreateUpdateParameters(fields);
            }

            return updateProc;
        }
    }
}
