/*
 * Shows "Page N of M" with first, previous, next and last picture-box buttons, and drives paging
 * of the TaskPad that directly contains it. Each button click sets the parent's PageNumber, clears
 * the selected task with TaskControlSelected(null), then asks the parent to redraw with
 * DisplayTasks(null). Setup writes the two numbers to the labels and then works out which buttons
 * are enabled from the parent's own PageNumber and TotalPages. The parent is found through the
 * WinForms Parent property, so nothing happens until the control is placed inside a TaskPad.
 */
namespace Client.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Client.ClientUtil;
    using ObjectLibrary;

    /// <summary>
    /// Lets the user move between the pages of the parent TaskPad.
    /// </summary>
    public class PageNavigatorControl : UserControl
    {
        private PictureBox MoveFirstButton;
        private PictureBox MovePrevButton;
        private Label PageLabel;
        private Label CurrentPageLabel;
        private Label OfLabel;
        private Label TotalPagesLabel;
        private PictureBox MoveLastButton;
        private PictureBox MoveNextButton;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the PageNavigatorControl class.
        /// </summary>
        public PageNavigatorControl()
        {
            // InitializeComponent must run first, because Init calls Setup, which writes to the
            // labels and buttons it creates.
            InitializeComponent();

            Init();
        }

        private void MoveFirstButton_Click(object sender, System.EventArgs e)
        {
            MoveFirst();
        }

        private void MoveLastButton_Click(object sender, System.EventArgs e)
        {
            MoveLast();
        }

        private void MoveNextButton_Click(object sender, System.EventArgs e)
        {
            MoveNext();
        }

        private void MovePrevButton_Click(object sender, System.EventArgs e)
        {
            MovePrevious();
        }

        private void Init()
        {
            // Starts at "1 of 1". At construction the control has no Parent yet, so UIEnable finds
            // no TaskPad and disables all four buttons.
            Setup(1, 1);
        }

        private void MoveFirst()
        {
            // Navigation needs both a parent TaskPad and that TaskPad's main form; otherwise the
            // click is ignored.
            if (HasParentTaskPad && ParentTaskPad.HasParentMainForm)
            {
                ParentTaskPad.PageNumber = 1;

                // The selected task is cleared before the new page is drawn.
                ParentTaskPad.TaskControlSelected(null);

                ParentTaskPad.DisplayTasks(null);
            }
        }

        private void MoveLast()
        {
            if (HasParentTaskPad && ParentTaskPad.HasParentMainForm)
            {
                ParentTaskPad.PageNumber = ParentTaskPad.TotalPages;

                ParentTaskPad.TaskControlSelected(null);

                ParentTaskPad.DisplayTasks(null);
            }
        }

        private void MoveNext()
        {
            if (HasParentTaskPad && ParentTaskPad.HasParentMainForm)
            {
                // Relies on UIEnable having disabled Next when PageNumber already equals
                // TotalPages.
                ParentTaskPad.PageNumber = ParentTaskPad.PageNumber + 1;

                ParentTaskPad.TaskControlSelected(null);

                ParentTaskPad.DisplayTasks(null);
            }
        }

        private void MovePrevious()
        {
            if (HasParentTaskPad && ParentTaskPad.HasParentMainForm)
            {
                // Relies on UIEnable having disabled Previous when PageNumber is already 1.
                ParentTaskPad.PageNumber = ParentTaskPad.PageNumber - 1;

                ParentTaskPad.TaskControlSelected(null);

                ParentTaskPad.DisplayTasks(null);
            }
        }

        /// <summary>
        /// Only the label text comes from these arguments; button states are read from the parent
        /// TaskPad, not from pageNumber and totalPages.
        /// </summary>
        internal void Setup(int pageNumber, int totalPages)
        {
            // Concatenating with "" turns the int into its decimal text.
            CurrentPageLabel.Text = ("" + pageNumber);
            TotalPagesLabel.Text = ("" + totalPages);

            UIEnable();
        }

        private void UIEnable()
        {
            bool enableBackward = false;
            bool enableForward = false;

            int pageNumber = 0;
            int totalPages = 0;

            // With no parent TaskPad, or a TaskPad with no tasks, both flags stay false and all
            // four buttons are disabled.
            if (HasParentTaskPad && ParentTaskPad.HasTasks)
            {
                pageNumber = ParentTaskPad.PageNumber;
                totalPages = ParentTaskPad.TotalPages;

                // Example: page 1 of 3 disables First and Previous and enables Next and Last; page
                // 3 of 3 does the reverse; page 1 of 1 disables all four.
                enableBackward = (pageNumber > 1);
                enableForward = (pageNumber < totalPages);
            }

            MoveFirstButton.Enabled = enableBackward;
            MovePrevButton.Enabled = enableBackward;
            MoveNextButton.Enabled = enableForward;
            MoveLastButton.Enabled = enableForward;

            this.Refresh();
        }

        /// <summary>
        /// Gets an indication as to whether the control has a parent TaskPad
        /// </summary>
        public bool HasParentTaskPad
        {
            get
            {
                bool hasParentControl = (ParentTaskPad != null);
                return hasParentControl;
            }
        }

        /// <summary>
        /// Gets the parent TaskPad of the control
        /// </summary>
        public TaskPad ParentTaskPad
        {
            get
            {
                // The as cast yields null when the control sits in anything other than a TaskPad,
                // and HasParentTaskPad then reports false.
                TaskPad parentControl = this.Parent as TaskPad;
                return parentControl;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageNavigatorControl));
            this.MovePrevButton = new System.Windows.Forms.PictureBox();
            this.MoveFirstButton = new System.Windows.Forms.PictureBox();
            this.PageLabel = new System.Windows.Forms.Label();
            this.CurrentPageLabel = new System.Windows.Forms.Label();
            this.OfLabel = new System.Windows.Forms.Label();
            this.TotalPagesLabel = new System.Windows.Forms.Label();
            this.MoveLastButton = new System.Windows.Forms.PictureBox();
            this.MoveNextButton = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.MovePrevButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MoveFirstButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MoveLastButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MoveNextButton)).BeginInit();
            this.SuspendLayout();
            // 
            // MovePrevButton
            // 
            this.MovePrevButton.Image = ((System.Drawing.Image)(resources.GetObject("MovePrevButton.Image")));
            this.MovePrevButton.Location = new System.Drawing.Point(34, 2);
            this.MovePrevButton.Name = "MovePrevButton";
            this.MovePrevButton.Size = new System.Drawing.Size(24, 24);
            this.MovePrevButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.MovePrevButton.TabIndex = 1;
            this.MovePrevButton.TabStop = false;
            this.MovePrevButton.Click += new System.EventHandler(this.MovePrevButton_Click);
            // 
            // MoveFirstButton
            // 
            this.MoveFirstButton.Image = ((System.Drawing.Image)(resources.GetObject("MoveFirstButton.Image")));
            this.MoveFirstButton.Location = new System.Drawing.Point(4, 2);
            this.MoveFirstButton.Name = "MoveFirstButton";
            this.MoveFirstButton.Size = new System.Drawing.Size(24, 24);
            this.MoveFirstButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.MoveFirstButton.TabIndex = 0;
            this.MoveFirstButton.TabStop = false;
            this.MoveFirstButton.Click += new System.EventHandler(this.MoveFirstButton_Click);
            // 
            // PageLabel
            // 
            this.PageLabel.AutoSize = true;
            this.PageLabel.Font = new System.Drawing.Font("Sylfaen", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PageLabel.Location = new System.Drawing.Point(64, 6);
            this.PageLabel.Name = "PageLabel";
            this.PageLabel.Size = new System.Drawing.Size(34, 18);
            this.PageLabel.TabIndex = 2;
            this.PageLabel.Text = "Page";
            // 
            // CurrentPageLabel
            // 
            this.CurrentPageLabel.AutoSize = true;
            this.CurrentPageLabel.Font = new System.Drawing.Font("Sylfaen", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CurrentPageLabel.Location = new System.Drawing.Point(104, 6);
            this.CurrentPageLabel.Name = "CurrentPageLabel";
            this.CurrentPageLabel.Size = new System.Drawing.Size(15, 18);
            this.CurrentPageLabel.TabIndex = 3;
            this.CurrentPageLabel.Text = "1";
            // 
            // OfLabel
            // 
            this.OfLabel.AutoSize = true;
            this.OfLabel.Font = new System.Drawing.Font("Sylfaen", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OfLabel.Location = new System.Drawing.Point(125, 6);
            this.OfLabel.Name = "OfLabel";
            this.OfLabel.Size = new System.Drawing.Size(19, 18);
            this.OfLabel.TabIndex = 4;
            this.OfLabel.Text = "of";
            // 
            // TotalPagesLabel
            // 
            this.TotalPagesLabel.AutoSize = true;
            this.TotalPagesLabel.Font = new System.Drawing.Font("Sylfaen", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TotalPagesLabel.Location = new System.Drawing.Point(150, 6);
            this.TotalPagesLabel.Name = "TotalPagesLabel";
            this.TotalPagesLabel.Size = new System.Drawing.Size(15, 18);
            this.TotalPagesLabel.TabIndex = 5;
            this.TotalPagesLabel.Text = "1";
            // 
            // MoveLastButton
            // 
            this.MoveLastButton.Image = ((System.Drawing.Image)(resources.GetObject("MoveLastButton.Image")));
            this.MoveLastButton.Location = new System.Drawing.Point(201, 2);
            this.MoveLastButton.Name = "MoveLastButton";
            this.MoveLastButton.Size = new System.Drawing.Size(24, 24);
            this.MoveLastButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.MoveLastButton.TabIndex = 7;
            this.MoveLastButton.TabStop = false;
            this.MoveLastButton.Click += new System.EventHandler(this.MoveLastButton_Click);
            // 
            // MoveNextButton
            // 
            this.MoveNextButton.Image = ((System.Drawing.Image)(resources.GetObject("MoveNextButton.Image")));
            this.MoveNextButton.Location = new System.Drawing.Point(171, 2);
            this.MoveNextButton.Name = "MoveNextButton";
            this.MoveNextButton.Size = new System.Drawing.Size(24, 24);
            this.MoveNextButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.MoveNextButton.TabIndex = 6;
            this.MoveNextButton.TabStop = false;
            this.MoveNextButton.Click += new System.EventHandler(this.MoveNextButton_Click);
            // 
            // PageNavigatorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.MoveLastButton);
            this.Controls.Add(this.MoveNextButton);
            this.Controls.Add(this.TotalPagesLabel);
            this.Controls.Add(this.OfLabel);
            this.Controls.Add(this.CurrentPageLabel);
            this.Controls.Add(this.PageLabel);
            this.Controls.Add(this.MovePrevButton);
            this.Controls.Add(this.MoveFirstButton);
            this.Name = "PageNavigatorControl";
            this.Size = new System.Drawing.Size(230, 30);
            ((System.ComponentModel.ISupportInitialize)(this.MovePrevButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MoveFirstButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MoveLastButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MoveNextButton)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
