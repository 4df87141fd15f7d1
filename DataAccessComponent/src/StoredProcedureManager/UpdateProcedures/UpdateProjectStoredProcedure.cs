/*
 * Makes a StoredProcedure whose procedure name is Project_Update and table name is Project, both
 * set by its constructor, which runs after the base constructor.
 */
using System.Xml.XPath;
using System.Xml.Xsl;
using Microsoft.ApplicationBlocks.Data;

namespace DataAccessComponent.StoredProcedureManager.UpdateProcedures
{
    public class UpdateProjectStoredProcedure : StoredProcedure
    {
        public UpdateProjectStoredProcedure()
        {
            Init();
        }

        private void Init()
        {
            ProcedureName = "Project_Update";
            TableName = "Project";
        }
    }
}
