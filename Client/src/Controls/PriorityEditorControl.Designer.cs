using ObjectLibrary.BusinessObjects;

using System.Drawing;
using System.Windows.Forms;

namespace Client.Controls
{

    partial class PriorityEditorControl : UserControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PriorityEditorControl));
            this.NormalButton = new System.Windows.Forms.Label();
            this.RushButton = new System.Windows.Forms.Label();
            this.UrgentButton = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // NormalButton
            // 
            this.NormalButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.NormalButton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NormalButton.ForeColor = System.Drawing.Color.Ivory;
            this.NormalButton.Image = ((System.Drawing.Image)(resources.GetObject("NormalButton.Image")));
            this.NormalButton.Location = new System.Drawing.Point(0, 0);
            this.NormalButton.Name = "NormalButton";
            this.NormalButton.Size = new System.Drawing.Size(48, 16);
            this.NormalButton.TabIndex = 18;
            this.NormalButton.Text = "Normal";
            this.NormalButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.NormalButton.Click += new System.EventHandler(this.NormalButton_Click);
            // 
            // RushButton
            // 
            this.RushButton.BackColor = System.Drawing.Color.MediumBlue;
            this.RushButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RushButton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RushButton.Image = ((System.Drawing.Image)(resources.GetObject("RushButton.Image")));
            this.RushButton.Location = new System.Drawing.Point(0, 16);
            this.RushButton.Name = "RushButton";
            this.RushButton.Size = new System.Drawing.Size(48, 16);
            this.RushButton.TabIndex = 19;
            this.RushButton.Text = "Rush";
            this.RushButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.RushButton.Click += new System.EventHandler(this.RushButton_Click);
            // 
            // UrgentButton
            // 
            this.UrgentButton.BackColor = System.Drawing.Color.MediumBlue;
            this.UrgentButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.UrgentButton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UrgentButton.ForeColor = System.Drawing.Color.PaleTurquoise;
            this.UrgentButton.Image = ((System.Drawing.Image)(resources.GetObject("UrgentButton.Image")));
            this.UrgentButton.Location = new System.Drawing.Point(0, 32);
            this.UrgentButton.Name = "UrgentButton";
            this.UrgentButton.Size = new System.Drawing.Size(48, 16);
            this.UrgentButton.TabIndex = 20;
            this.UrgentButton.Text = "Urgent";
            this.UrgentButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UrgentButton.Click += new System.EventHandler(this.UrgentButton_Click);
            // 
            // PriorityEditorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.UrgentButton);
            this.Controls.Add(this.RushButton);
            this.Controls.Add(this.NormalButton);
            this.Name = "PriorityEditorControl";
            this.Size = new System.Drawing.Size(48, 48);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label NormalButton;
        private System.Windows.Forms.Label RushButton;
        private System.Windows.Forms.Label UrgentButton;
        
    }
}
