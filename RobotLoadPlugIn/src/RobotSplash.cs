/*
 * A borderless splash form, sized to its picture plus a 6-pixel margin on each side, that closes
 * itself after one two-second timer tick. For example, a 350x256 image gives a 362x268 form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using PlugInLib;

namespace RobotLoadPlugIn
{
	/// <summary>
	/// Summary description for Splash.
	/// </summary>
	public class RobotSplash : PlugInLib.PlugIn
	{		
	    private System.Windows.Forms.PictureBox pictureBox1;		
		private System.Windows.Forms.Timer timerSplash;
		private System.ComponentModel.IContainer components;

		public RobotSplash()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// set dialog size
			int width = (int)(this.pictureBox1.Image.PhysicalDimension.Width) + 12;
			int height = (int)(this.pictureBox1.Image.PhysicalDimension.Height) + 12;
			this.Size = new Size(width, height);
			this.Text = "Welcome";
			_Caption = "Welcome";
			_InWindowList = false;
			_IsToolWindow = false;

			// The timer starts in the constructor, so the two seconds count from construction
			// rather than from when the form is shown.
			timerSplash.Start();
		}		

		protected override void Dispose( bool disposing )
		{			
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RobotLoadPlugIn.RobotSplash));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.timerSplash = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(6, 6);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(350, 256);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// timerSplash
			// 
			this.timerSplash.Interval = 2000;
			this.timerSplash.Tick += new System.EventHandler(this.timerSplash_Tick);
			// 
			// RobotSplash
			// 
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(362, 268);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.pictureBox1});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "RobotSplash";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "RobotSplash";
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		private void timerSplash_Tick(object sender, System.EventArgs e)
		{
			// The timer is stopped before closing so it cannot tick a second time.
			timerSplash.Stop();
            this.Close();
		}
	}
}
