/*
 * Builds stored procedure objects for DatabaseTypes and fills their Parameters from the object's
 * fields. Three internal helpers produce fixed-length SqlParameter arrays: key only, insert
 * columns, or update columns. Five public factories create a procedure and attach the matching
 * array. Delete always returns a procedure, even for a null argument, and fetch-all never reads
 * its argument.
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
    /// Builds the DatabaseTypes stored procedures; Find, Insert and Update return null for a null argument.
    /// </summary>
    public class DatabaseTypesWriterBase
    {
        /// <summary>
        /// With a null argument the array still has length 1, but its element stays null. Delete
        /// passes that array on unchanged.
        /// </summary>
        internal static SqlParameter[] CreatePrimaryKeyParameter(DatabaseTypes databaseTypes)
        {
            SqlParameter[] parameter = new SqlParameter[1];

            if (databaseTypes != null)
            {
                parameter[0] = new SqlParameter("@DatabaseTypesID", databaseTypes.DatabaseTypesID);
            }

            return parameter;
        }

        /// <summary>
        /// Only Name is sent on insert; no key parameter is built.
        /// </summary>
        internal static SqlParameter[] CreateInsertParameters(DatabaseTypes databaseTypes)
        {
            SqlParameter[] parameter = new SqlParameter[1];

            if (databaseTypes != null)
            {
                parameter[0] = new SqlParameter("@Name", databaseTypes.Name);
            }

            return parameter;
        }

        internal static SqlParameter[] CreateUpdateParameters(DatabaseTypes databaseTypes)
        {
            SqlParameter[] parameter = new SqlParameter[2];

            if (databaseTypes != null)
            {
                parameter[0] = new SqlParameter("@Name", databaseTypes.Name);
                parameter[1] = new SqlParameter("@DatabaseTypesID", databaseTypes.DatabaseTypesID);
            }

            return parameter;
        }

        public static DeleteDatabaseTypesStoredProcedure CreateDeleteDatabaseTypesStoredProcedure(DatabaseTypes databaseTypes)
        {
            // There is no null check here, so a procedure object always comes back, with a
            // one-slot parameter array whose slot may be null.
            DeleteDatabaseTypesStoredProcedure deleteProc = new DeleteDatabaseTypesStoredProcedure();
            deleteProc.Parameters = CreatePrimaryKeyParameter(databaseTypes);
            return deleteProc;
        }

        public static FetchAllDatabaseTypesStoredProcedure CreateFetchAllDatabaseTypesStoredProcedure(DatabaseTypes databaseTypes)
        {
            // The argument is ignored; every call returns a new procedure, and no parameters are
            // set on it here.
            return new FetchAllDatabaseTypesStoredProcedure();
        }

        public static FindDatabaseTypesStoredProcedure CreateFindDatabaseTypesStoredProcedure(DatabaseTypes databaseTypes)
        {
            FindDatabaseTypesStoredProcedure fetchProc = null;

            if (databaseTypes != null)
            {
                // Uses the same key-only array as delete.
                fetchProc = new FindDatabaseTypesStoredProcedure();
                fetchProc.Parameters = CreatePrimaryKeyParameter(databaseTypes);
            }

            return fetchProc;
        }

        public static InsertDatabaseTypesStoredProcedure CreateInsertDatabaseTypesStoredProcedure(DatabaseTypes databaseTypes)
        {
            InsertDatabaseTypesStoredProcedure insertProc = null;

            if (databaseTypes != null)
            {
                // Created only for a non-null object, so the insert array here always has its Name
                // slot filled.
                insertProc = new InsertDatabaseTypesStoredProcedure();
                insertProc.Parameters = CreateInsertParameters(databaseTypes);
            }

            return insertProc;
        }

        public static UpdateDatabaseTypesStoredProcedure CreateUpdateDatabaseTypesStoredProcedure(DatabaseTypes databaseTypes)
        {
            UpdateDatabaseTypesStoredProcedure updateProc = null;

            if (databaseTypes != null)
            {
                // Both slots are filled, since a null object never reaches this line.
                updateProc = new UpdateDatabaseTypesStoredProcedure();
                updateProc.Parameters = CreateUpdateParameters(databaseTypes);
            }

            return updateProc;
        }
    }
}
