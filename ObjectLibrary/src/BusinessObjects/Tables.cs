/*
 * Holds one table definition as a serializable record. The key is written only by UpdateIdentity
 * and starts at 0, so IsNew stays true until a stored key above zero is assigned; Name and
 * ProjectID are freely settable.
 */
using System;

namespace ObjectLibrary.BusinessObjects
{
    /// <summary>
    /// A table definition: its key, a name and ProjectID, its project.
    /// </summary>
    [Serializable]
    public class Tables
    {
        private string name;
        private int projectID;
        private int tablesID;

        public Tables()
        {
        }

        public void UpdateIdentity(int tablesIDArg)
        {
            tablesID = tablesIDArg;
        }

        public bool IsNew
        {
            // A key of 0 or any negative value marks a definition that has not been stored.
            get { return (TablesID < 1); }
        }

        public int TablesID
        {
            get { return tablesID; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public int ProjectID
        {
            get { return projectID; }
            set { projectID = value; }
        }
    }
}
