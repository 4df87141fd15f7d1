/*
 * Makes a StoredProcedure whose procedure name is Milestone_Update and table name is Milestone,
 * both set by its constructor, which runs after the base constructor.
 */
using System.Xml.XPath;
using System.Xml.Xsl;
using Microsoft.ApplicationBlocks.Data;

namespace DataAccessComponent.StoredProcedureManager.UpdateProcedures
{
    public class UpdateMilestoneStoredProcedure : StoredProcedure
    {
        public UpdateMilestoneStoredProcedure()
        {
            Init();
        }

        private void Init()
        {
            ProcedureName = "Milestone_Update";
            TableName = "Milestone";
        }
    }
}
