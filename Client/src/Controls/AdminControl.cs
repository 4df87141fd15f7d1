/*
 * Presents a small admin menu: a heading and three buttons. Each button click asks the hosting
 * main form to switch to the tasks, users or projects view by passing the matching LastControlEnum
 * value to OpenControl. The control looks up that form through ParentForm at click time, so clicks
 * do nothing while it is not placed on a MainForm.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Client.Controls
{
    public class AdminControl : UserControl
    {
        public AdminControl()
        {
            InitializeComponent();
        }

        public bool HasParentMainForm { get {
                bool exists = (ParentMainForm != null);
                return exists;
            } }
        /// <summary>
        /// Resolved again on every read with an as-cast, so it is null before the control is on a
        /// form or when it sits on a form of another type.
        /// </summary>
        public Client.Forms.MainForm ParentMainForm { get {
                Client.Forms.MainForm parent = this.ParentForm as Client.Forms.MainForm;
                return parent;
            }}

        private void TasksButton_Click(object sender, EventArgs e)
        {
            if(HasParentMainForm) {
                ParentMainForm.OpenControl(Client.Enumerations.LastControlEnum.Tasks);
            }
        }

        private void UsersButton_Click(object sender, EventArgs e)
        {
            if(HasParentMainForm) {
                ParentMainForm.OpenControl(Client.Enumerations.LastControlEnum.Users);
            }
        }

        private void ProjectsButton_Click(object sender, EventArgs e)
        {
            if(HasParentMainForm) {
                ParentMainForm.OpenControl(Client.Enumerations.LastControlEnum.Projects);
            }
        }

        //Designer
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the designer container before the base disposal. Nothing happens when the
        /// container was never created.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdminControl));
            this.UsersButton = new System.Windows.Forms.Button();
            this.ProjectsButton = new System.Windows.Forms.Button();
            this.TasksButton = new System.Windows.Forms.Button();
            this.ManageLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // UsersButton
            // 
            this.UsersButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("UsersButton.BackgroundImage")));
            this.UsersButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.UsersButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UsersButton.ForeColor = System.Drawing.Color.Ivory;
            this.UsersButton.Location = new System.Drawing.Point(8, 61);
            this.UsersButton.Name = "UsersButton";
            this.UsersButton.Size = new System.Drawing.Size(117, 23);
            this.UsersButton.TabIndex = 0;
            this.UsersButton.Text = "Users";
            this.UsersButton.UseVisualStyleBackColor = true;
            this.UsersButton.Click += new System.EventHandler(this.UsersButton_Click);
            // 
            // ProjectsButton
            // 
            this.ProjectsButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ProjectsButton.BackgroundImage")));
            this.ProjectsButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ProjectsButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ProjectsButton.ForeColor = System.Drawing.Color.Ivory;
            this.ProjectsButton.Location = new System.Drawing.Point(8, 90);
            this.ProjectsButton.Name = "ProjectsButton";
            this.ProjectsButton.Size = new System.Drawing.Size(117, 23);
            this.ProjectsButton.TabIndex = 3;
            this.ProjectsButton.Text = "Projects";
            this.ProjectsButton.UseVisualStyleBackColor = true;
            this.ProjectsButton.Click += new System.EventHandler(this.ProjectsButton_Click);
            // 
            // TasksButton
            // 
            this.TasksButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TasksButton.BackgroundImage")));
            this.TasksButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TasksButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TasksButton.ForeColor = System.Drawing.Color.Ivory;
            this.TasksButton.Location = new System.Drawing.Point(8, 32);
            this.TasksButton.Name = "TasksButton";
            this.TasksButton.Size = new System.Drawing.Size(117, 23);
            this.TasksButton.TabIndex = 4;
            this.TasksButton.Text = "Tasks";
            this.TasksButton.UseVisualStyleBackColor = true;
            this.TasksButton.Click += new System.EventHandler(this.TasksButton_Click);
            // 
            // ManageLabel
            // 
            this.ManageLabel.AutoSize = true;
            this.ManageLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ManageLabel.Location = new System.Drawing.Point(8, 8);
            this.ManageLabel.Name = "ManageLabel";
            this.ManageLabel.Size = new System.Drawing.Size(69, 19);
            this.ManageLabel.TabIndex = 5;
            this.ManageLabel.Text = "Manage";
            this.ManageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // AdminControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ManageLabel);
            this.Controls.Add(this.ProjectsButton);
            this.Controls.Add(this.UsersButton);
            this.Controls.Add(this.TasksButton);
            this.Name = "AdminControl";
            this.Size = new System.Drawing.Size(134, 129);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button UsersButton;
        private System.Windows.Forms.Button ProjectsButton;
        private System.Windows.Forms.Button TasksButton;
        private System.Windows.Forms.Label ManageLabel;
    }
}
