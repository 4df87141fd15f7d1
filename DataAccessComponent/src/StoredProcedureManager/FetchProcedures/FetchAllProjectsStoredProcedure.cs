/*
 * Makes a StoredProcedure whose procedure name is Project_FetchAll and table name is Project, both
 * set by its constructor, which runs after the base constructor.
 */
using System.Xml.XPath;
using System.Xml.Xsl;
using Microsoft.ApplicationBlocks.Data;

namespace DataAccessComponent.StoredProcedureManager.FetchProcedures
{
    public class FetchAllProjectsStoredProcedure : StoredProcedure
    {
        public FetchAllProjectsStoredProcedure()
        {
            Init();
        }

        private void Init()
        {
            ProcedureName = "Project_FetchAll";
            TableName = "Project";
        }
    }
}
