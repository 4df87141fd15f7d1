/*
 * Shows a ProjectEditorControl filling a dialog sized 335 by 136 and holds the Gateway and a
 * cancel flag for it. The constructor builds the controls and then sets UserCancelled to true, so
 * a caller reading it after the dialog closes sees true unless something set it false.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ObjectLibrary.BusinessObjects;

namespace Client.Forms
{
	/// <summary>
	/// The dialog of the Projects screen; hosts a ProjectEditorControl, which reads the Gateway
	/// from here.
	/// </summary>
	public class ProjectEditorForm : Form
	{
		# region Class Level Variables

		private bool userCancelled;
		private Client.Gateway.Gateway gateway;
		private Client.Controls.ProjectEditorControl ProjectEditorControl;

		private IContainer components = null;

		# endregion

		# region Construction

		public ProjectEditorForm()
		{
			// This call creates ProjectEditorControl, so Init and any later Setup call depend on
			// it running first.
			InitializeComponent();

			Init();
		}

		# endregion

		# region Methods

		private void Init()
		{
			// Starts as cancelled; only a successful save in the control sets this false.
			UserCancelled = true;
		}

		/// <summary>
		/// Set Gateway first: the control reads it from this form while it renders.
		/// </summary>
		public void Setup(MainForm mainFormArg, Project projectArg)
		{
			ProjectEditorControl.Render(mainFormArg, projectArg);
		}

		# endregion

		# region Properties

		public Client.Gateway.Gateway Gateway
		{
			get { return gateway; }
			set { gateway = value; }
		}

		public bool UserCancelled
		{
			get { return userCancelled; }
			set { userCancelled = value; }
		}

		# endregion

		# region Windows Form Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// ControlBox is false, so the dialog shows no title-bar buttons, including close.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ProjectEditorForm));
			this.ProjectEditorControl = new Client.Controls.ProjectEditorControl();
			this.SuspendLayout();
			// 
			// ProjectEditorControl
			// 
			this.ProjectEditorControl.BackColor = Color.Transparent;
			this.ProjectEditorControl.Dock = DockStyle.Fill;
			this.ProjectEditorControl.Location = new Point(0, 0);
			this.ProjectEditorControl.Name = "ProjectEditorControl";
			this.ProjectEditorControl.Size = new Size(335, 136);
			this.ProjectEditorControl.TabIndex = 0;
			// 
			// ProjectEditorForm
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(335, 136);
			this.ControlBox = false;
			this.Controls.Add(this.ProjectEditorControl);
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.Name = "ProjectEditorForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Project";
			this.ResumeLayout(false);
		}

		# endregion
	}
}
