/*
 * Converts data rows into ReferencesSets objects and collections, with the key read from the last
 * column. Any exception inside the reading steps is caught and dropped, so the caller receives
 * whatever was filled in before the failure.
 */
using System.Data;
using ObjectLibrary.BusinessObjects;

namespace DataAccessComponent.DataManager.Readers
{
    /// <summary>
    /// Reads ReferencesSets rows by position: Name, ProjectID, ReferencesSetsID.
    /// </summary>
    public class ReferencesSetsReader
    {
        public static ReferencesSets Load(DataRow dataRow)
        {
            ReferencesSets referencesSets = new ReferencesSets();

            // Example: the row {"Core", 3, 11} gives Name "Core", ProjectID 3 and identity 11.
            int Name = 0;
            int ProjectID = 1;
            int ReferencesSetsID = 2;

            try
            {
                referencesSets.Name = DataHelper.ParseString(dataRow.ItemArray[Name]);
                referencesSets.ProjectID = DataHelper.ParseInteger(dataRow.ItemArray[ProjectID], 0);
                // The key is read last, so a two-column row still yields Name and ProjectID, and
                // the identity is left unset.
                referencesSets.UpdateIdentity(DataHelper.ParseInteger(dataRow.ItemArray[ReferencesSetsID], 0));
            }
            catch {}

            return referencesSets;
        }

        public static ReferencesSetsCollection LoadCollection(DataTable dataTable)
        {
            ReferencesSetsCollection referencesSetsCollection = new ReferencesSetsCollection();

            try
            {
                // Load never throws out, so a null table is the main way into this catch; it
                // returns the empty collection.
                foreach (DataRow row in dataTable.Rows)
                {
                    referencesSetsCollection.Add(Load(row));
                }
            }
            catch {}

            return referencesSetsCollection;
        }
    }
}
