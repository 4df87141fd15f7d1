/*
 * Holds one field of a table definition: its key, its name and the TablesID of its table. The key
 * has no setter and is assigned only by UpdateIdentity. IsNew holds while the key is below 1, as
 * it is for the default of 0.
 */
using System;

namespace ObjectLibrary.BusinessObjects
{
    /// <summary>
    /// A field of a table definition: its key, a name and TablesID, its table.
    /// </summary>
    [Serializable]
    public class Fields
    {
        private int fieldsID;
        private string name;
        private int tablesID;

        public Fields()
        {
        }

        public void UpdateIdentity(int fieldsIDArg)
        {
            fieldsID = fieldsIDArg;
        }

        public bool IsNew
        {
            get { return (FieldsID < 1); }
        }

        public int FieldsID
        {
            get { return fieldsID; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public int TablesID
        {
            get { return tablesID; }
            set { tablesID = value; }
        }
    }
}
