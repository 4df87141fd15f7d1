/*
 * Holds one database type's key and name. The key has no setter and is given only through
 * UpdateIdentity, and IsNew stays true until that gives it a value of 1 or more.
 */
using System;

namespace ObjectLibrary.BusinessObjects
{
    /// <summary>
    /// A database type: its key and a name.
    /// </summary>
    [Serializable]
    public class DatabaseTypes
    {
        private int databaseTypesID;
        private string name;

        public DatabaseTypes()
        {
        }

        public void UpdateIdentity(int databaseTypesIDArg)
        {
            databaseTypesID = databaseTypesIDArg;
        }

        public bool IsNew
        {
            get { return (DatabaseTypesID < 1); }
        }

        public int DatabaseTypesID
        {
            get { return databaseTypesID; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
    }
}
