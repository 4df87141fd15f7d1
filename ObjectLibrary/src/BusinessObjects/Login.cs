/*
 * Holds one user's account details, flags and last-used project, task and control, plus two flags
 * used only by the screens. Identity is set only by UpdateIdentity, and IsNew is true while
 * LoginID is below 1. LastTask and LastTaskID share state: the id field is a fallback that is read
 * only when no task object is held, so the held task's own TaskID wins.
 */
using System;

namespace ObjectLibrary.BusinessObjects
{
    /// <summary>
    /// A user of the program. SavePassword and Delete are kept for the screens and are not stored.
    /// </summary>
    [Serializable]
    public class Login
    {
        private string email;
        private string firstName;
        private bool isActive;
        private bool isAdmin;
        private int lastControl;
        private string lastName;
        private int lastProjectID;
        private int lastTaskID;
        /// <summary>
        /// Held alongside lastTaskID; the LastTaskID getter decides which of the two is reported.
        /// </summary>
        private Task lastTask;
        private int loginID;
        private string loginName;
        private string nickName;
        private string password;
        private string phone;
        private bool savePassword;
        private bool delete;

        public Login()
        {
        }

        public bool PasswordsMatch(string passwordArg)
        {
            // The comparison is ordinal, so case and culture count and "abc" does not match "ABC".
            // Two null strings do match.
            return String.Equals(Password, passwordArg, StringComparison.Ordinal);
        }

        public override string ToString()
        {
            // Returns LoginName as it is, which is null when it was never set.
            return LoginName;
        }

        public void UpdateIdentity(int loginIDArg)
        {
            loginID = loginIDArg;
        }

        public bool IsNew
        {
            get { return (LoginID < 1); }
        }

        public int LoginID
        {
            get { return loginID; }
        }

        public bool Delete
        {
            get { return delete; }
            set { delete = value; }
        }

        public string Email
        {
            get { return email; }
            set { email = value; }
        }

        public string FirstName
        {
            get { return firstName; }
            set { firstName = value; }
        }

        public bool IsActive
        {
            get { return isActive; }
            set { isActive = value; }
        }

        public bool IsAdmin
        {
            get { return isAdmin; }
            set { isAdmin = value; }
        }

        public int LastControl
        {
            get { return lastControl; }
            set { lastControl = value; }
        }

        public string LastName
        {
            get { return lastName; }
            set { lastName = value; }
        }

        public int LastProjectID
        {
            get { return lastProjectID; }
            set { lastProjectID = value; }
        }

        /// <summary>
        /// The task whose id is LastTaskID. Setting it sets LastTaskID, and a task saved later
        /// keeps LastTaskID in step through its new identity.
        /// </summary>
        public Task LastTask
        {
            get { return lastTask; }
            set
            {
                lastTask = value;
                // Clearing the task with null resets the stored id to 0 as well.
                lastTaskID = (value != null) ? value.TaskID : 0;
            }
        }

        /// <summary>
        /// Setting another id drops a LastTask that no longer matches it.
        /// </summary>
        public int LastTaskID
        {
            // Example: with a task holding TaskID 7 and an older lastTaskID of 3, this reads 7;
            // with no task held, it reads 3.
            get { return (lastTask != null) ? lastTask.TaskID : lastTaskID; }
            set
            {
                lastTaskID = value;
                // Example: with task 7 held, setting 7 keeps the task, while setting 8 drops it
                // and the getter then reads 8.
                if (lastTask != null && lastTask.TaskID != value)
                {
                    lastTask = null;
                }
            }
        }

        public string LoginName
        {
            get { return loginName; }
            set { loginName = value; }
        }

        public string NickName
        {
            get { return nickName; }
            set { nickName = value; }
        }

        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        public string Phone
        {
            get { return phone; }
            set { phone = value; }
        }

        public bool SavePassword
        {
            get { return savePassword; }
            set { savePassword = value; }
        }
    }
}
