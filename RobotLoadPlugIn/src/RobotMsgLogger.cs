using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using ReflectorLib ;
using SubscriberLib;
using PlugInLib ;

namespace RobotLoadPlugIn
{
	/// <summary>
	/// Summary description for RobotMsgLogger.
	/// </summary>
	public class RobotMsgLogger : PlugInLib.PlugIn
	{
		private System.Windows.Forms.TextBox textBoxLogg;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public RobotMsgLogger()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			this.Text = "Logger" ;
			_Caption = "&Logger" ;
			_InWindowList = false ;
			_IsToolWindow = false ;

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.textBoxLogg = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBoxLogg
            // 
            this.textBoxLogg.Location = new System.Drawing.Point(0, 0);
            this.textBoxLogg.Multiline = true;
            this.textBoxLogg.Name = "textBoxLogg";
            this.textBoxLogg.Size = new System.Drawing.Size(600, 520);
            this.textBoxLogg.TabIndex = 0;
            this.textBoxLogg.Text = "textBox1";
            // 
            // RobotMsgLogger
            // 
            this.ClientSize = new System.Drawing.Size(600, 509);
            this.Controls.Add(this.textBoxLogg);
            this.Name = "RobotMsgLogger";
            this.Text = "RobotMsgLogger";
            this.ResumeLayout(false);

		}
		#endregion

		public override void SetReflector(object oReflector)
		{
			if (oReflector != null) 
			{
				_reflector = (ReflectorLib.Reflector)oReflector; 
				// Subscribes to the all-messages type, so every message passed through the
				// reflector is logged.
				_reflector.Subscribe(this, "MSGTYPE_ALL"); 
			}
		}

		public override void OnReflectMsg(string msgType, string msg)
		{
			// Each entry is the type, three spaces, the message text and a newline; reassigning
			// Text rebuilds the whole string every time, so cost grows with the log length.
			textBoxLogg.Text += msgType + "   " ;
			textBoxLogg.Text += msg ;
			textBoxLogg.Text += "\r\n" ;
		}
	}
}
