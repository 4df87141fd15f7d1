/*
 * Holds one references set as a serializable record. Name and ProjectID have public setters, but
 * the key changes only through UpdateIdentity, so it stays 0 until a caller assigns the stored
 * key.
 */
using System;

namespace ObjectLibrary.BusinessObjects
{
    /// <summary>
    /// A references set: its key, a name and ProjectID, its project.
    /// </summary>
    [Serializable]
    public class ReferencesSets
    {
        private string name;
        private int projectID;
        private int referencesSetsID;

        public ReferencesSets()
        {
        }

        public void UpdateIdentity(int referencesSetsIDArg)
        {
            referencesSetsID = referencesSetsIDArg;
        }

        public bool IsNew
        {
            // Any key below 1, the default 0 included, counts as not yet stored;
            // ReferencesSetsController.Save uses this to choose between insert and update.
            get { return (ReferencesSetsID < 1); }
        }

        public int ReferencesSetsID
        {
            get { return referencesSetsID; }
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
