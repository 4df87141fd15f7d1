/*
 * Fills ProjectDefaults objects from data rows whose Name column comes first, ahead of the key. It
 * does this for one row or for every row of a table into a collection. Read errors are swallowed,
 * which leaves fields unset instead of throwing.
 */
using System.Data;
using ObjectLibrary.BusinessObjects;

namespace DataAccessComponent.DataManager.Readers
{
    /// <summary>
    /// Reads ProjectDefaults rows by position: Name, ProjectDefaultsID, ProjectID.
    /// </summary>
    public class ProjectDefaultsReader
    {
        public static ProjectDefaults Load(DataRow dataRow)
        {
            ProjectDefaults projectDefaults = new ProjectDefaults();

            // These positions differ from readers that put the key first. Example: the row
            // {"Default", 9, 2} gives Name "Default", identity 9 and ProjectID 2.
            int Name = 0;
            int ProjectDefaultsID = 1;
            int ProjectID = 2;

            try
            {
                projectDefaults.Name = DataHelper.ParseString(dataRow.ItemArray[Name]);
                // If this column is missing or will not parse, Name is already set, and both the
                // identity and ProjectID stay at their defaults.
                projectDefaults.UpdateIdentity(DataHelper.ParseInteger(dataRow.ItemArray[ProjectDefaultsID], 0));
                projectDefaults.ProjectID = DataHelper.ParseInteger(dataRow.ItemArray[ProjectID], 0);
            }
            catch {}

            return projectDefaults;
        }

        public static ProjectDefaultsCollection LoadCollection(DataTable dataTable)
        {
            ProjectDefaultsCollection projectDefaultsCollection = new ProjectDefaultsCollection();

            try
            {
                // Because Load catches its own errors, reaching this catch mostly means the table
                // was null, and the collection is returned empty.
                foreach (DataRow row in dataTable.Rows)
                {
                    projectDefaultsCollection.Add(Load(row));
                }
            }
            catch {}

            return projectDefaultsCollection;
        }
    }
}
