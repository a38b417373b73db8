/*
 * Collects in one modal dialog what is needed to calculate workspace files. The File and Folder
 * buttons fill the two path boxes through a file picker and a shared folder picker, and the
 * embedded ProjectProperties control holds the project details. The caller shows the dialog and,
 * after OK, reads Input, Output and projectProperties; the dialog itself does not check the paths.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RobotLoad
{
    /// <summary>
    /// Dialog of File / Calculate Folder: the workspace file or folder to calculate, the folder
    /// for the results and the project details that replace the ones in the files.
    /// </summary>
    public class CalculateFolder : Form
    {
        private System.Windows.Forms.Label labelInput;
        private System.Windows.Forms.TextBox textBoxInput;
        private System.Windows.Forms.Button buttonInputFile;
        private System.Windows.Forms.Button buttonInputFolder;
        private System.Windows.Forms.Label labelOutput;
        private System.Windows.Forms.TextBox textBoxOutput;
        private System.Windows.Forms.Button buttonOutputFolder;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        public RobotLoadPlugIn.ProjectProperties projectProperties;

        public CalculateFolder()
        {
            // InitializeComponent creates projectProperties, so it has to run before UserInfoOnly
            // is set on it.
            this.InitializeComponent();
            // only name, engineer, telephone, email and remarks are asked for
            this.projectProperties.UserInfoOnly = true;
        }

        /// <summary>
        /// Workspace file or folder with workspace files
        /// </summary>
        public String Input
        {
            get { return this.textBoxInput.Text; }
        }

        /// <summary>
        /// Folder for the results, empty for the default
        /// </summary>
        public String Output
        {
            get { return this.textBoxOutput.Text; }
        }

        private void buttonInputFile_Click(object sender, EventArgs e)
        {
            if (this.openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                this.textBoxInput.Text = this.openFileDialog.FileName;
            }
        }

        private void buttonInputFolder_Click(object sender, EventArgs e)
        {
            // One FolderBrowserDialog serves both path boxes, so its start path is taken from the
            // box being edited each time; Cancel leaves the box unchanged.
            this.folderBrowserDialog.SelectedPath = this.textBoxInput.Text;
            if (this.folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                this.textBoxInput.Text = this.folderBrowserDialog.SelectedPath;
            }
        }

        private void buttonOutputFolder_Click(object sender, EventArgs e)
        {
            this.folderBrowserDialog.SelectedPath = this.textBoxOutput.Text;
            if (this.folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                this.textBoxOutput.Text = this.folderBrowserDialog.SelectedPath;
            }
        }

        #region Windows Forms Designer generated code
        /// <summary>
        /// OK and Cancel carry their own DialogResult and are the AcceptButton and CancelButton, so
        /// a click, Enter or Esc closes the dialog with that result without any handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelInput = new System.Windows.Forms.Label();
            this.textBoxInput = new System.Windows.Forms.TextBox();
            this.buttonInputFile = new System.Windows.Forms.Button();
            this.buttonInputFolder = new System.Windows.Forms.Button();
            this.labelOutput = new System.Windows.Forms.Label();
            this.textBoxOutput = new System.Windows.Forms.TextBox();
            this.buttonOutputFolder = new System.Windows.Forms.Button();
            this.projectProperties = new RobotLoadPlugIn.ProjectProperties();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // labelInput
            // 
            this.labelInput.Location = new System.Drawing.Point(8, 8);
            this.labelInput.Name = "labelInput";
            this.labelInput.Size = new System.Drawing.Size(240, 16);
            this.labelInput.Text = "Input (workspace file or folder)";
            // 
            // textBoxInput
            // 
            this.textBoxInput.Location = new System.Drawing.Point(8, 26);
            this.textBoxInput.Name = "textBoxInput";
            this.textBoxInput.Size = new System.Drawing.Size(241, 20);
            this.textBoxInput.TabIndex = 0;
            // 
            // buttonInputFile
            // 
            this.buttonInputFile.Location = new System.Drawing.Point(255, 24);
            this.buttonInputFile.Name = "buttonInputFile";
            this.buttonInputFile.Size = new System.Drawing.Size(60, 23);
            this.buttonInputFile.TabIndex = 1;
            this.buttonInputFile.Text = "File...";
            this.buttonInputFile.Click += new System.EventHandler(this.buttonInputFile_Click);
            // 
            // buttonInputFolder
            // 
            this.buttonInputFolder.Location = new System.Drawing.Point(321, 24);
            this.buttonInputFolder.Name = "buttonInputFolder";
            this.buttonInputFolder.Size = new System.Drawing.Size(60, 23);
            this.buttonInputFolder.TabIndex = 2;
            this.buttonInputFolder.Text = "Folder...";
            this.buttonInputFolder.Click += new System.EventHandler(this.buttonInputFolder_Click);
            // 
            // labelOutput
            // 
            this.labelOutput.Location = new System.Drawing.Point(8, 54);
            this.labelOutput.Name = "labelOutput";
            this.labelOutput.Size = new System.Drawing.Size(240, 16);
            this.labelOutput.Text = "Output folder";
            // 
            // textBoxOutput
            // 
            this.textBoxOutput.Location = new System.Drawing.Point(8, 72);
            this.textBoxOutput.Name = "textBoxOutput";
            this.textBoxOutput.Size = new System.Drawing.Size(307, 20);
            this.textBoxOutput.TabIndex = 3;
            // 
            // buttonOutputFolder
            // 
            this.buttonOutputFolder.Location = new System.Drawing.Point(321, 70);
            this.buttonOutputFolder.Name = "buttonOutputFolder";
            this.buttonOutputFolder.Size = new System.Drawing.Size(60, 23);
            this.buttonOutputFolder.TabIndex = 4;
            this.buttonOutputFolder.Text = "Folder...";
            this.buttonOutputFolder.Click += new System.EventHandler(this.buttonOutputFolder_Click);
            // 
            // projectProperties
            // 
            this.projectProperties.Location = new System.Drawing.Point(8, 100);
            this.projectProperties.Name = "projectProperties";
            this.projectProperties.Size = new System.Drawing.Size(373, 272);
            this.projectProperties.TabIndex = 5;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(225, 380);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(306, 380);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "Cancel";
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "All files (*.*)|*.*";
            // 
            // CalculateFolder
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(389, 411);
            this.Controls.Add(this.labelInput);
            this.Controls.Add(this.textBoxInput);
            this.Controls.Add(this.buttonInputFile);
            this.Controls.Add(this.buttonInputFolder);
            this.Controls.Add(this.labelOutput);
            this.Controls.Add(this.textBoxOutput);
            this.Controls.Add(this.buttonOutputFolder);
            this.Controls.Add(this.projectProperties);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CalculateFolder";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Calculate Folder";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
