using Client.Forms;

using ObjectLibrary.BusinessObjects;

using System.Drawing;
using System.Windows.Forms;

namespace Client.Controls
{
    partial class TaskEditorControl : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaskEditorControl));
            this.MilestonePercentUpDown = new System.Windows.Forms.NumericUpDown();
            this.PercentageLabel = new System.Windows.Forms.Label();
            this.CompleteCheckBox = new System.Windows.Forms.CheckBox();
            this.MilestoneCheckBox = new System.Windows.Forms.CheckBox();
            this.TaskLabel = new System.Windows.Forms.Label();
            this.TaskTextBox = new System.Windows.Forms.TextBox();
            this.DetailsTextBox = new System.Windows.Forms.TextBox();
            this.DetailLabel = new System.Windows.Forms.Label();
            this.DueDateLabel = new System.Windows.Forms.Label();
            this.DueDateValueLabel = new System.Windows.Forms.Label();
            this.CalendarPanel = new System.Windows.Forms.Panel();
            this.Calendar = new System.Windows.Forms.MonthCalendar();
            this.PickDate = new System.Windows.Forms.PictureBox();
            this.PriorityLabel = new System.Windows.Forms.Label();
            this.PriorityComboBox = new System.Windows.Forms.ComboBox();
            this.CancelSaveButton = new System.Windows.Forms.Button();
            this.SaveButton = new System.Windows.Forms.Button();
            this.StartupTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.MilestonePercentUpDown)).BeginInit();
            this.CalendarPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PickDate)).BeginInit();
            this.SuspendLayout();
            // 
            // MilestonePercentUpDown
            // 
            this.MilestonePercentUpDown.Location = new System.Drawing.Point(275, 103);
            this.MilestonePercentUpDown.Name = "MilestonePercentUpDown";
            this.MilestonePercentUpDown.Size = new System.Drawing.Size(55, 20);
            this.MilestonePercentUpDown.TabIndex = 8;
            this.MilestonePercentUpDown.Visible = false;
            this.MilestonePercentUpDown.ValueChanged += new System.EventHandler(this.MilestonePercentUpDown_ValueChanged);
            // 
            // PercentageLabel
            // 
            this.PercentageLabel.AutoSize = true;
            this.PercentageLabel.Location = new System.Drawing.Point(227, 106);
            this.PercentageLabel.Name = "PercentageLabel";
            this.PercentageLabel.Size = new System.Drawing.Size(47, 13);
            this.PercentageLabel.TabIndex = 7;
            this.PercentageLabel.Text = "Percent:";
            this.PercentageLabel.Visible = false;
            // 
            // CompleteCheckBox
            // 
            this.CompleteCheckBox.AutoSize = true;
            this.CompleteCheckBox.Location = new System.Drawing.Point(74, 104);
            this.CompleteCheckBox.Name = "CompleteCheckBox";
            this.CompleteCheckBox.Size = new System.Drawing.Size(70, 17);
            this.CompleteCheckBox.TabIndex = 6;
            this.CompleteCheckBox.Text = "Complete";
            this.CompleteCheckBox.UseVisualStyleBackColor = true;
            this.CompleteCheckBox.CheckedChanged += new System.EventHandler(this.CompleteCheckBox_CheckedChanged);
            // 
            // MilestoneCheckBox
            // 
            this.MilestoneCheckBox.AutoSize = true;
            this.MilestoneCheckBox.Location = new System.Drawing.Point(150, 104);
            this.MilestoneCheckBox.Name = "MilestoneCheckBox";
            this.MilestoneCheckBox.Size = new System.Drawing.Size(71, 17);
            this.MilestoneCheckBox.TabIndex = 5;
            this.MilestoneCheckBox.Text = "Milestone";
            this.MilestoneCheckBox.UseVisualStyleBackColor = true;
            this.MilestoneCheckBox.CheckedChanged += new System.EventHandler(this.MilestoneCheckBox_CheckedChanged);
            // 
            // TaskLabel
            // 
            this.TaskLabel.AutoSize = true;
            this.TaskLabel.Location = new System.Drawing.Point(17, 24);
            this.TaskLabel.Name = "TaskLabel";
            this.TaskLabel.Size = new System.Drawing.Size(58, 13);
            this.TaskLabel.TabIndex = 9;
            this.TaskLabel.Text = "Task Text:";
            // 
            // TaskTextBox
            // 
            this.TaskTextBox.Font = new System.Drawing.Font("Arial", 9.75F);
            this.TaskTextBox.ForeColor = System.Drawing.Color.DimGray;
            this.TaskTextBox.Location = new System.Drawing.Point(74, 23);
            this.TaskTextBox.Multiline = true;
            this.TaskTextBox.Name = "TaskTextBox";
            this.TaskTextBox.Size = new System.Drawing.Size(387, 72);
            this.TaskTextBox.TabIndex = 10;
            this.TaskTextBox.TextChanged += new System.EventHandler(this.TaskTextBox_TextChanged);
            // 
            // DetailsTextBox
            // 
            this.DetailsTextBox.Font = new System.Drawing.Font("Arial", 9.75F);
            this.DetailsTextBox.ForeColor = System.Drawing.Color.DimGray;
            this.DetailsTextBox.Location = new System.Drawing.Point(74, 167);
            this.DetailsTextBox.Multiline = true;
            this.DetailsTextBox.Name = "DetailsTextBox";
            this.DetailsTextBox.Size = new System.Drawing.Size(387, 219);
            this.DetailsTextBox.TabIndex = 11;
            this.DetailsTextBox.TextChanged += new System.EventHandler(this.DetailsTextBox_TextChanged);
            // 
            // DetailLabel
            // 
            this.DetailLabel.AutoSize = true;
            this.DetailLabel.Location = new System.Drawing.Point(38, 168);
            this.DetailLabel.Name = "DetailLabel";
            this.DetailLabel.Size = new System.Drawing.Size(37, 13);
            this.DetailLabel.TabIndex = 12;
            this.DetailLabel.Text = "Detail:";
            // 
            // DueDateLabel
            // 
            this.DueDateLabel.AutoSize = true;
            this.DueDateLabel.Location = new System.Drawing.Point(348, 107);
            this.DueDateLabel.Name = "DueDateLabel";
            this.DueDateLabel.Size = new System.Drawing.Size(56, 13);
            this.DueDateLabel.TabIndex = 13;
            this.DueDateLabel.Text = "Due Date:";
            // 
            // DueDateValueLabel
            // 
            this.DueDateValueLabel.AutoSize = true;
            this.DueDateValueLabel.Location = new System.Drawing.Point(402, 107);
            this.DueDateValueLabel.Name = "DueDateValueLabel";
            this.DueDateValueLabel.Size = new System.Drawing.Size(59, 13);
            this.DueDateValueLabel.TabIndex = 15;
            this.DueDateValueLabel.Text = "8/31/2007";
            this.DueDateValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DueDateValueLabel.TextChanged += new System.EventHandler(this.DueDateValueLabel_TextChanged);
            // 
            // CalendarPanel
            // 
            this.CalendarPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CalendarPanel.Controls.Add(this.Calendar);
            this.CalendarPanel.Location = new System.Drawing.Point(468, 105);
            this.CalendarPanel.Name = "CalendarPanel";
            this.CalendarPanel.Size = new System.Drawing.Size(180, 156);
            this.CalendarPanel.TabIndex = 16;
            this.CalendarPanel.Visible = false;
            // 
            // Calendar
            // 
            this.Calendar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Calendar.Location = new System.Drawing.Point(0, 0);
            this.Calendar.MaxSelectionCount = 1;
            this.Calendar.Name = "Calendar";
            this.Calendar.TabIndex = 15;
            this.Calendar.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.Calendar_DateSelected);
            // 
            // PickDate
            // 
            this.PickDate.Image = ((System.Drawing.Image)(resources.GetObject("PickDate.Image")));
            this.PickDate.Location = new System.Drawing.Point(468, 105);
            this.PickDate.Name = "PickDate";
            this.PickDate.Size = new System.Drawing.Size(24, 24);
            this.PickDate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PickDate.TabIndex = 17;
            this.PickDate.TabStop = false;
            this.PickDate.Click += new System.EventHandler(this.PickDate_Click);
            // 
            // PriorityLabel
            // 
            this.PriorityLabel.AutoSize = true;
            this.PriorityLabel.Location = new System.Drawing.Point(71, 136);
            this.PriorityLabel.Name = "PriorityLabel";
            this.PriorityLabel.Size = new System.Drawing.Size(41, 13);
            this.PriorityLabel.TabIndex = 18;
            this.PriorityLabel.Text = "Priority:";
            // 
            // PriorityComboBox
            // 
            this.PriorityComboBox.FormattingEnabled = true;
            this.PriorityComboBox.Location = new System.Drawing.Point(113, 132);
            this.PriorityComboBox.Name = "PriorityComboBox";
            this.PriorityComboBox.Size = new System.Drawing.Size(121, 21);
            this.PriorityComboBox.TabIndex = 19;
            this.PriorityComboBox.SelectedIndexChanged += new System.EventHandler(this.PriorityComboBox_SelectedIndexChanged);
            // 
            // CancelSaveButton
            // 
            this.CancelSaveButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CancelSaveButton.BackgroundImage")));
            this.CancelSaveButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CancelSaveButton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CancelSaveButton.ForeColor = System.Drawing.Color.Ivory;
            this.CancelSaveButton.Location = new System.Drawing.Point(584, 432);
            this.CancelSaveButton.Name = "CancelSaveButton";
            this.CancelSaveButton.Size = new System.Drawing.Size(64, 22);
            this.CancelSaveButton.TabIndex = 49;
            this.CancelSaveButton.TabStop = false;
            this.CancelSaveButton.Text = "Cancel";
            this.CancelSaveButton.UseVisualStyleBackColor = true;
            this.CancelSaveButton.Click += new System.EventHandler(this.CancelSaveButton_Click);
            // 
            // SaveButton
            // 
            this.SaveButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SaveButton.BackgroundImage")));
            this.SaveButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.SaveButton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SaveButton.ForeColor = System.Drawing.Color.Ivory;
            this.SaveButton.Location = new System.Drawing.Point(514, 432);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(64, 22);
            this.SaveButton.TabIndex = 48;
            this.SaveButton.TabStop = false;
            this.SaveButton.Text = "Save";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // StartupTimer
            // 
            this.StartupTimer.Tick += new System.EventHandler(this.StartupTimer_Tick);
            // 
            // TaskEditorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.CancelSaveButton);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.PriorityComboBox);
            this.Controls.Add(this.PriorityLabel);
            this.Controls.Add(this.DueDateValueLabel);
            this.Controls.Add(this.PickDate);
            this.Controls.Add(this.CalendarPanel);
            this.Controls.Add(this.DueDateLabel);
            this.Controls.Add(this.DetailsTextBox);
            this.Controls.Add(this.TaskTextBox);
            this.Controls.Add(this.DetailLabel);
            this.Controls.Add(this.TaskLabel);
            this.Controls.Add(this.MilestonePercentUpDown);
            this.Controls.Add(this.PercentageLabel);
            this.Controls.Add(this.CompleteCheckBox);
            this.Controls.Add(this.MilestoneCheckBox);
            this.Name = "TaskEditorControl";
            this.Size = new System.Drawing.Size(660, 462);
            ((System.ComponentModel.ISupportInitialize)(this.MilestonePercentUpDown)).EndInit();
            this.CalendarPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PickDate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.Button CancelSaveButton;
        internal System.Windows.Forms.Button SaveButton;
        private System.Windows.Forms.NumericUpDown MilestonePercentUpDown;
        private System.Windows.Forms.Label PercentageLabel;
        private System.Windows.Forms.CheckBox CompleteCheckBox;
        private System.Windows.Forms.CheckBox MilestoneCheckBox;
        private System.Windows.Forms.Label TaskLabel;
        private System.Windows.Forms.TextBox TaskTextBox;
        private System.Windows.Forms.TextBox DetailsTextBox;
        private System.Windows.Forms.Label DetailLabel;
        private System.Windows.Forms.Label DueDateLabel;
        private System.Windows.Forms.Label DueDateValueLabel;
        private System.Windows.Forms.Panel CalendarPanel;
        private System.Windows.Forms.MonthCalendar Calendar;
        private System.Windows.Forms.PictureBox PickDate;
        private System.Windows.Forms.Label PriorityLabel;
        private System.Windows.Forms.ComboBox PriorityComboBox;
        private System.Windows.Forms.Timer StartupTimer;
    }
}
