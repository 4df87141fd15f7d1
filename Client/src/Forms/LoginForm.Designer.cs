using Client.Controls;

using ObjectLibrary.BusinessObjects;

using System.Drawing;
using System.Windows.Forms;

namespace Client.Forms
{
    partial class LoginForm : Form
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginForm));
            ObjectLibrary.BusinessObjects.Login login2 = new ObjectLibrary.BusinessObjects.Login();
            this.LoginControl = new Client.Controls.LoginControl();
            this.SuspendLayout();
            // 
            // LoginControl
            // 
            this.LoginControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LoginControl.BackgroundImage")));
            this.LoginControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            login2.Delete = false;
            login2.Email = null;
            login2.FirstName = null;
            login2.IsAdmin = false;
            login2.LastName = null;
            login2.LoginName = null;
            login2.NickName = null;
            login2.Password = null;
            login2.Phone = null;
            login2.SavePassword = false;
            this.LoginControl.CurrentLogin = login2;
            this.LoginControl.Location = new System.Drawing.Point(-1, 0);
            this.LoginControl.Name = "LoginControl";
            this.LoginControl.Size = new System.Drawing.Size(263, 146);
            this.LoginControl.TabIndex = 0;
            // 
            // LoginForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(262, 145);
            this.ControlBox = false;
            this.Controls.Add(this.LoginControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LoginForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Elephant Tracks";
            this.ResumeLayout(false);

        }

        #endregion

        internal LoginControl LoginControl;
    }
}
