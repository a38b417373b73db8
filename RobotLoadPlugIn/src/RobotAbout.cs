/*
 * Adds a Help menu to the host's menu strip, opens a user-reference PDF, and shows a borderless
 * About dialog with the program version. The plugin object doubles as a form. Its own instance
 * only builds the menu, which goes out through base.MenuItems. Each About click creates a second
 * RobotAbout, fills it with picture and label controls, and shows it modally. The version shown
 * comes from an MSGTYPE_INIT message, which arrives after SetReflector subscribes the plugin to
 * the reflector.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace RobotLoadPlugIn
{
	/// <summary>
	/// Plugin for adding an item to the menu strip.
	/// </summary>
	public class RobotAbout : PlugInLib.PlugIn {

    #region Plugin Methods
    
    public RobotAbout()
    {
      // The parameterless InitializeComponent only makes this instance a hidden 1x1 borderless
      // form; the About controls are added to a separate instance.
      InitializeComponent();

      //..............Init Main Options Window.................
      _Caption = "&Help";
      _InWindowList = false;  //MDI menu
      _IsToolWindow = false;

      this.AboutMenu = new ToolStripMenuItem();
      this.AboutMenu.Text = this._Caption;
      this.AboutMenu.DropDownItems.AddRange(new ToolStripMenuItem[]
                            {
                              new System.Windows.Forms.ToolStripMenuItem("&Help", null, this.menuHelpRobotLoad_Click),
                              new System.Windows.Forms.ToolStripMenuItem("&About RobotLoad", null, this.menuAboutRobotLoad_Click)
                            });

 
 			// The host reads the menu from base.MenuItems, so both click handlers stay bound to
 			// this instance.
 			base.MenuItems = new ToolStripMenuItem[] { this.AboutMenu };
    }

    #region Event Methods

    private void menuAboutRobotLoad_Click(System.Object sender, System.EventArgs e)
    {
      // A new dialog is built on every click and replaces the previous one in aboutBox. The nested
      // constructor also builds its own unused menu.
      this.aboutBox = new RobotAbout();
      // The version comes from this instance. The dialog's own _version is never set, and a null
      // version prints as "Version: " with nothing after it.
      this.InitializeComponent(this.aboutBox, this._version);

      foreach (Control control in this.aboutBox.Controls)
      {
        // The handler is bound on this instance, so it closes the dialog through this.aboutBox.
        // Only the dialog's direct child controls are hooked.
        control.Click += this.pictureBoxAbout_Click;
      }
      this.aboutBox.ShowDialog();
    }

    private void menuHelpRobotLoad_Click(System.Object sender, System.EventArgs e)
    {
      String dir = System.Reflection.Assembly.GetExecutingAssembly().Location;
      dir = Path.GetDirectoryName(dir);
      // The search looks only in the plugin assembly's own directory.
      String[] files = Directory.GetFiles(dir, "*.pdf");
      if ((files != null) && (files.Length > 0))
      {
        foreach (String file in files)
        {
          // Only the first PDF whose path contains "User Reference" is opened, because of the
          // break below.
          if ((file.Contains("User Reference")) && (File.Exists(file)))
          {
            using (System.Diagnostics.Process shell = new System.Diagnostics.Process())
            {
              shell.StartInfo.FileName = file;
              // The quotes around the path keep a name with spaces, like "User Reference", as one
              // xdg-open argument.
              if (Environment.OSVersion.Platform == PlatformID.Unix)
              {
                // Mono's shell execute does not hand a document to its viewer; xdg-open does.
                shell.StartInfo = new System.Diagnostics.ProcessStartInfo("xdg-open", "\"" + file + "\"") { UseShellExecute = false };
              }
              try
              {
                shell.Start();
              }
              catch (Exception error)
              {
                // A failure to start, such as no registered viewer, is reported with the error
                // text instead of being thrown.
                MessageBox.Show(String.Format(
                                         "{0}\n\nPlease install an pdf-reader to show this file.", error.Message),
                                         String.Format("{0} - Open Pdf-file", "RobotLoad"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk,
                                MessageBoxDefaultButton.Button1);
              }
            }
            break;
          }
        }
      }
    }
    #endregion

    #region Subscriber
    /// <summary>
    /// Set subscribe strings and register for subscribe.
    /// </summary>
    /// <param name="oReflector">
    /// a reference to the Reflector Singleton
    /// </param>
    public override void SetReflector( object oReflector ) {
      // With a null reflector nothing is subscribed, so _version stays null.
      if(oReflector != null) {
        _reflector = (ReflectorLib.Reflector)oReflector;
        _reflector.Subscribe( this, "MSGTYPE_INIT" );
      }
    }

    /// <summary>
    /// Handle a reflected message.
    /// </summary>
    /// <param name="msgType">
    /// the message type
    /// </param>
    /// <param name="msg">
    /// message
    /// </param>
    public override void OnReflectMsg( string msgType, string msg ) {
      // Every message type except MSGTYPE_INIT is ignored.
      switch(  msgType) {
        case "MSGTYPE_INIT":
          this._version = msg;
          break;
      }
    }

    #endregion

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing ) {
      if( disposing ) {
        if(components != null) {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #endregion
    
    #region Component Designer generated code
    /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

    private ToolStripMenuItem AboutMenu;
    /// <summary>
    /// Holds the most recently opened dialog, which pictureBoxAbout_Click closes.
    /// </summary>
    private RobotAbout aboutBox;
    private System.Windows.Forms.Label labelVersion;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label labelCompany;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label1;
    private String _version;
    private PictureBox pictureBoxAbout;

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // RobotAbout
      // 
      this.BackColor = System.Drawing.SystemColors.AppWorkspace;
      this.ClientSize = new System.Drawing.Size(1, 1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "RobotAbout";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "RobotAbout";
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Builds the About layout onto the given form rather than onto this. The picture box is added
    /// last, so it sits behind the labels that overlay it.
    /// </summary>
    private void InitializeComponent(RobotAbout form, String version)
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RobotAbout));
      form.pictureBoxAbout = new System.Windows.Forms.PictureBox();
      form.labelVersion = new System.Windows.Forms.Label();
      form.label2 = new System.Windows.Forms.Label();
      form.labelCompany = new System.Windows.Forms.Label();
      form.label3 = new System.Windows.Forms.Label();
      form.label1 = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(form.pictureBoxAbout)).BeginInit();
      form.SuspendLayout();
      // 
      // pictureBoxAbout
      // 
      form.pictureBoxAbout.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxAbout.Image")));
      form.pictureBoxAbout.Location = new System.Drawing.Point(5, 5);
      form.pictureBoxAbout.Name = "pictureBoxAbout";
      form.pictureBoxAbout.Size = new System.Drawing.Size(413, 314);
      form.pictureBoxAbout.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      form.pictureBoxAbout.TabIndex = 0;
      form.pictureBoxAbout.TabStop = false;
      // 
      // labelVersion
      // 
      form.labelVersion.AutoSize = true;
      form.labelVersion.BackColor = System.Drawing.Color.Tomato;
      form.labelVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      form.labelVersion.ForeColor = System.Drawing.Color.White;
      form.labelVersion.Location = new System.Drawing.Point(265, 14);
      form.labelVersion.Name = "labelVersion";
      form.labelVersion.Size = new System.Drawing.Size(89, 16);
      form.labelVersion.TabIndex = 0;
      form.labelVersion.Text = String.Format("Version: {0}", version);
      // 
      // labelCompany
      // 
      form.labelCompany.AutoSize = true;
      form.labelCompany.BackColor = System.Drawing.Color.Tomato;
      form.labelCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      form.labelCompany.ForeColor = System.Drawing.Color.White;
      form.labelCompany.Location = new System.Drawing.Point(265, 35);
      form.labelCompany.Name = "labelCompany";
      form.labelCompany.Size = new System.Drawing.Size(104, 16);
      form.labelCompany.TabIndex = 1;
      form.labelCompany.Text = "DRAVEVIO Robotics";
      // 
      // label1
      // 
      form.label1.BackColor = System.Drawing.SystemColors.Window;
      form.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      form.label1.Location = new System.Drawing.Point(21, 58);
      form.label1.Name = "label1";
      form.label1.Size = new System.Drawing.Size(390, 32);
      form.label1.TabIndex = 2;
      form.label1.Text = resources.GetString("label1.Text");
      // 
      // label2
      // 
      form.label2.BackColor = System.Drawing.SystemColors.Window;
      form.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      form.label2.Location = new System.Drawing.Point(21, 94);
      form.label2.Name = "label2";
      form.label2.Size = new System.Drawing.Size(390, 162);
      form.label2.TabIndex = 3;
      form.label2.Text = resources.GetString("label2.Text");
      // 
      // label3
      // 
      form.label3.BackColor = System.Drawing.SystemColors.Window;
      form.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      form.label3.Location = new System.Drawing.Point(21, 260);
      form.label3.Name = "label3";
      form.label3.Size = new System.Drawing.Size(390, 56);
      form.label3.TabIndex = 4;
      form.label3.Text = resources.GetString("label3.Text");
      // 
      // RobotAbout
      // 
      form.BackColor = System.Drawing.Color.Black;
      form.ClientSize = new System.Drawing.Size(423, 324);
      form.Controls.Add(form.label3);
      form.Controls.Add(form.label1);
      form.Controls.Add(form.label2);
      form.Controls.Add(form.labelCompany);
      form.Controls.Add(form.labelVersion);
      form.Controls.Add(form.pictureBoxAbout);
      form.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      form.Name = "RobotAbout";
      form.ShowIcon = false;
      form.ShowInTaskbar = false;
      form.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      form.Text = "RobotAbout";
      ((System.ComponentModel.ISupportInitialize)(form.pictureBoxAbout)).EndInit();
      form.ResumeLayout(false);
      form.PerformLayout();

    }
    #endregion

    private void pictureBoxAbout_Click(object sender, EventArgs e)
    {
      // Clicking any hooked control ends the dialog's ShowDialog call.
      this.aboutBox.Close();
    }
	}
}
