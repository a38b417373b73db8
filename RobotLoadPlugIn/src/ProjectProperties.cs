/*
 * A user control that gathers project details and contact details in text boxes inside a group
 * box, and exposes each one as a string property that reads or writes that box's Text directly, so
 * no value is stored outside the controls. Station, robot serial number and process shop sit in
 * the left panel of a split container, and engineer, telephone and email in the right.
 * UserInfoOnly collapses the left panel so only the contact fields show. The constructor must run
 * InitializeComponent first, because every property dereferences controls it creates.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace RobotLoadPlugIn
{
	/// <summary>
	/// Summary description for ProjectProperties.
	/// </summary>
	public class ProjectProperties : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.SplitContainer splitContainerProjectParts;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label27;
		/// <summary>
		/// Internal rather than private, so other classes in this assembly can reach the boxes
		/// themselves and not just the string properties.
		/// </summary>
		internal System.Windows.Forms.TextBox textBoxRemarks;
		internal System.Windows.Forms.TextBox textBoxProjectName;
		internal System.Windows.Forms.TextBox textBoxProcessShop;
		internal System.Windows.Forms.TextBox textBoxStation;
		internal System.Windows.Forms.TextBox textBoxRobotSerialNumber;
		internal System.Windows.Forms.TextBox textBoxEngineer;
		internal System.Windows.Forms.TextBox textBoxEmail;
		internal System.Windows.Forms.TextBox textBoxTelephone;
		public System.Windows.Forms.GroupBox groupBoxProject;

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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBoxProject = new System.Windows.Forms.GroupBox();
			this.textBoxRemarks = new System.Windows.Forms.TextBox();
			this.label28 = new System.Windows.Forms.Label();
			this.textBoxProjectName = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.splitContainerProjectParts = new System.Windows.Forms.SplitContainer();
			this.textBoxProcessShop = new System.Windows.Forms.TextBox();
			this.textBoxStation = new System.Windows.Forms.TextBox();
			this.textBoxRobotSerialNumber = new System.Windows.Forms.TextBox();
			this.label23 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.textBoxEngineer = new System.Windows.Forms.TextBox();
			this.textBoxEmail = new System.Windows.Forms.TextBox();
			this.textBoxTelephone = new System.Windows.Forms.TextBox();
			this.label25 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.groupBoxProject.SuspendLayout();
			this.splitContainerProjectParts.Panel1.SuspendLayout();
			this.splitContainerProjectParts.Panel2.SuspendLayout();
			this.splitContainerProjectParts.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxProject
			// 
			this.groupBoxProject.Controls.Add(this.textBoxRemarks);
			this.groupBoxProject.Controls.Add(this.label28);
			this.groupBoxProject.Controls.Add(this.textBoxProjectName);
			this.groupBoxProject.Controls.Add(this.label1);
			this.groupBoxProject.Controls.Add(this.splitContainerProjectParts);
			this.groupBoxProject.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxProject.Location = new System.Drawing.Point(0, 0);
			this.groupBoxProject.Name = "groupBoxProject";
			this.groupBoxProject.Size = new System.Drawing.Size(241, 272);
			this.groupBoxProject.TabIndex = 3;
			this.groupBoxProject.TabStop = false;
			this.groupBoxProject.Text = "Project";
			// 
			// textBoxRemarks
			// 
			this.textBoxRemarks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxRemarks.Location = new System.Drawing.Point(6, 205);
			this.textBoxRemarks.Multiline = true;
			this.textBoxRemarks.Name = "textBoxRemarks";
			this.textBoxRemarks.Size = new System.Drawing.Size(227, 61);
			this.textBoxRemarks.TabIndex = 3;
			// 
			// label28
			// 
			this.label28.Location = new System.Drawing.Point(8, 189);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(48, 13);
			this.label28.TabIndex = 2;
			this.label28.Text = "Remarks";
			// 
			// textBoxProjectName
			// 
			this.textBoxProjectName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxProjectName.Location = new System.Drawing.Point(6, 40);
			this.textBoxProjectName.Name = "textBoxProjectName";
			this.textBoxProjectName.Size = new System.Drawing.Size(227, 20);
			this.textBoxProjectName.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Name";
			// 
			// splitContainerProjectParts
			// 
			this.splitContainerProjectParts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.splitContainerProjectParts.Location = new System.Drawing.Point(2, 64);
			this.splitContainerProjectParts.Name = "splitContainerProjectParts";
			// 
			// splitContainerProjectParts.Panel1
			// 
			this.splitContainerProjectParts.Panel1.Controls.Add(this.textBoxProcessShop);
			this.splitContainerProjectParts.Panel1.Controls.Add(this.textBoxStation);
			this.splitContainerProjectParts.Panel1.Controls.Add(this.textBoxRobotSerialNumber);
			this.splitContainerProjectParts.Panel1.Controls.Add(this.label23);
			this.splitContainerProjectParts.Panel1.Controls.Add(this.label29);
			this.splitContainerProjectParts.Panel1.Controls.Add(this.label24);
			// 
			// splitContainerProjectParts.Panel2
			// 
			this.splitContainerProjectParts.Panel2.Controls.Add(this.textBoxEngineer);
			this.splitContainerProjectParts.Panel2.Controls.Add(this.textBoxEmail);
			this.splitContainerProjectParts.Panel2.Controls.Add(this.textBoxTelephone);
			this.splitContainerProjectParts.Panel2.Controls.Add(this.label25);
			this.splitContainerProjectParts.Panel2.Controls.Add(this.label26);
			this.splitContainerProjectParts.Panel2.Controls.Add(this.label27);
			this.splitContainerProjectParts.Size = new System.Drawing.Size(235, 122);
			this.splitContainerProjectParts.SplitterDistance = 113;
			this.splitContainerProjectParts.TabIndex = 2;
			// 
			// textBoxProcessShop
			// 
			this.textBoxProcessShop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxProcessShop.Location = new System.Drawing.Point(4, 98);
			this.textBoxProcessShop.Name = "textBoxProcessShop";
			this.textBoxProcessShop.Size = new System.Drawing.Size(106, 20);
			this.textBoxProcessShop.TabIndex = 12;
			// 
			// textBoxStation
			// 
			this.textBoxStation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxStation.Location = new System.Drawing.Point(4, 16);
			this.textBoxStation.Name = "textBoxStation";
			this.textBoxStation.Size = new System.Drawing.Size(106, 20);
			this.textBoxStation.TabIndex = 4;
			// 
			// textBoxRobotSerialNumber
			// 
			this.textBoxRobotSerialNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxRobotSerialNumber.Location = new System.Drawing.Point(4, 56);
			this.textBoxRobotSerialNumber.Name = "textBoxRobotSerialNumber";
			this.textBoxRobotSerialNumber.Size = new System.Drawing.Size(106, 20);
			this.textBoxRobotSerialNumber.TabIndex = 8;
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point(6, 2);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(48, 16);
			this.label23.TabIndex = 0;
			this.label23.Text = "Station";
			// 
			// label29
			// 
			this.label29.Location = new System.Drawing.Point(6, 82);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(80, 16);
			this.label29.TabIndex = 11;
			this.label29.Text = "Process Shop";
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(5, 42);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(88, 16);
			this.label24.TabIndex = 7;
			this.label24.Text = "Robot ser. num.";
			// 
			// textBoxEngineer
			// 
			this.textBoxEngineer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxEngineer.Location = new System.Drawing.Point(3, 16);
			this.textBoxEngineer.Name = "textBoxEngineer";
			this.textBoxEngineer.Size = new System.Drawing.Size(111, 20);
			this.textBoxEngineer.TabIndex = 6;
			// 
			// textBoxEmail
			// 
			this.textBoxEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxEmail.Location = new System.Drawing.Point(3, 98);
			this.textBoxEmail.Name = "textBoxEmail";
			this.textBoxEmail.Size = new System.Drawing.Size(111, 20);
			this.textBoxEmail.TabIndex = 14;
			// 
			// textBoxTelephone
			// 
			this.textBoxTelephone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxTelephone.Location = new System.Drawing.Point(4, 56);
			this.textBoxTelephone.Name = "textBoxTelephone";
			this.textBoxTelephone.Size = new System.Drawing.Size(111, 20);
			this.textBoxTelephone.TabIndex = 10;
			// 
			// label25
			// 
			this.label25.Location = new System.Drawing.Point(5, 2);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(64, 16);
			this.label25.TabIndex = 5;
			this.label25.Text = "Engineer";
			// 
			// label26
			// 
			this.label26.Location = new System.Drawing.Point(5, 42);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(64, 16);
			this.label26.TabIndex = 9;
			this.label26.Text = "Telephone";
			// 
			// label27
			// 
			this.label27.Location = new System.Drawing.Point(5, 82);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(48, 16);
			this.label27.TabIndex = 13;
			this.label27.Text = "Email";
			// 
			// ProjectProperties
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBoxProject);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "ProjectProperties";
			this.Size = new System.Drawing.Size(241, 272);
			this.groupBoxProject.ResumeLayout(false);
			this.groupBoxProject.PerformLayout();
			this.splitContainerProjectParts.Panel1.ResumeLayout(false);
			this.splitContainerProjectParts.Panel1.PerformLayout();
			this.splitContainerProjectParts.Panel2.ResumeLayout(false);
			this.splitContainerProjectParts.Panel2.PerformLayout();
			this.splitContainerProjectParts.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		public ProjectProperties()
		{
			InitializeComponent();
		}

		/// <summary>
		/// True hides the station, serial number and process shop panel, and the right-hand panel
		/// then takes the full width; reading it reports whether that panel is currently collapsed.
		/// </summary>
		public bool UserInfoOnly
		{
			get{ return splitContainerProjectParts.Panel1Collapsed ;}
			set{ splitContainerProjectParts.Panel1Collapsed = value ; }	
		}

		/// <summary>
		/// Setting this writes to the text box at once; reading it returns whatever the user last
		/// typed there.
		/// </summary>
		public string ProjectName
		{
			get{ return textBoxProjectName.Text ;}
			set{ textBoxProjectName.Text = value ; }	
		}

		public string Station
		{
			get{ return textBoxStation.Text ;}
			set{ textBoxStation.Text = value ; }	
		}

		public string RobotSerialNumber
		{
			get{ return textBoxRobotSerialNumber.Text ;}
			set{ textBoxRobotSerialNumber.Text = value ; }	
		}

		public string ProcessShop
		{
			get{ return textBoxProcessShop.Text ;}
			set{ textBoxProcessShop.Text = value ; }	
		}

		public string Engineer
		{
			get{ return textBoxEngineer.Text ;}
			set{ textBoxEngineer.Text = value ; }	
		}

		public string Telephone
		{
			get{ return textBoxTelephone.Text ;}
			set{ textBoxTelephone.Text = value ; }	
		}

		public string Email
		{
			get{ return textBoxEmail.Text ;}
			set{ textBoxEmail.Text = value ; }	
		}

		public string Remarks
		{
			get{ return textBoxRemarks.Text ;}
			set{ textBoxRemarks.Text = value ; }	
		}
	}
}
