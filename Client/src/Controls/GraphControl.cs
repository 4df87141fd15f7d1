/*
 * Draws a horizontal progress bar by widening a picture box, docked left inside a fixed bordered
 * panel, to a fraction of the panel's width. Setting GraphValue or Maximum recomputes that width
 * through ShowGraph. DrawGraph sets the width directly from a percent and repaints.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace Client.Controls
{
	public class GraphControl : System.Windows.Forms.UserControl
	{
		private int minimum;
		private int maximum;
		private int graphValue;
		private System.Windows.Forms.Panel EmptyPanel;
		private System.Windows.Forms.PictureBox ValuePictureBox;
		private System.ComponentModel.IContainer components = null;


		public GraphControl()
		{
			InitializeComponent ();
		}


		/// <summary>
		/// Scales the panel width by the percent: a width of 800 and 50 give 400 px.
		/// </summary>
		internal void DrawGraph (int completedMilestonePercent)
		{
			ValuePictureBox.Width = EmptyPanel.Width * completedMilestonePercent / 100;
			this.Refresh();
		} // DrawGraph ()


		private void Setup (int min, int max, int startValue)
		{
		} // Setup ()
		
		
		/// <summary>
		/// Scales the panel width by GraphValue / Maximum: with Maximum 20 and GraphValue 5 the bar
		/// fills a quarter of the panel. A Maximum of 0 or less leaves the bar empty.
		/// </summary>
		private void ShowGraph ()
		{
			int valueWidth = 0 ;

			if (Maximum > 0)
			{
				// Multiplying before dividing keeps integer math from truncating a small ratio to
				// zero: 800 * 5 / 20 gives 200, whereas 5 / 20 alone would give 0.
				valueWidth = EmptyPanel.Width * GraphValue / Maximum;
			}
			ValuePictureBox.Width = valueWidth;
		} // ShowGraph ()


		public int GraphValue
		{
			get { return graphValue; }
			set
			{
				graphValue = value;
				// Each setter redraws at once, so setting Maximum and then GraphValue computes the
				// width twice, and the later call decides the result.
				ShowGraph ();
			}
		} // GraphValue ()


		public int Maximum
		{
			get { return maximum; }
			set
			{
				maximum = value;
				ShowGraph ();
			}
		} // Maximum ()


		public int Minimum
		{
			get { return minimum; }
			set { minimum = value; }
		} // Minimum ()


		#region Component Designer generated code


		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		} // Dispose ()


		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphControl));
			this.EmptyPanel = new System.Windows.Forms.Panel();
			this.ValuePictureBox = new System.Windows.Forms.PictureBox();
			this.EmptyPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ValuePictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// EmptyPanel
			// 
			this.EmptyPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("EmptyPanel.BackgroundImage")));
			this.EmptyPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.EmptyPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.EmptyPanel.Controls.Add(this.ValuePictureBox);
			this.EmptyPanel.Location = new System.Drawing.Point(48, 30);
			this.EmptyPanel.Name = "EmptyPanel";
			this.EmptyPanel.Size = new System.Drawing.Size(800, 20);
			this.EmptyPanel.TabIndex = 0;
			// 
			// ValuePictureBox
			// 
			this.ValuePictureBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ValuePictureBox.BackgroundImage")));
			this.ValuePictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ValuePictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ValuePictureBox.Dock = System.Windows.Forms.DockStyle.Left;
			this.ValuePictureBox.Location = new System.Drawing.Point(0, 0);
			this.ValuePictureBox.Name = "ValuePictureBox";
			this.ValuePictureBox.Size = new System.Drawing.Size(0, 18);
			this.ValuePictureBox.TabIndex = 0;
			this.ValuePictureBox.TabStop = false;
			// 
			// GraphControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.DarkGray;
			this.Controls.Add(this.EmptyPanel);
			this.Name = "GraphControl";
			this.Size = new System.Drawing.Size(840, 80);
			this.EmptyPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ValuePictureBox)).EndInit();
			this.ResumeLayout(false);

		} // InitializeComponent ()

		#endregion
	}
}
