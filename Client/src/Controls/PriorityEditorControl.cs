/*
 * Turns three stacked labels into a drop-down priority picker. Collapsed, the control is 17 pixels
 * tall and shows only the label of the current priority, moved to the top; dropped, it is 49
 * pixels tall with all three labels back in their designer slots. Every label click goes through
 * ButtonClicked, which flips Dropped. If the list was open, it first stores the clicked priority
 * and notifies a TaskControl that directly hosts the control. The Priority setter redraws through
 * DisplayPriority and the Dropped setter resizes through SetupControl, so a correct collapsed view
 * depends on Priority being set first.
 */
using System;
using System.Windows.Forms;

using ObjectLibrary.Enumerations;

namespace Client.Controls
{
    /// <summary>
    /// Class PriorityEditorControl inherits from UserControl
    /// </summary>
    public partial class PriorityEditorControl : UserControl
    {
        #region Attributes
        /// <summary>
        /// Backing value for Priority; change it only through the setter so the visible label stays
        /// in step.
        /// </summary>
        private PriorityEnum priority;
        /// <summary>
        /// True while all three labels are shown; change it through Dropped so the height follows.
        /// </summary>
        private bool dropped;
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public PriorityEditorControl()
        {
            InitializeComponent();

            Init();
        }

        #region Events
        private void NormalButton_Click(object sender, EventArgs e)
        {
            ButtonClicked(PriorityEnum.Normal);
        }

        private void RushButton_Click(object sender, EventArgs e)
        {
            ButtonClicked(PriorityEnum.Rush);
        }

        private void UrgentButton_Click(object sender, EventArgs e)
        {
            ButtonClicked(PriorityEnum.Urgent);
        }
        #endregion

        #region Methods
        /// <summary>
        /// ButtonClicked
        /// </summary>
        /// <param name="priority"></param>
        private void ButtonClicked(PriorityEnum priority)
        {
            // A click on the collapsed control only opens the list, and the second click picks.
            // For example, collapsed on Normal, one click opens the list, then clicking Rush sets
            // Rush and collapses.
            if (Dropped == true)
            {
                Priority = priority;

                if (HasParentTaskControl == true)
                {
                    // Only a TaskControl that is the direct Parent is told; inside any other
                    // container the new value is kept without notice.
                    ParentTaskControl.PriorityChanged();
                }

            }
            // Runs after the priority is stored, so the collapsed view shows the chosen label;
            // collapsing does not call DisplayPriority itself.
            Dropped = !Dropped;

        }

        /// <summary>
        /// DisplayPriority
        /// </summary>
        private void DisplayPriority()
        {
            NormalButton.Visible = false;
            RushButton.Visible = false;
            UrgentButton.Visible = false;
            Control button = null;

            switch (Priority)
            {
                case PriorityEnum.Urgent:
                    button = UrgentButton; break;
                case PriorityEnum.Rush:
                    button = RushButton; break;
                default:
                    button = NormalButton; break;
            }

            if (button != null)
            {
                button.Visible = true;
                // Moves the chosen label into the top slot so the 17-pixel collapsed height shows
                // it; OriginalPositions puts it back when the list opens.
                button.Top = 0;
                button.Left = 0;
            }
        }

        /// <summary>
        /// Init
        /// </summary>
        private void Init()
        {
            // Priority is set before Dropped so Rush and Urgent are already hidden when the
            // control first collapses.
            Priority = PriorityEnum.Normal;
            Dropped = false;
        }

        /// <summary>
        /// OriginalPositions
        /// </summary>
        private void OriginalPositions()
        {
            NormalButton.Visible = true;
            RushButton.Visible = true;
            UrgentButton.Visible = true;
            NormalButton.Top = 0;
            NormalButton.Left = 0;
            RushButton.Left = 0;
            RushButton.Top = 16;
            UrgentButton.Left = 0;
            UrgentButton.Top = 32;
        }

        /// <summary>
        /// SetupControl
        /// </summary>
        private void SetupControl()
        {
            if (dropped == true)
            {
                OriginalPositions();
                // 49 fits the three 16-pixel labels at tops 0, 16 and 32.
                Height = 49;
            }
            else
            {
                Height = 17;
            }
        }

        #endregion

        #region Properties
        /// <summary>
        /// Dropped property
        /// </summary>
        public bool Dropped
        {
            get
            {
                return dropped;
            }
            set
            {
                dropped = value;
                SetupControl();
            }
        }

        /// <summary>
        /// HasParentTaskControl
        /// </summary>
        public bool HasParentTaskControl
        {
            get
            {
                bool hasParentTaskControl = (ParentTaskControl != null);
                return hasParentTaskControl;
            }
        }

        /// <summary>
        /// ParentTaskControl
        /// </summary>
        public TaskControl ParentTaskControl
        {
            get
            {
                TaskControl parent = this.Parent as TaskControl;
                return parent;
            }
        }

        /// <summary>
        /// Priority
        /// </summary>
        public PriorityEnum Priority
        {
            get
            {
                return priority;
            }
            set
            {
                priority = value;
                DisplayPriority();
            }
        }
        #endregion

    }
}
