using System.Data.SqlClient;

using ObjectLibrary.BusinessObjects;

using DataAccessComponent.StoredProcedureManager;
using DataAccessComponent.StoredProcedureManager.DeleteProcedures;
using DataAccessComponent.StoredProcedureManager.FetchProcedures;
using DataAccessComponent.StoredProcedureManager.InsertProcedures;
using DataAccessComponent.StoredProcedureManager.UpdateProcedures;

using Microsoft.ApplicationBlocks.Data;

namespace DataAccessComponent.DataManager.Writers
{
    /// <summary>
    /// Turns a Login into ready-to-run stored-procedure objects for delete, fetch-all, find, insert
    /// and update, each carrying a SqlParameter array built from the login's properties. The insert
    /// and update builders fill arrays of fixed size in a fixed order. Most creators return null
    /// for a null login, but the delete creator always returns an object.
    /// </summary>
    public class LoginWriterBase 
    {

        /// <summary>
        /// Always returns an array of length 1. For a null login that single element is null, so
        /// the procedure carries no usable key.
        /// </summary>
        internal static SqlParameter[] CreatePrimaryKeyParameter(Login 
                                       login)
        {
            SqlParameter[] pkParameter = new SqlParameter[1];

            if (login != null)
            {
                SqlParameter parameter = new SqlParameter("@LoginID",
                                             login.LoginID);

                pkParameter[0] = parameter;
            }
            return pkParameter;
        }

        /// <summary>
        /// A procedure is built even for a null login, and its parameter array then holds only a
        /// null entry.
        /// </summary>
        public static DeleteLoginStoredProcedure CreateDeleteLoginStoredProcedure
                                                   (   Login login)
        {
            DeleteLoginStoredProcedure deleteLoginProc = new DeleteLoginStoredProcedure();

            deleteLoginProc.Parameters = CreatePrimaryKeyParameter(login);

            return deleteLoginProc;
        }

        /// <summary>
        /// The login argument is not read. The procedure name and table come entirely from the
        /// FetchAllLoginsStoredProcedure constructor.
        /// </summary>
        public static FetchAllLoginsStoredProcedure CreateFetchAllLoginsStoredProcedure(
                                                    Login login)
        {
            FetchAllLoginsStoredProcedure fetchAllLoginsProc = 
                                             new FetchAllLoginsStoredProcedure();

            return fetchAllLoginsProc;
        }

        /// <summary>
        /// Returns null for a null login, so callers must check the result before handing it to the
        /// manager.
        /// </summary>
        public static FindLoginStoredProcedure CreateFindLoginStoredProcedure(
                                               Login login)
        {
            FindLoginStoredProcedure findLoginProc = null;

            if (login != null)
            {
                findLoginProc = new FindLoginStoredProcedure();

                findLoginProc.Parameters = CreatePrimaryKeyParameter(login);
            }

            return findLoginProc;
        }

        internal static SqlParameter[] CreateInsertParameters(Login login)
        {          
            SqlParameter[] insertParameters = new SqlParameter[12];

            SqlParameter parameter = null;

            if (login != null)
            {
                parameter = new SqlParameter("@Email", login.Email);
                insertParameters[0] = parameter;

                parameter = new SqlParameter("@FirstName", login.FirstName);
                insertParameters[1] = parameter;

                parameter = new SqlParameter("@IsActive", login.IsActive);
                insertParameters[2] = parameter;

                parameter = new SqlParameter("@IsAdmin", login.IsAdmin);
                insertParameters[3] = parameter;

                parameter = new SqlParameter("@LastControl", login.LastControl);
                insertParameters[4] = parameter;

                parameter = new SqlParameter("@LastName", login.LastName);
                insertParameters[5] = parameter;

                parameter = new SqlParameter("@LastProjectID", login.LastProjectID);
                insertParameters[6] = parameter;

                parameter = new SqlParameter("@LastTaskID", login.LastTaskID);
                insertParameters[7] = parameter;

                parameter = new SqlParameter("@LoginName", login.LoginName);
                insertParameters[8] = parameter;

                parameter = new SqlParameter("@NickName", login.NickName);
                insertParameters[9] = parameter;

                parameter = new SqlParameter("@Password", login.Password);
                insertParameters[10] = parameter;

                parameter = new SqlParameter("@Phone", login.Phone);
                insertParameters[11] = parameter;

            }
            return insertParameters;
        }

         /// <summary>
         /// Returns null for a null login. Otherwise the procedure carries the 12 insert parameters
         /// and keeps the name given by its constructor.
         /// </summary>
         public static InsertLoginStoredProcedure CreateInsertLoginStoredProcedure
                                                   ( Login login)
        {
            InsertLoginStoredProcedure insertLoginProc = null;

            if (login != null)
            {
                insertLoginProc = new InsertLoginStoredProcedure();

                insertLoginProc.Parameters = CreateInsertParameters(login);
            }

            return insertLoginProc;
        }

        internal static SqlParameter[] CreateUpdateParameters(Login login)
        {
            SqlParameter[] updateParameters = new SqlParameter[13];

            SqlParameter parameter = null;

            if (login != null)
            {
                parameter = new SqlParameter("@Email", login.Email); 
                updateParameters[0] = parameter;

                parameter = new SqlParameter("@FirstName", login.FirstName);
                updateParameters[1] = parameter;

                parameter = new SqlParameter("@IsActive", login.IsActive);
                updateParameters[2] = parameter;

                parameter = new SqlParameter("@IsAdmin", login.IsAdmin);
                updateParameters[3] = parameter;

                parameter = new SqlParameter("@LastControl", login.LastControl);
                updateParameters[4] = parameter;

                parameter = new SqlParameter("@LastName", login.LastName);
                updateParameters[5] = parameter;

                parameter = new SqlParameter("@LastProjectID", login.LastProjectID);
                updateParameters[6] = parameter;

                parameter = new SqlParameter("@LastTaskID", login.LastTaskID);
                updateParameters[7] = parameter;

                parameter = new SqlParameter("@LoginName", login.LoginName);
                updateParameters[8] = parameter;

                parameter = new SqlParameter("@NickName", login.NickName);
                updateParameters[9] = parameter;

                parameter = new SqlParameter("@Password", login.Password);
                updateParameters[10] = parameter;

                parameter = new SqlParameter("@Phone", login.Phone);
                updateParameters[11] = parameter;

                parameter = new SqlParameter("@LoginID", login.LoginID);
                updateParameters[12] = parameter;

            }
            return updateParameters;
        }

        /// <summary>
        /// Returns null for a null login. Otherwise the procedure carries the 13 update parameters,
        /// with the key last.
        /// </summary>
        public static UpdateLoginStoredProcedure CreateUpdateLoginStoredProcedure
                                                  ( Login login)
        {
            UpdateLoginStoredProcedure updateLoginProc = null ;

            if (login != null)
            {
                updateLoginProc = new UpdateLoginStoredProcedure();

                updateLoginProc.Parameters = CreateUpdateParameters(login);
            }

            return updateLoginProc;
        }

     }
}
