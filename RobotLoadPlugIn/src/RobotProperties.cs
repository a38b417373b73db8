/*
 * Edits an in-memory robot-load workspace XML through one form that holds seven panels; each
 * selection message shows one panel and hides the others. Messages from the reflector carry either
 * the whole document (MSGTYPE_LOAD) or comma-separated indices of a project, load case and load.
 * The matching handler reads that node into the controls and stores the indices. TextChanged
 * handlers only set the shared _textIsChanged flag; Validating handlers then write the controls
 * back into the node at the stored indices, rebroadcast the whole document and reselect the same
 * item, which refills the panel. Load case totals are combined from tool and payload nodes, and a
 * paste panel parses Rapid or MOC.cfg text into load or TCP values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Reflection;
using System.Drawing.Text;
using PlugInLib;
using RobotInterface;
using EllaNex;
using LoadCalc;
using System.Globalization;
using DegreeSlider;
using System.ComponentModel;
using System.Threading;


namespace RobotLoadPlugIn
{
    /// <summary>
    /// Derives from PlugIn, whose _reflector, _Caption and ShowStatus are used here; the form is
    /// both the message subscriber and the editor that writes back to the shared workspace.
    /// </summary>
    public class RobotProperties : PlugIn
    {
        #region Members
        /// <summary>
        /// Pixels of padding on each side of the panel inside the client area; shown panels are
        /// placed at (8,8) to match.
        /// </summary>
        private const int _margin = 8;

        #region Form controls
        /// <summary>
        /// Receives the raw text of every selection message; it is created hidden and nothing here
        /// makes it visible.
        /// </summary>
        private System.Windows.Forms.TextBox textBox1;
        /// <summary>
        /// Custom panel whose properties carry the project attributes and whose text boxes the
        /// constructor wires to the shared edit and commit handlers.
        /// </summary>
        private ProjectProperties groupBoxProject;
        /// <summary>
        /// Holds the Calculate menu built in the constructor; OnReflectMsg enables it only while a
        /// load case is shown.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem PropertiesMenu;
        #endregion

        /// <summary>
        /// The panel's own copy of the workspace. MSGTYPE_LOAD replaces its content, and every read
        /// and write navigates it from the //workspace node down to the stored indices.
        /// </summary>
        private System.Xml.XmlDocument _XmlDocument;

        #region int _XXXSelected
        /// <summary>
        /// Zero-based positions set from selection messages: the project among all //project nodes,
        /// the load case among that project's loadcase children, and the load among that case's
        /// load children. Every commit and rebroadcast reuses them.
        /// </summary>
        private int _projectSelected;
        private int _loadCaseSelected;
        private int _loadSelected;
        #endregion

        #region Form controls
        private System.Windows.Forms.GroupBox groupBoxLoadCase;
        private System.Windows.Forms.TextBox textBoxLoadCaseName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBoxLoad;

        private System.Windows.Forms.Label label4;
        /// <summary>
        /// NumberTextBox exposes both Text and a numeric Value; the load commit stores Text and
        /// checks ExpressionOk before writing.
        /// </summary>
        private NumberTextBox textBoxMass;
        private System.Windows.Forms.TextBox textBoxLoadName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private NumberTextBox textBoxCgy;
        private NumberTextBox textBoxCgx;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private NumberTextBox textBoxCgz;
        private System.Windows.Forms.Label labelJz;
        private System.Windows.Forms.Label labelJy;
        private System.Windows.Forms.Label labelJx;
        private NumberTextBox textBoxJz;
        private NumberTextBox textBoxJy;
        private NumberTextBox textBoxJx;
        private System.Windows.Forms.ComboBox comboBoxType;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox groupBoxRobot;
        private System.Windows.Forms.TextBox textBoxRobotName;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button buttonRobotBrowse;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        /// <summary>
        /// Read-only totals for the selected load case, written only by CalcLoadData.
        /// </summary>
        private NumberTextBox textBoxJzPT;
        private NumberTextBox textBoxJyPT;
        private NumberTextBox textBoxJxPT;
        private NumberTextBox textBoxCgzPT;
        private NumberTextBox textBoxCgxPT;
        private NumberTextBox textBoxMassPT;
        private NumberTextBox textBoxCgyPT;
        private Label labelWristDown;
        /// <summary>
        /// Wrist-down angle, exchanged as text through SetValue and GetValue and stored in the
        /// loadcase wristdown attribute; its PropertyChanged event goes to DegreesChanged.
        /// </summary>
        private DegreeSlider.DegreeSlider degSlider;
        private CheckBox checkBoxWristdown;
        private Label labelDegrees;
        private PictureBox pictureBoxHelpTypeOfLoad;
        private Label label30;
        private Label label31;
        private Label label32;
        private Label label33;
        private Label labelJzUnit;
        private Label labelJyUnit;
        private Label labelJxUnit;
        private Label label37;
        private Label label38;
        private Label label39;
        private Label label40;
        private Label label41;
        private Label label42;
        private Label label43;
        #endregion

        #region Private members
        /// <summary>
        /// One dirty flag shared by every panel: the TextChanged-type handlers set it, and each
        /// Validating handler writes only when it is set and then clears it.
        /// </summary>
        private Boolean _textIsChanged;
        /// <summary>
        /// TabIndex of the load control last committed; the load reselect adds one and focuses the
        /// control with that TabIndex.
        /// </summary>
        private int _tabIndex;
        /// <summary>
        /// Same as _tabIndex but for the TCP panel, set in TCPDataChanged_Validating.
        /// </summary>
        private int _tabIndexTCP;
        private Button buttonTCP;
        private GroupBox groupBoxTCP;
        private Label label45;
        private Label label46;
        private Label label47;
        private Label label50;
        private NumberTextBox textBoxTCPq4;
        private Label label51;
        private NumberTextBox textBoxTCPq3;
        private NumberTextBox textBoxTCPq2;
        private Label label52;
        private Label label53;
        private NumberTextBox textBoxTCPz;
        private Label label54;
        private NumberTextBox textBoxTCPy;
        private NumberTextBox textBoxTCPx;
        private Label label55;
        private Button buttonTCPClose;
        private NumberTextBox textBoxTCPq1;
        private Label label3;
        private GroupBox groupBoxTextData;
        private Button buttonTextDataClose;
        private TextBox textBoxTextData;
        private Label label61;
        private Button buttonGetLoad;
        private Button buttonGetTCP;
        private Label labelTextDataFrom;
        private Label label64;
        private Label labelTextDataGet;
        private Label label62;
        private TextBox textBoxTextData3;
        private TextBox textBoxTextData2;
        private TextBox textBoxTextData1;
        private Label labelTextData3;
        private Label labelTextData2;
        private Label labelTextData1;
        /// <summary>
        /// Current conversion mode of the paste panel, parsed from the
        /// MSGTYPE_DATAFROMTEXT_SELECTED text; it picks the parser, the preview labels and the
        /// panel that the return button reselects.
        /// </summary>
        private GetDataFromText _getDataFromText;
        private ToolTip toolTip;
        private System.ComponentModel.IContainer components;
        private Button buttonPaste;
        private Button buttonCopy;
        private TabControl tabControlTCPOrientation;
        private TabPage tabPageQuaternion;
        private TabPage tabPageEulerAngles;
        private Label label9;
        private Label label10;
        private NumberTextBox textBoxTCPeY;
        private NumberTextBox textBoxTCPeZ;
        private NumberTextBox textBoxTCPeX;
        private Label label11;
        private Label labelEzUnit;
        private Label labelExUnit;
        private Label labelEyUnit;
        private ErrorProvider errorProvider;
        /// <summary>
        /// True while LoadCaseSelected loads the wrist-down controls from XML, so that their change
        /// handlers do nothing.
        /// </summary>
        private bool _isInitializing;
        private GroupBox groupBoxWorkspace;
        private NumberTextBox textBoxWarningLimit;
        private Label labelWarningLimit;
        private CheckBox checkBoxPayloadsInWristCoords;
        /// <summary>
        /// Member names travel as message text and are read back with Enum.Parse, so renaming one
        /// changes what the buttons send and what GetDataFromTextSelected accepts.
        /// </summary>
        private enum GetDataFromText
        {
            LoadFromLoadData,
            LoadFromToolData,
            LoadFromArmLoad,
            TCPFromToolData
        }
        #endregion
        #endregion

        #region Constructor

        /// <summary>
        /// Builds the designer controls, sizes every panel like the project panel, creates the
        /// Calculate menu and hooks the project and slider events; no document exists until
        /// MSGTYPE_LOAD arrives.
        /// </summary>
        public RobotProperties()
        {
            // Must run first, since every line below touches controls it creates.
            InitializeComponent();

            // Every panel gets the project panel's size, and the client area adds the margin on
            // each side: 241 x 272 becomes 257 x 288.
            Size materialSize = this.groupBoxProject.Size;
            ClientSize = new System.Drawing.Size(materialSize.Width + _margin + _margin, materialSize.Height + _margin + _margin);

            // Empty until MSGTYPE_LOAD fills it; a selection message before that finds no
            // //workspace node and throws.
            _XmlDocument = new XmlDocument();
            // With no resolver, external entities and DTDs referenced by a loaded workspace are
            // not fetched.
            _XmlDocument.XmlResolver = null;

            this.Text = "Properties";
            // _Caption is a field of the PlugIn base and is set separately from the window title
            // above.
            this._Caption = "&Properties";

            // All panels share one size because whichever panel is shown is moved to (8,8) in the
            // same client area.
            this.groupBoxLoad.Size = materialSize;
            groupBoxLoadCase.Size = materialSize;
            groupBoxRobot.Size = materialSize;
            groupBoxTCP.Size = materialSize;
            groupBoxTextData.Size = materialSize;
            groupBoxWorkspace.Size = materialSize;

            // Set AnchorStyle.
            groupBoxLoadCase.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // Anchoring on all four sides lets each panel stretch with the form.
            groupBoxLoad.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            groupBoxProject.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            groupBoxRobot.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            groupBoxTCP.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            groupBoxTextData.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            groupBoxWorkspace.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            // The menu is created here rather than in the designer, and its single entry runs
            // menuCalc_Click.
            PropertiesMenu = new ToolStripMenuItem();
            PropertiesMenu.Text = "&Calculate";
            this.PropertiesMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                new ToolStripMenuItem("&Run Calculation", null,
                    new System.EventHandler(this.menuCalc_Click)) });

            // The project panel starts hidden like the others; a selection message decides which
            // panel shows.
            groupBoxProject.Visible = false;

            // No edit is pending before the first selection arrives.
            _textIsChanged = false;

            // Subscribe to event, when Degrees are changed in DegreeSlider
            degSlider.PropertyChanged += new DegreeSlider.PropertyChangedEventHandler(DegreesChanged);

            // The project details are joined like the load editors: an edit marks the text changed,
            // and leaving the box stores it.
            foreach (TextBox textBox in new TextBox[] { groupBoxProject.textBoxProjectName, groupBoxProject.textBoxStation, groupBoxProject.textBoxRobotSerialNumber,
                groupBoxProject.textBoxProcessShop, groupBoxProject.textBoxEngineer, groupBoxProject.textBoxTelephone, groupBoxProject.textBoxEmail, groupBoxProject.textBoxRemarks })
            {
                textBox.TextChanged += new System.EventHandler(this.textBoxLoadName_TextChanged);
                textBox.Validating += new System.ComponentModel.CancelEventHandler(this.ProjectDataChanged_Validating);
            }
        }
        #endregion

        #region Void DegreesChanged
        /// <summary>
        /// Void DegreesChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DegreesChanged(object sender, EventArgs e)
        {
            // LoadCaseSelected sets the slider itself, and that must not count as a user edit or
            // write back a half-filled load case.
            if (_isInitializing)
                return;

            _textIsChanged = true;

            // A slider change is committed straight away, since the slider has no Validating event
            // of its own.
            LoadCaseDataChanged_Validating(null, null);
        }
        #endregion

        #region Form Control methods

        #region Void menuCalc_Click
        /// <summary>
        /// Void menuCalc_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuCalc_Click(System.Object sender, System.EventArgs e)
        {
            // This only shows a status text; the menu is enabled only while a load case is
            // selected.
            base.ShowStatus("Calculating...");
        }

        #endregion
        #endregion

        #region InitializeComponent
        #region InitializeComponent
        /// <summary>
        /// Designer layout for all seven panels. Besides positions, it ties each editable box to
        /// its commit: load fields and the type combo to LoadDataChanged_Validating, TCP fields to
        /// TCPDataChanged_Validating, the case name to LoadCaseDataChanged_Validating, and the
        /// paste box to TextDataChanged_Validating.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RobotProperties));
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.checkBoxPayloadsInWristCoords = new System.Windows.Forms.CheckBox();
            this.groupBoxTextData = new System.Windows.Forms.GroupBox();
            this.buttonPaste = new System.Windows.Forms.Button();
            this.buttonCopy = new System.Windows.Forms.Button();
            this.textBoxTextData3 = new System.Windows.Forms.TextBox();
            this.textBoxTextData2 = new System.Windows.Forms.TextBox();
            this.textBoxTextData1 = new System.Windows.Forms.TextBox();
            this.buttonTextDataClose = new System.Windows.Forms.Button();
            this.textBoxTextData = new System.Windows.Forms.TextBox();
            this.labelTextDataFrom = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.labelTextDataGet = new System.Windows.Forms.Label();
            this.labelTextData3 = new System.Windows.Forms.Label();
            this.labelTextData2 = new System.Windows.Forms.Label();
            this.labelTextData1 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.groupBoxTCP = new System.Windows.Forms.GroupBox();
            this.tabControlTCPOrientation = new System.Windows.Forms.TabControl();
            this.tabPageQuaternion = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.tabPageEulerAngles = new System.Windows.Forms.TabPage();
            this.labelExUnit = new System.Windows.Forms.Label();
            this.labelEyUnit = new System.Windows.Forms.Label();
            this.labelEzUnit = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.buttonGetTCP = new System.Windows.Forms.Button();
            this.buttonTCPClose = new System.Windows.Forms.Button();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.groupBoxLoad = new System.Windows.Forms.GroupBox();
            this.buttonGetLoad = new System.Windows.Forms.Button();
            this.buttonTCP = new System.Windows.Forms.Button();
            this.labelJxUnit = new System.Windows.Forms.Label();
            this.labelJyUnit = new System.Windows.Forms.Label();
            this.labelJzUnit = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.labelJz = new System.Windows.Forms.Label();
            this.labelJy = new System.Windows.Forms.Label();
            this.labelJx = new System.Windows.Forms.Label();
            this.comboBoxType = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxLoadName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBoxRobot = new System.Windows.Forms.GroupBox();
            this.buttonRobotBrowse = new System.Windows.Forms.Button();
            this.textBoxRobotName = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.groupBoxLoadCase = new System.Windows.Forms.GroupBox();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.labelDegrees = new System.Windows.Forms.Label();
            this.checkBoxWristdown = new System.Windows.Forms.CheckBox();
            this.labelWristDown = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.textBoxLoadCaseName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.degSlider = new DegreeSlider.DegreeSlider();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.groupBoxProject = new RobotLoadPlugIn.ProjectProperties();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxWorkspace = new System.Windows.Forms.GroupBox();
            this.labelWarningLimit = new System.Windows.Forms.Label();
            this.pictureBoxHelpTypeOfLoad = new System.Windows.Forms.PictureBox();
            this.textBoxWarningLimit = new EllaNex.NumberTextBox();
            this.textBoxTCPq2 = new EllaNex.NumberTextBox();
            this.textBoxTCPq1 = new EllaNex.NumberTextBox();
            this.textBoxTCPq3 = new EllaNex.NumberTextBox();
            this.textBoxTCPq4 = new EllaNex.NumberTextBox();
            this.textBoxTCPeY = new EllaNex.NumberTextBox();
            this.textBoxTCPeZ = new EllaNex.NumberTextBox();
            this.textBoxTCPeX = new EllaNex.NumberTextBox();
            this.textBoxTCPz = new EllaNex.NumberTextBox();
            this.textBoxTCPy = new EllaNex.NumberTextBox();
            this.textBoxTCPx = new EllaNex.NumberTextBox();
            this.textBoxJz = new EllaNex.NumberTextBox();
            this.textBoxJy = new EllaNex.NumberTextBox();
            this.textBoxJx = new EllaNex.NumberTextBox();
            this.textBoxCgz = new EllaNex.NumberTextBox();
            this.textBoxCgy = new EllaNex.NumberTextBox();
            this.textBoxCgx = new EllaNex.NumberTextBox();
            this.textBoxMass = new EllaNex.NumberTextBox();
            this.textBoxJzPT = new EllaNex.NumberTextBox();
            this.textBoxJyPT = new EllaNex.NumberTextBox();
            this.textBoxJxPT = new EllaNex.NumberTextBox();
            this.textBoxCgzPT = new EllaNex.NumberTextBox();
            this.textBoxCgyPT = new EllaNex.NumberTextBox();
            this.textBoxCgxPT = new EllaNex.NumberTextBox();
            this.textBoxMassPT = new EllaNex.NumberTextBox();
            this.groupBoxTextData.SuspendLayout();
            this.groupBoxTCP.SuspendLayout();
            this.tabControlTCPOrientation.SuspendLayout();
            this.tabPageQuaternion.SuspendLayout();
            this.tabPageEulerAngles.SuspendLayout();
            this.groupBoxLoad.SuspendLayout();
            this.groupBoxRobot.SuspendLayout();
            this.groupBoxLoadCase.SuspendLayout();
            this.groupBoxProject.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxWorkspace.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelpTypeOfLoad)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxPayloadsInWristCoords
            // 
            this.checkBoxPayloadsInWristCoords.AutoSize = true;
            this.checkBoxPayloadsInWristCoords.Location = new System.Drawing.Point(9, 76);
            this.checkBoxPayloadsInWristCoords.Name = "checkBoxPayloadsInWristCoords";
            this.checkBoxPayloadsInWristCoords.Size = new System.Drawing.Size(135, 17);
            this.checkBoxPayloadsInWristCoords.TabIndex = 2;
            this.checkBoxPayloadsInWristCoords.Text = "PayloadsInWristCoords";
            this.toolTip.SetToolTip(this.checkBoxPayloadsInWristCoords, "If payloads shoul be relative wrist, \r\nelse payloads will be added relative \r\nto the TCP.");
            this.checkBoxPayloadsInWristCoords.UseVisualStyleBackColor = true;
            this.checkBoxPayloadsInWristCoords.CheckedChanged += new System.EventHandler(this.checkBoxPayloadsInWristCoords_CheckedChanged);
            // 
            // groupBoxTextData
            // 
            this.groupBoxTextData.Controls.Add(this.buttonPaste);
            this.groupBoxTextData.Controls.Add(this.buttonCopy);
            this.groupBoxTextData.Controls.Add(this.textBoxTextData3);
            this.groupBoxTextData.Controls.Add(this.textBoxTextData2);
            this.groupBoxTextData.Controls.Add(this.textBoxTextData1);
            this.groupBoxTextData.Controls.Add(this.buttonTextDataClose);
            this.groupBoxTextData.Controls.Add(this.textBoxTextData);
            this.groupBoxTextData.Controls.Add(this.labelTextDataFrom);
            this.groupBoxTextData.Controls.Add(this.label64);
            this.groupBoxTextData.Controls.Add(this.labelTextDataGet);
            this.groupBoxTextData.Controls.Add(this.labelTextData3);
            this.groupBoxTextData.Controls.Add(this.labelTextData2);
            this.groupBoxTextData.Controls.Add(this.labelTextData1);
            this.groupBoxTextData.Controls.Add(this.label62);
            this.groupBoxTextData.Controls.Add(this.label61);
            this.groupBoxTextData.Location = new System.Drawing.Point(452, 290);
            this.groupBoxTextData.Name = "groupBoxTextData";
            this.groupBoxTextData.Size = new System.Drawing.Size(216, 272);
            this.groupBoxTextData.TabIndex = 5;
            this.groupBoxTextData.TabStop = false;
            this.groupBoxTextData.Text = "Get data from text";
            this.groupBoxTextData.Visible = false;
            // 
            // buttonPaste
            // 
            this.buttonPaste.Location = new System.Drawing.Point(120, 12);
            this.buttonPaste.Name = "buttonPaste";
            this.buttonPaste.Size = new System.Drawing.Size(88, 23);
            this.buttonPaste.TabIndex = 0;
            this.buttonPaste.Text = "Paste text";
            this.buttonPaste.Click += new System.EventHandler(this.buttonPaste_Click);
            // 
            // buttonCopy
            // 
            this.buttonCopy.Location = new System.Drawing.Point(120, 37);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new System.Drawing.Size(88, 23);
            this.buttonCopy.TabIndex = 1;
            this.buttonCopy.Text = "Copy text";
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // textBoxTextData3
            // 
            this.textBoxTextData3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxTextData3.Location = new System.Drawing.Point(6, 200);
            this.textBoxTextData3.Name = "textBoxTextData3";
            this.textBoxTextData3.ReadOnly = true;
            this.textBoxTextData3.Size = new System.Drawing.Size(202, 20);
            this.textBoxTextData3.TabIndex = 12;
            this.textBoxTextData3.Visible = false;
            // 
            // textBoxTextData2
            // 
            this.textBoxTextData2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxTextData2.Location = new System.Drawing.Point(6, 160);
            this.textBoxTextData2.Name = "textBoxTextData2";
            this.textBoxTextData2.ReadOnly = true;
            this.textBoxTextData2.Size = new System.Drawing.Size(202, 20);
            this.textBoxTextData2.TabIndex = 10;
            this.textBoxTextData2.Visible = false;
            // 
            // textBoxTextData1
            // 
            this.textBoxTextData1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxTextData1.Location = new System.Drawing.Point(6, 120);
            this.textBoxTextData1.Name = "textBoxTextData1";
            this.textBoxTextData1.ReadOnly = true;
            this.textBoxTextData1.Size = new System.Drawing.Size(202, 20);
            this.textBoxTextData1.TabIndex = 8;
            this.textBoxTextData1.Visible = false;
            // 
            // buttonTextDataClose
            // 
            this.buttonTextDataClose.Location = new System.Drawing.Point(16, 237);
            this.buttonTextDataClose.Name = "buttonTextDataClose";
            this.buttonTextDataClose.Size = new System.Drawing.Size(88, 23);
            this.buttonTextDataClose.TabIndex = 3;
            this.buttonTextDataClose.Text = "Load";
            this.buttonTextDataClose.Click += new System.EventHandler(this.buttonTextDataClose_Click);
            // 
            // textBoxTextData
            // 
            this.textBoxTextData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxTextData.Location = new System.Drawing.Point(6, 80);
            this.textBoxTextData.Name = "textBoxTextData";
            this.textBoxTextData.Size = new System.Drawing.Size(202, 20);
            this.textBoxTextData.TabIndex = 2;
            this.textBoxTextData.TextChanged += new System.EventHandler(this.textBoxTextData_TextChanged);
            this.textBoxTextData.Validating += new System.ComponentModel.CancelEventHandler(this.TextDataChanged_Validating);
            // 
            // labelTextDataFrom
            // 
            this.labelTextDataFrom.Location = new System.Drawing.Point(40, 38);
            this.labelTextDataFrom.Name = "labelTextDataFrom";
            this.labelTextDataFrom.Size = new System.Drawing.Size(116, 16);
            this.labelTextDataFrom.TabIndex = 3;
            this.labelTextDataFrom.Text = "loaddata";
            // 
            // label64
            // 
            this.label64.Location = new System.Drawing.Point(8, 38);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(36, 16);
            this.label64.TabIndex = 2;
            this.label64.Text = "From:";
            // 
            // labelTextDataGet
            // 
            this.labelTextDataGet.Location = new System.Drawing.Point(40, 22);
            this.labelTextDataGet.Name = "labelTextDataGet";
            this.labelTextDataGet.Size = new System.Drawing.Size(116, 16);
            this.labelTextDataGet.TabIndex = 1;
            this.labelTextDataGet.Text = "load";
            // 
            // labelTextData3
            // 
            this.labelTextData3.Location = new System.Drawing.Point(8, 184);
            this.labelTextData3.Name = "labelTextData3";
            this.labelTextData3.Size = new System.Drawing.Size(40, 16);
            this.labelTextData3.TabIndex = 11;
            this.labelTextData3.Text = "title3";
            this.labelTextData3.Visible = false;
            // 
            // labelTextData2
            // 
            this.labelTextData2.Location = new System.Drawing.Point(8, 144);
            this.labelTextData2.Name = "labelTextData2";
            this.labelTextData2.Size = new System.Drawing.Size(40, 16);
            this.labelTextData2.TabIndex = 9;
            this.labelTextData2.Text = "title2";
            this.labelTextData2.Visible = false;
            // 
            // labelTextData1
            // 
            this.labelTextData1.Location = new System.Drawing.Point(8, 104);
            this.labelTextData1.Name = "labelTextData1";
            this.labelTextData1.Size = new System.Drawing.Size(40, 16);
            this.labelTextData1.TabIndex = 7;
            this.labelTextData1.Text = "title1";
            this.labelTextData1.Visible = false;
            // 
            // label62
            // 
            this.label62.Location = new System.Drawing.Point(8, 22);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(36, 16);
            this.label62.TabIndex = 0;
            this.label62.Text = "Get:";
            // 
            // label61
            // 
            this.label61.Location = new System.Drawing.Point(8, 64);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(200, 13);
            this.label61.TabIndex = 5;
            this.label61.Text = "Paste text to convert";
            // 
            // groupBoxTCP
            // 
            this.groupBoxTCP.Controls.Add(this.tabControlTCPOrientation);
            this.groupBoxTCP.Controls.Add(this.buttonGetTCP);
            this.groupBoxTCP.Controls.Add(this.buttonTCPClose);
            this.groupBoxTCP.Controls.Add(this.label45);
            this.groupBoxTCP.Controls.Add(this.label46);
            this.groupBoxTCP.Controls.Add(this.label47);
            this.groupBoxTCP.Controls.Add(this.label53);
            this.groupBoxTCP.Controls.Add(this.textBoxTCPz);
            this.groupBoxTCP.Controls.Add(this.label54);
            this.groupBoxTCP.Controls.Add(this.textBoxTCPy);
            this.groupBoxTCP.Controls.Add(this.textBoxTCPx);
            this.groupBoxTCP.Controls.Add(this.label55);
            this.groupBoxTCP.Location = new System.Drawing.Point(477, 12);
            this.groupBoxTCP.Name = "groupBoxTCP";
            this.groupBoxTCP.Size = new System.Drawing.Size(216, 272);
            this.groupBoxTCP.TabIndex = 4;
            this.groupBoxTCP.TabStop = false;
            this.groupBoxTCP.Text = "TCP";
            this.groupBoxTCP.Visible = false;
            // 
            // tabControlTCPOrientation
            // 
            this.tabControlTCPOrientation.Controls.Add(this.tabPageQuaternion);
            this.tabControlTCPOrientation.Controls.Add(this.tabPageEulerAngles);
            this.tabControlTCPOrientation.Location = new System.Drawing.Point(101, 41);
            this.tabControlTCPOrientation.Name = "tabControlTCPOrientation";
            this.tabControlTCPOrientation.SelectedIndex = 0;
            this.tabControlTCPOrientation.Size = new System.Drawing.Size(107, 190);
            this.tabControlTCPOrientation.TabIndex = 10;
            // 
            // tabPageQuaternion
            // 
            this.tabPageQuaternion.Controls.Add(this.label3);
            this.tabPageQuaternion.Controls.Add(this.label52);
            this.tabPageQuaternion.Controls.Add(this.textBoxTCPq2);
            this.tabPageQuaternion.Controls.Add(this.textBoxTCPq1);
            this.tabPageQuaternion.Controls.Add(this.textBoxTCPq3);
            this.tabPageQuaternion.Controls.Add(this.label51);
            this.tabPageQuaternion.Controls.Add(this.label50);
            this.tabPageQuaternion.Controls.Add(this.textBoxTCPq4);
            this.tabPageQuaternion.Location = new System.Drawing.Point(4, 22);
            this.tabPageQuaternion.Name = "tabPageQuaternion";
            this.tabPageQuaternion.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageQuaternion.Size = new System.Drawing.Size(99, 164);
            this.tabPageQuaternion.TabIndex = 0;
            this.tabPageQuaternion.Text = "Quat";
            this.tabPageQuaternion.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(6, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(24, 16);
            this.label3.TabIndex = 0;
            this.label3.Text = "q1";
            // 
            // label52
            // 
            this.label52.Location = new System.Drawing.Point(6, 43);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(24, 16);
            this.label52.TabIndex = 2;
            this.label52.Text = "q2";
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(6, 83);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(24, 16);
            this.label51.TabIndex = 4;
            this.label51.Text = "q3";
            // 
            // label50
            // 
            this.label50.Location = new System.Drawing.Point(6, 123);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(24, 16);
            this.label50.TabIndex = 6;
            this.label50.Text = "q4";
            // 
            // tabPageEulerAngles
            // 
            this.tabPageEulerAngles.Controls.Add(this.labelExUnit);
            this.tabPageEulerAngles.Controls.Add(this.labelEyUnit);
            this.tabPageEulerAngles.Controls.Add(this.labelEzUnit);
            this.tabPageEulerAngles.Controls.Add(this.label9);
            this.tabPageEulerAngles.Controls.Add(this.label10);
            this.tabPageEulerAngles.Controls.Add(this.label11);
            this.tabPageEulerAngles.Controls.Add(this.textBoxTCPeY);
            this.tabPageEulerAngles.Controls.Add(this.textBoxTCPeZ);
            this.tabPageEulerAngles.Controls.Add(this.textBoxTCPeX);
            this.tabPageEulerAngles.Location = new System.Drawing.Point(4, 22);
            this.tabPageEulerAngles.Name = "tabPageEulerAngles";
            this.tabPageEulerAngles.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEulerAngles.Size = new System.Drawing.Size(99, 164);
            this.tabPageEulerAngles.TabIndex = 1;
            this.tabPageEulerAngles.Text = "Euler";
            this.tabPageEulerAngles.UseVisualStyleBackColor = true;
            // 
            // labelExUnit
            // 
            this.labelExUnit.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelExUnit.ForeColor = System.Drawing.Color.Gray;
            this.labelExUnit.Location = new System.Drawing.Point(68, 107);
            this.labelExUnit.Name = "labelExUnit";
            this.labelExUnit.Size = new System.Drawing.Size(25, 12);
            this.labelExUnit.TabIndex = 6;
            this.labelExUnit.Text = "[d]";
            // 
            // labelEyUnit
            // 
            this.labelEyUnit.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelEyUnit.ForeColor = System.Drawing.Color.Gray;
            this.labelEyUnit.Location = new System.Drawing.Point(68, 67);
            this.labelEyUnit.Name = "labelEyUnit";
            this.labelEyUnit.Size = new System.Drawing.Size(25, 12);
            this.labelEyUnit.TabIndex = 6;
            this.labelEyUnit.Text = "[d]";
            // 
            // labelEzUnit
            // 
            this.labelEzUnit.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelEzUnit.ForeColor = System.Drawing.Color.Gray;
            this.labelEzUnit.Location = new System.Drawing.Point(68, 27);
            this.labelEzUnit.Name = "labelEzUnit";
            this.labelEzUnit.Size = new System.Drawing.Size(25, 12);
            this.labelEzUnit.TabIndex = 6;
            this.labelEzUnit.Text = "[d]";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(6, 3);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(24, 16);
            this.label9.TabIndex = 0;
            this.label9.Text = "EZ";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(6, 43);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(24, 16);
            this.label10.TabIndex = 2;
            this.label10.Text = "EY";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(6, 83);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(24, 16);
            this.label11.TabIndex = 4;
            this.label11.Text = "EX";
            // 
            // buttonGetTCP
            // 
            this.buttonGetTCP.Location = new System.Drawing.Point(120, 12);
            this.buttonGetTCP.Name = "buttonGetTCP";
            this.buttonGetTCP.Size = new System.Drawing.Size(88, 23);
            this.buttonGetTCP.TabIndex = 0;
            this.buttonGetTCP.Text = "Rapid";
            this.buttonGetTCP.Click += new System.EventHandler(this.buttonGetTCP_Click);
            // 
            // buttonTCPClose
            // 
            this.buttonTCPClose.Location = new System.Drawing.Point(16, 237);
            this.buttonTCPClose.Name = "buttonTCPClose";
            this.buttonTCPClose.Size = new System.Drawing.Size(88, 23);
            this.buttonTCPClose.TabIndex = 11;
            this.buttonTCPClose.Text = "Load";
            this.buttonTCPClose.Click += new System.EventHandler(this.buttonLoadClose_Click);
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label45.ForeColor = System.Drawing.Color.Gray;
            this.label45.Location = new System.Drawing.Point(64, 168);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(31, 12);
            this.label45.TabIndex = 9;
            this.label45.Text = "[mm]";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label46.ForeColor = System.Drawing.Color.Gray;
            this.label46.Location = new System.Drawing.Point(64, 128);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(31, 12);
            this.label46.TabIndex = 6;
            this.label46.Text = "[mm]";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label47.ForeColor = System.Drawing.Color.Gray;
            this.label47.Location = new System.Drawing.Point(64, 88);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(31, 12);
            this.label47.TabIndex = 3;
            this.label47.Text = "[mm]";
            // 
            // label53
            // 
            this.label53.Location = new System.Drawing.Point(8, 144);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(40, 16);
            this.label53.TabIndex = 7;
            this.label53.Text = "z";
            // 
            // label54
            // 
            this.label54.Location = new System.Drawing.Point(8, 104);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(40, 16);
            this.label54.TabIndex = 4;
            this.label54.Text = "y";
            // 
            // label55
            // 
            this.label55.Location = new System.Drawing.Point(8, 64);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(40, 16);
            this.label55.TabIndex = 1;
            this.label55.Text = "x";
            // 
            // groupBoxLoad
            // 
            this.groupBoxLoad.Controls.Add(this.buttonGetLoad);
            this.groupBoxLoad.Controls.Add(this.buttonTCP);
            this.groupBoxLoad.Controls.Add(this.labelJxUnit);
            this.groupBoxLoad.Controls.Add(this.labelJyUnit);
            this.groupBoxLoad.Controls.Add(this.labelJzUnit);
            this.groupBoxLoad.Controls.Add(this.label33);
            this.groupBoxLoad.Controls.Add(this.label32);
            this.groupBoxLoad.Controls.Add(this.label31);
            this.groupBoxLoad.Controls.Add(this.label30);
            this.groupBoxLoad.Controls.Add(this.pictureBoxHelpTypeOfLoad);
            this.groupBoxLoad.Controls.Add(this.label12);
            this.groupBoxLoad.Controls.Add(this.labelJz);
            this.groupBoxLoad.Controls.Add(this.textBoxJz);
            this.groupBoxLoad.Controls.Add(this.labelJy);
            this.groupBoxLoad.Controls.Add(this.textBoxJy);
            this.groupBoxLoad.Controls.Add(this.textBoxJx);
            this.groupBoxLoad.Controls.Add(this.labelJx);
            this.groupBoxLoad.Controls.Add(this.comboBoxType);
            this.groupBoxLoad.Controls.Add(this.label8);
            this.groupBoxLoad.Controls.Add(this.textBoxCgz);
            this.groupBoxLoad.Controls.Add(this.label6);
            this.groupBoxLoad.Controls.Add(this.textBoxCgy);
            this.groupBoxLoad.Controls.Add(this.textBoxCgx);
            this.groupBoxLoad.Controls.Add(this.label7);
            this.groupBoxLoad.Controls.Add(this.label4);
            this.groupBoxLoad.Controls.Add(this.textBoxMass);
            this.groupBoxLoad.Controls.Add(this.textBoxLoadName);
            this.groupBoxLoad.Controls.Add(this.label5);
            this.groupBoxLoad.Location = new System.Drawing.Point(2, 290);
            this.groupBoxLoad.Name = "groupBoxLoad";
            this.groupBoxLoad.Size = new System.Drawing.Size(216, 272);
            this.groupBoxLoad.TabIndex = 1;
            this.groupBoxLoad.TabStop = false;
            this.groupBoxLoad.Text = "Load";
            this.groupBoxLoad.Visible = false;
            // 
            // buttonGetLoad
            // 
            this.buttonGetLoad.Location = new System.Drawing.Point(120, 12);
            this.buttonGetLoad.Name = "buttonGetLoad";
            this.buttonGetLoad.Size = new System.Drawing.Size(88, 23);
            this.buttonGetLoad.TabIndex = 2;
            this.buttonGetLoad.Text = "Rapid";
            this.buttonGetLoad.Click += new System.EventHandler(this.buttonGetLoad_Click);
            // 
            // buttonTCP
            // 
            this.buttonTCP.Location = new System.Drawing.Point(16, 237);
            this.buttonTCP.Name = "buttonTCP";
            this.buttonTCP.Size = new System.Drawing.Size(88, 23);
            this.buttonTCP.TabIndex = 26;
            this.buttonTCP.Text = "TCP";
            this.buttonTCP.Visible = false;
            this.buttonTCP.Click += new System.EventHandler(this.buttonTCP_Click);
            // 
            // labelJxUnit
            // 
            this.labelJxUnit.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelJxUnit.ForeColor = System.Drawing.Color.Gray;
            this.labelJxUnit.Location = new System.Drawing.Point(168, 128);
            this.labelJxUnit.Name = "labelJxUnit";
            this.labelJxUnit.Size = new System.Drawing.Size(40, 16);
            this.labelJxUnit.TabIndex = 19;
            this.labelJxUnit.Text = "[kgm²]";
            // 
            // labelJyUnit
            // 
            this.labelJyUnit.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelJyUnit.ForeColor = System.Drawing.Color.Gray;
            this.labelJyUnit.Location = new System.Drawing.Point(168, 168);
            this.labelJyUnit.Name = "labelJyUnit";
            this.labelJyUnit.Size = new System.Drawing.Size(40, 16);
            this.labelJyUnit.TabIndex = 22;
            this.labelJyUnit.Text = "[kgm²]";
            // 
            // labelJzUnit
            // 
            this.labelJzUnit.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelJzUnit.ForeColor = System.Drawing.Color.Gray;
            this.labelJzUnit.Location = new System.Drawing.Point(168, 208);
            this.labelJzUnit.Name = "labelJzUnit";
            this.labelJzUnit.Size = new System.Drawing.Size(40, 16);
            this.labelJzUnit.TabIndex = 25;
            this.labelJzUnit.Text = "[kgm²]";
            // 
            // label33
            // 
            this.label33.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label33.ForeColor = System.Drawing.Color.Gray;
            this.label33.Location = new System.Drawing.Point(64, 208);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(40, 16);
            this.label33.TabIndex = 16;
            this.label33.Text = "[mm]";
            // 
            // label32
            // 
            this.label32.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.ForeColor = System.Drawing.Color.Gray;
            this.label32.Location = new System.Drawing.Point(64, 168);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(40, 16);
            this.label32.TabIndex = 13;
            this.label32.Text = "[mm]";
            // 
            // label31
            // 
            this.label31.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.ForeColor = System.Drawing.Color.Gray;
            this.label31.Location = new System.Drawing.Point(64, 128);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(40, 16);
            this.label31.TabIndex = 10;
            this.label31.Text = "[mm]";
            // 
            // label30
            // 
            this.label30.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.ForeColor = System.Drawing.Color.Gray;
            this.label30.Location = new System.Drawing.Point(64, 88);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(40, 16);
            this.label30.TabIndex = 5;
            this.label30.Text = "[kg]";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(112, 64);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(80, 16);
            this.label12.TabIndex = 6;
            this.label12.Text = "Type of Load";
            // 
            // labelJz
            // 
            this.labelJz.Location = new System.Drawing.Point(112, 184);
            this.labelJz.Name = "labelJz";
            this.labelJz.Size = new System.Drawing.Size(24, 16);
            this.labelJz.TabIndex = 23;
            this.labelJz.Text = "Jz";
            // 
            // labelJy
            // 
            this.labelJy.Location = new System.Drawing.Point(112, 144);
            this.labelJy.Name = "labelJy";
            this.labelJy.Size = new System.Drawing.Size(24, 16);
            this.labelJy.TabIndex = 20;
            this.labelJy.Text = "Jy";
            // 
            // labelJx
            // 
            this.labelJx.Location = new System.Drawing.Point(112, 104);
            this.labelJx.Name = "labelJx";
            this.labelJx.Size = new System.Drawing.Size(24, 16);
            this.labelJx.TabIndex = 17;
            this.labelJx.Text = "Jx";
            // 
            // comboBoxType
            // 
            this.comboBoxType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxType.Items.AddRange(new object[] {
            "Tool",
            "Payload",
            "Frame axis1",
            "Lower Arm axis2",
            "Upper Arm axis3",
            "Tube Shaft axis4"});
            this.comboBoxType.Location = new System.Drawing.Point(120, 80);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new System.Drawing.Size(88, 21);
            this.comboBoxType.TabIndex = 7;
            this.comboBoxType.SelectedIndexChanged += new System.EventHandler(this.comboBoxType_SelectedIndexChanged);
            this.comboBoxType.Validating += new System.ComponentModel.CancelEventHandler(this.LoadDataChanged_Validating);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(8, 184);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(40, 16);
            this.label8.TabIndex = 14;
            this.label8.Text = "CoGz";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 144);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(40, 16);
            this.label6.TabIndex = 11;
            this.label6.Text = "CoGy";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 104);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 16);
            this.label7.TabIndex = 8;
            this.label7.Text = "CoGx";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 16);
            this.label4.TabIndex = 3;
            this.label4.Text = "Mass";
            // 
            // textBoxLoadName
            // 
            this.textBoxLoadName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxLoadName.Location = new System.Drawing.Point(16, 40);
            this.textBoxLoadName.Name = "textBoxLoadName";
            this.textBoxLoadName.Size = new System.Drawing.Size(192, 20);
            this.textBoxLoadName.TabIndex = 1;
            this.textBoxLoadName.Text = "textBox2";
            this.textBoxLoadName.TextChanged += new System.EventHandler(this.textBoxLoadName_TextChanged);
            this.textBoxLoadName.Validating += new System.ComponentModel.CancelEventHandler(this.LoadDataChanged_Validating);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 16);
            this.label5.TabIndex = 0;
            this.label5.Text = "Name";
            // 
            // groupBoxRobot
            // 
            this.groupBoxRobot.Controls.Add(this.buttonRobotBrowse);
            this.groupBoxRobot.Controls.Add(this.textBoxRobotName);
            this.groupBoxRobot.Controls.Add(this.label13);
            this.groupBoxRobot.Location = new System.Drawing.Point(230, 290);
            this.groupBoxRobot.Name = "groupBoxRobot";
            this.groupBoxRobot.Size = new System.Drawing.Size(216, 272);
            this.groupBoxRobot.TabIndex = 3;
            this.groupBoxRobot.TabStop = false;
            this.groupBoxRobot.Text = "Robot";
            this.groupBoxRobot.Visible = false;
            // 
            // buttonRobotBrowse
            // 
            this.buttonRobotBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRobotBrowse.AutoSize = true;
            this.buttonRobotBrowse.Location = new System.Drawing.Point(154, 37);
            this.buttonRobotBrowse.Name = "buttonRobotBrowse";
            this.buttonRobotBrowse.Size = new System.Drawing.Size(56, 23);
            this.buttonRobotBrowse.TabIndex = 2;
            this.buttonRobotBrowse.Text = "Browse";
            this.buttonRobotBrowse.Click += new System.EventHandler(this.buttonRobotBrowse_Click);
            // 
            // textBoxRobotName
            // 
            this.textBoxRobotName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxRobotName.Location = new System.Drawing.Point(6, 40);
            this.textBoxRobotName.Name = "textBoxRobotName";
            this.textBoxRobotName.ReadOnly = true;
            this.textBoxRobotName.Size = new System.Drawing.Size(146, 20);
            this.textBoxRobotName.TabIndex = 1;
            this.textBoxRobotName.Text = "textBox2";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(8, 24);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(48, 16);
            this.label13.TabIndex = 0;
            this.label13.Text = "Name";
            // 
            // groupBoxLoadCase
            // 
            this.groupBoxLoadCase.Controls.Add(this.label37);
            this.groupBoxLoadCase.Controls.Add(this.label38);
            this.groupBoxLoadCase.Controls.Add(this.label39);
            this.groupBoxLoadCase.Controls.Add(this.label40);
            this.groupBoxLoadCase.Controls.Add(this.label41);
            this.groupBoxLoadCase.Controls.Add(this.label42);
            this.groupBoxLoadCase.Controls.Add(this.label43);
            this.groupBoxLoadCase.Controls.Add(this.labelDegrees);
            this.groupBoxLoadCase.Controls.Add(this.checkBoxWristdown);
            this.groupBoxLoadCase.Controls.Add(this.labelWristDown);
            this.groupBoxLoadCase.Controls.Add(this.label15);
            this.groupBoxLoadCase.Controls.Add(this.textBoxJzPT);
            this.groupBoxLoadCase.Controls.Add(this.label16);
            this.groupBoxLoadCase.Controls.Add(this.textBoxJyPT);
            this.groupBoxLoadCase.Controls.Add(this.textBoxJxPT);
            this.groupBoxLoadCase.Controls.Add(this.label17);
            this.groupBoxLoadCase.Controls.Add(this.label18);
            this.groupBoxLoadCase.Controls.Add(this.textBoxCgzPT);
            this.groupBoxLoadCase.Controls.Add(this.label19);
            this.groupBoxLoadCase.Controls.Add(this.textBoxCgyPT);
            this.groupBoxLoadCase.Controls.Add(this.textBoxCgxPT);
            this.groupBoxLoadCase.Controls.Add(this.label20);
            this.groupBoxLoadCase.Controls.Add(this.label21);
            this.groupBoxLoadCase.Controls.Add(this.textBoxMassPT);
            this.groupBoxLoadCase.Controls.Add(this.textBoxLoadCaseName);
            this.groupBoxLoadCase.Controls.Add(this.label2);
            this.groupBoxLoadCase.Controls.Add(this.degSlider);
            this.groupBoxLoadCase.Location = new System.Drawing.Point(2, 12);
            this.groupBoxLoadCase.Name = "groupBoxLoadCase";
            this.groupBoxLoadCase.Size = new System.Drawing.Size(216, 272);
            this.groupBoxLoadCase.TabIndex = 0;
            this.groupBoxLoadCase.TabStop = false;
            this.groupBoxLoadCase.Text = "Loadcase";
            this.groupBoxLoadCase.Visible = false;
            // 
            // label37
            // 
            this.label37.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label37.ForeColor = System.Drawing.Color.Gray;
            this.label37.Location = new System.Drawing.Point(168, 128);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(40, 16);
            this.label37.TabIndex = 13;
            this.label37.Text = "[kgm²]";
            // 
            // label38
            // 
            this.label38.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label38.ForeColor = System.Drawing.Color.Gray;
            this.label38.Location = new System.Drawing.Point(168, 168);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(40, 16);
            this.label38.TabIndex = 19;
            this.label38.Text = "[kgm²]";
            // 
            // label39
            // 
            this.label39.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label39.ForeColor = System.Drawing.Color.Gray;
            this.label39.Location = new System.Drawing.Point(168, 208);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(40, 16);
            this.label39.TabIndex = 25;
            this.label39.Text = "[kgm²]";
            // 
            // label40
            // 
            this.label40.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label40.ForeColor = System.Drawing.Color.Gray;
            this.label40.Location = new System.Drawing.Point(64, 208);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(40, 16);
            this.label40.TabIndex = 22;
            this.label40.Text = "[mm]";
            // 
            // label41
            // 
            this.label41.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label41.ForeColor = System.Drawing.Color.Gray;
            this.label41.Location = new System.Drawing.Point(64, 168);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(40, 16);
            this.label41.TabIndex = 16;
            this.label41.Text = "[mm]";
            // 
            // label42
            // 
            this.label42.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label42.ForeColor = System.Drawing.Color.Gray;
            this.label42.Location = new System.Drawing.Point(64, 128);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(40, 16);
            this.label42.TabIndex = 10;
            this.label42.Text = "[mm]";
            // 
            // label43
            // 
            this.label43.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label43.ForeColor = System.Drawing.Color.Gray;
            this.label43.Location = new System.Drawing.Point(64, 88);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(40, 16);
            this.label43.TabIndex = 5;
            this.label43.Text = "[kg]";
            // 
            // labelDegrees
            // 
            this.labelDegrees.AutoSize = true;
            this.labelDegrees.Location = new System.Drawing.Point(112, 224);
            this.labelDegrees.Name = "labelDegrees";
            this.labelDegrees.Size = new System.Drawing.Size(64, 13);
            this.labelDegrees.TabIndex = 28;
            this.labelDegrees.Text = "Degrees +/-";
            // 
            // checkBoxWristdown
            // 
            this.checkBoxWristdown.AutoSize = true;
            this.checkBoxWristdown.Location = new System.Drawing.Point(16, 240);
            this.checkBoxWristdown.Name = "checkBoxWristdown";
            this.checkBoxWristdown.Size = new System.Drawing.Size(50, 17);
            this.checkBoxWristdown.TabIndex = 27;
            this.checkBoxWristdown.Text = "Lock";
            this.checkBoxWristdown.CheckedChanged += new System.EventHandler(this.checkBoxWristdown_CheckedChanged);
            // 
            // labelWristDown
            // 
            this.labelWristDown.Location = new System.Drawing.Point(8, 224);
            this.labelWristDown.Name = "labelWristDown";
            this.labelWristDown.Size = new System.Drawing.Size(64, 16);
            this.labelWristDown.TabIndex = 26;
            this.labelWristDown.Text = "Wrist down";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(112, 184);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(80, 16);
            this.label15.TabIndex = 23;
            this.label15.Text = "Jz (pay + tool)";
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(112, 144);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(80, 16);
            this.label16.TabIndex = 17;
            this.label16.Text = "Jy (pay + tool)";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(112, 104);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(80, 16);
            this.label17.TabIndex = 11;
            this.label17.Text = "Jx (pay + tool)";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(8, 184);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(96, 16);
            this.label18.TabIndex = 20;
            this.label18.Text = "CoGz (pay + tool)";
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(8, 144);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(96, 16);
            this.label19.TabIndex = 14;
            this.label19.Text = "CoGy (pay + tool)";
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(8, 104);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(96, 16);
            this.label20.TabIndex = 8;
            this.label20.Text = "CoGx (pay + tool)";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(8, 64);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(96, 16);
            this.label21.TabIndex = 3;
            this.label21.Text = "Mass (pay + tool)";
            // 
            // textBoxLoadCaseName
            // 
            this.textBoxLoadCaseName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxLoadCaseName.Location = new System.Drawing.Point(16, 40);
            this.textBoxLoadCaseName.Name = "textBoxLoadCaseName";
            this.textBoxLoadCaseName.Size = new System.Drawing.Size(192, 20);
            this.textBoxLoadCaseName.TabIndex = 1;
            this.textBoxLoadCaseName.Text = "textBoxLoadCaseName";
            this.textBoxLoadCaseName.TextChanged += new System.EventHandler(this.textBoxLoadName_TextChanged);
            this.textBoxLoadCaseName.Validating += new System.ComponentModel.CancelEventHandler(this.LoadCaseDataChanged_Validating);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "Name";
            // 
            // degSlider
            // 
            this.degSlider.BackColor = System.Drawing.SystemColors.Control;
            this.degSlider.Location = new System.Drawing.Point(88, 234);
            this.degSlider.Name = "degSlider";
            this.degSlider.Size = new System.Drawing.Size(108, 32);
            this.degSlider.TabIndex = 29;
            this.degSlider.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(8, 208);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(216, 56);
            this.textBox1.TabIndex = 0;
            this.textBox1.Text = "textBox1";
            this.textBox1.Visible = false;
            // 
            // groupBoxProject
            // 
            this.groupBoxProject.Location = new System.Drawing.Point(230, 12);
            this.groupBoxProject.Name = "groupBoxProject";
            this.groupBoxProject.Size = new System.Drawing.Size(241, 272);
            this.groupBoxProject.TabIndex = 2;
            this.groupBoxProject.TabStop = false;
            this.groupBoxProject.Text = "Project";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // groupBoxWorkspace
            // 
            this.groupBoxWorkspace.Controls.Add(this.checkBoxPayloadsInWristCoords);
            this.groupBoxWorkspace.Controls.Add(this.textBoxWarningLimit);
            this.groupBoxWorkspace.Controls.Add(this.labelWarningLimit);
            this.groupBoxWorkspace.Location = new System.Drawing.Point(708, 12);
            this.groupBoxWorkspace.Name = "groupBoxWorkspace";
            this.groupBoxWorkspace.Size = new System.Drawing.Size(216, 272);
            this.groupBoxWorkspace.TabIndex = 6;
            this.groupBoxWorkspace.TabStop = false;
            this.groupBoxWorkspace.Text = "Workspace";
            this.groupBoxWorkspace.Visible = false;
            // 
            // labelWarningLimit
            // 
            this.labelWarningLimit.AutoSize = true;
            this.labelWarningLimit.Location = new System.Drawing.Point(6, 24);
            this.labelWarningLimit.Name = "labelWarningLimit";
            this.labelWarningLimit.Size = new System.Drawing.Size(88, 13);
            this.labelWarningLimit.TabIndex = 0;
            this.labelWarningLimit.Text = "Warning Limit [%]";
            // 
            // pictureBoxHelpTypeOfLoad
            // 
            this.pictureBoxHelpTypeOfLoad.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxHelpTypeOfLoad.Image")));
            this.pictureBoxHelpTypeOfLoad.Location = new System.Drawing.Point(104, 84);
            this.pictureBoxHelpTypeOfLoad.Name = "pictureBoxHelpTypeOfLoad";
            this.pictureBoxHelpTypeOfLoad.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxHelpTypeOfLoad.TabIndex = 25;
            this.pictureBoxHelpTypeOfLoad.TabStop = false;
            this.pictureBoxHelpTypeOfLoad.Click += new System.EventHandler(this.pictureBoxHelpTypeOfLoad_Click);
            // 
            // textBoxWarningLimit
            // 
            this.textBoxWarningLimit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxWarningLimit.Location = new System.Drawing.Point(4, 40);
            this.textBoxWarningLimit.MaxValue = 100D;
            this.textBoxWarningLimit.MinValue = 0D;
            this.textBoxWarningLimit.Name = "textBoxWarningLimit";
            this.textBoxWarningLimit.Size = new System.Drawing.Size(202, 20);
            this.textBoxWarningLimit.TabIndex = 1;
            this.textBoxWarningLimit.Text = "0";
            this.textBoxWarningLimit.Value = 0D;
            this.textBoxWarningLimit.TextChanged += new System.EventHandler(this.textBoxWarningLimit_TextChanged);
            this.textBoxWarningLimit.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxWarningLimit_Validating);
            // 
            // textBoxTCPq2
            // 
            this.textBoxTCPq2.Location = new System.Drawing.Point(14, 59);
            this.textBoxTCPq2.Name = "textBoxTCPq2";
            this.textBoxTCPq2.Size = new System.Drawing.Size(48, 20);
            this.textBoxTCPq2.TabIndex = 3;
            this.textBoxTCPq2.Text = "0";
            this.textBoxTCPq2.Value = 0D;
            this.textBoxTCPq2.TextChanged += new System.EventHandler(this.textBoxLoadName_TextChanged);
            this.textBoxTCPq2.Validating += new System.ComponentModel.CancelEventHandler(this.TCPDataChanged_Validating);
            // 
            // textBoxTCPq1
            // 
            this.textBoxTCPq1.Location = new System.Drawing.Point(14, 19);
            this.textBoxTCPq1.Name = "textBoxTCPq1";
            this.textBoxTCPq1.Size = new System.Drawing.Size(48, 20);
            this.textBoxTCPq1.TabIndex = 1;
            this.textBoxTCPq1.Text = "1";
            this.textBoxTCPq1.Value = 1D;
            this.textBoxTCPq1.TextChanged += new System.EventHandler(this.textBoxLoadName_TextChanged);
            this.textBoxTCPq1.Validating += new System.ComponentModel.CancelEventHandler(this.TCPDataChanged_Validating);
            // 
            // textBoxTCPq3
            // 
            this.textBoxTCPq3.Location = new System.Drawing.Point(14, 99);
            this.textBoxTCPq3.Name = "textBoxTCPq3";
            this.textBoxTCPq3.Size = new System.Drawing.Size(48, 20);
            this.textBoxTCPq3.TabIndex = 5;
            this.textBoxTCPq3.Text = "0";
            this.textBoxTCPq3.Value = 0D;
            this.textBoxTCPq3.TextChanged += new System.EventHandler(this.textBoxLoadName_TextChanged);
            this.textBoxTCPq3.Validating += new System.ComponentModel.CancelEventHandler(this.TCPDataChanged_Validating);
            // 
            // textBoxTCPq4
            // 
            this.textBoxTCPq4.Location = new System.Drawing.Point(14, 139);
            this.textBoxTCPq4.Name = "textBoxTCPq4";
            this.textBoxTCPq4.Size = new System.Drawing.Size(48, 20);
            this.textBoxTCPq4.TabIndex = 7;
            this.textBoxTCPq4.Text = "0";
            this.textBoxTCPq4.Value = 0D;
            this.textBoxTCPq4.TextChanged += new System.EventHandler(this.textBoxLoadName_TextChanged);
            this.textBoxTCPq4.Validating += new System.ComponentModel.CancelEventHandler(this.TCPDataChanged_Validating);
            // 
            // textBoxTCPeY
            // 
            this.textBoxTCPeY.Location = new System.Drawing.Point(14, 59);
            this.textBoxTCPeY.Name = "textBoxTCPeY";
            this.textBoxTCPeY.Size = new System.Drawing.Size(48, 20);
            this.textBoxTCPeY.TabIndex = 3;
            this.textBoxTCPeY.Text = "0";
            this.textBoxTCPeY.Value = 0D;
            this.textBoxTCPeY.TextChanged += new System.EventHandler(this.textBoxLoadName_TextChanged);
            this.textBoxTCPeY.Validating += new System.ComponentModel.CancelEventHandler(this.TCPDataChanged_Validating);
            // 
            // textBoxTCPeZ
            // 
            this.textBoxTCPeZ.Location = new System.Drawing.Point(14, 19);
            this.textBoxTCPeZ.Name = "textBoxTCPeZ";
            this.textBoxTCPeZ.Size = new System.Drawing.Size(48, 20);
            this.textBoxTCPeZ.TabIndex = 1;
            this.textBoxTCPeZ.Text = "0";
            this.textBoxTCPeZ.Value = 0D;
            this.textBoxTCPeZ.TextChanged += new System.EventHandler(this.textBoxLoadName_TextChanged);
            this.textBoxTCPeZ.Validating += new System.ComponentModel.CancelEventHandler(this.TCPDataChanged_Validating);
            // 
            // textBoxTCPeX
            // 
            this.textBoxTCPeX.Location = new System.Drawing.Point(14, 99);
            this.textBoxTCPeX.Name = "textBoxTCPeX";
            this.textBoxTCPeX.Size = new System.Drawing.Size(48, 20);
            this.textBoxTCPeX.TabIndex = 5;
            this.textBoxTCPeX.Text = "0";
            this.textBoxTCPeX.Value = 0D;
            this.textBoxTCPeX.TextChanged += new System.EventHandler(this.textBoxLoadName_TextChanged);
            this.textBoxTCPeX.Validating += new System.ComponentModel.CancelEventHandler(this.TCPDataChanged_Validating);
            // 
            // textBoxTCPz
            // 
            this.textBoxTCPz.Location = new System.Drawing.Point(16, 160);
            this.textBoxTCPz.Name = "textBoxTCPz";
            this.textBoxTCPz.Size = new System.Drawing.Size(48, 20);
            this.textBoxTCPz.TabIndex = 8;
            this.textBoxTCPz.Text = "0";
            this.textBoxTCPz.Value = 0D;
            this.textBoxTCPz.TextChanged += new System.EventHandler(this.textBoxLoadName_TextChanged);
            this.textBoxTCPz.Validating += new System.ComponentModel.CancelEventHandler(this.TCPDataChanged_Validating);
            // 
            // textBoxTCPy
            // 
            this.textBoxTCPy.Location = new System.Drawing.Point(16, 120);
            this.textBoxTCPy.Name = "textBoxTCPy";
            this.textBoxTCPy.Size = new System.Drawing.Size(48, 20);
            this.textBoxTCPy.TabIndex = 5;
            this.textBoxTCPy.Text = "0";
            this.textBoxTCPy.Value = 0D;
            this.textBoxTCPy.TextChanged += new System.EventHandler(this.textBoxLoadName_TextChanged);
            this.textBoxTCPy.Validating += new System.ComponentModel.CancelEventHandler(this.TCPDataChanged_Validating);
            // 
            // textBoxTCPx
            // 
            this.textBoxTCPx.Location = new System.Drawing.Point(16, 80);
            this.textBoxTCPx.Name = "textBoxTCPx";
            this.textBoxTCPx.Size = new System.Drawing.Size(48, 20);
            this.textBoxTCPx.TabIndex = 2;
            this.textBoxTCPx.Text = "0";
            this.textBoxTCPx.Value = 0D;
            this.textBoxTCPx.TextChanged += new System.EventHandler(this.textBoxLoadName_TextChanged);
            this.textBoxTCPx.Validating += new System.ComponentModel.CancelEventHandler(this.TCPDataChanged_Validating);
            // 
            // textBoxJz
            // 
            this.textBoxJz.Location = new System.Drawing.Point(120, 200);
            this.textBoxJz.Name = "textBoxJz";
            this.textBoxJz.Size = new System.Drawing.Size(48, 20);
            this.textBoxJz.TabIndex = 24;
            this.textBoxJz.Text = "0";
            this.textBoxJz.Value = 0D;
            this.textBoxJz.TextChanged += new System.EventHandler(this.textBoxLoadName_TextChanged);
            this.textBoxJz.Validating += new System.ComponentModel.CancelEventHandler(this.LoadDataChanged_Validating);
            // 
            // textBoxJy
            // 
            this.textBoxJy.Location = new System.Drawing.Point(120, 160);
            this.textBoxJy.Name = "textBoxJy";
            this.textBoxJy.Size = new System.Drawing.Size(48, 20);
            this.textBoxJy.TabIndex = 21;
            this.textBoxJy.Text = "0";
            this.textBoxJy.Value = 0D;
            this.textBoxJy.TextChanged += new System.EventHandler(this.textBoxLoadName_TextChanged);
            this.textBoxJy.Validating += new System.ComponentModel.CancelEventHandler(this.LoadDataChanged_Validating);
            // 
            // textBoxJx
            // 
            this.textBoxJx.Location = new System.Drawing.Point(120, 120);
            this.textBoxJx.Name = "textBoxJx";
            this.textBoxJx.Size = new System.Drawing.Size(48, 20);
            this.textBoxJx.TabIndex = 18;
            this.textBoxJx.Text = "0";
            this.textBoxJx.Value = 0D;
            this.textBoxJx.TextChanged += new System.EventHandler(this.textBoxLoadName_TextChanged);
            this.textBoxJx.Validating += new System.ComponentModel.CancelEventHandler(this.LoadDataChanged_Validating);
            // 
            // textBoxCgz
            // 
            this.textBoxCgz.Location = new System.Drawing.Point(16, 200);
            this.textBoxCgz.Name = "textBoxCgz";
            this.textBoxCgz.Size = new System.Drawing.Size(48, 20);
            this.textBoxCgz.TabIndex = 15;
            this.textBoxCgz.Text = "0";
            this.textBoxCgz.Value = 0D;
            this.textBoxCgz.TextChanged += new System.EventHandler(this.textBoxLoadName_TextChanged);
            this.textBoxCgz.Validating += new System.ComponentModel.CancelEventHandler(this.LoadDataChanged_Validating);
            // 
            // textBoxCgy
            // 
            this.textBoxCgy.Location = new System.Drawing.Point(16, 160);
            this.textBoxCgy.Name = "textBoxCgy";
            this.textBoxCgy.Size = new System.Drawing.Size(48, 20);
            this.textBoxCgy.TabIndex = 12;
            this.textBoxCgy.Text = "0";
            this.textBoxCgy.Value = 0D;
            this.textBoxCgy.TextChanged += new System.EventHandler(this.textBoxLoadName_TextChanged);
            this.textBoxCgy.Validating += new System.ComponentModel.CancelEventHandler(this.LoadDataChanged_Validating);
            // 
            // textBoxCgx
            // 
            this.textBoxCgx.Location = new System.Drawing.Point(16, 120);
            this.textBoxCgx.Name = "textBoxCgx";
            this.textBoxCgx.Size = new System.Drawing.Size(48, 20);
            this.textBoxCgx.TabIndex = 9;
            this.textBoxCgx.Text = "0";
            this.textBoxCgx.Value = 0D;
            this.textBoxCgx.TextChanged += new System.EventHandler(this.textBoxLoadName_TextChanged);
            this.textBoxCgx.Validating += new System.ComponentModel.CancelEventHandler(this.LoadDataChanged_Validating);
            // 
            // textBoxMass
            // 
            this.textBoxMass.Location = new System.Drawing.Point(16, 80);
            this.textBoxMass.Name = "textBoxMass";
            this.textBoxMass.Size = new System.Drawing.Size(48, 20);
            this.textBoxMass.TabIndex = 4;
            this.textBoxMass.Text = "0";
            this.textBoxMass.Value = 0D;
            this.textBoxMass.TextChanged += new System.EventHandler(this.textBoxLoadName_TextChanged);
            this.textBoxMass.Validating += new System.ComponentModel.CancelEventHandler(this.LoadDataChanged_Validating);
            // 
            // textBoxJzPT
            // 
            this.textBoxJzPT.Location = new System.Drawing.Point(120, 200);
            this.textBoxJzPT.Name = "textBoxJzPT";
            this.textBoxJzPT.ReadOnly = true;
            this.textBoxJzPT.Size = new System.Drawing.Size(48, 20);
            this.textBoxJzPT.TabIndex = 24;
            this.textBoxJzPT.Text = "0";
            this.textBoxJzPT.Value = 0D;
            // 
            // textBoxJyPT
            // 
            this.textBoxJyPT.Location = new System.Drawing.Point(120, 160);
            this.textBoxJyPT.Name = "textBoxJyPT";
            this.textBoxJyPT.ReadOnly = true;
            this.textBoxJyPT.Size = new System.Drawing.Size(48, 20);
            this.textBoxJyPT.TabIndex = 18;
            this.textBoxJyPT.Text = "0";
            this.textBoxJyPT.Value = 0D;
            // 
            // textBoxJxPT
            // 
            this.textBoxJxPT.Location = new System.Drawing.Point(120, 120);
            this.textBoxJxPT.Name = "textBoxJxPT";
            this.textBoxJxPT.ReadOnly = true;
            this.textBoxJxPT.Size = new System.Drawing.Size(48, 20);
            this.textBoxJxPT.TabIndex = 12;
            this.textBoxJxPT.Text = "0";
            this.textBoxJxPT.Value = 0D;
            // 
            // textBoxCgzPT
            // 
            this.textBoxCgzPT.Location = new System.Drawing.Point(16, 200);
            this.textBoxCgzPT.Name = "textBoxCgzPT";
            this.textBoxCgzPT.ReadOnly = true;
            this.textBoxCgzPT.Size = new System.Drawing.Size(48, 20);
            this.textBoxCgzPT.TabIndex = 21;
            this.textBoxCgzPT.Text = "0";
            this.textBoxCgzPT.Value = 0D;
            // 
            // textBoxCgyPT
            // 
            this.textBoxCgyPT.Location = new System.Drawing.Point(16, 160);
            this.textBoxCgyPT.Name = "textBoxCgyPT";
            this.textBoxCgyPT.ReadOnly = true;
            this.textBoxCgyPT.Size = new System.Drawing.Size(48, 20);
            this.textBoxCgyPT.TabIndex = 15;
            this.textBoxCgyPT.Text = "0";
            this.textBoxCgyPT.Value = 0D;
            // 
            // textBoxCgxPT
            // 
            this.textBoxCgxPT.Location = new System.Drawing.Point(16, 120);
            this.textBoxCgxPT.Name = "textBoxCgxPT";
            this.textBoxCgxPT.ReadOnly = true;
            this.textBoxCgxPT.Size = new System.Drawing.Size(48, 20);
            this.textBoxCgxPT.TabIndex = 9;
            this.textBoxCgxPT.Text = "0";
            this.textBoxCgxPT.Value = 0D;
            // 
            // textBoxMassPT
            // 
            this.textBoxMassPT.Location = new System.Drawing.Point(16, 80);
            this.textBoxMassPT.Name = "textBoxMassPT";
            this.textBoxMassPT.ReadOnly = true;
            this.textBoxMassPT.Size = new System.Drawing.Size(48, 20);
            this.textBoxMassPT.TabIndex = 4;
            this.textBoxMassPT.Text = "0";
            this.textBoxMassPT.Value = 0D;
            // 
            // RobotProperties
            // 
            this.ClientSize = new System.Drawing.Size(961, 572);
            this.Controls.Add(this.groupBoxWorkspace);
            this.Controls.Add(this.groupBoxTextData);
            this.Controls.Add(this.groupBoxTCP);
            this.Controls.Add(this.groupBoxLoad);
            this.Controls.Add(this.groupBoxRobot);
            this.Controls.Add(this.groupBoxLoadCase);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.groupBoxProject);
            this.Name = "RobotProperties";
            this.Load += new System.EventHandler(this.RobotProperties_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RobotProperties_FormClosing);
            this.groupBoxTextData.ResumeLayout(false);
            this.groupBoxTextData.PerformLayout();
            this.groupBoxTCP.ResumeLayout(false);
            this.groupBoxTCP.PerformLayout();
            this.tabControlTCPOrientation.ResumeLayout(false);
            this.tabPageQuaternion.ResumeLayout(false);
            this.tabPageQuaternion.PerformLayout();
            this.tabPageEulerAngles.ResumeLayout(false);
            this.tabPageEulerAngles.PerformLayout();
            this.groupBoxLoad.ResumeLayout(false);
            this.groupBoxLoad.PerformLayout();
            this.groupBoxRobot.ResumeLayout(false);
            this.groupBoxRobot.PerformLayout();
            this.groupBoxLoadCase.ResumeLayout(false);
            this.groupBoxLoadCase.PerformLayout();
            this.groupBoxProject.ResumeLayout(false);
            this.groupBoxProject.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxWorkspace.ResumeLayout(false);
            this.groupBoxWorkspace.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelpTypeOfLoad)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion

        /// <summary>
        /// True while the wrist-down box is ticked; it decides whether the slider value or an empty
        /// string is stored.
        /// </summary>
        public bool WristDownMode
        {
            get { return this.checkBoxWristdown.Checked; }
        }

        #region SetReflactor
        #region SetReflector
        /// <summary>
        /// Without a reflector the panel subscribes to nothing and never receives selection
        /// messages.
        /// </summary>
        public override void SetReflector(object oReflector)
        {
            if (oReflector != null)
            {
                // The argument is cast straight to a Reflector, so an object of any other type
                // throws InvalidCastException here.
                _reflector = (ReflectorLib.Reflector)oReflector;

                // Each subscribed type has a matching case in OnReflectMsg, and several of these
                // types are also sent by this panel itself.
                _reflector.Subscribe(this, "MSGTYPE_LOAD");
                _reflector.Subscribe(this, "MSGTYPE_CLOSE");
                _reflector.Subscribe(this, "MSGTYPE_WORKSPACE_SELECTED");
                _reflector.Subscribe(this, "MSGTYPE_PROJECT_SELECTED");
                _reflector.Subscribe(this, "MSGTYPE_LOADCASE_SELECTED");
                _reflector.Subscribe(this, "MSGTYPE_ROBOT_SELECTED");
                _reflector.Subscribe(this, "MSGTYPE_LOAD_SELECTED");
                _reflector.Subscribe(this, "MSGTYPE_COORDINATESYSTEM_SHOW");
                _reflector.Subscribe(this, "MSGTYPE_TCP_SELECTED");
                _reflector.Subscribe(this, "MSGTYPE_DATAFROMTEXT_SELECTED");
                
            }
        }
        #endregion

        #region OnReflectMsg
        /// <summary>
        /// Void OnReflectMsg
        /// </summary>
        /// <param name="msgType"></param>
        /// <param name="msg"></param>
        public override void OnReflectMsg(String msgType, String msg)
        {
            // Message types without a case are ignored, since the switch has no default.
            switch (msgType)
            {
                case "MSGTYPE_LOAD":
                    {
                        // The whole workspace is replaced. Stored indices are not reset, so they
                        // are read against the new document.
                        _XmlDocument.LoadXml(msg);
                        break;
                    }
                
        #region case MSGTYPE_WORKSPACE_SELECTED:
        case "MSGTYPE_WORKSPACE_SELECTED":
            {
                // Every selection message follows one pattern: fill the panel, then show only that
                // panel. All panels sit at (8,8), so one at a time is visible.
                textBox1.Text = msg;
                // Fills the workspace panel from static settings, not from the XML.
                WorkspaceSelected(msg);
                PropertiesMenu.Enabled = false;
                groupBoxLoadCase.Visible = false;
                groupBoxLoad.Visible = false;
                groupBoxProject.Visible = false;
                groupBoxRobot.Visible = false;
                groupBoxTCP.Visible = false;
                groupBoxTextData.Visible = false;
                groupBoxWorkspace.Visible = true;
                // Clearing the flag stops a pending Validating on a hidden control from writing
                // old text into the newly selected node.
                _textIsChanged = false;
                break;
            }
        #endregion
        
        #region case MSGTYPE_PROJECT_SELECTED:
        // Shows the project panel after ProjectSelected has read the project named by field 1 of
        // the message.
        case "MSGTYPE_PROJECT_SELECTED":
            {
                textBox1.Text = msg;
                ProjectSelected(msg);
                PropertiesMenu.Enabled = false;
                groupBoxLoadCase.Visible = false;
                groupBoxLoad.Visible = false;
                groupBoxProject.Visible = true;
                groupBoxRobot.Visible = false;
                groupBoxTCP.Visible = false;
                groupBoxTextData.Visible = false;
                groupBoxWorkspace.Visible = false;
                _textIsChanged = false;
                break;
            }
        #endregion

        #region case MSGTYPE_LOADCASE_SELECTED:
        // The dirty flag is not cleared here because LoadCaseSelected ends by setting it and
        // committing. CalcLoadData must follow LoadCaseSelected, since it reads the indices that
        // method stores.
        case "MSGTYPE_LOADCASE_SELECTED":
            {
                textBox1.Text = msg;
                LoadCaseSelected(msg);
                // Totals are recomputed on every load case selection, including the one sent back
                // after a commit.
                CalcLoadData();
                PropertiesMenu.Enabled = true;
                groupBoxLoadCase.Visible = true;
                groupBoxLoad.Visible = false;
                groupBoxProject.Visible = false;
                groupBoxRobot.Visible = false;
                groupBoxTCP.Visible = false;
                groupBoxTextData.Visible = false;
                groupBoxWorkspace.Visible = false;
                break;
            }
        #endregion

        #region case MSGTYPE_ROBOT_SELECTED:
        // Robot selection leaves the dirty flag alone; the robot panel has no editable box and
        // writes only through its browse button.
        case "MSGTYPE_ROBOT_SELECTED":

            {
                textBox1.Text = msg;
                RobotSelected(msg);
                PropertiesMenu.Enabled = false;
                groupBoxLoadCase.Visible = false;
                groupBoxLoad.Visible = false;
                groupBoxProject.Visible = false;
                groupBoxRobot.Visible = true;
                groupBoxTCP.Visible = false;
                groupBoxTextData.Visible = false;
                groupBoxWorkspace.Visible = false;
                break;
            }
        #endregion
        
        #region case MSGTYPE_LOAD_SELECTED:
        case "MSGTYPE_LOAD_SELECTED":
            {
                textBox1.Text = msg;
                // Reads the load node and stores all three indices before the panel is shown.
                LoadSelected(msg);
                PropertiesMenu.Enabled = false;
                groupBoxLoadCase.Visible = false;
                groupBoxLoad.Visible = true;
                groupBoxProject.Visible = false;
                groupBoxRobot.Visible = false;
                groupBoxTCP.Visible = false;
                groupBoxTextData.Visible = false;
                groupBoxWorkspace.Visible = false;
                _textIsChanged = false;

                // _tabIndex holds the TabIndex of the last validated load control. The load is
                // rebuilt after every commit, so focus moves to the next control in tab order, and
                // editing can go on across refreshes.
                _tabIndex++;
                // Only direct children of the load panel are searched, and the first match wins;
                // if no control has that TabIndex, focus stays where it is. Example: leaving the
                // name box (TabIndex 1) gives 2, the Rapid button.
                for (int i = 0; i < this.groupBoxLoad.Controls.Count; i++)
                {

                    if (this.groupBoxLoad.Controls[i].TabIndex == this._tabIndex)
                    {
                       this.groupBoxLoad.Controls[i].Focus();
                        break;
                    }
                }
                break;
            }
        #endregion
               
        #region case MSGTYPE_TCP_SELECTED:
        case "MSGTYPE_TCP_SELECTED":
            {
                textBox1.Text = msg;
                // The TCP panel reads the same load node as the load panel, so LoadSelected fills
                // both.
                LoadSelected(msg);
                PropertiesMenu.Enabled = false;
                groupBoxLoadCase.Visible = false;
                groupBoxLoad.Visible = false;
                groupBoxProject.Visible = false;
                groupBoxRobot.Visible = false;
                groupBoxTCP.Visible = true;
                groupBoxTextData.Visible = false;
                groupBoxWorkspace.Visible = false;
                _textIsChanged = false;

                // Same focus restore as for loads, driven by the TabIndex stored in
                // TCPDataChanged_Validating.
                _tabIndexTCP++;
                // Boxes on the orientation tab pages are not direct children of the TCP panel, so
                // this loop only finds controls placed on the panel itself.
                for (int i = 0; i < this.groupBoxTCP.Controls.Count; i++)
                {

                    if (this.groupBoxTCP.Controls[i].TabIndex == this._tabIndexTCP)
                    {
                        this.groupBoxTCP.Controls[i].Focus();
                        break;
                    }
                }
                break;
            }
        #endregion
        
        #region case MSGTYPE_DATAFROMTEXT_SELECTED:
        case "MSGTYPE_DATAFROMTEXT_SELECTED":
            {
                textBox1.Text = msg;
                // Switches the paste panel to the mode named in the message and prefills it from
                // the stored load.
                GetDataFromTextSelected(msg);
                PropertiesMenu.Enabled = false;
                groupBoxLoadCase.Visible = false;
                groupBoxLoad.Visible = false;
                groupBoxProject.Visible = false;
                groupBoxRobot.Visible = false;
                groupBoxTCP.Visible = false;
                groupBoxTextData.Visible = true;
                groupBoxWorkspace.Visible = false;
                _textIsChanged = false;
                break;
            }
        #endregion
        
        #region case MSGTYPE_COORDINATESYSTEM_SHOW:
        case "MSGTYPE_COORDINATESYSTEM_SHOW":
            {
                // The message is the load-type combo index. Only 0 (tool) has a TCP, and only 0 or
                // 1 (tool or payload) has inertia. Arm types have mass and centre of gravity only,
                // which is why their source is switched.
                bool showTCP = msg == "0";
                // So msg "1" shows the inertia fields but no TCP button, and "3" hides both and
                // relabels the fetch button.
                bool showLoad = msg == "0" | msg == "1";
                buttonTCP.Visible = showTCP;

                if (showLoad)
                {
                    // The fetch button's text follows the type, but buttonGetLoad_Click chooses
                    // the conversion mode from the combo index, not from this text.
                    buttonGetLoad.Text = "Rapid";
                }
                else
                {
                    // Arm-type loads are converted from arm configuration text, not from program
                    // data.
                    buttonGetLoad.Text = "MOC.cfg";
                }
                this.labelJx.Visible = showLoad;
                this.labelJxUnit.Visible = showLoad;
                this.textBoxJx.Visible = showLoad;

                this.labelJy.Visible = showLoad;
                labelJyUnit.Visible = showLoad;
                this.textBoxJy.Visible = showLoad;

                this.labelJz.Visible = showLoad;
                this.labelJzUnit.Visible = showLoad;
                this.textBoxJz.Visible = showLoad;
                break;
            }
        #endregion
                
        #region case MSGTYPE_CLOSE:
        case "MSGTYPE_CLOSE":

            {
                // Hides every panel and disables the menu; the loaded document and the stored
                // indices stay as they are.
                PropertiesMenu.Enabled = false;
                groupBoxLoadCase.Visible = false;
                groupBoxLoad.Visible = false;
                groupBoxProject.Visible = false;
                groupBoxRobot.Visible = false;
                groupBoxTCP.Visible = false;
                groupBoxTextData.Visible = false;
                groupBoxWorkspace.Visible = false;
                break;
            }
        #endregion
            }
        }
        #endregion
        #endregion
        
        #region WorkspaceSelected
        private void WorkspaceSelected(String msg)
        {
            // Moved to the shared corner position, like every other panel when it is shown.
            groupBoxWorkspace.Location = new Point(8,8);
            // The limit is stored as a fraction and shown as a percent: 0.8 shows as 80.
            textBoxWarningLimit.Value = NumberParse.WarningLevel * 100;
            // This is a static setting shared by all load calculations, not stored per project.
            checkBoxPayloadsInWristCoords.Checked = LoadData.PayloadsInWristCoords;
        }
        #endregion
        
        #region ProjectSelected
        /// <summary>
        /// Void ProjectSelected
        /// </summary>
        /// <param name="msg"></param>
        private void ProjectSelected(String msg)
        {
            // Seperate message with comma
            String sep = ",";
            char[] delimiters = sep.ToCharArray();

            // The message is "0,project,loadcase[,load]". Field 0 is not read here; fields 1 to 3
            // are zero-based indices into the node lists below.
            String[] data = msg.Split(delimiters);

            // Throws NullReferenceException if no document with a workspace element has been
            // loaded.
            System.Xml.XmlNode workspaceNode = _XmlDocument.SelectSingleNode("//workspace");

            // "//project" searches the whole document, so the index counts projects in document
            // order.
            System.Xml.XmlNodeList nodeProject = workspaceNode.SelectNodes("//project");

            // Each read indexes the list again with the same parsed index; an attribute missing
            // from the node makes the indexer return null and the read throw.
            this.groupBoxProject.ProjectName = nodeProject[int.Parse(data[1])].Attributes["name"].Value;
            this.groupBoxProject.Station = nodeProject[int.Parse(data[1])].Attributes["station"].InnerText;
            this.groupBoxProject.RobotSerialNumber = nodeProject[int.Parse(data[1])].Attributes["robotserienumber"].InnerText;
            this.groupBoxProject.ProcessShop = nodeProject[int.Parse(data[1])].Attributes["processshop"].InnerText;
            this.groupBoxProject.Engineer = nodeProject[int.Parse(data[1])].Attributes["engineer"].InnerText;
            this.groupBoxProject.Telephone = nodeProject[int.Parse(data[1])].Attributes["telephone"].InnerText;
            this.groupBoxProject.Email = nodeProject[int.Parse(data[1])].Attributes["email"].InnerText;
            this.groupBoxProject.Remarks = nodeProject[int.Parse(data[1])].Attributes["remarks"].InnerText;

            // Kept so ProjectDataChanged_Validating can write back into the same project node.
            this._projectSelected = int.Parse(data[1]);

            // Placed in the common corner that all panels use.
            this.groupBoxProject.Location = new Point(8, 8);
        }
        #endregion
        
        #region LoadCaseSelected
        /// <summary>
        /// Void LoadCaseSelected
        /// </summary>
        /// <param name="msg"></param>
        private void LoadCaseSelected(String msg)
        {
            // Suppresses DegreesChanged and the checkbox handler while the controls are set from
            // the XML.
            _isInitializing = true;

            // Wrist-down controls start hidden and appear only for robot models outside the list
            // below.
            this.labelWristDown.Visible = false;
            this.checkBoxWristdown.Visible = false;
            this.checkBoxWristdown.Checked = false;
            this.labelDegrees.Visible = false;
            this.degSlider.Visible = false;

            // Seperate message with comma
            String sep = ",";
            char[] delimiters = sep.ToCharArray();

            // Example: "0,1,2" selects the second project and its third load case.
            String[] data = msg.Split(delimiters);

            System.Xml.XmlNode workspaceNode = _XmlDocument.SelectSingleNode("//workspace");

            System.Xml.XmlNodeList nodeProject = workspaceNode.SelectNodes("//project");

            // The project list is document-wide, but the load cases below are only the project's
            // direct loadcase children.
            System.Xml.XmlNode parentProjectNode = nodeProject[int.Parse(data[1])];
            System.Xml.XmlNodeList nodeLoadCase = parentProjectNode.SelectNodes("loadcase");

            // The name is read with Value and wristdown with InnerText; for an attribute both
            // return the same text.
            textBoxLoadCaseName.Text = nodeLoadCase[int.Parse(data[2])].Attributes["name"].Value;
            // An empty wristdown attribute means wrist-down is off. Any other value is the
            // slider's text value.
            String wristDown = nodeLoadCase[int.Parse(data[2])].Attributes["wristdown"].InnerText;

            // Stored before the forced commit at the end, which writes through these indices.
            this._projectSelected = int.Parse(data[1]);
            this._loadCaseSelected = int.Parse(data[2]);
            this.groupBoxLoadCase.Location = new Point(8, 8);

            // The project's robot element; its name decides whether the wrist-down option is
            // offered.
            XmlNode nodeRobot = parentProjectNode.SelectSingleNode("robot");
            
            // A project without a robot element or without its name attribute makes this line
            // throw.
            String robotName = nodeRobot.Attributes["name"].Value;
            // Robot models listed here, exactly or by prefix, get no wrist-down option, and their
            // load case keeps the hidden controls.
            if (!(robotName == "SELVATEC660-180/3.15" || robotName == "SELVATEC660-250/3.15" || robotName == "SELVATEC760-450/3.20" || robotName == "SELVATEC460-110/2.40" 
                || robotName == "SELVATEC260" || robotName == "SELVATEC4600-45/2.05" || robotName == "SELVATEC6620LX-150/1.90" || robotName == "SELVATEC2600-12/1.65"
                || robotName == "SELVATEC1660ID-4/1.55" || robotName.StartsWith("SELVATEC1410") || robotName.StartsWith("SELVATEC2400") || robotName.StartsWith("SELVATEC4400")))
            {
                this.labelWristDown.Visible = true;
                this.checkBoxWristdown.Visible = true;
                // This runs while _isInitializing is set, so the CheckedChanged handler does not
                // write back.
                this.checkBoxWristdown.Checked = wristDown != "";

                // The label and the slider follow the check state that was just set from the XML.
                this.labelDegrees.Visible = this.WristDownMode;
                this.degSlider.Visible = this.WristDownMode;
                if (this.WristDownMode)
                {
                    // The stored text is passed back to the slider unchanged.
                    this.degSlider.SetValue(wristDown);

                }
                else
                {
                    // This is the slider position offered when the user later ticks the lock box.
                    this.degSlider.SetValue("7");
                }
            }
            // The flag is cleared before the forced commit so the commit is not suppressed. The
            // commit rewrites the node, and it broadcasts only if the name or wristdown text
            // changed, which prevents a reload loop.
            _isInitializing = false;
            _textIsChanged = true;
            LoadCaseDataChanged_Validating(null, null);
        }
        #endregion

        #region RobotSelected
        /// <summary>
        /// Void RobotSelected
        /// </summary>
        /// <param name="msg"></param>
        private void RobotSelected(String msg)
        {
            // Seperate message with comma
            String sep = ",";
            char[] delimiters = sep.ToCharArray();

            // RobotSelected expects at least three fields; a message with only two throws
            // IndexOutOfRangeException on the data[2] read below.
            String[] data = msg.Split(delimiters);

            System.Xml.XmlNode workspaceNode = _XmlDocument.SelectSingleNode("//workspace");

            System.Xml.XmlNodeList nodeProject = workspaceNode.SelectNodes("//project");

            System.Xml.XmlNode parentProjectNode = nodeProject[int.Parse(data[1])];

            this._projectSelected = int.Parse(data[1]);
            // The robot belongs to the project, but the load case index is kept so later messages
            // stay consistent.
            this._loadCaseSelected = int.Parse(data[2]);

            XmlNode nodeRobot = parentProjectNode.SelectSingleNode("robot");
            // Shows only the name; the file path stored beside it is set by the browse button.
            this.textBoxRobotName.Text = nodeRobot.Attributes["name"].Value;
            this.groupBoxRobot.Location = new Point(8, 8);
        }
        #endregion

        #region LoadSelected
        /// <summary>
        /// Void LoadSelected
        /// </summary>
        /// <param name="msg"></param>
        private void LoadSelected(String msg)
        {
            // Seperate message with comma
            String sep = ",";
            char[] delimiters = sep.ToCharArray();

            // Expects four fields, "0,project,loadcase,load"; fewer fields throw on data[3].
            String[] data = msg.Split(delimiters);

            System.Xml.XmlNode workspaceNode = _XmlDocument.SelectSingleNode("//workspace");

            System.Xml.XmlNodeList nodeProject = workspaceNode.SelectNodes("//project");

            // Declaring Variables
            System.Xml.XmlNode parentProjectNode = nodeProject[int.Parse(data[1])];
            System.Xml.XmlNodeList nodeLoadCase = parentProjectNode.SelectNodes("loadcase");

            // An index past the end of a list makes XmlNodeList return null, and the next
            // SelectNodes call on that null throws.
            System.Xml.XmlNode parentLoadCaseNode = nodeLoadCase[int.Parse(data[2])];
            System.Xml.XmlNodeList nodeLoad = parentLoadCaseNode.SelectNodes("load");


            // data[3] indexes only the "load" children of the chosen load case.
            XmlNode nodeSelected = nodeLoad[int.Parse(data[3])];

            // Setting these texts raises the boxes' TextChanged handlers and sets _textIsChanged;
            // OnReflectMsg clears the flag again after LoadSelected returns.
            textBoxLoadName.Text = nodeSelected.Attributes["name"].Value;
            // A missing numeric attribute shows as an empty box instead of failing.
            textBoxMass.Text = GetValue(nodeSelected.Attributes["mass"]);
            textBoxCgx.Text = GetValue(nodeSelected.Attributes["cgx"]);
            textBoxCgy.Text = GetValue(nodeSelected.Attributes["cgy"]);
            textBoxCgz.Text = GetValue(nodeSelected.Attributes["cgz"]);
            textBoxJx.Text = GetValue(nodeSelected.Attributes["jx"]);
            textBoxJy.Text = GetValue(nodeSelected.Attributes["jy"]);
            textBoxJz.Text = GetValue(nodeSelected.Attributes["jz"]);
            
            // Type codes map to combo indices in the same order LoadDataChanged_Validating writes
            // them back; an unknown code leaves the previous selection in place.
            if (nodeSelected.Attributes["type"].Value == "TOOL")
            {
                // A real change of index raises comboBoxType_SelectedIndexChanged, which
                // broadcasts MSGTYPE_COORDINATESYSTEM_SHOW so that the inertia fields and the TCP
                // button match the type.
                comboBoxType.SelectedIndex = 0;
                // Tool nodes without TCP attributes get a zero offset and the identity quaternion
                // [1,0,0,0]. The node is changed in memory and is written back on the next commit.
                if(nodeSelected.Attributes["TCPx"] == null)
                {
                    ((XmlElement)nodeSelected).SetAttribute("TCPx", "0");
                    ((XmlElement)nodeSelected).SetAttribute("TCPy", "0");
                    ((XmlElement)nodeSelected).SetAttribute("TCPz", "0");
                    ((XmlElement)nodeSelected).SetAttribute("TCPq1", "1");
                    ((XmlElement)nodeSelected).SetAttribute("TCPq2", "0");
                    ((XmlElement)nodeSelected).SetAttribute("TCPq3", "0");
                    ((XmlElement)nodeSelected).SetAttribute("TCPq4", "0");
                }
                // The block above adds all seven attributes only when TCPx is missing; these reads
                // assume the others exist whenever TCPx does.
                this.textBoxTCPx.Text = nodeSelected.Attributes["TCPx"].Value;
                this.textBoxTCPy.Text = nodeSelected.Attributes["TCPy"].Value;
                this.textBoxTCPz.Text = nodeSelected.Attributes["TCPz"].Value;
                this.textBoxTCPq1.Text = nodeSelected.Attributes["TCPq1"].Value;
                this.textBoxTCPq2.Text = nodeSelected.Attributes["TCPq2"].Value;
                this.textBoxTCPq3.Text = nodeSelected.Attributes["TCPq3"].Value;
                this.textBoxTCPq4.Text = nodeSelected.Attributes["TCPq4"].Value;
                // The quaternion is read from the box values, which were just set from the node.
                Quaternion quaternion = new Quaternion(textBoxTCPq1.Value, textBoxTCPq2.Value, textBoxTCPq3.Value, textBoxTCPq4.Value);

                // Whatever angles are still in the Euler boxes, from an earlier load or from the
                // user, are converted for the comparison.
                EulerZYX eulerOri = new EulerZYX(textBoxTCPeZ.Value, textBoxTCPeY.Value, textBoxTCPeX.Value);
                Quaternion eQuaternion = eulerOri.ToQuaternion();
                // The Euler boxes are recomputed only when they no longer match the stored
                // quaternion. Otherwise the user's own rounded angles stay as typed. Angles are
                // rounded to 2 decimals.
                if (!quaternion.Equals(eQuaternion))
                {
                    eulerOri = quaternion.ToEulerZYX();
                    // Example: an angle of 12.3456 is shown as 12.35.
                    this.textBoxTCPeZ.Text = Math.Round(eulerOri.z,2).ToString();
                    this.textBoxTCPeY.Text = Math.Round(eulerOri.y,2).ToString();
                    this.textBoxTCPeX.Text = Math.Round(eulerOri.x,2).ToString();
                }
            }
            else if (nodeSelected.Attributes["type"].Value == "PAYLOAD")
            {
                comboBoxType.SelectedIndex = 1;
            }
            else if (nodeSelected.Attributes["type"].Value == "FRAME")
            {
                comboBoxType.SelectedIndex = 2;
            }
            else if (nodeSelected.Attributes["type"].Value == "LARM")
            {
                comboBoxType.SelectedIndex = 3;
            }
            else if (nodeSelected.Attributes["type"].Value == "UARM")
            {
                comboBoxType.SelectedIndex = 4;
            }
            else if (nodeSelected.Attributes["type"].Value == "TUBE")
            {
                comboBoxType.SelectedIndex = 5;
            }

            // These indices are what every later commit and broadcast uses to find this node
            // again.
            this._projectSelected = int.Parse(data[1]);
            this._loadCaseSelected = int.Parse(data[2]);
            this._loadSelected = int.Parse(data[3]);

            // Both panels are positioned because the TCP case also uses this method.
            this.groupBoxLoad.Location = new Point(8, 8);
            this.groupBoxTCP.Location = new Point(8, 8);
        }

        /// <summary>
        /// Turns a missing attribute into an empty string.
        /// </summary>
        private static string GetValue(XmlAttribute attribute)
        {
            // Example: a load node without a jx attribute shows an empty Jx box.
            string value = string.Empty;
            if (attribute != null)
            {
                value = attribute.Value;
            }
            return value;
        }

        /// <summary>
        /// Expects a load to have been selected already: the mode comes from msg, but the node used
        /// for prefilling comes from the stored indices.
        /// </summary>
        private void GetDataFromTextSelected(String msg)
        {
            // Parsing is case-insensitive. Text that names no enum member throws.
            this._getDataFromText = (GetDataFromText)Enum.Parse(typeof(GetDataFromText), msg, true);

            // This first pass sets labels and tool tip for the mode; a second switch further down
            // prefills the text.
            switch (_getDataFromText)
            {
                // Convert Load from loaddata
                case GetDataFromText.LoadFromLoadData:
                    {
                        this.labelTextDataGet.Text = "Load";
                        this.labelTextDataFrom.Text = "loaddata";
                        // Loaddata fits on one line, so the box is single-line with no scroll
                        // bars.
                        this.textBoxTextData.Multiline = false;
                        this.textBoxTextData.ScrollBars = ScrollBars.None;
                        // Each mode relabels the three read-only result rows to match what its
                        // parser returns.
                        toolTip.SetToolTip(textBoxTextData, "Paste loaddata definition from Rapid, e.g.:\r\nTASK PERS loaddata load1:=[1.9,[10,0,30],[1,0,0,0],2.1,1.4,0.6];\r\nor\r\n[1.9,[10,0,30],[1,0,0,0],2.1,1.4,0.6]");

                        this.textBoxTextData1.Visible = true;
                        this.labelTextData1.Visible = true;
                        this.labelTextData1.Text = "name";
                        this.textBoxTextData2.Visible = true;
                        this.labelTextData2.Visible = true;
                        this.labelTextData2.Text = "mass";
                        this.textBoxTextData3.Visible = true;
                        this.labelTextData3.Visible = true;
                        this.labelTextData3.Text = "cog";
                        break;
                    }
                // Convert Tcp and Load from tooldata
                case GetDataFromText.LoadFromToolData:
                    {
                        this.labelTextDataGet.Text = "TCP && Load";
                        this.labelTextDataFrom.Text = "tooldata";
                        this.textBoxTextData.Multiline = false;
                        this.textBoxTextData.ScrollBars = ScrollBars.None;
                        toolTip.SetToolTip(textBoxTextData, "Paste tooldata definition from Rapid, e.g.:\r\nTASK PERS tooldata tool1:=[TRUE,[[30,60,90],[1,0,0,0]],[1.9,[10,0,30],[1,0,0,0],2.1,1.4,0.6]];\r\nor\r\n[TRUE,[[30,60,90],[1,0,0,0]],[1.9,[10,0,30],[1,0,0,0],2.1,1.4,0.6]]");

                        this.textBoxTextData1.Visible = true;
                        this.labelTextData1.Visible = true;
                        this.labelTextData1.Text = "name";
                        this.textBoxTextData2.Visible = true;
                        this.labelTextData2.Visible = true;
                        this.labelTextData2.Text = "TCP";
                        this.textBoxTextData3.Visible = true;
                        this.labelTextData3.Visible = true;
                        this.labelTextData3.Text = "load";
                        break;
                    }
                case GetDataFromText.LoadFromArmLoad:
                    {
                        this.labelTextDataGet.Text = "Load";
                        this.labelTextDataFrom.Text = "ARM_LOAD";
                        // ARM_LOAD definitions run over several lines, as the tool tip example
                        // shows, so only this mode makes the box multiline.
                        this.textBoxTextData.Multiline = true;
                        this.textBoxTextData.ScrollBars = ScrollBars.Vertical;
                        toolTip.SetToolTip(textBoxTextData, "Paste ARM_LOAD definition from MOC.cfg, e.g.:\r\n      -name \"UpperArm\" -mass 42.4 -mass_centre_x 0.072 -mass_centre_y 0.116\r\n      -mass_centre_z 0.286\r\nor\r\n      -name \"LowerArm\" -mass 10.1 -mass_centre_y -0.55 -mass_centre_z 0.55");
                  
                        this.textBoxTextData1.Visible = true;
                        this.labelTextData1.Visible = true;
                        this.labelTextData1.Text = "name";
                        this.textBoxTextData2.Visible = true;
                        this.labelTextData2.Visible = true;
                        this.labelTextData2.Text = "mass";
                        this.textBoxTextData3.Visible = true;
                        this.labelTextData3.Visible = true;
                        this.labelTextData3.Text = "cog";
                        break;
                    }
                case GetDataFromText.TCPFromToolData:
                    {
                        // TCP mode previews the tool's position and orientation separately,
                        // instead of its load.
                        this.labelTextDataGet.Text = "TCP";
                        this.labelTextDataFrom.Text = "tooldata";
                        this.textBoxTextData.Multiline = false;
                        this.textBoxTextData.ScrollBars = ScrollBars.None;
                        toolTip.SetToolTip(textBoxTextData, "Paste tooldata definition from Rapid, e.g.:\r\nTASK PERS tooldata tool1:=[TRUE,[[30,60,90],[1,0,0,0]],[1.9,[10,0,30],[1,0,0,0],2.1,1.4,0.6]];\r\nor\r\n[TRUE,[[30,60,90],[1,0,0,0]],[1.9,[10,0,30],[1,0,0,0],2.1,1.4,0.6]]");

                        this.textBoxTextData1.Visible = true;
                        this.labelTextData1.Visible = true;
                        this.labelTextData1.Text = "name";
                        this.textBoxTextData2.Visible = true;
                        this.labelTextData2.Visible = true;
                        this.labelTextData2.Text = "trans";
                        this.textBoxTextData3.Visible = true;
                        this.labelTextData3.Visible = true;
                        this.labelTextData3.Text = "rot";
                        break;
                    }
            }
            // The return button is labelled with what is being fetched, e.g. "TCP && Load". The &&
            // shows as a single ampersand.
            this.buttonTextDataClose.Text = this.labelTextDataGet.Text;

            System.Xml.XmlNode workspaceNode = _XmlDocument.SelectSingleNode("//workspace");

            System.Xml.XmlNodeList nodeProject = workspaceNode.SelectNodes("//project");

            // Declaring Variables
            System.Xml.XmlNode parentProjectNode = nodeProject[this._projectSelected];
            System.Xml.XmlNodeList nodeLoadCase = parentProjectNode.SelectNodes("loadcase");

            System.Xml.XmlNode parentLoadCaseNode = nodeLoadCase[this._loadCaseSelected];
            System.Xml.XmlNodeList nodeLoad = parentLoadCaseNode.SelectNodes("load");


            // The same load that the load or TCP panel last showed, found through the stored
            // indices.
            XmlNode nodeSelected = nodeLoad[this._loadSelected];
            // Stays empty if the mode matches no case below.
            String DataText = string.Empty;

            switch (_getDataFromText)
            {
                case GetDataFromText.LoadFromArmLoad:
                {
                    // The box is prefilled with the current load written in the chosen source
                    // format, so the user sees the expected syntax.
                    var arm = new Armload(nodeSelected, true);
                    DataText = arm.ToString();
                    break;
                }
                case GetDataFromText.LoadFromLoadData:
                {
                    var load = new LoadData(nodeSelected, false);
                    DataText = load.ToString(true);
                    break;
                }
                // Both tooldata modes show the full tool, including its load.
                case GetDataFromText.LoadFromToolData:
                case GetDataFromText.TCPFromToolData:
                {
                    var Tool = new ToolData(nodeSelected, false);
                    DataText = Tool.ToString(true);
                    break;
                }
            }

            // The handler is detached so prefilling does not mark the text as changed. A marked
            // change would let a later Validating write this unchanged text back. The parse for
            // the preview is then called explicitly.
            textBoxTextData.TextChanged -= new System.EventHandler(this.textBoxTextData_TextChanged);
            this.textBoxTextData.Text = DataText;
            textBoxTextData.TextChanged += new System.EventHandler(this.textBoxTextData_TextChanged);
            // Fills the three preview rows from the prefilled text without writing to the XML.
            getDataFromText(false);

            this.groupBoxTextData.Location = new System.Drawing.Point(8, 8);
        }

        /// <summary>
        /// Parses the pasted text into the preview rows. With updateLoadCase true and the text
        /// changed, it also writes the result into the selected load node and rebroadcasts.
        /// </summary>
        private void getDataFromText(bool updateLoadCase)
        {
            // An earlier quaternion warning is cleared before every parse.
            this.errorProvider.SetError(textBoxTextData, string.Empty);

            // Set by the chosen TryParse; it stays false for a mode that matches no case.
            bool succesful = false;

            CultureInfo oldCI = new CultureInfo(Thread.CurrentThread.CurrentCulture.Name);
            System.Globalization.CultureInfo newCI = new System.Globalization.CultureInfo(Thread.CurrentThread.CurrentCulture.Name);
            // Numbers written to the XML always use "." as decimal separator, whatever the user's
            // culture. Display strings use the current culture.
            newCI.NumberFormat.NumberDecimalSeparator = ".";
            // Only the variable matching the mode is filled; the other stays null and is never
            // read on that path.
            ToolData tool = null;
            LoadData load = null;
            
            switch (_getDataFromText)
            {
                    //Convert Load from loaddata
                case GetDataFromText.LoadFromLoadData:
                    {
                        // On failure the out value is not used; the else branch below clears the
                        // preview.
                        succesful = LoadData.TryParse(this.textBoxTextData.Text, out load);
                        break;
                    }
                //Convert Tcp and Load from tooldata
                case GetDataFromText.LoadFromToolData:
                case GetDataFromText.TCPFromToolData:
                    {
                        succesful = ToolData.TryParse(this.textBoxTextData.Text, out tool);
                        break;
                    }
                case GetDataFromText.LoadFromArmLoad:
                    {
                        // The arm-load parser also produces a LoadData, so both load modes share
                        // the preview and write code.
                        succesful = Armload.TryParse(this.textBoxTextData.Text, out load);
                        break;
                    }
            }
            if (succesful)
            {
                // A default-constructed Quaternion is what the parsed axes of moment are compared
                // with.
                var quaternion = new Quaternion();
                // Inertia is supported only for axes of moment [1,0,0,0]. Any other orientation is
                // accepted but flagged, and calculations use the identity.
                string warningText = "The only supported quaternion for inertia is [1,0,0,0].\r\n{0} will be converted to [1,0,0,0] in calculations.";
                switch (_getDataFromText)
                {
                    case GetDataFromText.LoadFromLoadData:
                    case GetDataFromText.LoadFromArmLoad:
                        {
                            if (!load.aom.Equals(quaternion))
                            {
                                this.errorProvider.SetError(textBoxTextData, string.Format(warningText, load.aom.ToString()));
                            }

                            textBoxTextData1.Text = load.name;
                            // Preview strings use the current culture; only the XML writes below
                            // use newCI.
                            textBoxTextData2.Text = load.mass.ToString();
                            this.textBoxTextData3.Text = load.cog.ToString();
                            break;
                        }
                    case GetDataFromText.LoadFromToolData:
                        {
                            // For tooldata, the inertia orientation checked is the one inside the
                            // tool's load.
                            if (!tool.tload.aom.Equals(quaternion))
                            {
                                this.errorProvider.SetError(textBoxTextData, string.Format(warningText, tool.tload.aom.ToString()));
                            }
                            textBoxTextData1.Text = tool.name;
                            // Tool mode previews the whole frame and the whole load, each as one
                            // string.
                            textBoxTextData2.Text = tool.tframe.ToString();
                            this.textBoxTextData3.Text = tool.tload.ToString();
                            break;
                        }
                    // TCP mode ignores the tool's load, so no inertia warning applies.
                    case GetDataFromText.TCPFromToolData:
                        {
                            textBoxTextData1.Text = tool.name;
                            textBoxTextData2.Text = tool.tframe.pos.ToString();
                            this.textBoxTextData3.Text = tool.tframe.orient.ToString();
                            break;
                        }
                }

                // Preview-only parses, from typing or from prefilling, never touch the XML. Only
                // the Validating path passes true.
                if (updateLoadCase && _textIsChanged)
                {
                    // The node is looked up again from the stored indices rather than reused from
                    // the prefill.
                    XmlNode nodeWorkspace = this._XmlDocument.SelectSingleNode("//workspace");
                    XmlNodeList nodeProject = nodeWorkspace.SelectNodes("//project");
                    XmlNode nodeProjectSelected = nodeProject[this._projectSelected];
                    XmlNodeList nodeLoadCases = nodeProjectSelected.SelectNodes("loadcase");
                    XmlNode nodeLoadCasesSelected = nodeLoadCases[this._loadCaseSelected];
                    XmlNodeList nodeLoads = nodeLoadCasesSelected.SelectNodes("load");
                    XmlNode nodeLoadSelected = nodeLoads[this._loadSelected];

                    switch (_getDataFromText)
                    {
                        case GetDataFromText.LoadFromLoadData:
                        case GetDataFromText.LoadFromArmLoad:
                        {
                            // A pasted definition without a name keeps the load's current name.
                            if (!string.IsNullOrEmpty(load.name))
                                nodeLoadSelected.Attributes["name"].InnerText = load.name;
                            // The parsed ix, iy and iz go to jx, jy and jz; the axes of moment
                            // themselves are not stored.
                            nodeLoadSelected.Attributes["mass"].InnerText = load.mass.ToString(newCI);
                            nodeLoadSelected.Attributes["cgx"].InnerText = load.cog.x.ToString(newCI);
                            nodeLoadSelected.Attributes["cgy"].InnerText = load.cog.y.ToString(newCI);
                            nodeLoadSelected.Attributes["cgz"].InnerText = load.cog.z.ToString(newCI);
                            nodeLoadSelected.Attributes["jx"].InnerText = load.ix.ToString(newCI);
                            nodeLoadSelected.Attributes["jy"].InnerText = load.iy.ToString(newCI);
                            nodeLoadSelected.Attributes["jz"].InnerText = load.iz.ToString(newCI);
                            break;
                        }
                        case GetDataFromText.LoadFromToolData:
                        {
                            // Same name rule for tool text: an empty parsed name keeps the node's
                            // current name.
                            if (!string.IsNullOrEmpty(tool.name)) nodeLoadSelected.Attributes["name"].InnerText = tool.name;
                            nodeLoadSelected.Attributes["mass"].InnerText = tool.tload.mass.ToString(newCI);
                            nodeLoadSelected.Attributes["cgx"].InnerText = tool.tload.cog.x.ToString(newCI);
                            nodeLoadSelected.Attributes["cgy"].InnerText = tool.tload.cog.y.ToString(newCI);
                            nodeLoadSelected.Attributes["cgz"].InnerText = tool.tload.cog.z.ToString(newCI);
                            nodeLoadSelected.Attributes["jx"].InnerText = tool.tload.ix.ToString(newCI);
                            nodeLoadSelected.Attributes["jy"].InnerText = tool.tload.iy.ToString(newCI);
                            nodeLoadSelected.Attributes["jz"].InnerText = tool.tload.iz.ToString(newCI);
                            // Tooldata carries both load and TCP, so after the load fields the TCP
                            // fields are written too.
                            goto case GetDataFromText.TCPFromToolData;
                        }
                        // Reached directly in TCP mode or through the goto above, so tool text
                        // always updates the TCP; in load-and-TCP mode the name is written a
                        // second time with the same value.
                        case GetDataFromText.TCPFromToolData:
                        {
                            if (!string.IsNullOrEmpty(tool.name))
                                nodeLoadSelected.Attributes["name"].InnerText = tool.name;
                            nodeLoadSelected.Attributes["TCPx"].InnerText = tool.tframe.pos.x.ToString(newCI);
                            nodeLoadSelected.Attributes["TCPy"].InnerText = tool.tframe.pos.y.ToString(newCI);
                            nodeLoadSelected.Attributes["TCPz"].InnerText = tool.tframe.pos.z.ToString(newCI);
                            // Quaternion parts u0 to u3 map to TCPq1 to TCPq4 in that order, the
                            // same order LoadSelected reads them back.
                            nodeLoadSelected.Attributes["TCPq1"].InnerText = tool.tframe.orient.u0.ToString(newCI);
                            nodeLoadSelected.Attributes["TCPq2"].InnerText = tool.tframe.orient.u1.ToString(newCI);
                            nodeLoadSelected.Attributes["TCPq3"].InnerText = tool.tframe.orient.u2.ToString(newCI);
                            nodeLoadSelected.Attributes["TCPq4"].InnerText = tool.tframe.orient.u3.ToString(newCI);
                            break;
                        }
                    }

                    // Send new XML document
                    _reflector.ReflectMsg("MSGTYPE_LOAD", this._XmlDocument.InnerXml);
                    // Reselecting the mode runs GetDataFromTextSelected again, which replaces the
                    // typed text with the node just written, in the source format.
                    _reflector.ReflectMsg("MSGTYPE_DATAFROMTEXT_SELECTED", this._getDataFromText.ToString());
                }
            }
            else
            {
                // A failed parse clears the results and leaves the XML unchanged.
                textBoxTextData1.Text = "Could not get data";
                this.textBoxTextData2.Text = string.Empty;
                this.textBoxTextData3.Text = string.Empty;
            }
        }
        #endregion
        #region DataChanged_Validating
        #region Project
        /// <summary>
        /// Void ProjectDataChanged_Validating
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProjectDataChanged_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Fires for each project box as focus leaves it; with no pending edit, nothing is
            // written or sent.
            if (_textIsChanged)
            {
                System.Xml.XmlNode workspaceNode = _XmlDocument.SelectSingleNode("//workspace");

                System.Xml.XmlNodeList nodeProject = workspaceNode.SelectNodes("//project");

                // Every field is written from the panel, not only the edited one; an attribute
                // missing on the node makes its line throw.
                nodeProject[this._projectSelected].Attributes["name"].InnerText = groupBoxProject.ProjectName;
                nodeProject[this._projectSelected].Attributes["station"].InnerText = groupBoxProject.Station;
                nodeProject[this._projectSelected].Attributes["robotserienumber"].InnerText = groupBoxProject.RobotSerialNumber; ;
                nodeProject[this._projectSelected].Attributes["processshop"].InnerText = groupBoxProject.ProcessShop;
                nodeProject[this._projectSelected].Attributes["engineer"].InnerText = groupBoxProject.Engineer;
                nodeProject[this._projectSelected].Attributes["telephone"].InnerText = groupBoxProject.Telephone;
                nodeProject[this._projectSelected].Attributes["email"].InnerText = groupBoxProject.Email;
                nodeProject[this._projectSelected].Attributes["remarks"].InnerText = groupBoxProject.Remarks;

                // Sent ne XML document
                _reflector.ReflectMsg("MSGTYPE_LOAD", this._XmlDocument.InnerXml);
                // Reselecting the project refreshes the other views with the new name and details.
                _reflector.ReflectMsg("MSGTYPE_PROJECT_SELECTED", "0," + this._projectSelected + "," + this._loadCaseSelected);

                // The flag is reset after each commit so a later Validating without edits writes
                // nothing.
                _textIsChanged = false; ;
            }
        }
        #endregion

        #region LoadCase
        /// <summary>
        /// Void LoadCaseDataChanged_Validating
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoadCaseDataChanged_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Besides focus leaving the case name, this is called with null arguments by the
            // slider, the lock box and LoadCaseSelected; neither argument is read.
            if (_textIsChanged)
            {
                XmlNode workspaceNode = _XmlDocument.SelectSingleNode("//workspace");
                XmlNodeList nodeProject = workspaceNode.SelectNodes("//project");

                XmlNode parentProjectNode = nodeProject[this._projectSelected];
                XmlNodeList nodeLoadCase = parentProjectNode.SelectNodes("loadcase");

                // The old values are captured to decide after the write whether anything changed.
                String currentName = nodeLoadCase[this._loadCaseSelected].Attributes["name"].InnerText;
                String currendWristDown = nodeLoadCase[this._loadCaseSelected].Attributes["wristdown"].InnerText;

                // The name is written first and the wristdown value below it, both before any
                // broadcast.
                nodeLoadCase[this._loadCaseSelected].Attributes["name"].InnerText = textBoxLoadCaseName.Text;
                if (WristDownMode)
                {
                    // The slider's text goes in unchanged; an empty string here would read as off
                    // on the next load.
                    nodeLoadCase[this._loadCaseSelected].Attributes["wristdown"].InnerText = this.degSlider.GetValue();
                }
                else
                {
                    // The empty value is the off state that LoadCaseSelected recognises.
                    nodeLoadCase[this._loadCaseSelected].Attributes["wristdown"].InnerText = "";
                }

                // The broadcast happens only on a real change. MSGTYPE_LOADCASE_SELECTED comes
                // back here through LoadCaseSelected, which commits again; without this check the
                // two would keep calling each other.
                if (currentName != nodeLoadCase[this._loadCaseSelected].Attributes["name"].InnerText || currendWristDown != nodeLoadCase[this._loadCaseSelected].Attributes["wristdown"].InnerText)
                {

                    _reflector.ReflectMsg("MSGTYPE_LOAD", _XmlDocument.InnerXml);
                    // Example: project 1, case 0 sends "0,1,0", the same three-field layout that
                    // LoadCaseSelected parses.
                    _reflector.ReflectMsg("MSGTYPE_LOADCASE_SELECTED", "0," + this._projectSelected + "," + this._loadCaseSelected);
                }
                // Cleared even when nothing changed, so the forced commit from LoadCaseSelected
                // leaves no edit pending.
                _textIsChanged = false; ;
            }
        }

        #endregion

        #region Load
        /// <summary>
        /// Void DataChanged_Validating
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoadDataChanged_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Wired to the name box, the type combo and every load number box; the combo's edit is
            // flagged by its SelectedIndexChanged handler.
            if (_textIsChanged)
            {
                // The sender may be a plain TextBox or the combo box; only number boxes carry an
                // expression state.
                var numberText = sender as NumberTextBox;

                // An invalid number leaves the XML untouched, and the changed flag stays set so
                // the next valid Validating commits.
                if ((numberText != null) && (!numberText.ExpressionOk))
                {
                    return;
                }

                // Cast without a check, so this handler relies on a control as sender and is never
                // called with null the way the load-case commit is.
                Control control = (Control)sender;
                // Remembered so that after the reload focus moves to the next control in tab
                // order.
                this._tabIndex = control.TabIndex;

                // Selects the root node
                XmlNode workspaceNode = _XmlDocument.SelectSingleNode("//workspace");

                XmlNodeList nodeProject = workspaceNode.SelectNodes("//project");

                // Declaring Variables
                XmlNode parentProjectNode = nodeProject[this._projectSelected];
                XmlNodeList nodeLoadCase = parentProjectNode.SelectNodes("loadcase");

                XmlNode parentLoadCaseNode = nodeLoadCase[this._loadCaseSelected];
                XmlNodeList nodeLoad = parentLoadCaseNode.SelectNodes("load");

                XmlNode nodeSelected = nodeLoad[this._loadSelected];
                // Read before the write so the tool rule below can tell whether the name is being
                // edited.
                String currentName = nodeSelected.Attributes["name"].InnerText;
                String newName = textBoxLoadName.Text;

                // The one-tool-per-load-case rule is checked only when the name is unchanged and
                // the type is being switched to tool. If another load already is a tool,
                // Validating is cancelled and focus stays on the control.
                if (currentName == newName)
                {
                    if (comboBoxType.SelectedIndex == 0)
                    {
                        if (nodeSelected.Attributes["type"].InnerText != "TOOL")
                        {
                            // The selected node is in this list too, but its type was just checked
                            // not to be TOOL, so only another load can match.
                            foreach (XmlNode node in nodeLoad)
                            {
                                if (node.Attributes["type"].InnerText == "TOOL")
                                {
                                    MessageBox.Show(this, "Only one tool is allowed for each Loadcase, please select another Type of Load.", "RobotLoad", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                                    // Cancelling keeps focus on the control and skips the write;
                                    // the flag stays set, so the next Validating tries again.
                                    e.Cancel = true;
                                    return;
                                }
                            }
                        }
                    }
                }

                // All fields are written together, whichever control raised the event.
                nodeSelected.Attributes["name"].InnerText = newName;
                // Text values are stored as typed, not reformatted.
                nodeSelected.Attributes["mass"].InnerText = textBoxMass.Text;
                nodeSelected.Attributes["cgx"].InnerText = textBoxCgx.Text;
                nodeSelected.Attributes["cgy"].InnerText = textBoxCgy.Text;
                nodeSelected.Attributes["cgz"].InnerText = textBoxCgz.Text;
                nodeSelected.Attributes["jx"].InnerText = textBoxJx.Text;
                nodeSelected.Attributes["jy"].InnerText = textBoxJy.Text;
                // Empty boxes are written as empty text. Below, an unselected combo (index -1)
                // matches no branch and leaves the type code as it was.
                nodeSelected.Attributes["jz"].InnerText = textBoxJz.Text;
                
                // Combo index to XML type code; the order must match the combo items and the
                // mapping in LoadSelected.
                if (comboBoxType.SelectedIndex == 0)
                {
                    nodeSelected.Attributes["type"].InnerText = "TOOL";
                }
                else if (comboBoxType.SelectedIndex == 1)
                {
                    nodeSelected.Attributes["type"].InnerText = "PAYLOAD";
                }
                else if (comboBoxType.SelectedIndex == 2)
                {
                    nodeSelected.Attributes["type"].InnerText = "FRAME";
                }
                else if (comboBoxType.SelectedIndex == 3)
                {
                    nodeSelected.Attributes["type"].InnerText = "LARM";
                }
                else if (comboBoxType.SelectedIndex == 4)
                {
                    nodeSelected.Attributes["type"].InnerText = "UARM";
                }
                else if (comboBoxType.SelectedIndex == 5)
                {
                    nodeSelected.Attributes["type"].InnerText = "TUBE";
                }
                // Send XML document
                _reflector.ReflectMsg("MSGTYPE_LOAD", _XmlDocument.InnerXml);
                // Reselecting the same load refreshes tree and panel from the written XML.
                _reflector.ReflectMsg("MSGTYPE_LOAD_SELECTED", "0," + this._projectSelected + "," + this._loadCaseSelected + "," + this._loadSelected);

                _textIsChanged = false; ;
            }
        }
        #endregion

        #region TCP
        /// <summary>
        /// Void TCPDataChanged_Validating
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TCPDataChanged_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Wired to the three position boxes and every quaternion and Euler box; it always
            // writes all seven TCP attributes.
            if (_textIsChanged)
            {
                Control control = (Control)sender;

                // Stored for the focus restore in the TCP reselect.
                this._tabIndexTCP = control.TabIndex;

                // Selects the root node
                XmlNode workspaceNode = _XmlDocument.SelectSingleNode("//workspace");

                XmlNodeList nodeProject = workspaceNode.SelectNodes("//project");

                // Declaring Variables
                XmlNode parentProjectNode = nodeProject[this._projectSelected];
                XmlNodeList nodeLoadCase = parentProjectNode.SelectNodes("loadcase");

                XmlNode parentLoadCaseNode = nodeLoadCase[this._loadCaseSelected];
                XmlNodeList nodeLoad = parentLoadCaseNode.SelectNodes("load");

                XmlNode nodeSelected = nodeLoad[this._loadSelected];

                // The node must already have TCP attributes; LoadSelected adds them to tool nodes
                // that lack TCPx.
                nodeSelected.Attributes["TCPx"].InnerText = textBoxTCPx.Text;
                nodeSelected.Attributes["TCPy"].InnerText = textBoxTCPy.Text;
                nodeSelected.Attributes["TCPz"].InnerText = textBoxTCPz.Text;
                // On the Euler tab the angles are the source. They are converted to a quaternion
                // rounded to 6 decimals, and the quaternion boxes are rewritten only when they
                // differ. The quaternion, never the angles, is what gets stored.
                if (this.tabControlTCPOrientation.SelectedTab == tabPageEulerAngles)
                {
                    Quaternion quaternion = new Quaternion(textBoxTCPq1.Value, textBoxTCPq2.Value, textBoxTCPq3.Value, textBoxTCPq4.Value);
                    EulerZYX eulerOri = new EulerZYX(textBoxTCPeZ.Value, textBoxTCPeY.Value, textBoxTCPeX.Value);
                    Quaternion eQuaternion = eulerOri.ToQuaternion();
                    if (!eQuaternion.Equals(quaternion))
                    {
                        // Example: a part of 0.70710678 is shown as 0.707107, and that rounded
                        // text is what gets stored.
                        this.textBoxTCPq1.Text = Math.Round(eQuaternion.u0, 6).ToString();
                        this.textBoxTCPq2.Text = Math.Round(eQuaternion.u1, 6).ToString();
                        this.textBoxTCPq3.Text = Math.Round(eQuaternion.u2, 6).ToString();
                        this.textBoxTCPq4.Text = Math.Round(eQuaternion.u3, 6).ToString();
                    }
                }
                // On the quaternion tab the typed quaternion is stored as is, and the TCP reselect
                // refreshes the Euler boxes from it through LoadSelected.
                nodeSelected.Attributes["TCPq1"].InnerText = textBoxTCPq1.Text;
                nodeSelected.Attributes["TCPq2"].InnerText = textBoxTCPq2.Text;
                nodeSelected.Attributes["TCPq3"].InnerText = textBoxTCPq3.Text;
                nodeSelected.Attributes["TCPq4"].InnerText = textBoxTCPq4.Text;

                // Send XML document
                _reflector.ReflectMsg("MSGTYPE_LOAD", _XmlDocument.InnerXml);
                _reflector.ReflectMsg("MSGTYPE_TCP_SELECTED", "0," + this._projectSelected + "," + this._loadCaseSelected + "," + this._loadSelected);

                _textIsChanged = false; ;
            }
        }
        #endregion
        #region Text
        /// <summary>
        /// Leaving the paste box commits it. The flag is cleared afterwards so a second Validating
        /// does not write again.
        /// </summary>
        private void TextDataChanged_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Writes only if the text was edited, since getDataFromText checks the same flag.
            this.getDataFromText(true);
            this._textIsChanged = false;
        }
        #endregion
        #endregion
        #region Robot
        /// <summary>
        /// Lets the user pick a robot assembly, names the project's robot after it and stores the
        /// file path.
        /// </summary>
        private void buttonRobotBrowse_Click(object sender, EventArgs e)
        {
            String filter = "*.rbt";
            // Example: the filter becomes "Robot (*.rbt)|*.rbt", a single entry that shows only
            // that extension.
            openFileDialog.Filter = String.Format("Robot ({0})|{0}",filter);

            // Robot definitions are looked up in a ROBOTS folder next to the executable.
            openFileDialog.InitialDirectory = System.IO.Path.Combine(Application.StartupPath, "ROBOTS");

            // A cancelled dialog leaves the document unchanged.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {

                    // This name is kept if the assembly contains no robot type.
                    string robotName ="choose robot";

                    System.Xml.XmlNode workspaceNode = _XmlDocument.SelectSingleNode("//workspace");

                    System.Xml.XmlNodeList nodeProject = workspaceNode.SelectNodes("//project");

                    // Declaring Variables
                    System.Xml.XmlNode parentProjectNode = nodeProject[this._projectSelected];
                    // The project's robot element, at the stored project index.
                    System.Xml.XmlNode nodeSelected = parentProjectNode.SelectSingleNode("robot");

                    // The chosen file is loaded as a .NET assembly into the process. Once loaded,
                    // it cannot be unloaded.
                    System.Reflection.Assembly assem = Assembly.LoadFrom(this.openFileDialog.FileName);
                    // Failures of GetTypes are caught below, like any other load error.
                    Type[] oType = assem.GetTypes();

                    foreach (Type _type in oType)
                    {
                        // Every type in the assembly is instantiated, so a type without a public
                        // parameterless constructor throws and ends in the error box. If several
                        // types are robots, the last one found gives the name.
                        object instance = Activator.CreateInstance(_type);
                        // Types that are not RobotInterface.Robot are created and then dropped.
                        if (instance is RobotInterface.Robot)
                        {
                            RobotInterface.Robot robot = (RobotInterface.Robot)instance;
                            robotName = robot.GetRobotInfo();
                        }
                    }

                    // Written only after every type was created without error, so a failure inside
                    // the loop leaves the node unchanged.
                    nodeSelected.Attributes["name"].InnerText = robotName;
                    nodeSelected.Attributes["file"].InnerText = openFileDialog.FileName;
                    textBoxRobotName.Text = robotName;
                    // Only the document is broadcast; the name box was updated directly, with no
                    // reselect.
                    _reflector.ReflectMsg("MSGTYPE_LOAD", _XmlDocument.InnerXml);
                }
                catch (Exception Ex)
                {
                    // The message shows the file name and the full exception text.
                    MessageBox.Show(this,
                        String.Format("Cannot open file {0}, additional information:\r\n{1}", Path.GetFileName(openFileDialog.FileName), Ex.ToString()), "RobotLoad",
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
        }
        #endregion   

        /// <summary>
        /// Combines the tool and all payloads of the selected load case into the read-only totals.
        /// Arm-type loads are not included.
        /// </summary>
        public void CalcLoadData()
        {   
            // Starts from an empty LoadData and adds each tool and payload to it.
            LoadData loadData = new LoadData();

            XmlNode workspaceNode = _XmlDocument.SelectSingleNode("//workspace");
            XmlNodeList nodeProject = workspaceNode.SelectNodes("//project");
            XmlNode nodeProjectSelected = nodeProject[this._projectSelected];
            XmlNodeList nodeLoadCases = nodeProjectSelected.SelectNodes("loadcase");
            // The loads of the stored load case, so LoadCaseSelected must have run first to set
            // the indices.
            XmlNodeList nodeLoads = nodeLoadCases[this._loadCaseSelected].SelectNodes("load");
            XmlNode nodeRobot = nodeProjectSelected.SelectSingleNode("robot");

            // Only the robot name is read here, to pick the inertia rounding below.
            String robotType = nodeRobot.Attributes["name"].Value;

            for (int i = 0; i < nodeLoads.Count; i++)
            {
                String type = nodeLoads[i].Attributes["type"].Value;
                // FRAME, LARM, UARM and TUBE entries are skipped.
                if(type == "TOOL" || type == "PAYLOAD")
                {
                    var load = new LoadData(nodeLoads[i], true);
                    // Payloads are added relative to the tool pose, or to the wrist when
                    // PayloadsInWristCoords is set. The tool itself sits at the identity pose.
                    Pose toolPos = type == "PAYLOAD" ? Pose.GetToolPose(nodeLoads, true) : new Pose();
                    // Each load is added together with the pose it sits at.
                    loadData.Add(load, toolPos);
                }
            }
            // With no tool or payload mass, zeros are shown instead of the computed values.
            if (loadData.mass == 0)
            {
                this.textBoxMassPT.Text="0";
                this.textBoxCgxPT.Text = "0";
                this.textBoxCgyPT.Text = "0";
                this.textBoxCgzPT.Text = "0";
                this.textBoxJxPT.Text = "0";
                this.textBoxJyPT.Text = "0";
                this.textBoxJzPT.Text = "0";
            }
            else
            {
                // The centre of gravity is converted to millimetres to match the [mm] labels, then
                // rounded to whole millimetres.
                loadData.cog.ToMM();
                // Mass is shown without rounding, unlike the centre of gravity and the inertia.
                this.textBoxMassPT.Text = loadData.mass.ToString();
                this.textBoxCgxPT.Text = Math.Round(loadData.cog.x, 0).ToString();
                this.textBoxCgyPT.Text = Math.Round(loadData.cog.y, 0).ToString();
                this.textBoxCgzPT.Text = Math.Round(loadData.cog.z, 0).ToString();

                // Inertia is rounded to 2 decimals for most robots.
                int roundNo = 2;
                // The robot names listed here get inertia shown to 4 decimals instead of 2, e.g.
                // 0.0123 instead of 0.01.
                if (robotType == "SELVATEC140-6" || robotType == "SELVATEC140 (5kg version)" || robotType == "SELVATEC120-3/0.6")
                {
                    roundNo = 4;
                }
                this.textBoxJxPT.Text = Math.Round(loadData.ix, roundNo).ToString();
                this.textBoxJyPT.Text = Math.Round(loadData.iy, roundNo).ToString();
                this.textBoxJzPT.Text = Math.Round(loadData.iz, roundNo).ToString();
            }
        }

        /// <summary>
        /// Also fires when LoadSelected sets the index from XML, so the coordinate message goes out
        /// when a load is displayed, not only on user changes.
        /// </summary>
        private void comboBoxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A type change counts as an edit, so the combo's Validating commits it.
            this._textIsChanged = true;
            // Other views toggle their coordinate display by the load type index.
            this._reflector.ReflectMsg("MSGTYPE_COORDINATESYSTEM_SHOW", comboBoxType.SelectedIndex.ToString());
            // The tool tip repeats the selected text, e.g. "Upper Arm axis3", which may not fit in
            // the 88-pixel combo.
            this.toolTip.SetToolTip(comboBoxType, comboBoxType.Text);
        }
        /// <summary>
        /// Acts on user ticks; changes made by LoadCaseSelected are skipped by the flag check.
        /// </summary>
        private void checkBoxWristdown_CheckedChanged(object sender, EventArgs e)
        {
            // Ignored while LoadCaseSelected sets the box from the XML.
            if(!_isInitializing)
            {
                // The slider and its label follow the new state before the commit reads the
                // slider.
                this.degSlider.Visible = this.WristDownMode;
                this.labelDegrees.Visible = this.WristDownMode;
                this._textIsChanged = true;
                // A tick commits at once. Without a tick the slider and its label are hidden and
                // wristdown is stored empty.
                LoadCaseDataChanged_Validating(null, null);
            }

        }
        /// <summary>
        /// Asks other views for help on the current load type index; this panel does not subscribe
        /// to that message type.
        /// </summary>
        private void pictureBoxHelpTypeOfLoad_Click(object sender, EventArgs e)
        {
            this._reflector.ReflectMsg("MSGTYPE_COORDINATESYSTEM_HELP", comboBoxType.SelectedIndex.ToString());
        }
        /// <summary>
        /// Shared by all editable boxes, which only flag an edit here; Validating performs the
        /// write.
        /// </summary>
        private void textBoxLoadName_TextChanged(object sender, EventArgs e)
        {
            this._textIsChanged = true;
        }
        /// <summary>
        /// The paste box's own TextChanged handler; GetDataFromTextSelected detaches it while
        /// prefilling.
        /// </summary>
        private void textBoxTextData_TextChanged(object sender, EventArgs e)
        {
            this._textIsChanged = true;
            // Copy is offered only while there is text, so it turns off when the box is cleared.
            this.buttonCopy.Enabled = !string.IsNullOrEmpty(this.textBoxTextData.Text);
            // Every keystroke refreshes the preview only. The XML is written on Validating.
            getDataFromText(false);
        }
        /// <summary>
        /// Opens the TCP panel for the current load; the TCP case then reads the node through
        /// LoadSelected.
        /// </summary>
        private void buttonTCP_Click(object sender, EventArgs e)
        {
            this._reflector.ReflectMsg("MSGTYPE_TCP_SELECTED", "0," + this._projectSelected + "," + this._loadCaseSelected + "," + this._loadSelected);
        }
        /// <summary>
        /// The Load button on the TCP panel returns to the load panel for the same indices.
        /// </summary>
        private void buttonLoadClose_Click(object sender, EventArgs e)
        {
            this._reflector.ReflectMsg("MSGTYPE_LOAD_SELECTED", "0," + this._projectSelected + "," + this._loadCaseSelected + "," + this._loadSelected);
        }
        /// <summary>
        /// Chooses the conversion source by load type: tooldata for a tool, loaddata for a payload,
        /// ARM_LOAD for the arm types.
        /// </summary>
        private void buttonGetLoad_Click(object sender, EventArgs e)
        {
            // The local shadows the field; the mode is stored only when the message comes back
            // through GetDataFromTextSelected.
            GetDataFromText _getDataFromText;

            //Convert load from tooldata
            if (comboBoxType.SelectedIndex == 0)
            {
                _getDataFromText = GetDataFromText.LoadFromToolData;
            }
            //Convert load from loaddata
            else if (comboBoxType.SelectedIndex == 1)
            {
                _getDataFromText = GetDataFromText.LoadFromLoadData;
            }
            else
            {
                // Indices 2 to 5 are the arm types; an unselected combo (-1) also lands here.
                _getDataFromText = GetDataFromText.LoadFromArmLoad;
            }
            // The mode name is the message text, parsed back in GetDataFromTextSelected.
            _reflector.ReflectMsg("MSGTYPE_DATAFROMTEXT_SELECTED", _getDataFromText.ToString());
        }
        private void buttonGetTCP_Click(object sender, EventArgs e)
        {
            //Convert Tcp from tooldata
            GetDataFromText _getDataFromText = GetDataFromText.TCPFromToolData;
            // Only the TCP panel sends this mode, and it makes the return button go back to the
            // TCP panel.
            _reflector.ReflectMsg("MSGTYPE_DATAFROMTEXT_SELECTED", _getDataFromText.ToString());
        }
        /// <summary>
        /// Every mode except TCPFromToolData returns to the load panel.
        /// </summary>
        private void buttonTextDataClose_Click(object sender, EventArgs e)
        {
            // Returns to the panel that opened the conversion, TCP or load.
            if (this._getDataFromText == GetDataFromText.TCPFromToolData)
                _reflector.ReflectMsg("MSGTYPE_TCP_SELECTED", "0," + this._projectSelected + "," + this._loadCaseSelected + "," + this._loadSelected);
            else
                _reflector.ReflectMsg("MSGTYPE_LOAD_SELECTED", "0," + this._projectSelected + "," + this._loadCaseSelected + "," + this._loadSelected);
        }
     
        /// <summary>
        /// Replaces the box content with the clipboard text; Clipboard.GetText returns an empty
        /// string when the clipboard holds no text.
        /// </summary>
        private void buttonPaste_Click(object sender, EventArgs e)
        {
            
            // Setting the text fires TextChanged, which previews the parse. Focus is moved into
            // the box so leaving it later raises Validating and commits.
            this.textBoxTextData.Text= Clipboard.GetText();
            this.textBoxTextData.Focus();
                
        }

        /// <summary>
        /// Copies the box text as it stands, including a prefilled definition.
        /// </summary>
        private void buttonCopy_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(this.textBoxTextData.Text);
        }

        private void RobotProperties_Load(object sender, EventArgs e)
        {
            // The degree units are set at load time and replace the "[d]" designer text.
            this.labelEzUnit.Text = "[°]";
            this.labelEyUnit.Text = "[°]";
            this.labelExUnit.Text = "[°]";
        }

        /// <summary>
        /// Keeps the form instance alive across user closes.
        /// </summary>
        private void RobotProperties_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A user close only hides the form so it can be shown again with its state. Closes by
            // the application or the system go ahead.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                this.Hide();
                e.Cancel = true;
            }
            
        }

        /// <summary>
        /// The warning box shares the dirty flag with all the other panels.
        /// </summary>
        private void textBoxWarningLimit_TextChanged(object sender, EventArgs e)
        {
            this._textIsChanged = true;
        }
        /// <summary>
        /// Converts the percent box back into the static fraction; the box limits its value to 0
        /// through 100.
        /// </summary>
        private void textBoxWarningLimit_Validating(object sender, CancelEventArgs e)
        {
            // Without an edit the stored limit is left as is, e.g. when focus passes through the
            // box.
            if (!this._textIsChanged)
            {
                return;
            }
            
            // The box holds a percent from 0 to 100; it is stored as a fraction, so 75 becomes
            // 0.75.
            NumberParse.WarningLevel = textBoxWarningLimit.Value/100;
        }
        private void checkBoxPayloadsInWristCoords_CheckedChanged(object sender, EventArgs e)
        {
            // Changes the static setting at once; it is not written to the workspace XML.
            LoadData.PayloadsInWristCoords = checkBoxPayloadsInWristCoords.Checked; 
        }
    }
}
