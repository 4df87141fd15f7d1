/*
 * Lays out a window with an encryption panel above a decryption panel, each holding input,
 * password and result boxes plus Clear, Copy and action buttons. Button clicks pass the box
 * contents to the password overloads of CryptographyManager. The outcome is written to the result
 * box, copied to the clipboard, or the panel is cleared. Every text change in any of the six boxes
 * runs UIEnable, which decides which buttons are enabled from whether each box is empty.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using RalteRel.Cryptography;

namespace RalteRel
{
  public class MainForm : System.Windows.Forms.Form
  {
    /// <summary>
    /// Holds the decryption controls and sits below EncryptionPanel.
    /// </summary>
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Button DecryptCopyButton;
    private System.Windows.Forms.Button DecryptButton;
    private System.Windows.Forms.Button DecryptClearButton;
    private System.Windows.Forms.TextBox StringDecryptionResultTextBox;
    private System.Windows.Forms.Label DecryptionResultLabel;
    private System.Windows.Forms.TextBox StringDecryptionPasswordTextBox;
    private System.Windows.Forms.Label DecryptPasswordLabel;
    private System.Windows.Forms.TextBox StringToDecryptTextBox;
    private System.Windows.Forms.Label StringToDecryptLabel;
    private System.Windows.Forms.Panel EncryptionPanel;
    private System.Windows.Forms.Button EncryptCopyButton;
    private System.Windows.Forms.Button EncryptButton;
    private System.Windows.Forms.Button EncryptClearButton;
    private System.Windows.Forms.TextBox StringEncryptionResultTextBox;
    private System.Windows.Forms.Label EncryptionResultLabel;
    private System.Windows.Forms.TextBox StringEncryptionPasswordTextBox;
    private System.Windows.Forms.Label EncryptPasswordLabel;
    private System.Windows.Forms.TextBox StringToEncryptTextBox;
    private System.Windows.Forms.Label StringToEncryptLabel;
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
          components.Dispose();
        }
        base.Dispose(disposing);
      }
    /// <summary>
    /// Builds two 492-by-168 panels docked to the top and sizes the client area to 336, so the two
    /// stack exactly. The result boxes are disabled so only code writes to them, yet their
    /// TextChanged handlers still fire and refresh the buttons.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
      this.panel1 = new System.Windows.Forms.Panel();
      this.DecryptCopyButton = new System.Windows.Forms.Button();
      this.DecryptButton = new System.Windows.Forms.Button();
      this.DecryptClearButton = new System.Windows.Forms.Button();
      this.StringDecryptionResultTextBox = new System.Windows.Forms.TextBox();
      this.DecryptionResultLabel = new System.Windows.Forms.Label();
      this.StringDecryptionPasswordTextBox = new System.Windows.Forms.TextBox();
      this.DecryptPasswordLabel = new System.Windows.Forms.Label();
      this.StringToDecryptTextBox = new System.Windows.Forms.TextBox();
      this.StringToDecryptLabel = new System.Windows.Forms.Label();
      this.EncryptionPanel = new System.Windows.Forms.Panel();
      this.EncryptCopyButton = new System.Windows.Forms.Button();
      this.EncryptButton = new System.Windows.Forms.Button();
      this.EncryptClearButton = new System.Windows.Forms.Button();
      this.StringEncryptionResultTextBox = new System.Windows.Forms.TextBox();
      this.EncryptionResultLabel = new System.Windows.Forms.Label();
      this.StringEncryptionPasswordTextBox = new System.Windows.Forms.TextBox();
      this.EncryptPasswordLabel = new System.Windows.Forms.Label();
      this.StringToEncryptTextBox = new System.Windows.Forms.TextBox();
      this.StringToEncryptLabel = new System.Windows.Forms.Label();
      this.panel1.SuspendLayout();
      this.EncryptionPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.DecryptCopyButton);
      this.panel1.Controls.Add(this.DecryptButton);
      this.panel1.Controls.Add(this.DecryptClearButton);
      this.panel1.Controls.Add(this.StringDecryptionResultTextBox);
      this.panel1.Controls.Add(this.DecryptionResultLabel);
      this.panel1.Controls.Add(this.StringDecryptionPasswordTextBox);
      this.panel1.Controls.Add(this.DecryptPasswordLabel);
      this.panel1.Controls.Add(this.StringToDecryptTextBox);
      this.panel1.Controls.Add(this.StringToDecryptLabel);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Location = new System.Drawing.Point(0, 168);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(492, 168);
      this.panel1.TabIndex = 11;
      // 
      // DecryptCopyButton
      // 
      this.DecryptCopyButton.Location = new System.Drawing.Point(345, 136);
      this.DecryptCopyButton.Name = "DecryptCopyButton";
      this.DecryptCopyButton.Size = new System.Drawing.Size(64, 22);
      this.DecryptCopyButton.TabIndex = 19;
      this.DecryptCopyButton.TabStop = false;
      this.DecryptCopyButton.Text = "Copy";
      this.DecryptCopyButton.UseVisualStyleBackColor = true;
      this.DecryptCopyButton.Click += new System.EventHandler(this.DecryptCopyButton_Click);
      // 
      // DecryptButton
      // 
      this.DecryptButton.Location = new System.Drawing.Point(415, 136);
      this.DecryptButton.Name = "DecryptButton";
      this.DecryptButton.Size = new System.Drawing.Size(64, 22);
      this.DecryptButton.TabIndex = 18;
      this.DecryptButton.TabStop = false;
      this.DecryptButton.Text = "Decrypt";
      this.DecryptButton.UseVisualStyleBackColor = true;
      this.DecryptButton.Click += new System.EventHandler(this.DecryptButton_Click);
      // 
      // DecryptClearButton
      // 
      this.DecryptClearButton.Location = new System.Drawing.Point(275, 136);
      this.DecryptClearButton.Name = "DecryptClearButton";
      this.DecryptClearButton.Size = new System.Drawing.Size(64, 22);
      this.DecryptClearButton.TabIndex = 17;
      this.DecryptClearButton.TabStop = false;
      this.DecryptClearButton.Text = "Clear";
      this.DecryptClearButton.UseVisualStyleBackColor = true;
      this.DecryptClearButton.Click += new System.EventHandler(this.DecryptClearButton_Click);
      // 
      // StringDecryptionResultTextBox
      // 
      this.StringDecryptionResultTextBox.Enabled = false;
      this.StringDecryptionResultTextBox.Location = new System.Drawing.Point(112, 99);
      this.StringDecryptionResultTextBox.Name = "StringDecryptionResultTextBox";
      this.StringDecryptionResultTextBox.Size = new System.Drawing.Size(367, 20);
      this.StringDecryptionResultTextBox.TabIndex = 5;
      this.StringDecryptionResultTextBox.TextChanged += new System.EventHandler(this.StringDecryptionResultTextBox_TextChanged);
      // 
      // DecryptionResultLabel
      // 
      this.DecryptionResultLabel.AutoSize = true;
      this.DecryptionResultLabel.Location = new System.Drawing.Point(25, 102);
      this.DecryptionResultLabel.Name = "DecryptionResultLabel";
      this.DecryptionResultLabel.Size = new System.Drawing.Size(89, 13);
      this.DecryptionResultLabel.TabIndex = 13;
      this.DecryptionResultLabel.Text = "Decrypted String:";
      // 
      // StringDecryptionPasswordTextBox
      // 
      this.StringDecryptionPasswordTextBox.Location = new System.Drawing.Point(112, 59);
      this.StringDecryptionPasswordTextBox.Name = "StringDecryptionPasswordTextBox";
      this.StringDecryptionPasswordTextBox.Size = new System.Drawing.Size(367, 20);
      this.StringDecryptionPasswordTextBox.TabIndex = 4;
      this.StringDecryptionPasswordTextBox.TextChanged += new System.EventHandler(this.StringDecryptionPasswordTextBox_TextChanged);
      // 
      // DecryptPasswordLabel
      // 
      this.DecryptPasswordLabel.AutoSize = true;
      this.DecryptPasswordLabel.Location = new System.Drawing.Point(57, 63);
      this.DecryptPasswordLabel.Name = "DecryptPasswordLabel";
      this.DecryptPasswordLabel.Size = new System.Drawing.Size(56, 13);
      this.DecryptPasswordLabel.TabIndex = 11;
      this.DecryptPasswordLabel.Text = "Password:";
      // 
      // StringToDecryptTextBox
      // 
      this.StringToDecryptTextBox.Location = new System.Drawing.Point(112, 19);
      this.StringToDecryptTextBox.Name = "StringToDecryptTextBox";
      this.StringToDecryptTextBox.Size = new System.Drawing.Size(367, 20);
      this.StringToDecryptTextBox.TabIndex = 3;
      this.StringToDecryptTextBox.TextChanged += new System.EventHandler(this.StringToDecryptTextBox_TextChanged);
      // 
      // StringToDecryptLabel
      // 
      this.StringToDecryptLabel.AutoSize = true;
      this.StringToDecryptLabel.Location = new System.Drawing.Point(21, 22);
      this.StringToDecryptLabel.Name = "StringToDecryptLabel";
      this.StringToDecryptLabel.Size = new System.Drawing.Size(93, 13);
      this.StringToDecryptLabel.TabIndex = 9;
      this.StringToDecryptLabel.Text = "String To Decrypt:";
      // 
      // EncryptionPanel
      // 
      this.EncryptionPanel.Controls.Add(this.EncryptCopyButton);
      this.EncryptionPanel.Controls.Add(this.EncryptButton);
      this.EncryptionPanel.Controls.Add(this.EncryptClearButton);
      this.EncryptionPanel.Controls.Add(this.StringEncryptionResultTextBox);
      this.EncryptionPanel.Controls.Add(this.EncryptionResultLabel);
      this.EncryptionPanel.Controls.Add(this.StringEncryptionPasswordTextBox);
      this.EncryptionPanel.Controls.Add(this.EncryptPasswordLabel);
      this.EncryptionPanel.Controls.Add(this.StringToEncryptTextBox);
      this.EncryptionPanel.Controls.Add(this.StringToEncryptLabel);
      this.EncryptionPanel.Dock = System.Windows.Forms.DockStyle.Top;
      this.EncryptionPanel.Location = new System.Drawing.Point(0, 0);
      this.EncryptionPanel.Name = "EncryptionPanel";
      this.EncryptionPanel.Size = new System.Drawing.Size(492, 168);
      this.EncryptionPanel.TabIndex = 10;
      // 
      // EncryptCopyButton
      // 
      this.EncryptCopyButton.Location = new System.Drawing.Point(345, 136);
      this.EncryptCopyButton.Name = "EncryptCopyButton";
      this.EncryptCopyButton.Size = new System.Drawing.Size(64, 22);
      this.EncryptCopyButton.TabIndex = 16;
      this.EncryptCopyButton.TabStop = false;
      this.EncryptCopyButton.Text = "Copy";
      this.EncryptCopyButton.UseVisualStyleBackColor = true;
      this.EncryptCopyButton.Click += new System.EventHandler(this.EncryptCopyButton_Click);
      // 
      // EncryptButton
      // 
      this.EncryptButton.Location = new System.Drawing.Point(415, 136);
      this.EncryptButton.Name = "EncryptButton";
      this.EncryptButton.Size = new System.Drawing.Size(64, 22);
      this.EncryptButton.TabIndex = 15;
      this.EncryptButton.TabStop = false;
      this.EncryptButton.Text = "Encrypt";
      this.EncryptButton.UseVisualStyleBackColor = true;
      this.EncryptButton.Click += new System.EventHandler(this.EncryptButton_Click);
      // 
      // EncryptClearButton
      // 
      this.EncryptClearButton.Location = new System.Drawing.Point(275, 136);
      this.EncryptClearButton.Name = "EncryptClearButton";
      this.EncryptClearButton.Size = new System.Drawing.Size(64, 22);
      this.EncryptClearButton.TabIndex = 14;
      this.EncryptClearButton.TabStop = false;
      this.EncryptClearButton.Text = "Clear";
      this.EncryptClearButton.UseVisualStyleBackColor = true;
      this.EncryptClearButton.Click += new System.EventHandler(this.EncryptClearButton_Click);
      // 
      // StringEncryptionResultTextBox
      // 
      this.StringEncryptionResultTextBox.Enabled = false;
      this.StringEncryptionResultTextBox.Location = new System.Drawing.Point(112, 99);
      this.StringEncryptionResultTextBox.Name = "StringEncryptionResultTextBox";
      this.StringEncryptionResultTextBox.Size = new System.Drawing.Size(367, 20);
      this.StringEncryptionResultTextBox.TabIndex = 2;
      this.StringEncryptionResultTextBox.TextChanged += new System.EventHandler(this.StringEncryptionResultTextBox_TextChanged);
      // 
      // EncryptionResultLabel
      // 
      this.EncryptionResultLabel.AutoSize = true;
      this.EncryptionResultLabel.Location = new System.Drawing.Point(25, 102);
      this.EncryptionResultLabel.Name = "EncryptionResultLabel";
      this.EncryptionResultLabel.Size = new System.Drawing.Size(88, 13);
      this.EncryptionResultLabel.TabIndex = 13;
      this.EncryptionResultLabel.Text = "Encrypted String:";
      // 
      // StringEncryptionPasswordTextBox
      // 
      this.StringEncryptionPasswordTextBox.Location = new System.Drawing.Point(112, 59);
      this.StringEncryptionPasswordTextBox.Name = "StringEncryptionPasswordTextBox";
      this.StringEncryptionPasswordTextBox.Size = new System.Drawing.Size(367, 20);
      this.StringEncryptionPasswordTextBox.TabIndex = 1;
      this.StringEncryptionPasswordTextBox.TextChanged += new System.EventHandler(this.StringEncryptionPasswordTextBox_TextChanged);
      // 
      // EncryptPasswordLabel
      // 
      this.EncryptPasswordLabel.AutoSize = true;
      this.EncryptPasswordLabel.Location = new System.Drawing.Point(57, 63);
      this.EncryptPasswordLabel.Name = "EncryptPasswordLabel";
      this.EncryptPasswordLabel.Size = new System.Drawing.Size(56, 13);
      this.EncryptPasswordLabel.TabIndex = 11;
      this.EncryptPasswordLabel.Text = "Password:";
      // 
      // StringToEncryptTextBox
      // 
      this.StringToEncryptTextBox.Location = new System.Drawing.Point(112, 19);
      this.StringToEncryptTextBox.Name = "StringToEncryptTextBox";
      this.StringToEncryptTextBox.Size = new System.Drawing.Size(367, 20);
      this.StringToEncryptTextBox.TabIndex = 0;
      this.StringToEncryptTextBox.TextChanged += new System.EventHandler(this.StringToEncryptTextBox_TextChanged);
      // 
      // StringToEncryptLabel
      // 
      this.StringToEncryptLabel.AutoSize = true;
      this.StringToEncryptLabel.Location = new System.Drawing.Point(21, 22);
      this.StringToEncryptLabel.Name = "StringToEncryptLabel";
      this.StringToEncryptLabel.Size = new System.Drawing.Size(92, 13);
      this.StringToEncryptLabel.TabIndex = 9;
      this.StringToEncryptLabel.Text = "String To Encrypt:";
      // 
      // MainForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(492, 336);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.EncryptionPanel);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "MainForm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "RAD Studio Cryptography Manager";
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.EncryptionPanel.ResumeLayout(false);
      this.EncryptionPanel.PerformLayout();
      this.ResumeLayout(false);

    }
    #region Member Variables
    private System.ComponentModel.IContainer components = null;

    #endregion

    /// <summary>
    /// InitializeComponent has to run first, since Init writes to text boxes that it creates.
    /// </summary>
    public MainForm()
    {
      InitializeComponent();

      Init();
    }

    #region Event Handlers

    /// <summary>
    /// Emptying the boxes raises their TextChanged handlers, and once every box is empty UIEnable
    /// disables all three of the panel's buttons.
    /// </summary>
    private void EncryptClearButton_Click(object sender, EventArgs e)
    {
      ClearStringEncryptionControls();
    }

    private void EncryptCopyButton_Click(object sender, EventArgs e)
    {
      EncryptionCopy();
    }

    private void EncryptButton_Click(object sender, EventArgs e)
    {
      EncryptString();
    }

    private void DecryptClearButton_Click(object sender, EventArgs e)
    {
      ClearStringDecryptionControls();
    }

    private void DecryptCopyButton_Click(object sender, EventArgs e)
    {
      DecryptionCopy();
    }

    private void DecryptButton_Click(object sender, EventArgs e)
    {
      DecryptString();
    }

    /// <summary>
    /// All six TextChanged handlers lead to UIEnable, which recomputes the buttons of both panels
    /// together.
    /// </summary>
    private void StringDecryptionPasswordTextBox_TextChanged(object sender, EventArgs e)
    {
      UIEnable();
    }

    private void StringDecryptionResultTextBox_TextChanged(object sender, EventArgs e)
    {
      UIEnable();
    }

    private void StringEncryptionPasswordTextBox_TextChanged(object sender, EventArgs e)
    {
      UIEnable();
    }

    private void StringEncryptionResultTextBox_TextChanged(object sender, EventArgs e)
    {
      UIEnable();
    }

    private void StringToDecryptTextBox_TextChanged(object sender, EventArgs e)
    {
      UIEnable();
    }

    private void StringToEncryptTextBox_TextChanged(object sender, EventArgs e)
    {
      UIEnable();
    }

    #endregion

    #region Methods

    private void ClearStringDecryptionControls()
    {
      this.StringToDecryptTextBox.Text = "";
      this.StringDecryptionPasswordTextBox.Text = "";
      this.StringDecryptionResultTextBox.Text = "";
    }

    private void ClearStringEncryptionControls()
    {
      this.StringToEncryptTextBox.Text = "";
      this.StringEncryptionPasswordTextBox.Text = "";
      this.StringEncryptionResultTextBox.Text = "";
    }

    /// <summary>
    /// Clipboard.SetText rejects empty text. UIEnable keeps the Copy button disabled while the
    /// result box is empty, which keeps this call from receiving it.
    /// </summary>
    private void DecryptionCopy()
    {
      // Copy the decrypted string to the system clipboard
      String s = StringDecryptionResultTextBox.Text.ToString();
      Clipboard.SetText(s);
    }

    /// <summary>
    /// A failed decryption returns null, which the result box shows as empty text, so the Copy
    /// button turns off.
    /// </summary>
    private void DecryptString()
    {
      String stringToDecrypt = StringToDecryptTextBox.Text.ToString();
      String password = StringDecryptionPasswordTextBox.Text.ToString();

      // Convert Encrypted String to String
      String decryptedString = CryptographyManager.DecryptString(stringToDecrypt, password);

      // Provide decrypted string to the UI
      StringDecryptionResultTextBox.Text = decryptedString;
    }

    private void EncryptionCopy()
    {
      // Copy the encrypted string to the system clipboard
      String s = StringEncryptionResultTextBox.Text.ToString();
      Clipboard.SetText(s);
    }

    /// <summary>
    /// The Encrypt button is only enabled when both input and password have text, so the button
    /// never reaches the null return for empty input. Other failures still leave the result box
    /// empty.
    /// </summary>
    private void EncryptString()
    {
      String stringToEncrypt = StringToEncryptTextBox.Text.ToString();
      String password = StringEncryptionPasswordTextBox.Text.ToString();

      // Convert String to Encrypted String
      String stringEncrypted = CryptographyManager.EncryptString(stringToEncrypt, password);

      // Provide encrypted string to the UI
      StringEncryptionResultTextBox.Text = stringEncrypted;
    }

    /// <summary>
    /// Both panels start with the same password, so text encrypted in the top panel can be pasted
    /// below and decrypted without retyping it.
    /// </summary>
    private void Init()
    {
      StringEncryptionPasswordTextBox.Text = "<default-password>";
      StringDecryptionPasswordTextBox.Text = "<default-password>";
    }

    /// <summary>
    /// Clear is enabled when the input or password box has text, or when there is a result; Copy
    /// needs a result; the action button needs both input and password. Example: empty input, a
    /// password, and no result give Clear on, Copy off and Encrypt off.
    /// </summary>
    private void UIEnable()
    {
      #region Encryption Buttons

      // Enable Encryption Buttons if encryption fileds exist
      String stringToEncrypt = StringToEncryptTextBox.Text.ToString();
      String encryptPassword = StringEncryptionPasswordTextBox.Text.ToString();
      String encryptStringResult = StringEncryptionResultTextBox.Text.ToString();

      Boolean btnEnableEncryptClear;
      Boolean btnEnableEncryptCopy;
      Boolean btnEnableEncrypt;

      // Reads as: not both inputs empty, or a result present.
      if (!(String.IsNullOrEmpty(stringToEncrypt)
        && String.IsNullOrEmpty(encryptPassword))
        || !String.IsNullOrEmpty(encryptStringResult))
      {
        btnEnableEncryptClear = true;
      }
      else
      {
        btnEnableEncryptClear = false;
      }

      if (!String.IsNullOrEmpty(encryptStringResult))
      {
        btnEnableEncryptCopy = true;
      }
      else
      {
        btnEnableEncryptCopy = false;
      }

      if (!String.IsNullOrEmpty(stringToEncrypt)
        && !String.IsNullOrEmpty(encryptPassword))
      {
        btnEnableEncrypt = true;
      }
      else
      {
        btnEnableEncrypt = false;
      }

      #endregion

      #region Decryption Buttons

      // Enable Decryption Buttons if decryption fileds exist
      String stringToDecrypt = StringToDecryptTextBox.Text.ToString();
      String decryptPassword = StringDecryptionPasswordTextBox.Text.ToString();
      String decryptStringResult = StringDecryptionResultTextBox.Text.ToString();

      Boolean btnEnableDecryptClear;
      Boolean btnEnableDecryptCopy;
      Boolean btnEnableDecrypt;

      if (!(String.IsNullOrEmpty(stringToDecrypt)
        && String.IsNullOrEmpty(decryptPassword))
        || !String.IsNullOrEmpty(decryptStringResult))
      {
        btnEnableDecryptClear = true;
      }
      else
      {
        btnEnableDecryptClear = false;
      }

      if (!String.IsNullOrEmpty(decryptStringResult))
      {
        btnEnableDecryptCopy = true;
      }
      else
      {
        btnEnableDecryptCopy = false;
      }

      if (!String.IsNullOrEmpty(stringToDecrypt)
        && !String.IsNullOrEmpty(decryptPassword))
      {
        btnEnableDecrypt = true;
      }
      else
      {
        btnEnableDecrypt = false;
      }

      #endregion

      #region Encryption UI Enable

      this.EncryptClearButton.Enabled = btnEnableEncryptClear;
      this.EncryptCopyButton.Enabled = btnEnableEncryptCopy;
      this.EncryptButton.Enabled = btnEnableEncrypt;

      #endregion

      #region Decryption UI Enable

      this.DecryptClearButton.Enabled = btnEnableDecryptClear;
      this.DecryptCopyButton.Enabled = btnEnableDecryptCopy;
      this.DecryptButton.Enabled = btnEnableDecrypt;

      #endregion
    }

    #endregion
  }
}
