/*
 * Builds find procedures for a login, choosing the lookup key from the login's state. A positive
 * LoginID gives a lookup by primary key through the base class. Otherwise the procedure name is
 * switched and the login name is passed instead.
 */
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
    public class LoginWriter : LoginWriterBase  
    {
        internal static SqlParameter[] CreateLoginNameParameter(string loginName)
        {
            SqlParameter[] loginNameParameter = new SqlParameter[1];

            SqlParameter parameter = new SqlParameter("@LoginName",
                                         loginName);
            loginNameParameter[0] = parameter;

            return loginNameParameter;
        }

        /// <summary>
        /// The "new" modifier hides the base method rather than overriding it. Because both are
        /// static, the class named at the call site decides which version runs.
        /// </summary>
        public new static FindLoginStoredProcedure CreateFindLoginStoredProcedure(
                                               Login login)
        {
            FindLoginStoredProcedure findLoginProc = null;

            if (login != null)
            {
                // Example: LoginID 7 finds by key with the procedure's default name. LoginID 0
                // with a name set switches to the name lookup.
                if (login.LoginID > 0)
                {
                    findLoginProc = new FindLoginStoredProcedure();
                    findLoginProc.Parameters = CreatePrimaryKeyParameter(login);
                }
                else
                {
                    findLoginProc = new FindLoginStoredProcedure();
                    findLoginProc.ProcedureName = "Login_FindByLoginName";
                    findLoginProc.Parameters = CreateLoginNameParameter(
                                                   login.LoginName);
                }
            }

            return findLoginProc;
        }

    }
}
