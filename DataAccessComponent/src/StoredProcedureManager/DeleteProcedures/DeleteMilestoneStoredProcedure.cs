/*
 * Makes a StoredProcedure whose procedure name is Milestone_Delete and table name is Milestone,
 * both set by its constructor, which runs after the base constructor.
 */
using System.Xml.XPath;
using System.Xml.Xsl;
using Microsoft.ApplicationBlocks.Data;

namespace DataAccessComponent.StoredProcedureManager.DeleteProcedures
{
    public class DeleteMilestoneStoredProcedure : StoredProcedure
    {
        public DeleteMilestoneStoredProcedure()
        {
            Init();
        }

        private void Init()
        {
            ProcedureName = "Milestone_Delete";
            TableName = "Milestone";
        }
    }
}
