/*
 * Maps data rows to Fields objects by column position, one row at a time or a whole table into a
 * FieldsCollection. Exceptions are caught and discarded, so a short or malformed row gives back a
 * partly filled object rather than an error.
 */
using System.Data;
using ObjectLibrary.BusinessObjects;

namespace DataAccessComponent.DataManager.Readers
{
    /// <summary>
    /// Reads Fields rows by position: FieldsID, Name, TablesID.
    /// </summary>
    public class FieldsReader
    {
        public static Fields Load(DataRow dataRow)
        {
            Fields fields = new Fields();

            int FieldsID = 0;
            int Name = 1;
            int TablesID = 2;

            try
            {
                fields.UpdateIdentity(DataHelper.ParseInteger(dataRow.ItemArray[FieldsID], 0));
                fields.Name = DataHelper.ParseString(dataRow.ItemArray[Name]);
                // If reading TablesID throws, the identity and Name are already set, and the
                // object is returned with TablesID left at its default.
                fields.TablesID = DataHelper.ParseInteger(dataRow.ItemArray[TablesID], 0);
            }
            catch {}

            return fields;
        }

        public static FieldsCollection LoadCollection(DataTable dataTable)
        {
            FieldsCollection fieldsCollection = new FieldsCollection();

            try
            {
                // Load never lets an exception out, so this catch mainly covers a null table;
                // reading Rows then throws and an empty collection is returned.
                foreach (DataRow row in dataTable.Rows)
                {
                    fieldsCollection.Add(Load(row));
                }
            }
            catch {}

            return fieldsCollection;
        }
    }
}
