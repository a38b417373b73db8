/*
 * Shows one of six coordinate-system pictures, chosen by a digit string in a reflector message.
 * The constructor stacks all six picture boxes at the origin. Each show or help message first
 * hides every picture and then makes visible the one matching "0" to "5". The help message also
 * shows the form, while the show message only swaps the picture. Close and several selection
 * messages hide the form, and a user close hides it instead of disposing it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using PlugInLib;

namespace RobotLoadPlugIn
{
	/// <summary>
	/// Summary description for RobotCoordHelp.
	/// </summary>
	public class RobotCoordHelp : PlugInLib.PlugIn
	{							
		private const string seperator = ",";		
				
		private System.Windows.Forms.PictureBox pictureBoxPayload;
		private System.Windows.Forms.PictureBox pictureBoxFrame;
		private System.Windows.Forms.PictureBox pictureBoxUpperArm;
		private System.Windows.Forms.PictureBox pictureBoxLowerArm;
		private System.Windows.Forms.PictureBox pictureBoxTool;
		private System.Windows.Forms.PictureBox pictureBoxTube;
		

		public RobotCoordHelp()
		{
			InitializeComponent();			            
            this.Text = "Coordinate Systems for Load Types";
		    _Caption = "&Coordinate Systems for Load Types";
            _InWindowList = false;
			_IsVisible = false;
			_IsToolWindow = false;            

			// The designer gives the pictures staggered positions. Moving all of them to (0,0)
			// overlaps them exactly, so only their visibility decides which one is seen.
			this.pictureBoxTool.Location = new Point(0,0);
			this.pictureBoxPayload.Location = new Point(0,0);
			this.pictureBoxFrame.Location = new Point(0,0);
			this.pictureBoxUpperArm.Location = new Point(0,0);
			this.pictureBoxLowerArm.Location = new Point(0,0);			
			this.pictureBoxTube.Location = new Point(0,0);
			// The size fits the 432x240 pictures.
			this.Size = new Size(432,250);			
		}

		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RobotLoadPlugIn.RobotCoordHelp));
			this.pictureBoxPayload = new System.Windows.Forms.PictureBox();
			this.pictureBoxFrame = new System.Windows.Forms.PictureBox();
			this.pictureBoxUpperArm = new System.Windows.Forms.PictureBox();
			this.pictureBoxLowerArm = new System.Windows.Forms.PictureBox();
			this.pictureBoxTube = new System.Windows.Forms.PictureBox();
			this.pictureBoxTool = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxPayload)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxFrame)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxUpperArm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLowerArm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxTube)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxTool)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBoxPayload
			// 
			this.pictureBoxPayload.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxPayload.Image")));
			this.pictureBoxPayload.Location = new System.Drawing.Point(0, 0);
			this.pictureBoxPayload.Name = "pictureBoxPayload";
			this.pictureBoxPayload.Size = new System.Drawing.Size(432, 240);
			this.pictureBoxPayload.TabIndex = 0;
			this.pictureBoxPayload.TabStop = false;
			// 
			// pictureBoxFrame
			// 
			this.pictureBoxFrame.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxFrame.Image")));
			this.pictureBoxFrame.Location = new System.Drawing.Point(24, 16);
			this.pictureBoxFrame.Name = "pictureBoxFrame";
			this.pictureBoxFrame.Size = new System.Drawing.Size(432, 240);
			this.pictureBoxFrame.TabIndex = 1;
			this.pictureBoxFrame.TabStop = false;
			// 
			// pictureBoxUpperArm
			// 
			this.pictureBoxUpperArm.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxUpperArm.Image")));
			this.pictureBoxUpperArm.Location = new System.Drawing.Point(40, 40);
			this.pictureBoxUpperArm.Name = "pictureBoxUpperArm";
			this.pictureBoxUpperArm.Size = new System.Drawing.Size(432, 240);
			this.pictureBoxUpperArm.TabIndex = 2;
			this.pictureBoxUpperArm.TabStop = false;
			// 
			// pictureBoxLowerArm
			// 
			this.pictureBoxLowerArm.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLowerArm.Image")));
			this.pictureBoxLowerArm.Location = new System.Drawing.Point(72, 72);
			this.pictureBoxLowerArm.Name = "pictureBoxLowerArm";
			this.pictureBoxLowerArm.Size = new System.Drawing.Size(432, 240);
			this.pictureBoxLowerArm.TabIndex = 3;
			this.pictureBoxLowerArm.TabStop = false;
			// 
			// pictureBoxTube
			// 
			this.pictureBoxTube.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxTube.Image")));
			this.pictureBoxTube.Location = new System.Drawing.Point(104, 112);
			this.pictureBoxTube.Name = "pictureBoxTube";
			this.pictureBoxTube.Size = new System.Drawing.Size(432, 240);
			this.pictureBoxTube.TabIndex = 4;
			this.pictureBoxTube.TabStop = false;
			// 
			// pictureBoxTool
			// 
			this.pictureBoxTool.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxTool.Image")));
			this.pictureBoxTool.Location = new System.Drawing.Point(131, 136);
			this.pictureBoxTool.Name = "pictureBoxTool";
			this.pictureBoxTool.Size = new System.Drawing.Size(432, 240);
			this.pictureBoxTool.TabIndex = 5;
			this.pictureBoxTool.TabStop = false;
			// 
			// RobotCoordHelp
			// 
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(562, 370);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.pictureBoxTool,
																		  this.pictureBoxTube,
																		  this.pictureBoxLowerArm,
																		  this.pictureBoxUpperArm,
																		  this.pictureBoxFrame,
																		  this.pictureBoxPayload});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "RobotCoordHelp";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "RobotCoordHelp";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RobotCoordHelp_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxPayload)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxFrame)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxUpperArm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLowerArm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxTube)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxTool)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion		
		
		/// <summary>
		/// MSGTYPE_LOAD and MSGTYPE_LOAD_SELECTED have no case in OnReflectMsg, so they reach the
		/// switch and change nothing.
		/// </summary>
		public override void SetReflector(object oReflector)
		{
			if(oReflector != null)
			{
				_reflector = (ReflectorLib.Reflector)oReflector;				
				_reflector.Subscribe(this,"MSGTYPE_COORDINATESYSTEM_HELP");
				_reflector.Subscribe(this,"MSGTYPE_COORDINATESYSTEM_SHOW");
				_reflector.Subscribe(this,"MSGTYPE_LOAD");															
                _reflector.Subscribe(this,"MSGTYPE_CLOSE");             
                _reflector.Subscribe(this,"MSGTYPE_WORKSPACE_SELECTED");             
                _reflector.Subscribe(this,"MSGTYPE_PROJECT_SELECTED");             
                _reflector.Subscribe(this,"MSGTYPE_LOADCASE_SELECTED");             
                _reflector.Subscribe(this,"MSGTYPE_ROBOT_SELECTED");             
                _reflector.Subscribe(this, "MSGTYPE_LOAD_SELECTED");             
            }
		}
				
		public override void OnReflectMsg(string msgType,string msg)
		{
			char[] arraySeperator = seperator.ToCharArray();

			switch(msgType)
			{				                
                // The mapping is "0" Tool, "1" Payload, "2" Frame, "3" LowerArm, "4" UpperArm, "5"
                // Tube. Any other string leaves all pictures hidden. The form's own visibility is
                // not changed, so a hidden form stays hidden.
                case "MSGTYPE_COORDINATESYSTEM_SHOW":
			        pictureBoxTool.Visible = false;
			        pictureBoxPayload.Visible = false;
                    pictureBoxFrame.Visible = false;
                    pictureBoxUpperArm.Visible = false;
	                pictureBoxLowerArm.Visible = false;
			        pictureBoxTube.Visible = false;

                    if(msg == "0")
			        {
				        pictureBoxTool.Visible = true;
			        }

                    if(msg == "1")
			        {
				        pictureBoxPayload.Visible = true;
			        }

                    if(msg == "2")
			        {
				        pictureBoxFrame.Visible = true;
			        }

                    if(msg == "3")
			        {
				        pictureBoxLowerArm.Visible = true;
			        }

                    if(msg == "4")
			        {
				        pictureBoxUpperArm.Visible = true;
			        }

                    if(msg == "5")
			        {
				        pictureBoxTube.Visible = true;
			        }				    
				break;

                // Uses the same digit mapping as the show case, then makes the form visible.
                case "MSGTYPE_COORDINATESYSTEM_HELP":
                    pictureBoxTool.Visible = false;
			        pictureBoxPayload.Visible = false;
                    pictureBoxFrame.Visible = false;
                    pictureBoxUpperArm.Visible = false;
	                pictureBoxLowerArm.Visible = false;
			        pictureBoxTube.Visible = false;

                    if(msg == "0")
			        {
				        pictureBoxTool.Visible = true;
			        }

		            if(msg == "1")
                    {
	                    pictureBoxPayload.Visible = true;
                    }

                    if( msg == "2")
                    {
                        pictureBoxFrame.Visible = true;
                    }

		            if( msg == "3")
                    {
                        pictureBoxLowerArm.Visible = true;
                    }

		            if( msg == "4")
                    {
                        pictureBoxUpperArm.Visible = true;
                    }

		            if( msg == "5")
                    {
                        pictureBoxTube.Visible = true;
                    }

			        this.Visible = true;													
				break;

                // These messages all hide the form. The picture chosen last stays set and appears
                // again on the next show message.
                case "MSGTYPE_CLOSE":
			        this.Visible = false;
			    break;
	            case "MSGTYPE_WORKSPACE_SELECTED":
			        this.Visible = false;
			    break;
	            case "MSGTYPE_PROJECT_SELECTED":
			        this.Visible = false;
			    break;
	            case "MSGTYPE_ROBOT_SELECTED":
			        this.Visible = false;
			    break;
	            case "MSGTYPE_LOADCASE_SELECTED":
			        this.Visible = false;
			    break;
			}						
		}

        /// <summary>
        /// Cancelling a user close keeps the form alive, so later help messages can show it again.
        /// </summary>
        private void RobotCoordHelp_FormClosing(object sender, FormClosingEventArgs e)
        {
            if(e.CloseReason == CloseReason.UserClosing)
            {
	            this.Hide();
                e.Cancel = true;
            }
        }	                             
	}	
}
