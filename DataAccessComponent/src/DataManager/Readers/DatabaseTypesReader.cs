/*
 * Turns a data row into a DatabaseTypes object by reading fixed column positions, and builds a
 * collection by doing the same for each row of a table. Any exception while reading is swallowed,
 * and the object or collection built up to that point is returned.
 */
using System.Data;
using ObjectLibrary.BusinessObjects;

namespace DataAccessComponent.DataManager.Readers
{
    /// <summary>
    /// Reads DatabaseTypes rows by position: DatabaseTypesID, Name.
    /// </summary>
    public class DatabaseTypesReader
    {
        public static DatabaseTypes Load(DataRow dataRow)
        {
            DatabaseTypes databaseTypes = new DatabaseTypes();

            int DatabaseTypesID = 0;
            int Name = 1;

            try
            {
                // Example: the row {5, "SQL"} gives identity 5 and Name "SQL". If the row has only
                // one column, reading index 1 throws, the identity stays set and Name keeps its
                // default.
                databaseTypes.UpdateIdentity(DataHelper.ParseInteger(dataRow.ItemArray[DatabaseTypesID], 0));
                databaseTypes.Name = DataHelper.ParseString(dataRow.ItemArray[Name]);
            }
            catch {}

            return databaseTypes;
        }

        public static DatabaseTypesCollection LoadCollection(DataTable dataTable)
        {
            DatabaseTypesCollection databaseTypesCollection = new DatabaseTypesCollection();

            try
            {
                // Load swallows its own errors, so this catch mainly handles a null table. There,
                // reading Rows throws and the collection comes back empty.
                foreach (DataRow row in dataTable.Rows)
                {
                    databaseTypesCollection.Add(Load(row));
                }
            }
            catch {}

            return databaseTypesCollection;
        }
    }
}
