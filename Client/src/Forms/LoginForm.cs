using System.Windows.Forms;

using RADStudioApplicationLogicComponent.Connection;

using Client.Controls;

using ObjectLibrary.BusinessObjects;

namespace Client.Forms
{
    /// <summary>
    /// Class LoginForm inherits from Form
    /// </summary>
    public partial class LoginForm : Form
    {
        private bool userCancelled;

        /// <summary>
        /// Constructor
        /// </summary>
        public LoginForm()
        {
            InitializeComponent();

            Init();
        }

        #region Methods
        /// <summary>
        /// Init
        /// </summary>
        private void Init()
        {
            // Starts as true, so the form reports a cancel unless something sets this to false
            // before it closes; nothing in this class does.
            UserCancelled = true;
        }

        /// <summary>
        /// Setup
        /// </summary>
        /// <param name="savePassword"></param>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="configuration"></param>
        internal void Setup(bool savePassword, string userName, string password, ApplicationConfigurationManager configuration)
        {
            // Everything is handed to the embedded LoginControl; the form keeps no copy of the
            // name, password or configuration.
            LoginControl.Setup(savePassword, userName, password, configuration);
        }
        #endregion

        #region Properties
        /// <summary>
        /// UserCancelled is a public read/write property
        /// </summary>
        public bool UserCancelled
        {
            get
            {
                return userCancelled;
            }
            set
            {
                userCancelled = value;
            }
        }
        #endregion
    }
}
