/*
 * Turns a Tables object into stored procedure objects for the Tables table. Each procedure class
 * is paired with an SqlParameter array read from the object's properties. Three internal builders
 * make the arrays: the key alone for delete and find, Name and ProjectID for insert, and those two
 * plus TablesID for update. Each public factory builds one procedure and assigns it the matching
 * array, and fetch-all gets no array. A builder handed null still returns an array of its full
 * length, with every slot left null.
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
    /// Builds the Tables stored procedures; Find, Insert and Update return null for a null argument.
    /// </summary>
    public class TablesWriterBase
    {
        internal static SqlParameter[] CreatePrimaryKeyParameter(Tables tables)
        {
            // One slot, because TablesID is the whole key and the delete and find procedures share
            // this array.
            SqlParameter[] parameter = new SqlParameter[1];

            if (tables != null)
            {
                parameter[0] = new SqlParameter("@TablesID", tables.TablesID);
            }

            return parameter;
        }

        internal static SqlParameter[] CreateInsertParameters(Tables tables)
        {
            // Insert sends no @TablesID, only the two values the object lets a caller set.
            SqlParameter[] parameter = new SqlParameter[2];

            if (tables != null)
            {
                parameter[0] = new SqlParameter("@Name", tables.Name);
                // ProjectID ties the row to its project; both values are passed as read, with no
                // checks.
                parameter[1] = new SqlParameter("@ProjectID", tables.ProjectID);
            }

            return parameter;
        }

        internal static SqlParameter[] CreateUpdateParameters(Tables tables)
        {
            SqlParameter[] parameter = new SqlParameter[3];

            if (tables != null)
            {
                parameter[0] = new SqlParameter("@Name", tables.Name);
                parameter[1] = new SqlParameter("@ProjectID", tables.ProjectID);
                // Update repeats the insert pair and adds @TablesID as the third slot.
                parameter[2] = new SqlParameter("@TablesID", tables.TablesID);
            }

            return parameter;
        }

        public static DeleteTablesStoredProcedure CreateDeleteTablesStoredProcedure(Tables tables)
        {
            DeleteTablesStoredProcedure deleteProc = new DeleteTablesStoredProcedure();
            deleteProc.Parameters = CreatePrimaryKeyParameter(tables);
            return deleteProc;
        }

        public static FetchAllTablesStoredProcedure CreateFetchAllTablesStoredProcedure(Tables tables)
        {
            // Gets no parameters, whatever tables holds, null included.
            return new FetchAllTablesStoredProcedure();
        }

        public static FindTablesStoredProcedure CreateFindTablesStoredProcedure(Tables tables)
        {
            FindTablesStoredProcedure fetchProc = null;

            if (tables != null)
            {
                fetchProc = new FindTablesStoredProcedure();
                fetchProc.Parameters = CreatePrimaryKeyParameter(tables);
            }

            return fetchProc;
        }

        public static InsertTablesStoredProcedure CreateInsertTablesStoredProcedure(Tables tables)
        {
            InsertTablesStoredProcedure insertProc = null;

            if (tables != null)
            {
                insertProc = new InsertTablesStoredProcedure();
                // The array has only two parameters, so Tables_Insert is given no key.
                insertProc.Parameters = CreateInsertParameters(tables);
            }

            return insertProc;
        }

        public static UpdateTablesStoredProcedure CreateUpdateTablesStoredProcedure(Tables tables)
        {
            UpdateTablesStoredProcedure updateProc = null;

            if (tables != null)
            {
                updateProc = new UpdateTablesStoredProcedure();
                updateProc.Parameters = CreateUpdateParameters(tables);
            }

            return updateProc;
        }
    }
}
