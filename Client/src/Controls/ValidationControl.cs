/*
 * Lists the message of each missing required field held by a ClientValidationManager and shows
 * itself above its sibling controls until OK hides it. The list is read only when
 * ShowMissingFields runs, so later changes to MissingFields appear only after another call.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using RADStudioApplicationLogicComponent.ClientValidation;

namespace Client.Controls
{
    /// <summary>
    /// Lists the messages of the required fields the ValidationManager found missing; hidden until
    /// ShowMissingFields and again after OK.
    /// </summary>
    public class ValidationControl : UserControl
    {
        private ClientValidationManager validationManager;

        private Label TitleLabel;
        private Label MissingFieldsLabel;
        private Button OkButton;

        private IContainer components = null;

        public ValidationControl()
        {
            InitializeComponent();
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            this.Visible = false;
        }

        /// <summary>
        /// Shows one line per missing field and makes the control visible on top of its parent.
        /// </summary>
        public void ShowMissingFields()
        {
            // With no manager or no MissingFields the label is emptied, and the control still
            // appears with only its title.
            string text = "";

            if (ValidationManager != null && ValidationManager.MissingFields != null)
            {
                foreach (RequiredField requiredField in ValidationManager.MissingFields)
                {
                    // Each message is followed by a line break, so two fields give "A", newline,
                    // "B", newline.
                    text = text + requiredField.Message + Environment.NewLine;
                }
            }

            MissingFieldsLabel.Text = text;
            this.Visible = true;
            // Raises the control in its parent's z-order so the controls around it cannot cover
            // it.
            this.BringToFront();
        }

        public ClientValidationManager ValidationManager
        {
            get { return validationManager; }
            set { validationManager = value; }
        }

        #region Component Designer generated code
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
            this.TitleLabel = new System.Windows.Forms.Label();
            this.MissingFieldsLabel = new System.Windows.Forms.Label();
            this.OkButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // TitleLabel
            // 
            this.TitleLabel.BackColor = System.Drawing.Color.Transparent;
            this.TitleLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TitleLabel.ForeColor = System.Drawing.Color.DarkRed;
            this.TitleLabel.Location = new System.Drawing.Point(8, 6);
            this.TitleLabel.Name = "TitleLabel";
            this.TitleLabel.Size = new System.Drawing.Size(256, 16);
            this.TitleLabel.TabIndex = 0;
            this.TitleLabel.Text = "Please fill in the required fields:";
            // 
            // MissingFieldsLabel
            // 
            this.MissingFieldsLabel.BackColor = System.Drawing.Color.Transparent;
            this.MissingFieldsLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MissingFieldsLabel.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.MissingFieldsLabel.Location = new System.Drawing.Point(8, 24);
            this.MissingFieldsLabel.Name = "MissingFieldsLabel";
            this.MissingFieldsLabel.Size = new System.Drawing.Size(256, 48);
            this.MissingFieldsLabel.TabIndex = 1;
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(200, 74);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(64, 22);
            this.OkButton.TabIndex = 2;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // ValidationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.MissingFieldsLabel);
            this.Controls.Add(this.TitleLabel);
            this.Name = "ValidationControl";
            this.Size = new System.Drawing.Size(320, 119);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
