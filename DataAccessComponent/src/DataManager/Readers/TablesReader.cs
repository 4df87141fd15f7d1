/*
 * Reads Tables objects from data rows by fixed position, with the key in the last column, either
 * singly or for every row of a table. Exceptions are swallowed, leaving partly filled objects or a
 * shorter collection.
 */
using System.Data;
using ObjectLibrary.BusinessObjects;

namespace DataAccessComponent.DataManager.Readers
{
    /// <summary>
    /// Reads Tables rows by position: Name, ProjectID, TablesID.
    /// </summary>
    public class TablesReader
    {
        public static Tables Load(DataRow dataRow)
        {
            Tables tables = new Tables();

            // Example: the row {"Orders", 4, 20} gives Name "Orders", ProjectID 4 and identity 20.
            int Name = 0;
            int ProjectID = 1;
            int TablesID = 2;

            try
            {
                tables.Name = DataHelper.ParseString(dataRow.ItemArray[Name]);
                tables.ProjectID = DataHelper.ParseInteger(dataRow.ItemArray[ProjectID], 0);
                // A row that lacks the third column leaves the identity unset while Name and
                // ProjectID keep the values already read.
                tables.UpdateIdentity(DataHelper.ParseInteger(dataRow.ItemArray[TablesID], 0));
            }
            catch {}

            return tables;
        }

        public static TablesCollection LoadCollection(DataTable dataTable)
        {
            TablesCollection tablesCollection = new TablesCollection();

            try
            {
                // With a null table, reading Rows throws and this returns an empty collection.
                // Errors inside Load never reach here.
                foreach (DataRow row in dataTable.Rows)
                {
                    tablesCollection.Add(Load(row));
                }
            }
            catch {}

            return tablesCollection;
        }
    }
}
