/*
 * Holds one project default: its key, its name and the ProjectID it belongs to. The key has no
 * public setter and is assigned only by UpdateIdentity. IsNew holds while the key is below 1, so a
 * fresh object with key 0 counts as new.
 */
using System;

namespace ObjectLibrary.BusinessObjects
{
    /// <summary>
    /// A project default: its key, a name and ProjectID, its project.
    /// </summary>
    [Serializable]
    public class ProjectDefaults
    {
        private string name;
        private int projectDefaultsID;
        private int projectID;

        public ProjectDefaults()
        {
        }

        public void UpdateIdentity(int projectDefaultsIDArg)
        {
            projectDefaultsID = projectDefaultsIDArg;
        }

        public bool IsNew
        {
            get { return (ProjectDefaultsID < 1); }
        }

        public int ProjectDefaultsID
        {
            get { return projectDefaultsID; }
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
