/*
 * Shows a robot-load workspace as a tree with property panels and two charts, and keeps the
 * workspace XML in step with the user's edits. A MSGTYPE_LOAD message reloads _XmlDocument and
 * rebuilds the tree. A node click or a MSGTYPE_TREEVIEW_SELECT becomes a comma-separated index
 * path, which SendNodeMessage handles by depth: it broadcasts a selection, fills one group box
 * from _XmlDocument and stores the selected indices. Edits raise _textIsChanged, and Leave or
 * change handlers write the fields back at those indices and rebroadcast the whole XML.
 * MSGTYPE_LOADCALCRESULT XML feeds both charts, and SetReflector must run first because the
 * selection and save paths send through _reflector.
 */
using System;
using System.Drawing;
using System.IO;
using PlugInLib;
using ReflectorLib;
using System.Collections.Generic;
using SubscriberLib;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml;
using System.Globalization;
using System.Threading; 

namespace RobotLoadPlugIn
{
	/// <summary>
	/// Plugin form with two parts. InitializeComponent builds the charts and the tree. PropertiesUI
	/// builds four property group boxes that share one screen position and are told apart only by
	/// their Visible flags.
	/// </summary>
	public class OneControl : PlugInLib.PlugIn
	{
		/// <summary>
		/// Released in Dispose when it is not null.
		/// </summary>
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Load diagram. PlotChart replaces its "Max Limit THW" curve and its centre-of-gravity
        /// point on each MSGTYPE_LOADCALCRESULT.
        /// </summary>
        private EllaNex.EvvinexCharts.LoadDiagramChart lineChart1;
        /// <summary>
        /// Bar chart of ten ratings shown in percent. The constructor seeds a "Route 1" series, and
        /// PlotChart replaces it under the same name.
        /// </summary>
        private EllaNex.EvvinexCharts.VerticalBarChart verticalBarChart1;
        /// <summary>
        /// Holds a single root node built from the workspace XML. A node's index path from that
        /// root is what SendNodeMessage turns into a selection message.
        /// </summary>
        private TreeView treeViewWorkspace;
        /// <summary>
        /// The in-memory copy of the workspace. It is replaced on every MSGTYPE_LOAD, and every
        /// selection and save method reads or writes it at the indices held below.
        /// </summary>
        private XmlDocument _XmlDocument;
        /// <summary>
        /// Zero-based position in the document-wide //project list. Every selection below the
        /// workspace node sets it.
        /// </summary>
        private int _projectSelected = 0;
        /// <summary>
        /// Zero-based position among the selected project's loadcase elements. In the tree a load
        /// case sits one index higher, because the project's first child node is the robot, so
        /// SendNodeMessage subtracts 1 before storing it.
        /// </summary>
        private int _loadCaseSelected = 0;
        /// <summary>
        /// Zero-based position among the selected load case's load elements. At this level the tree
        /// index and the XML index are the same.
        /// </summary>
        private int _loadSelected = 0;
        /// <summary>
        /// Hidden box that receives the raw index path, trailing comma included, on most
        /// selections.
        /// </summary>
        private TextBox textBox1;
        private GroupBox groupBoxProject;
        private Label label1;
        private TextBox textBoxProjectName;
        private GroupBox groupBoxLoadCase;
        private TextBox textBoxLoadCaseName;
        private Label label2;
        private GroupBox groupBoxLoad;
        private Label label4;
        private TextBox textBoxMass;
        private TextBox textBoxLoadName;
        private Label label5;
        private Label label6;
        private TextBox textBoxCgy;
        private TextBox textBoxCgx;
        private Label label7;
        private Label label8;
        private TextBox textBoxCgz;
        private Label label9;
        private Label label10;
        private Label label11;
        private TextBox textBoxJz;
        private TextBox textBoxJy;
        private TextBox textBoxJx;
        private ComboBox comboBoxType;
        private Label label12;
        /// <summary>
        /// The three Set buttons stay hidden. Saving normally happens through the Leave events,
        /// which are wired to the same click handlers.
        /// </summary>
        private Button buttonProjectDataChanged;
        private Button buttonLoadCaseDataChanged;
        private GroupBox groupBoxRobot;
        private TextBox textBoxRobotName;
        private Label label13;
        private Button buttonRobotBrowse;
        private OpenFileDialog openFileDialog;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private ComboBox comboBox1;
        private Label label18;
        private Label label19;
        private Label label20;
        private Label label21;
        private TextBox textBoxJzPT;
        private TextBox textBoxJyPT;
        private TextBox textBoxJxPT;
        private TextBox textBoxCgzPT;
        private TextBox textBoxCgxPT;
        private TextBox textBoxMassPT;
        private TextBox textBoxCgyPT;
        private Label label3;
        private TextBox textBoxWristDown;
        private CheckBox checkBoxWristdown;
        private Label label22;
        private TextBox textBoxStation;
        private Label label23;
        private TextBox textBoxRobotSerialNumber;
        private Label label24;
        private TextBox textBoxEngineer;
        private Label label25;
        private TextBox textBoxTelephone;
        private Label label26;
        private Label label27;
        private Label label28;
        private Label label29;
        private TextBox textBoxEmail;
        private TextBox textBoxRemarks;
        private TextBox textBoxProcessShop;
        private PictureBox pictureBoxHelpTypeOfLoad;
        private Button buttonLoadDataChanged;
        private Label label30;
        private Label label31;
        private Label label32;
        private Label label33;
        private Label label36;
        private Label label34;
        private Label label35;
        private Label label37;
        private Label label38;
        private Label label39;
        private Label label40;
        private Label label41;
        private Label label42;
        private Label label43;
        /// <summary>
        /// Dirty flag raised by the TextChanged and SelectedIndexChanged handlers. Each save
        /// handler returns at once while it is false, so leaving a field without typing writes
        /// nothing. The save handlers clear it after a successful write.
        /// </summary>
        private bool _textIsChanged = false;
        /// <summary>
        /// TabIndex of the load field whose Leave last saved. SendNodeMessage adds 1 to it on each
        /// load selection, then focuses the first groupBoxLoad control that has the new TabIndex.
        /// </summary>
        private int _tabIndex = 0;
        /// <summary>
        /// Shared top-left corner of the four group boxes, which overlap there. PropertiesUI starts
        /// it at (500,500), and Form1_Resize recomputes it on every resize.
        /// </summary>
        private System.Drawing.Point propertiesLocation;

		/// <summary>
		/// InitializeComponent creates the charts and the tree and wires Resize. PropertiesUI then
		/// creates the group boxes that Form1_Resize positions, so groupBoxLoad exists before any
		/// later resize reads its size.
		/// </summary>
		public OneControl()
		{
			InitializeComponent();
			InWindowList = false;
            _XmlDocument = new XmlDocument();
            // With no resolver set, LoadXml does not fetch external DTDs or entities that the
            // workspace XML refers to.
            _XmlDocument.XmlResolver = null;
            PropertiesUI();
			#region Test with Chart
            // Seed values shown by the bar chart until the first calculation result arrives
            // through PlotChart.
            int num = 50;
            double[] dx = new double[10];
            double[] ang = new double[num + 1];
            double[] x = new double[num + 1];
            double[] y = new double[num + 1];
            double[] y_cg = new double[10];
            const string thw = "THW";
            const string cogz = "CoGZ";
            const string cogl = "CoGL";
            const string j6 = "J6";
            const string j5 = "J5";
            const string t6 = "T6";
            const string t5 = "T5";
            const string t4 = "T4";
            const string t3 = "T3";
            const string t2 = "T2";
            // Ten bar categories, one per rating value, in the order PlotChart fills pout.
            // PlotChart puts the Jz rating in bar 3 and the Jxy rating in bar 4, under the J6 and
            // J5 labels set here.
            string[] titles = new string[10] 
            {
                thw,
                cogz,
                cogl,
                j6,
                j5,
                t6,
                t5,
                t4,
                t3,
                t2
            };

            for (int i = 0; i < num + 1; i++)
            {
                ang[i] = Math.PI + i * (2 * Math.PI / 100);
                x[i] = Math.Sin(ang[i]);
                y[i] = Math.Cos(ang[i]);
            }

            // dx holds the x positions 0 to 9. y_cg[i] = (2.5 * i + 2) * 4, so bar 0 is 8, bar 4
            // is 48 and bar 9 is 98.
            for (int i = 0; i < 10; i++)
            {
                dx[i] = i;
                y_cg[i] = (i * 2.5) + 2;
                y_cg[i] *= 4;
            }

            verticalBarChart1.SetXValues(dx);
            verticalBarChart1.X_Categories = titles;
            // PlotChart removes and re-adds a series under this exact name to replace these seed
            // bars.
            verticalBarChart1.AddSeries("Route 1", Color.Blue, y_cg);

			#endregion
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Child components are released only on an explicit dispose. base.Dispose runs in both
			// cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Designer
		/// <summary>
		/// Places the two charts and the tree at fixed design sizes, and wires the tree's MouseDown
		/// and the form's Resize. Form1_Resize later recomputes all three positions and sizes from
		/// the client area.
		/// </summary>
		private void InitializeComponent()
		{
            this.lineChart1 = new EllaNex.EvvinexCharts.LoadDiagramChart();
            this.verticalBarChart1 = new EllaNex.EvvinexCharts.VerticalBarChart();
            this.treeViewWorkspace = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // lineChart1
            // 
            this.lineChart1.AxisColor = System.Drawing.Color.Black;
            this.lineChart1.BGColor = System.Drawing.SystemColors.Control;
            this.lineChart1.DrawClicks = true;
            this.lineChart1.DrawGrid = true;
            this.lineChart1.DrawLegend = true;
            this.lineChart1.LegendAlpha = ((byte)(255));
            this.lineChart1.LegendBG = System.Drawing.SystemColors.Control;
            this.lineChart1.LegendSizeX = 100F;
            this.lineChart1.LegPosition = EllaNex.EvvinexCharts.LegendPosition.RightTop;
            this.lineChart1.Location = new System.Drawing.Point(0, 0);
            this.lineChart1.Name = "lineChart1";
            this.lineChart1.Size = new System.Drawing.Size(370, 368);
            this.lineChart1.SubTitle = "Red dot is Center of Gravity";
            this.lineChart1.SubTitleColor = System.Drawing.Color.Black;
            this.lineChart1.TabIndex = 0;
            this.lineChart1.Title = "Load Diagram";
            this.lineChart1.TitleColor = System.Drawing.Color.Black;
            this.lineChart1.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lineChart1.XLabel = " L[mm]";
            this.lineChart1.YLabel = " Z[mm]";
            // 
            // verticalBarChart1
            // 
            this.verticalBarChart1.AxisColor = System.Drawing.Color.Black;
            this.verticalBarChart1.BGColor = System.Drawing.SystemColors.Control;
            this.verticalBarChart1.DrawGrid = true;
            this.verticalBarChart1.DrawLegend = false;
            this.verticalBarChart1.LegendAlpha = ((byte)(255));
            this.verticalBarChart1.LegendBG = System.Drawing.SystemColors.Control;
            this.verticalBarChart1.LegendSizeX = 75F;
            this.verticalBarChart1.LegPosition = EllaNex.EvvinexCharts.LegendPosition.RightTop;
            this.verticalBarChart1.Location = new System.Drawing.Point(0, 368);
            this.verticalBarChart1.Name = "verticalBarChart1";
            this.verticalBarChart1.Size = new System.Drawing.Size(740, 304);
            this.verticalBarChart1.SubTitle = "Keep less than 100%";
            this.verticalBarChart1.SubTitleColor = System.Drawing.Color.Black;
            this.verticalBarChart1.TabIndex = 2;
            this.verticalBarChart1.Title = "Percent Of Max Value";
            this.verticalBarChart1.TitleColor = System.Drawing.Color.Black;
            this.verticalBarChart1.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.verticalBarChart1.X_Categories = new string[0];
            this.verticalBarChart1.XLabel = " ";
            this.verticalBarChart1.YLabel = "Percent Of Max";
            // 
            // treeViewWorkspace
            // 
            this.treeViewWorkspace.ImageIndex = -1;
            this.treeViewWorkspace.Location = new System.Drawing.Point(500, 10);
            this.treeViewWorkspace.Name = "treeViewWorkspace";
            this.treeViewWorkspace.SelectedImageIndex = -1;
            this.treeViewWorkspace.Size = new System.Drawing.Size(216, 272);
            this.treeViewWorkspace.TabIndex = 0;
            this.treeViewWorkspace.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeViewWorkspace_MouseDown);
            // 
            // OneControl
            // 
            this.ClientSize = new System.Drawing.Size(760, 358);
            this.Controls.Add(this.treeViewWorkspace);
            this.Controls.Add(this.verticalBarChart1);
            this.Controls.Add(this.lineChart1);
            this.Name = "OneControl";
            this.Text = "OneControl";
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.ResumeLayout(false);

		}
		#endregion
        
        /// <summary>
        /// Subscribe this PlugIn to its available messages in Reflector.
        /// </summary>
        /// <param name="oReflector"></param>
        public override void SetReflector(object oReflector)
        {
            // With a null argument nothing is subscribed and _reflector is left as it was.
            if (oReflector != null)
            {
                // The cast throws InvalidCastException when the object is not a Reflector.
                _reflector = (Reflector)oReflector;
                // These four subscriptions are the only message types this control registers for
                // with the Reflector.
                _reflector.Subscribe(this, "MSGTYPE_LOAD");
                _reflector.Subscribe(this, "MSGTYPE_CLOSE");
                _reflector.Subscribe(this, "MSGTYPE_LOADCALCRESULT");
                _reflector.Subscribe(this, "MSGTYPE_TREEVIEW_SELECT");
            }
        }

        /// <summary>
        /// Catch messages from Reflector.
        /// </summary>
        /// <param name="msgType"></param>
        /// <param name="msg"></param>
        public override void OnReflectMsg(string msgType, string msg)
        {
            // Messages other than the three handled here are ignored, including MSGTYPE_CLOSE.
            switch (msgType)
            {
                // Clearing first leaves exactly one root, so every path built by
                // CreateNodeSelected starts with 0.
                case "MSGTYPE_LOAD":
                    treeViewWorkspace.Nodes.Clear();
                    // CreateTreeViewInfo also reloads _XmlDocument from msg, so all later reads
                    // and saves work on this workspace.
                    treeViewWorkspace.Nodes.Add(CreateTreeViewInfo(msg));
                    treeViewWorkspace.ExpandAll();
                    // Announces the first load case of the first project, in XML indices with no
                    // robot offset. The stored _projectSelected and _loadCaseSelected fields are
                    // not touched here.
                    _reflector.ReflectMsg("MSGTYPE_LOADCASE_SELECTED", "0,0,0");
                    break;
                case "MSGTYPE_LOADCALCRESULT":
                    // msg is the result XML of the load calculation. PlotChart describes the shape
                    // it expects.
                    PlotChart(msg);
                    break;
                // As in RobotTreeView, msg is the index path from the root, e.g. "0,1,2"; the node
                // it names is reported as a click on it would be. The batch run selects each load
                // case this way before it calculates.
                case "MSGTYPE_TREEVIEW_SELECT":
                    // Each index picks a child of the previous node. For "0,1,2" the walk goes
                    // root, then its second child (project 1), then that project's third child,
                    // which is load case 1 because child 0 is the robot. A non-numeric index
                    // throws FormatException, and one out of range throws
                    // ArgumentOutOfRangeException.
                    TreeNodeCollection treeNodeCollection = treeViewWorkspace.Nodes;
                    TreeNode treeNode = null;
                    foreach (string index in msg.Split(','))
                    {
                        treeNode = treeNodeCollection[int.Parse(index)];
                        treeNodeCollection = treeNode.Nodes;
                    }
                    SendNodeMessage(treeNode);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Create a treeview tree structure with the information in the xml string.
        /// </summary>
        /// <param name="xmlWorkspace"></param>
        /// <returns></returns>
        public TreeNode CreateTreeViewInfo(string xmlWorkspace)
        {
            // LoadXml discards the previous contents, so the stored selection indices now refer to
            // the new document.
            _XmlDocument.LoadXml(xmlWorkspace);
            return CreateTreeViewInfo(_XmlDocument); 
        }

        /// <summary>
        /// Plot the loaddiagram in the load diagram control.
        /// </summary>
        /// <param name="msg"></param>
        private void PlotChart(string msg)
        {
            // Expects a <res> root with four children: <cog x y>, <j56 j5 j6>, a <serie> holding
            // <val x y> elements, and a <rating> with ten named attributes. Any missing element or
            // attribute throws NullReferenceException.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(msg);
            XmlNode resXmlNode = xmlDoc.SelectSingleNode("res");
            XmlNode cogXmlNode = resXmlNode.SelectSingleNode("cog");
            float[] coordPos = new float[2];
            // float.Parse uses the current thread culture, so the sender must format decimals with
            // the same separator this machine uses.
            coordPos[0] = float.Parse(cogXmlNode.Attributes["x"].Value);
            coordPos[1] = float.Parse(cogXmlNode.Attributes["y"].Value);

            XmlNode j56XmlNode = resXmlNode.SelectSingleNode("j56");
            float j5 = float.Parse(j56XmlNode.Attributes["j5"].Value);
            float j6 = float.Parse(j56XmlNode.Attributes["j6"].Value);

            XmlNode serieXmlNode = resXmlNode.SelectSingleNode("serie");
            XmlNodeList valXmlNodes = serieXmlNode.SelectNodes("val");
            float[] pout = new float[10];

            // Each rating is multiplied by 100 for the percent axis, so 0.87 becomes an 87 bar,
            // read against the chart's "Keep less than 100%" subtitle.
            XmlNode ratingXmlNode = resXmlNode.SelectSingleNode("rating");
            const string THWofMax = "THW";
            const string CogZofMax = "CoGZ";
            const string CogLofMax = "CoGL";
            const string JofMaxZ = "Jz";
            const string JofMaxXY = "Jxy";
            const string T6ofMax = "T6";
            const string T5ofMax = "T5";
            const string T4ofMax = "T4";
            const string T3ofMax = "T3";
            const string T2ofMax = "T2";

            // The array index is the bar position, so this order must match the ten category
            // titles set in the constructor.
            pout[0] = float.Parse(ratingXmlNode.Attributes[THWofMax].Value) * 100;
            pout[1] = float.Parse(ratingXmlNode.Attributes[CogZofMax].Value) * 100;
            pout[2] = float.Parse(ratingXmlNode.Attributes[CogLofMax].Value) * 100;
            pout[3] = float.Parse(ratingXmlNode.Attributes[JofMaxZ].Value) * 100;
            pout[4] = float.Parse(ratingXmlNode.Attributes[JofMaxXY].Value) * 100;
            pout[5] = float.Parse(ratingXmlNode.Attributes[T6ofMax].Value) * 100;
            pout[6] = float.Parse(ratingXmlNode.Attributes[T5ofMax].Value) * 100;
            pout[7] = float.Parse(ratingXmlNode.Attributes[T4ofMax].Value) * 100;
            pout[8] = float.Parse(ratingXmlNode.Attributes[T3ofMax].Value) * 100;
            pout[9] = float.Parse(ratingXmlNode.Attributes[T2ofMax].Value) * 100;
            // Removing and re-adding under the same name replaces the previous bars. Refresh then
            // repaints the chart with the new values.
            verticalBarChart1.RemoveSeries("Route 1");
            // AddSeries takes doubles, so the float percentages are widened element by element.
            verticalBarChart1.AddSeries("Route 1", Color.Blue, Array.ConvertAll(pout, p => (double)p));
            verticalBarChart1.Refresh();

            // One point per <val>, with x and y paired by position. With no <val> elements both
            // arrays are empty.
            double[] x = new double[valXmlNodes.Count];
            double[] y = new double[valXmlNodes.Count];
            for (int i = 0; i < valXmlNodes.Count; i++)
            {
                x[i] = double.Parse(valXmlNodes[i].Attributes["x"].Value);
                y[i] = double.Parse(valXmlNodes[i].Attributes["y"].Value);
            }

            // The previous limit curve is removed before the new x values and series are set, so
            // the curve is replaced rather than added to.
            lineChart1.RemoveSeries("Max Limit THW");

            lineChart1.SetXValues(x);
            lineChart1.AddSeries("Max Limit THW", Color.Blue, 1.55f, false, false, EllaNex.EvvinexCharts.TickMark.none, y);
            // The <cog> coordinates place the centre-of-gravity point, the red dot named in the
            // chart subtitle.
            lineChart1.SetCogValues(coordPos[0], coordPos[1]);

            lineChart1.Refresh();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            // Whenever visibility changes, the form drops its border and fills its host, so it
            // shows as an embedded panel.
            FormBorderStyle = FormBorderStyle.None;
            Dock = DockStyle.Fill;
        }

        private void Form1_Resize(object sender, EventArgs e)
        {
            // Worked example for a 760 x 358 client area. The tree height is 358 - 272 - 30 = 56.
            // Each chart is (760 - 216) / 2 = 272 wide. Its height is (int)(358 * 0.54761904f) =
            // 196, then 196 * 2 / 3 = 130 in integer math.
            treeViewWorkspace.Height = this.ClientSize.Height - groupBoxLoad.Height - 30; 
            lineChart1.Size = new Size((this.ClientSize.Width - treeViewWorkspace.Width) / 2, (int)(this.ClientSize.Height * 0.54761904f)*2/3);
            // The bar chart sits directly to the right of the load diagram, and both are on the
            // top edge.
            verticalBarChart1.Location = new System.Drawing.Point(lineChart1.Width, 0);
            verticalBarChart1.Size = new Size((this.ClientSize.Width - treeViewWorkspace.Width) / 2, (int)(this.ClientSize.Height * 0.54761904f)*2/3);
            
            // The boxes are right-aligned under the tree. In the example the corner is (760 - 216,
            // 56 + 20) = (544, 76), so a 272-high box ends 10 pixels above the bottom. Using
            // groupBoxLoad's size works for all four because each box is 216 x 272.
            propertiesLocation = new System.Drawing.Point(this.ClientSize.Width - groupBoxLoad.Width, treeViewWorkspace.Height + 20);
            groupBoxLoad.Location = propertiesLocation;
            groupBoxLoadCase.Location = propertiesLocation;
            groupBoxProject.Location = propertiesLocation;
            groupBoxRobot.Location = propertiesLocation;
            
            // The tree is 216 wide like the boxes, so its left edge lines up with theirs, 10
            // pixels from the top.
            treeViewWorkspace.Location = new System.Drawing.Point(this.ClientSize.Width - treeViewWorkspace.Width, 10);
            // Invalidate(true) also repaints the child controls after the moves.
            this.Invalidate(true);
        }

        /// <summary>
        /// Takes the node under the pointer from the click coordinates instead of SelectedNode. Any
        /// mouse button counts. A click on empty space makes GetNodeAt return null, and nothing is
        /// sent.
        /// </summary>
        private void treeViewWorkspace_MouseDown(object sender, MouseEventArgs e)
        {
            MouseEventArgs mea = (MouseEventArgs)e;
            TreeNode nodeSelected = null;

            nodeSelected = treeViewWorkspace.GetNodeAt(mea.X, mea.Y);
            if (nodeSelected != null)
                SendNodeMessage(nodeSelected);
        }

        /// <summary>
        /// Send messages to xml plugin and to other plugins who are subscriber to that message.
        /// </summary>
        /// <param name="treeNode"></param>
        private void SendNodeMessage(TreeNode treeNode)
        {
            // Turns the node's index path into tokens whose count is the node's depth: 1 is the
            // workspace, 2 a project, 3 the robot or a load case, 4 a load. Deeper nodes fall
            // through to default and are ignored.
            string msg = CreateNodeSelected(treeNode);
            // Drops the trailing comma, so "0,1,3,2," becomes "0,1,3,2" and splits into four
            // tokens.
            string msg1 = msg.Remove(msg.Length - 1, 1);
            const string separator = ",";
            char[] delimiters = separator.ToCharArray();
            string[] tokens = msg1.Split(delimiters);
            int loadCaseNumber = 0;
            int loadNumber = 0;
            switch (tokens.Length)
            {
                // Workspace root: only its own index is sent, and all four property boxes are
                // hidden.
                case 1:
                    _reflector.ReflectMsg("MSGTYPE_WORKSPACE_SELECTED", tokens[0]);
                    textBox1.Text = msg;
                    groupBoxProject.Visible =
                        groupBoxLoadCase.Visible =
                        groupBoxLoad.Visible = groupBoxRobot.Visible = false;
                    break;
                case 2:
                    // ProjectSelected gets the path with its trailing comma. tokens[1] is still
                    // the project index there, because the extra split token is empty.
                    // ProjectSelected shows groupBoxProject itself, so only the other three boxes
                    // are hidden here.
                    _reflector.ReflectMsg("MSGTYPE_PROJECT_SELECTED", tokens[0] + "," + tokens[1]);
                    _projectSelected = int.Parse(tokens[1]);
                    textBox1.Text = msg;
                    ProjectSelected(msg);
                    groupBoxLoadCase.Visible
                        = groupBoxLoad.Visible = groupBoxRobot.Visible = false;
                    break;
                case 3:
                    // Child 0 of a project node is the robot. Any higher index is a load case
                    // shifted up by one.
                    if (int.Parse(tokens[2]) == 0)
                    {
                        // For the robot the third field is sent as tree index 0, and RobotSelected
                        // stores that 0 into _loadCaseSelected.
                        _reflector.ReflectMsg("MSGTYPE_ROBOT_SELECTED", tokens[0] + "," + tokens[1] + "," + tokens[2]);
                        _projectSelected = int.Parse(tokens[1]);
                        textBox1.Text = msg;
                        RobotSelected(msg);
                        groupBoxRobot.Visible = true;
                        groupBoxProject.Visible =
                        groupBoxLoadCase.Visible
                        = groupBoxLoad.Visible = false;

                    }
                    else
                    {
                        // For example, tree index 3 is XML load case 2. The message, the stored
                        // index and LoadCaseSelected all use 2.
                        loadCaseNumber = int.Parse(tokens[2]) - 1;
                        _reflector.ReflectMsg("MSGTYPE_LOADCASE_SELECTED", tokens[0] + "," + tokens[1] + "," + loadCaseNumber.ToString());
                        _projectSelected = int.Parse(tokens[1]);
                        _loadCaseSelected = loadCaseNumber;
                        textBox1.Text = msg;
                        LoadCaseSelected(tokens[0] + "," + tokens[1] + "," + loadCaseNumber.ToString());
                        // CalcLoadData reads _projectSelected and _loadCaseSelected, so it must
                        // run after they are set above. It fills the read-only pay + tool boxes in
                        // the panel LoadCaseSelected has just shown.
                        CalcLoadData();
                        groupBoxProject.Visible =
                         groupBoxLoad.Visible = groupBoxRobot.Visible = false;
                    }
                    break;
                case 4:
                    {
                        // The load case gets the same one-step shift, while the load index needs
                        // none. The path "0,1,3,2" gives the message "0,1,2,2".
                        loadCaseNumber = int.Parse(tokens[2]) - 1;
                        loadNumber = int.Parse(tokens[3]);
                        _reflector.ReflectMsg("MSGTYPE_LOAD_SELECTED", tokens[0] + "," + tokens[1] + "," + loadCaseNumber.ToString() + "," + tokens[3]);
                        _projectSelected = int.Parse(tokens[1]);
                        _loadCaseSelected = loadCaseNumber;
                        _loadSelected = loadNumber;
                        textBox1.Text = msg;
                        LoadSelected(tokens[0] + "," + tokens[1] + "," + loadCaseNumber.ToString() + "," + tokens[3]);
                        groupBoxProject.Visible =
                        groupBoxLoadCase.Visible = groupBoxRobot.Visible = false;
                        groupBoxLoad.Visible = true;
                        // LoadSelected's Text and SelectedIndex assignments fire the change
                        // handlers. Clearing the flag afterwards stops the shown values from
                        // counting as an edit, so the next Leave saves nothing unless the user
                        // types.
                        _textIsChanged = false;
                        // Focus moves one TabIndex past the field last saved from. The loop
                        // focuses the first control in Controls order with that TabIndex, and
                        // focuses nothing if no control matches.
                        _tabIndex++;

                        for (int i = 0; i < groupBoxLoad.Controls.Count; i++)
                        {
                            if (groupBoxLoad.Controls[i].TabIndex == _tabIndex)
                            {
                                groupBoxLoad.Controls[i].Focus();
                                break;
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Builds the path from the root down by recursing to the parent first. Each level appends
        /// its Index and a comma, so root 0, project 1, load case node 3 and load 2 give
        /// "0,1,3,2,". The root's Index is its position in treeViewWorkspace.Nodes.
        /// </summary>
        private string CreateNodeSelected(TreeNode treeNode)
        {
            string msg;
            if (treeNode.Parent != null)
            {
                msg = CreateNodeSelected(treeNode.Parent);
                msg += treeNode.Index.ToString() + ",";
                return msg;
            }
            else
            {
                msg = treeNode.Index.ToString() + ",";
            }
            return msg;
        }

        /// <summary>
        /// Create properties window.
        /// </summary>
        private void PropertiesUI()
        {
            // Starting corner only. The first Resize moves every box to the computed
            // propertiesLocation.
            propertiesLocation = new System.Drawing.Point(500, 500);
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.groupBoxProject = new System.Windows.Forms.GroupBox();
            this.textBoxProcessShop = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.textBoxRemarks = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.textBoxEmail = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.textBoxTelephone = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.textBoxEngineer = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.textBoxRobotSerialNumber = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.textBoxStation = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.buttonProjectDataChanged = new System.Windows.Forms.Button();
            this.textBoxProjectName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxLoadCase = new System.Windows.Forms.GroupBox();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.checkBoxWristdown = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxWristDown = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.textBoxJzPT = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.textBoxJyPT = new System.Windows.Forms.TextBox();
            this.textBoxJxPT = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.textBoxCgzPT = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.textBoxCgyPT = new System.Windows.Forms.TextBox();
            this.textBoxCgxPT = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.textBoxMassPT = new System.Windows.Forms.TextBox();
            this.buttonLoadCaseDataChanged = new System.Windows.Forms.Button();
            this.textBoxLoadCaseName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBoxLoad = new System.Windows.Forms.GroupBox();
            this.label35 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.pictureBoxHelpTypeOfLoad = new System.Windows.Forms.PictureBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxJz = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxJy = new System.Windows.Forms.TextBox();
            this.textBoxJx = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBoxType = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxCgz = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxCgy = new System.Windows.Forms.TextBox();
            this.textBoxCgx = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxMass = new System.Windows.Forms.TextBox();
            this.buttonLoadDataChanged = new System.Windows.Forms.Button();
            this.textBoxLoadName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBoxRobot = new System.Windows.Forms.GroupBox();
            this.buttonRobotBrowse = new System.Windows.Forms.Button();
            this.textBoxRobotName = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.groupBoxProject.SuspendLayout();
            this.groupBoxLoadCase.SuspendLayout();
            this.groupBoxLoad.SuspendLayout();
            this.groupBoxRobot.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(8, 208);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(216, 56);
            this.textBox1.TabIndex = 0;
            this.textBox1.Text = "textBox1";
            // Hidden. SendNodeMessage writes the selection path into it.
            this.textBox1.Visible = false;
            // 
            // groupBoxProject
            // 
            this.groupBoxProject.Controls.Add(this.textBoxProcessShop);
            this.groupBoxProject.Controls.Add(this.label29);
            this.groupBoxProject.Controls.Add(this.textBoxRemarks);
            this.groupBoxProject.Controls.Add(this.label28);
            this.groupBoxProject.Controls.Add(this.textBoxEmail);
            this.groupBoxProject.Controls.Add(this.label27);
            this.groupBoxProject.Controls.Add(this.textBoxTelephone);
            this.groupBoxProject.Controls.Add(this.label26);
            this.groupBoxProject.Controls.Add(this.textBoxEngineer);
            this.groupBoxProject.Controls.Add(this.label25);
            this.groupBoxProject.Controls.Add(this.textBoxRobotSerialNumber);
            this.groupBoxProject.Controls.Add(this.label24);
            this.groupBoxProject.Controls.Add(this.textBoxStation);
            this.groupBoxProject.Controls.Add(this.label23);
            this.groupBoxProject.Controls.Add(this.buttonProjectDataChanged);
            this.groupBoxProject.Controls.Add(this.textBoxProjectName);
            this.groupBoxProject.Controls.Add(this.label1);
            // Unlike the other three boxes, this one is not hidden here, so it is the box visible
            // before any selection.
            this.groupBoxProject.Location = propertiesLocation;
            this.groupBoxProject.Name = "groupBoxProject";
            this.groupBoxProject.Size = new System.Drawing.Size(216, 272);
            this.groupBoxProject.TabIndex = 1;
            this.groupBoxProject.TabStop = false;
            this.groupBoxProject.Text = "Project";
            // 
            // textBoxProcessShop
            // 
            this.textBoxProcessShop.Location = new System.Drawing.Point(16, 160);
            this.textBoxProcessShop.Name = "textBoxProcessShop";
            this.textBoxProcessShop.Size = new System.Drawing.Size(88, 20);
            this.textBoxProcessShop.TabIndex = 16;
            this.textBoxProcessShop.Text = "textBox2";
            // Only the dirty-flag handler is attached to this box. Its value is written when a
            // Leave on another project field runs the save, which copies every project field at
            // once.
            this.textBoxProcessShop.TextChanged += new System.EventHandler(this.textBoxLoadName_TextChanged);
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(8, 144);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(80, 16);
            this.label29.TabIndex = 15;
            this.label29.Text = "Process Shop";
            // 
            // textBoxRemarks
            // 
            this.textBoxRemarks.Location = new System.Drawing.Point(16, 200);
            this.textBoxRemarks.Multiline = true;
            this.textBoxRemarks.Name = "textBoxRemarks";
            this.textBoxRemarks.Size = new System.Drawing.Size(192, 64);
            this.textBoxRemarks.TabIndex = 14;
            this.textBoxRemarks.Text = "textBox2";
            this.textBoxRemarks.TextChanged += new System.EventHandler(this.textBoxLoadName_TextChanged);
            // Every other project field both marks the form dirty and saves on Leave. Focus
            // leaving a changed field therefore commits the whole project.
            this.textBoxRemarks.Leave += new System.EventHandler(this.buttonProjectDataChanged_Click);
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(8, 184);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(48, 16);
            this.label28.TabIndex = 13;
            this.label28.Text = "Remarks";
            // 
            // textBoxEmail
            // 
            this.textBoxEmail.Location = new System.Drawing.Point(120, 160);
            this.textBoxEmail.Name = "textBoxEmail";
            this.textBoxEmail.Size = new System.Drawing.Size(88, 20);
            this.textBoxEmail.TabIndex = 12;
            this.textBoxEmail.Text = "textBox2";
            this.textBoxEmail.TextChanged += new System.EventHandler(this.textBoxLoadName_TextChanged);
            this.textBoxEmail.Leave += new System.EventHandler(this.buttonProjectDataChanged_Click);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(112, 144);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(48, 16);
            this.label27.TabIndex = 11;
            this.label27.Text = "Email";
            // 
            // textBoxTelephone
            // 
            this.textBoxTelephone.Location = new System.Drawing.Point(120, 120);
            this.textBoxTelephone.Name = "textBoxTelephone";
            this.textBoxTelephone.Size = new System.Drawing.Size(88, 20);
            this.textBoxTelephone.TabIndex = 10;
            this.textBoxTelephone.Text = "textBox2";
            this.textBoxTelephone.TextChanged += new System.EventHandler(this.textBoxLoadName_TextChanged);
            this.textBoxTelephone.Leave += new System.EventHandler(this.buttonProjectDataChanged_Click);
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(112, 104);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(64, 16);
            this.label26.TabIndex = 9;
            this.label26.Text = "Telephone";
            // 
            // textBoxEngineer
            // 
            this.textBoxEngineer.Location = new System.Drawing.Point(120, 80);
            this.textBoxEngineer.Name = "textBoxEngineer";
            this.textBoxEngineer.Size = new System.Drawing.Size(88, 20);
            this.textBoxEngineer.TabIndex = 8;
            this.textBoxEngineer.Text = "textBox2";
            this.textBoxEngineer.TextChanged += new System.EventHandler(this.textBoxLoadName_TextChanged);
            this.textBoxEngineer.Leave += new System.EventHandler(this.buttonProjectDataChanged_Click);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(112, 64);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(64, 16);
            this.label25.TabIndex = 7;
            this.label25.Text = "Engineer";
            // 
            // textBoxRobotSerialNumber
            // 
            this.textBoxRobotSerialNumber.Location = new System.Drawing.Point(16, 120);
            this.textBoxRobotSerialNumber.Name = "textBoxRobotSerialNumber";
            this.textBoxRobotSerialNumber.Size = new System.Drawing.Size(88, 20);
            this.textBoxRobotSerialNumber.TabIndex = 6;
            this.textBoxRobotSerialNumber.Text = "textBox2";
            this.textBoxRobotSerialNumber.TextChanged += new System.EventHandler(this.textBoxLoadName_TextChanged);
            this.textBoxRobotSerialNumber.Leave += new System.EventHandler(this.buttonProjectDataChanged_Click);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(8, 104);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(88, 16);
            this.label24.TabIndex = 5;
            this.label24.Text = "Robot ser. num.";
            // 
            // textBoxStation
            // 
            this.textBoxStation.Location = new System.Drawing.Point(16, 80);
            this.textBoxStation.Name = "textBoxStation";
            this.textBoxStation.Size = new System.Drawing.Size(88, 20);
            this.textBoxStation.TabIndex = 4;
            this.textBoxStation.Text = "textBox2";
            this.textBoxStation.TextChanged += new System.EventHandler(this.textBoxLoadName_TextChanged);
            this.textBoxStation.Leave += new System.EventHandler(this.buttonProjectDataChanged_Click);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(8, 64);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(48, 16);
            this.label23.TabIndex = 3;
            this.label23.Text = "Station";
            // 
            // buttonProjectDataChanged
            // 
            this.buttonProjectDataChanged.Location = new System.Drawing.Point(120, 40);
            this.buttonProjectDataChanged.Name = "buttonProjectDataChanged";
            this.buttonProjectDataChanged.Size = new System.Drawing.Size(32, 20);
            this.buttonProjectDataChanged.TabIndex = 2;
            this.buttonProjectDataChanged.Text = "Set";
            // Hidden, but its click handler is the same one the project fields' Leave events use.
            this.buttonProjectDataChanged.Visible = false;
            this.buttonProjectDataChanged.Click += new System.EventHandler(this.buttonProjectDataChanged_Click);
            // 
            // textBoxProjectName
            // 
            this.textBoxProjectName.Location = new System.Drawing.Point(16, 40);
            this.textBoxProjectName.Name = "textBoxProjectName";
            this.textBoxProjectName.Size = new System.Drawing.Size(88, 20);
            this.textBoxProjectName.TabIndex = 1;
            this.textBoxProjectName.Text = "textBox2";
            this.textBoxProjectName.TextChanged += new System.EventHandler(this.textBoxLoadName_TextChanged);
            this.textBoxProjectName.Leave += new System.EventHandler(this.buttonProjectDataChanged_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Name";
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
            this.groupBoxLoadCase.Controls.Add(this.label22);
            this.groupBoxLoadCase.Controls.Add(this.checkBoxWristdown);
            this.groupBoxLoadCase.Controls.Add(this.label3);
            this.groupBoxLoadCase.Controls.Add(this.textBoxWristDown);
            this.groupBoxLoadCase.Controls.Add(this.label14);
            this.groupBoxLoadCase.Controls.Add(this.label15);
            this.groupBoxLoadCase.Controls.Add(this.textBoxJzPT);
            this.groupBoxLoadCase.Controls.Add(this.label16);
            this.groupBoxLoadCase.Controls.Add(this.textBoxJyPT);
            this.groupBoxLoadCase.Controls.Add(this.textBoxJxPT);
            this.groupBoxLoadCase.Controls.Add(this.label17);
            this.groupBoxLoadCase.Controls.Add(this.comboBox1);
            this.groupBoxLoadCase.Controls.Add(this.label18);
            this.groupBoxLoadCase.Controls.Add(this.textBoxCgzPT);
            this.groupBoxLoadCase.Controls.Add(this.label19);
            this.groupBoxLoadCase.Controls.Add(this.textBoxCgyPT);
            this.groupBoxLoadCase.Controls.Add(this.textBoxCgxPT);
            this.groupBoxLoadCase.Controls.Add(this.label20);
            this.groupBoxLoadCase.Controls.Add(this.label21);
            this.groupBoxLoadCase.Controls.Add(this.textBoxMassPT);
            this.groupBoxLoadCase.Controls.Add(this.buttonLoadCaseDataChanged);
            this.groupBoxLoadCase.Controls.Add(this.textBoxLoadCaseName);
            this.groupBoxLoadCase.Controls.Add(this.label2);
            this.groupBoxLoadCase.Location = propertiesLocation;
            this.groupBoxLoadCase.Name = "groupBoxLoadCase";
            this.groupBoxLoadCase.Size = new System.Drawing.Size(216, 272);
            this.groupBoxLoadCase.TabIndex = 2;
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
            this.label37.TabIndex = 51;
            this.label37.Text = "[kgm²]";
            // 
            // label38
            // 
            this.label38.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label38.ForeColor = System.Drawing.Color.Gray;
            this.label38.Location = new System.Drawing.Point(168, 168);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(40, 16);
            this.label38.TabIndex = 50;
            this.label38.Text = "[kgm²]";
            // 
            // label39
            // 
            this.label39.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label39.ForeColor = System.Drawing.Color.Gray;
            this.label39.Location = new System.Drawing.Point(168, 208);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(40, 16);
            this.label39.TabIndex = 49;
            this.label39.Text = "[kgm²]";
            // 
            // label40
            // 
            this.label40.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label40.ForeColor = System.Drawing.Color.Gray;
            this.label40.Location = new System.Drawing.Point(64, 208);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(40, 16);
            this.label40.TabIndex = 48;
            this.label40.Text = "[mm]";
            // 
            // label41
            // 
            this.label41.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label41.ForeColor = System.Drawing.Color.Gray;
            this.label41.Location = new System.Drawing.Point(64, 168);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(40, 16);
            this.label41.TabIndex = 47;
            this.label41.Text = "[mm]";
            // 
            // label42
            // 
            this.label42.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label42.ForeColor = System.Drawing.Color.Gray;
            this.label42.Location = new System.Drawing.Point(64, 128);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(40, 16);
            this.label42.TabIndex = 46;
            this.label42.Text = "[mm]";
            // 
            // label43
            // 
            this.label43.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label43.ForeColor = System.Drawing.Color.Gray;
            this.label43.Location = new System.Drawing.Point(64, 88);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(40, 16);
            this.label43.TabIndex = 45;
            this.label43.Text = "[kg]";
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(112, 224);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(74, 16);
            this.label22.TabIndex = 44;
            this.label22.Text = "Degrees +/-";
            // 
            // checkBoxWristdown
            // 
            this.checkBoxWristdown.Location = new System.Drawing.Point(16, 240);
            this.checkBoxWristdown.Name = "checkBoxWristdown";
            this.checkBoxWristdown.Size = new System.Drawing.Size(80, 24);
            this.checkBoxWristdown.TabIndex = 43;
            this.checkBoxWristdown.Text = "Lock";
            // CheckedChanged only reveals or hides the degree box on a check. An uncheck also
            // saves at once.
            this.checkBoxWristdown.CheckedChanged += new System.EventHandler(this.checkBoxWristdown_CheckedChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 224);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 16);
            this.label3.TabIndex = 42;
            this.label3.Text = "Wrist down";
            // 
            // textBoxWristDown
            // 
            this.textBoxWristDown.Location = new System.Drawing.Point(120, 240);
            this.textBoxWristDown.Name = "textBoxWristDown";
            this.textBoxWristDown.Size = new System.Drawing.Size(48, 20);
            this.textBoxWristDown.TabIndex = 41;
            this.textBoxWristDown.Text = "";
            // Every keystroke saves the load case through textBoxWristDown_TextChanged, which
            // clears the flag. Leave then returns early unless the text changed again since.
            this.textBoxWristDown.TextChanged += new System.EventHandler(this.textBoxWristDown_TextChanged);
            this.textBoxWristDown.Leave += new System.EventHandler(this.buttonLoadCaseDataChanged_Click);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(112, 64);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(80, 16);
            this.label14.TabIndex = 40;
            this.label14.Text = "Type of Load";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(112, 184);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(80, 16);
            this.label15.TabIndex = 39;
            this.label15.Text = "Jz (pay + tool)";
            // 
            // textBoxJzPT
            // 
            this.textBoxJzPT.Location = new System.Drawing.Point(120, 200);
            this.textBoxJzPT.Name = "textBoxJzPT";
            // The pay + tool boxes are read-only outputs that CalcLoadData fills.
            this.textBoxJzPT.ReadOnly = true;
            this.textBoxJzPT.Size = new System.Drawing.Size(48, 20);
            this.textBoxJzPT.TabIndex = 38;
            this.textBoxJzPT.Text = "";
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(112, 144);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(80, 16);
            this.label16.TabIndex = 37;
            this.label16.Text = "Jy (pay + tool)";
            // 
            // textBoxJyPT
            // 
            this.textBoxJyPT.Location = new System.Drawing.Point(120, 160);
            this.textBoxJyPT.Name = "textBoxJyPT";
            this.textBoxJyPT.ReadOnly = true;
            this.textBoxJyPT.Size = new System.Drawing.Size(48, 20);
            this.textBoxJyPT.TabIndex = 36;
            this.textBoxJyPT.Text = "";
            // 
            // textBoxJxPT
            // 
            this.textBoxJxPT.Location = new System.Drawing.Point(120, 120);
            this.textBoxJxPT.Name = "textBoxJxPT";
            this.textBoxJxPT.ReadOnly = true;
            this.textBoxJxPT.Size = new System.Drawing.Size(48, 20);
            this.textBoxJxPT.TabIndex = 35;
            this.textBoxJxPT.Text = "";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(112, 104);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(80, 16);
            this.label17.TabIndex = 34;
            this.label17.Text = "Jx (pay + tool)";
            // 
            // comboBox1
            // 
            this.comboBox1.Enabled = false;
            this.comboBox1.Items.AddRange(new object[] {
            "Tool",
            "Payload",
            "Frame (axis 1)",
            "Lower Arm (axis 2)",
            "Upper Arm (axis 3)",
            "Tube Shaft (axis 4)"});
            this.comboBox1.Location = new System.Drawing.Point(120, 80);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(88, 21);
            this.comboBox1.TabIndex = 33;
            this.comboBox1.Text = "Pay + Tool";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(8, 184);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(96, 16);
            this.label18.TabIndex = 32;
            this.label18.Text = "CoGz (pay + tool)";
            // 
            // textBoxCgzPT
            // 
            this.textBoxCgzPT.Location = new System.Drawing.Point(16, 200);
            this.textBoxCgzPT.Name = "textBoxCgzPT";
            this.textBoxCgzPT.ReadOnly = true;
            this.textBoxCgzPT.Size = new System.Drawing.Size(48, 20);
            this.textBoxCgzPT.TabIndex = 31;
            this.textBoxCgzPT.Text = "";
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(8, 144);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(96, 16);
            this.label19.TabIndex = 30;
            this.label19.Text = "CoGy (pay + tool)";
            // 
            // textBoxCgyPT
            // 
            this.textBoxCgyPT.Location = new System.Drawing.Point(16, 160);
            this.textBoxCgyPT.Name = "textBoxCgyPT";
            this.textBoxCgyPT.ReadOnly = true;
            this.textBoxCgyPT.Size = new System.Drawing.Size(48, 20);
            this.textBoxCgyPT.TabIndex = 29;
            this.textBoxCgyPT.Text = "";
            // 
            // textBoxCgxPT
            // 
            this.textBoxCgxPT.Location = new System.Drawing.Point(16, 120);
            this.textBoxCgxPT.Name = "textBoxCgxPT";
            this.textBoxCgxPT.ReadOnly = true;
            this.textBoxCgxPT.Size = new System.Drawing.Size(48, 20);
            this.textBoxCgxPT.TabIndex = 28;
            this.textBoxCgxPT.Text = "";
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(8, 104);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(96, 16);
            this.label20.TabIndex = 27;
            this.label20.Text = "CoGx (pay + tool)";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(8, 64);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(96, 16);
            this.label21.TabIndex = 26;
            this.label21.Text = "Mass (pay + tool)";
            // 
            // textBoxMassPT
            // 
            this.textBoxMassPT.Location = new System.Drawing.Point(16, 80);
            this.textBoxMassPT.Name = "textBoxMassPT";
            this.textBoxMassPT.ReadOnly = true;
            this.textBoxMassPT.Size = new System.Drawing.Size(48, 20);
            this.textBoxMassPT.TabIndex = 25;
            this.textBoxMassPT.Text = "";
            // 
            // buttonLoadCaseDataChanged
            // 
            this.buttonLoadCaseDataChanged.Location = new System.Drawing.Point(120, 40);
            this.buttonLoadCaseDataChanged.Name = "buttonLoadCaseDataChanged";
            this.buttonLoadCaseDataChanged.Size = new System.Drawing.Size(32, 20);
            this.buttonLoadCaseDataChanged.TabIndex = 2;
            this.buttonLoadCaseDataChanged.Text = "Set";
            this.buttonLoadCaseDataChanged.Visible = false;
            this.buttonLoadCaseDataChanged.Click += new System.EventHandler(this.buttonLoadCaseDataChanged_Click);
            // 
            // textBoxLoadCaseName
            // 
            this.textBoxLoadCaseName.Location = new System.Drawing.Point(16, 40);
            this.textBoxLoadCaseName.Name = "textBoxLoadCaseName";
            this.textBoxLoadCaseName.Size = new System.Drawing.Size(88, 20);
            this.textBoxLoadCaseName.TabIndex = 1;
            this.textBoxLoadCaseName.Text = "textBox2";
            // Name edits mark the form dirty and save on Leave. The save also rewrites the
            // wristdown attribute from the current checkbox state.
            this.textBoxLoadCaseName.TextChanged += new System.EventHandler(this.textBoxLoadName_TextChanged);
            this.textBoxLoadCaseName.Leave += new System.EventHandler(this.buttonLoadCaseDataChanged_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "Name";
            // 
            // groupBoxLoad
            // 
            this.groupBoxLoad.Controls.Add(this.label35);
            this.groupBoxLoad.Controls.Add(this.label34);
            this.groupBoxLoad.Controls.Add(this.label36);
            this.groupBoxLoad.Controls.Add(this.label33);
            this.groupBoxLoad.Controls.Add(this.label32);
            this.groupBoxLoad.Controls.Add(this.label31);
            this.groupBoxLoad.Controls.Add(this.label30);
            this.groupBoxLoad.Controls.Add(this.pictureBoxHelpTypeOfLoad);
            this.groupBoxLoad.Controls.Add(this.label12);
            this.groupBoxLoad.Controls.Add(this.label9);
            this.groupBoxLoad.Controls.Add(this.textBoxJz);
            this.groupBoxLoad.Controls.Add(this.label10);
            this.groupBoxLoad.Controls.Add(this.textBoxJy);
            this.groupBoxLoad.Controls.Add(this.textBoxJx);
            this.groupBoxLoad.Controls.Add(this.label11);
            this.groupBoxLoad.Controls.Add(this.comboBoxType);
            this.groupBoxLoad.Controls.Add(this.label8);
            this.groupBoxLoad.Controls.Add(this.textBoxCgz);
            this.groupBoxLoad.Controls.Add(this.label6);
            this.groupBoxLoad.Controls.Add(this.textBoxCgy);
            this.groupBoxLoad.Controls.Add(this.textBoxCgx);
            this.groupBoxLoad.Controls.Add(this.label7);
            this.groupBoxLoad.Controls.Add(this.label4);
            this.groupBoxLoad.Controls.Add(this.textBoxMass);
            this.groupBoxLoad.Controls.Add(this.buttonLoadDataChanged);
            this.groupBoxLoad.Controls.Add(this.textBoxLoadName);
            this.groupBoxLoad.Controls.Add(this.label5);
            this.groupBoxLoad.Location = propertiesLocation;
            this.groupBoxLoad.Name = "groupBoxLoad";
            this.groupBoxLoad.Size = new System.Drawing.Size(216, 272);
            this.groupBoxLoad.TabIndex = 3;
            this.groupBoxLoad.TabStop = false;
            this.groupBoxLoad.Text = "Load";
            this.groupBoxLoad.Visible = false;
            // 
            // label35
            // 
            this.label35.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label35.ForeColor = System.Drawing.Color.Gray;
            this.label35.Location = new System.Drawing.Point(168, 128);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(40, 16);
            this.label35.TabIndex = 34;
            this.label35.Text = "[kgm²]";
            // 
            // label34
            // 
            this.label34.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label34.ForeColor = System.Drawing.Color.Gray;
            this.label34.Location = new System.Drawing.Point(168, 168);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(40, 16);
            this.label34.TabIndex = 33;
            this.label34.Text = "[kgm²]";
            // 
            // label36
            // 
            this.label36.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.ForeColor = System.Drawing.Color.Gray;
            this.label36.Location = new System.Drawing.Point(168, 208);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(40, 16);
            this.label36.TabIndex = 32;
            this.label36.Text = "[kgm²]";
            // 
            // label33
            // 
            this.label33.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label33.ForeColor = System.Drawing.Color.Gray;
            this.label33.Location = new System.Drawing.Point(64, 208);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(40, 16);
            this.label33.TabIndex = 29;
            this.label33.Text = "[mm]";
            // 
            // label32
            // 
            this.label32.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.ForeColor = System.Drawing.Color.Gray;
            this.label32.Location = new System.Drawing.Point(64, 168);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(40, 16);
            this.label32.TabIndex = 28;
            this.label32.Text = "[mm]";
            // 
            // label31
            // 
            this.label31.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.ForeColor = System.Drawing.Color.Gray;
            this.label31.Location = new System.Drawing.Point(64, 128);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(40, 16);
            this.label31.TabIndex = 27;
            this.label31.Text = "[mm]";
            // 
            // label30
            // 
            this.label30.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.ForeColor = System.Drawing.Color.Gray;
            this.label30.Location = new System.Drawing.Point(64, 88);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(40, 16);
            this.label30.TabIndex = 26;
            this.label30.Text = "[kg]";
            // 
            // pictureBoxHelpTypeOfLoad
            // 
            this.pictureBoxHelpTypeOfLoad.Location = new System.Drawing.Point(104, 84);
            this.pictureBoxHelpTypeOfLoad.Name = "pictureBoxHelpTypeOfLoad";
            this.pictureBoxHelpTypeOfLoad.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxHelpTypeOfLoad.TabIndex = 25;
            this.pictureBoxHelpTypeOfLoad.TabStop = false;
            // Clicking the help icon sends the selected load type index, or -1 when none is
            // chosen.
            this.pictureBoxHelpTypeOfLoad.Click += new System.EventHandler(this.pictureBoxHelpTypeOfLoad_Click);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(112, 64);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(80, 16);
            this.label12.TabIndex = 10;
            this.label12.Text = "Type of Load";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(112, 184);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(24, 16);
            this.label9.TabIndex = 16;
            this.label9.Text = "Jz";
            // 
            // textBoxJz
            // 
            this.textBoxJz.Location = new System.Drawing.Point(120, 200);
            this.textBoxJz.Name = "textBoxJz";
            this.textBoxJz.Size = new System.Drawing.Size(48, 20);
            this.textBoxJz.TabIndex = 17;
            this.textBoxJz.Text = "";
            this.textBoxJz.TextChanged += new System.EventHandler(this.textBoxLoadName_TextChanged);
            // Load fields save on Leave through buttonLoadDataChanged_Click. That handler keeps
            // the sender's TabIndex for the focus step in SendNodeMessage.
            this.textBoxJz.Leave += new System.EventHandler(this.buttonLoadDataChanged_Click);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(112, 144);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(24, 16);
            this.label10.TabIndex = 14;
            this.label10.Text = "Jy";
            // 
            // textBoxJy
            // 
            this.textBoxJy.Location = new System.Drawing.Point(120, 160);
            this.textBoxJy.Name = "textBoxJy";
            this.textBoxJy.Size = new System.Drawing.Size(48, 20);
            this.textBoxJy.TabIndex = 15;
            this.textBoxJy.Text = "";
            this.textBoxJy.TextChanged += new System.EventHandler(this.textBoxLoadName_TextChanged);
            this.textBoxJy.Leave += new System.EventHandler(this.buttonLoadDataChanged_Click);
            // 
            // textBoxJx
            // 
            this.textBoxJx.Location = new System.Drawing.Point(120, 120);
            this.textBoxJx.Name = "textBoxJx";
            this.textBoxJx.Size = new System.Drawing.Size(48, 20);
            this.textBoxJx.TabIndex = 13;
            this.textBoxJx.Text = "";
            this.textBoxJx.TextChanged += new System.EventHandler(this.textBoxLoadName_TextChanged);
            this.textBoxJx.Leave += new System.EventHandler(this.buttonLoadDataChanged_Click);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(112, 104);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(24, 16);
            this.label11.TabIndex = 12;
            this.label11.Text = "Jx";
            // 
            // comboBoxType
            // 
            this.comboBoxType.Items.AddRange(new object[] {
            "Tool",
            "Payload",
            "Frame axis1",
            "Lower Arm axis2",
            "Upper Arm axis3",
            "Tube Shaft axis4"});
            // The item order above is the type-code order used by LoadSelected and
            // buttonLoadDataChanged_Click: 0 TOOL, 1 PAYLOAD, 2 FRAME, 3 LARM, 4 UARM, 5 TUBE.
            this.comboBoxType.Location = new System.Drawing.Point(120, 80);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new System.Drawing.Size(88, 21);
            this.comboBoxType.TabIndex = 11;
            this.comboBoxType.SelectedIndexChanged += new System.EventHandler(this.comboBoxType_SelectedIndexChanged);
            // A type change marks the form dirty and announces the coordinate system right away.
            // The XML is written only when the combo box is left.
            this.comboBoxType.Leave += new System.EventHandler(this.buttonLoadDataChanged_Click);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(8, 184);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(40, 16);
            this.label8.TabIndex = 8;
            this.label8.Text = "CoGz";
            // 
            // textBoxCgz
            // 
            this.textBoxCgz.Location = new System.Drawing.Point(16, 200);
            this.textBoxCgz.Name = "textBoxCgz";
            this.textBoxCgz.Size = new System.Drawing.Size(48, 20);
            this.textBoxCgz.TabIndex = 9;
            this.textBoxCgz.Text = "";
            this.textBoxCgz.TextChanged += new System.EventHandler(this.textBoxLoadName_TextChanged);
            this.textBoxCgz.Leave += new System.EventHandler(this.buttonLoadDataChanged_Click);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 144);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(40, 16);
            this.label6.TabIndex = 6;
            this.label6.Text = "CoGy";
            // 
            // textBoxCgy
            // 
            this.textBoxCgy.Location = new System.Drawing.Point(16, 160);
            this.textBoxCgy.Name = "textBoxCgy";
            this.textBoxCgy.Size = new System.Drawing.Size(48, 20);
            this.textBoxCgy.TabIndex = 7;
            this.textBoxCgy.Text = "";
            this.textBoxCgy.TextChanged += new System.EventHandler(this.textBoxLoadName_TextChanged);
            this.textBoxCgy.Leave += new System.EventHandler(this.buttonLoadDataChanged_Click);
            // 
            // textBoxCgx
            // 
            this.textBoxCgx.Location = new System.Drawing.Point(16, 120);
            this.textBoxCgx.Name = "textBoxCgx";
            this.textBoxCgx.Size = new System.Drawing.Size(48, 20);
            this.textBoxCgx.TabIndex = 5;
            this.textBoxCgx.Text = "";
            this.textBoxCgx.TextChanged += new System.EventHandler(this.textBoxLoadName_TextChanged);
            this.textBoxCgx.Leave += new System.EventHandler(this.buttonLoadDataChanged_Click);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 104);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 16);
            this.label7.TabIndex = 4;
            this.label7.Text = "CoGx";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 16);
            this.label4.TabIndex = 2;
            this.label4.Text = "Mass";
            // 
            // textBoxMass
            // 
            this.textBoxMass.Location = new System.Drawing.Point(16, 80);
            this.textBoxMass.Name = "textBoxMass";
            this.textBoxMass.Size = new System.Drawing.Size(48, 20);
            this.textBoxMass.TabIndex = 3;
            this.textBoxMass.Text = "";
            this.textBoxMass.TextChanged += new System.EventHandler(this.textBoxLoadName_TextChanged);
            this.textBoxMass.Leave += new System.EventHandler(this.buttonLoadDataChanged_Click);
            // 
            // buttonLoadDataChanged
            // 
            this.buttonLoadDataChanged.Location = new System.Drawing.Point(120, 40);
            this.buttonLoadDataChanged.Name = "buttonLoadDataChanged";
            this.buttonLoadDataChanged.Size = new System.Drawing.Size(32, 20);
            this.buttonLoadDataChanged.TabIndex = 2;
            this.buttonLoadDataChanged.Text = "Set";
            this.buttonLoadDataChanged.Visible = false;
            // When the button is clicked, sender is the button itself, whose TabIndex 2 becomes
            // _tabIndex.
            this.buttonLoadDataChanged.Click += new System.EventHandler(this.buttonLoadDataChanged_Click);
            // 
            // textBoxLoadName
            // 
            this.textBoxLoadName.Location = new System.Drawing.Point(16, 40);
            this.textBoxLoadName.Name = "textBoxLoadName";
            this.textBoxLoadName.Size = new System.Drawing.Size(88, 20);
            this.textBoxLoadName.TabIndex = 1;
            this.textBoxLoadName.Text = "textBox2";
            this.textBoxLoadName.TextChanged += new System.EventHandler(this.textBoxLoadName_TextChanged);
            this.textBoxLoadName.Leave += new System.EventHandler(this.buttonLoadDataChanged_Click);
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
            this.groupBoxRobot.Location = propertiesLocation;
            this.groupBoxRobot.Name = "groupBoxRobot";
            this.groupBoxRobot.Size = new System.Drawing.Size(216, 272);
            this.groupBoxRobot.TabIndex = 4;
            this.groupBoxRobot.TabStop = false;
            this.groupBoxRobot.Text = "Robot";
            this.groupBoxRobot.Visible = false;
            // 
            // buttonRobotBrowse
            // 
            this.buttonRobotBrowse.Location = new System.Drawing.Point(152, 40);
            this.buttonRobotBrowse.Name = "buttonRobotBrowse";
            this.buttonRobotBrowse.Size = new System.Drawing.Size(56, 20);
            this.buttonRobotBrowse.TabIndex = 2;
            this.buttonRobotBrowse.Text = "Browse";
            this.buttonRobotBrowse.Click += new System.EventHandler(this.buttonRobotBrowse_Click);
            // 
            // textBoxRobotName
            // 
            this.textBoxRobotName.Location = new System.Drawing.Point(16, 40);
            this.textBoxRobotName.Name = "textBoxRobotName";
            // Read-only, so the robot name changes only through buttonRobotBrowse_Click.
            this.textBoxRobotName.ReadOnly = true;
            this.textBoxRobotName.Size = new System.Drawing.Size(136, 20);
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
            // OneControl
            // 
            this.Controls.Add(this.groupBoxRobot);
            this.Controls.Add(this.groupBoxLoad);
            this.Controls.Add(this.groupBoxLoadCase);
            this.Controls.Add(this.groupBoxProject);
            this.Controls.Add(this.textBox1);
            this.groupBoxProject.ResumeLayout(false);
            this.groupBoxLoadCase.ResumeLayout(false);
            this.groupBoxLoad.ResumeLayout(false);
            this.groupBoxRobot.ResumeLayout(false);
        }

        /// <summary>
        /// Fills the project box from the //project element at tokens[1]. "//project" is an
        /// absolute XPath, so the count runs over every project element in the document, not only
        /// those under this workspace node.
        /// </summary>
        private void ProjectSelected(string msg)
        {
            const string separator = ",";
            char[] delimiters = separator.ToCharArray();
            string[] tokens = msg.Split(delimiters);

            XmlNode xmlWorkspaceNode = _XmlDocument.SelectSingleNode("//workspace");
            XmlNodeList xmlProject = xmlWorkspaceNode.SelectNodes("//project");

            // Name is read with Value and the rest with InnerText; for an attribute both return
            // the same text. Each assignment fires TextChanged and sets _textIsChanged, and a
            // missing attribute throws NullReferenceException.
            textBoxProjectName.Text = xmlProject[int.Parse(tokens[1])].Attributes["name"].Value;
            textBoxStation.Text = xmlProject[int.Parse(tokens[1])].Attributes["station"].InnerText;
            textBoxRobotSerialNumber.Text = xmlProject[int.Parse(tokens[1])].Attributes["robotserienumber"].InnerText;
            textBoxProcessShop.Text = xmlProject[int.Parse(tokens[1])].Attributes["processshop"].InnerText;
            textBoxEngineer.Text = xmlProject[int.Parse(tokens[1])].Attributes["engineer"].InnerText;
            textBoxTelephone.Text = xmlProject[int.Parse(tokens[1])].Attributes["telephone"].InnerText;
            textBoxEmail.Text = xmlProject[int.Parse(tokens[1])].Attributes["email"].InnerText;
            textBoxRemarks.Text = xmlProject[int.Parse(tokens[1])].Attributes["remarks"].InnerText;


            _projectSelected = int.Parse(tokens[1]);
            // Shown here, while the caller hides the other boxes.
            groupBoxProject.Visible = true;
        }

        /// <summary>
        /// tokens[2] must already be the XML load case index, without the tree's robot offset.
        /// SendNodeMessage subtracts 1 before calling.
        /// </summary>
        private void LoadCaseSelected(string msg)
        {
            const string separator = ",";
            char[] delimiters = separator.ToCharArray();
            string[] tokens = msg.Split(delimiters);

            XmlNode xmlWorkspaceNode = _XmlDocument.SelectSingleNode("//workspace");
            XmlNodeList xmlProject = xmlWorkspaceNode.SelectNodes("//project");
            XmlNode xmlProj = xmlProject[int.Parse(tokens[1])];
            // Relative path, so it takes only this project's loadcase children, in document order.
            XmlNodeList xmlloadCases = xmlProj.SelectNodes("loadcase");

            textBoxLoadCaseName.Text
                = xmlloadCases[int.Parse(tokens[2])].Attributes["name"].Value;
            // The wrist-down handlers save the load case, so they are detached while its stored
            // values are shown; the lock is set below from the text as it was read.
            textBoxWristDown.TextChanged -= textBoxWristDown_TextChanged;
            checkBoxWristdown.CheckedChanged -= checkBoxWristdown_CheckedChanged;
            textBoxWristDown.Text
                = xmlloadCases[int.Parse(tokens[2])].Attributes["wristdown"].Value;
            // An empty wristdown attribute means unlocked. Any other text, such as "15", checks
            // the lock and shows the degree box with its label.
            if (textBoxWristDown.Text != "")
            {
                textBoxWristDown.Visible = true;
                checkBoxWristdown.Checked = true;
                label22.Visible = true;
            }
            else
            {
                // With the handlers detached, unchecking here does not trigger the save that a
                // user uncheck would.
                checkBoxWristdown.Checked = false;
                textBoxWristDown.Visible = false;
                label22.Visible = false;
            }
            textBoxWristDown.TextChanged += textBoxWristDown_TextChanged;
            checkBoxWristdown.CheckedChanged += checkBoxWristdown_CheckedChanged;

            _projectSelected = int.Parse(tokens[1]);
            _loadCaseSelected = int.Parse(tokens[2]);
            // Shown here, while the caller hides the other boxes.
            groupBoxLoadCase.Visible = true;
        }

        /// <summary>
        /// Show robot information.
        /// </summary>
        /// <param name="msg"></param>
        private void RobotSelected(string msg)
        {
            // Shows the selected project's robot. For a robot node tokens[2] is 0, so
            // _loadCaseSelected is reset to the first load case.
            const string separator = ",";
            char[] delimiters = separator.ToCharArray();
            string[] tokens = msg.Split(delimiters);

            XmlNode xmlWorkspaceNode = _XmlDocument.SelectSingleNode("//workspace");
            XmlNodeList xmlProject = xmlWorkspaceNode.SelectNodes("//project");
            XmlNode xmlProj = xmlProject[int.Parse(tokens[1])];

            _projectSelected = int.Parse(tokens[1]);
            _loadCaseSelected = int.Parse(tokens[2]);


            // The project's first robot child supplies the name. Without one, reading Attributes
            // throws NullReferenceException.
            XmlNode xmlRobot = xmlProj.SelectSingleNode("robot");
            textBoxRobotName.Text = xmlRobot.Attributes["name"].Value;
            groupBoxRobot.Visible = true;
        }

        /// <summary>
        /// Fills the load box. tokens[2] is the XML load case index, and tokens[3] indexes that
        /// load case's load children directly.
        /// </summary>
        private void LoadSelected(string msg)
        {
            const string separator = ",";
            char[] delimiters = separator.ToCharArray();
            string[] tokens = msg.Split(delimiters);

            XmlNode xmlWorkspaceNode = _XmlDocument.SelectSingleNode("//workspace");
            XmlNodeList xmlProject = xmlWorkspaceNode.SelectNodes("//project");
            XmlNode xmlProj = xmlProject[int.Parse(tokens[1])];
            XmlNodeList xmlloadCases = xmlProj.SelectNodes("loadcase");
            XmlNode xmlloadCase = xmlloadCases[int.Parse(tokens[2])];
            XmlNodeList xmlloads = xmlloadCase.SelectNodes("load");

            // Each Text assignment fires TextChanged and sets the dirty flag. SendNodeMessage
            // clears it after this method returns.
            textBoxLoadName.Text = xmlloads[int.Parse(tokens[3])].Attributes["name"].Value;
            textBoxMass.Text = xmlloads[int.Parse(tokens[3])].Attributes["mass"].Value;
            textBoxCgx.Text = xmlloads[int.Parse(tokens[3])].Attributes["cgx"].Value;
            textBoxCgy.Text = xmlloads[int.Parse(tokens[3])].Attributes["cgy"].Value;
            textBoxCgz.Text = xmlloads[int.Parse(tokens[3])].Attributes["cgz"].Value;
            textBoxJx.Text = xmlloads[int.Parse(tokens[3])].Attributes["jx"].Value;
            textBoxJy.Text = xmlloads[int.Parse(tokens[3])].Attributes["jy"].Value;
            textBoxJz.Text = xmlloads[int.Parse(tokens[3])].Attributes["jz"].Value;

            // Type codes map to combo positions. An unknown code leaves the previous load's
            // selection in place. A change of SelectedIndex fires
            // comboBoxType_SelectedIndexChanged, which sends MSGTYPE_COORDINATESYSTEM_SHOW.
            if (xmlloads[int.Parse(tokens[3])].Attributes["type"].Value == "TOOL")
            {
                comboBoxType.SelectedIndex = 0;

            }
            else if (xmlloads[int.Parse(tokens[3])].Attributes["type"].Value == "PAYLOAD")
            {
                comboBoxType.SelectedIndex = 1;
            }
            else if (xmlloads[int.Parse(tokens[3])].Attributes["type"].Value == "FRAME")
            {
                comboBoxType.SelectedIndex = 2;
            }
            else if (xmlloads[int.Parse(tokens[3])].Attributes["type"].Value == "LARM")
            {
                comboBoxType.SelectedIndex = 3;
            }
            else if (xmlloads[int.Parse(tokens[3])].Attributes["type"].Value == "UARM")
            {
                comboBoxType.SelectedIndex = 4;
            }
            else if (xmlloads[int.Parse(tokens[3])].Attributes["type"].Value == "TUBE")
            {
                comboBoxType.SelectedIndex = 5;
            }


            _projectSelected = int.Parse(tokens[1]);
            _loadCaseSelected = int.Parse(tokens[2]);
            _loadSelected = int.Parse(tokens[3]);
            groupBoxLoad.Visible = true;
        }

        /// <summary>
        /// Test for decimal separator challenge.
        /// </summary>
        private bool NumberDecimalSeparatorTest()
        {
            // Rewrites the seven numeric load fields to the current culture's decimal separator
            // before checking them. With "." commas become dots; with any other separator dots
            // become commas, so "1.5" turns into "1,5".
            CultureInfo ci = new CultureInfo(Thread.CurrentThread.CurrentCulture.Name);

            if (ci.NumberFormat.NumberDecimalSeparator == ".")
                return ReplaceSeparator(",", ".");
            else
                return ReplaceSeparator(".", ",");
        }

        /// <summary>
        /// Fixed all the decimal separators and test if its correct.
        /// </summary>
        /// <param name="wrongSep"></param>
        /// <param name="rightSep"></param>
        /// <returns></returns>
        private bool ReplaceSeparator(string wrongSep, string rightSep)
        {
            // Assigning Text fires TextChanged, so the dirty flag is set again while the save is
            // still running.
            textBoxMass.Text = textBoxMass.Text.Replace(wrongSep, rightSep);
            textBoxCgx.Text = textBoxCgx.Text.Replace(wrongSep, rightSep);
            textBoxCgy.Text = textBoxCgy.Text.Replace(wrongSep, rightSep);
            textBoxCgz.Text = textBoxCgz.Text.Replace(wrongSep, rightSep);
            textBoxJx.Text = textBoxJx.Text.Replace(wrongSep, rightSep);
            textBoxJy.Text = textBoxJy.Text.Replace(wrongSep, rightSep);
            textBoxJz.Text = textBoxJz.Text.Replace(wrongSep, rightSep);

            // Checking stops at the first bad field, but all seven fields have already been
            // rewritten by then. The name field is not checked.
            if (IsAllNumbers(textBoxMass.Text, rightSep) == false)
                return false;
            if (IsAllNumbers(textBoxCgx.Text, rightSep) == false)
                return false;
            if (IsAllNumbers(textBoxCgy.Text, rightSep) == false)
                return false;
            if (IsAllNumbers(textBoxCgz.Text, rightSep) == false)
                return false;
            if (IsAllNumbers(textBoxJx.Text, rightSep) == false)
                return false;
            if (IsAllNumbers(textBoxJy.Text, rightSep) == false)
                return false;
            if (IsAllNumbers(textBoxJz.Text, rightSep) == false)
                return false;

            return true;
        }

        /// <summary>
        /// Test if all values are a number.
        /// </summary>
        /// <param name="num"></param>
        /// <param name="rightSep"></param>
        /// <returns></returns>
        private bool IsAllNumbers(string num, string rightSep)
        {
            // Per-character test: digits (Char.IsNumber also accepts other Unicode numerals), the
            // first character of rightSep and '-' are allowed in any position and any number of
            // times. An empty string passes.
            string neg = "-";
            for (int i = 0; i < num.Length; i++)
            {
                if (Char.IsNumber(num[i]) == false && num[i] != rightSep[0] && num[i] != neg[0])
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Send information from the project textbox to the xmldocument.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonProjectDataChanged_Click(object sender, EventArgs e)
        {
            // Writes all eight project attributes at _projectSelected, then broadcasts the whole
            // XML followed by a three-field selection "0,project,loadcase".
            if (_textIsChanged == false) return;
            XmlNode xmlWorkspaceNode = _XmlDocument.SelectSingleNode("//workspace");
            XmlNodeList xmlProject = xmlWorkspaceNode.SelectNodes("//project");
            xmlProject[_projectSelected].Attributes["name"].InnerText = textBoxProjectName.Text;
            xmlProject[_projectSelected].Attributes["station"].InnerText = textBoxStation.Text;
            xmlProject[_projectSelected].Attributes["robotserienumber"].InnerText = textBoxRobotSerialNumber.Text;
            xmlProject[_projectSelected].Attributes["processshop"].InnerText = textBoxProcessShop.Text;
            xmlProject[_projectSelected].Attributes["engineer"].InnerText = textBoxEngineer.Text;
            xmlProject[_projectSelected].Attributes["telephone"].InnerText = textBoxTelephone.Text;
            xmlProject[_projectSelected].Attributes["email"].InnerText = textBoxEmail.Text;
            xmlProject[_projectSelected].Attributes["remarks"].InnerText = textBoxRemarks.Text;
            // Sending the full InnerXml as MSGTYPE_LOAD is how other subscribers receive the
            // change. This control is itself subscribed to that type.
            _reflector.ReflectMsg("MSGTYPE_LOAD", _XmlDocument.InnerXml);
            // This project message carries three fields, while a tree click on a project sends
            // two.
            _reflector.ReflectMsg("MSGTYPE_PROJECT_SELECTED", "0," + _projectSelected + "," + _loadCaseSelected);
            _textIsChanged = false;
        }

        /// <summary>
        /// Send information from the loadcase textbox to the xmldocument.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonLoadCaseDataChanged_Click(object sender, EventArgs e)
        {
            // Does not use sender or e, so the wristdown handlers call it with null arguments.
            if (_textIsChanged == false) return;
            XmlNode xmlWorkspaceNode = _XmlDocument.SelectSingleNode("//workspace");
            XmlNodeList xmlProject = xmlWorkspaceNode.SelectNodes("//project");
            XmlNode xmlProj = xmlProject[_projectSelected];
            XmlNodeList xmlloadCases = xmlProj.SelectNodes("loadcase");
            xmlloadCases[_loadCaseSelected].Attributes["name"].InnerText = textBoxLoadCaseName.Text;
            // When unchecked, an empty wristdown is written, which LoadCaseSelected later reads as
            // unlocked. When checked, the degree text is copied as typed, with no number check.
            if (checkBoxWristdown.Checked)
            {
                xmlloadCases[_loadCaseSelected].Attributes["wristdown"].InnerText = textBoxWristDown.Text;
            }
            else
            {
                xmlloadCases[_loadCaseSelected].Attributes["wristdown"].InnerText = "";
            }


            _reflector.ReflectMsg("MSGTYPE_LOAD", _XmlDocument.InnerXml);
            // The load case selection goes out in XML indices, such as "0,1,2".
            _reflector.ReflectMsg("MSGTYPE_LOADCASE_SELECTED", "0," + _projectSelected + "," + _loadCaseSelected);
            _textIsChanged = false;
        }

        /// <summary>
        /// Send information from the load textbox to the xmldocument.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonLoadDataChanged_Click(object sender, EventArgs e)
        {
            // sender must be a Control. The Set button and every load field are, and its TabIndex
            // is kept for the focus step after reselection.
            if (_textIsChanged == false) return;
            Control senderC = (Control)sender;
            _tabIndex = senderC.TabIndex;

            // If a field is not numeric, the user is told and nothing is written. _textIsChanged
            // stays true, so the next Leave tries again.
            if (NumberDecimalSeparatorTest() == false)
            {
                MessageBox.Show("You can only write digits!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            XmlNode xmlWorkspaceNode = _XmlDocument.SelectSingleNode("//workspace");
            XmlNodeList xmlProject = xmlWorkspaceNode.SelectNodes("//project");
            XmlNode xmlProj = xmlProject[_projectSelected];
            XmlNodeList xmlloadCases = xmlProj.SelectNodes("loadcase");
            XmlNode xmlloadCase = xmlloadCases[_loadCaseSelected];
            XmlNodeList xmlloads = xmlloadCase.SelectNodes("load");

            // Every load attribute is overwritten from its box, including fields the user did not
            // touch.
            xmlloads[_loadSelected].Attributes["name"].InnerText = textBoxLoadName.Text;
            xmlloads[_loadSelected].Attributes["mass"].InnerText = textBoxMass.Text;
            xmlloads[_loadSelected].Attributes["cgx"].InnerText = textBoxCgx.Text;
            xmlloads[_loadSelected].Attributes["cgy"].InnerText = textBoxCgy.Text;
            xmlloads[_loadSelected].Attributes["cgz"].InnerText = textBoxCgz.Text;
            xmlloads[_loadSelected].Attributes["jx"].InnerText = textBoxJx.Text;
            xmlloads[_loadSelected].Attributes["jy"].InnerText = textBoxJy.Text;
            xmlloads[_loadSelected].Attributes["jz"].InnerText = textBoxJz.Text;
            // A SelectedIndex of -1 (no choice) matches no branch, so the stored type is left as
            // it was.
            if (comboBoxType.SelectedIndex == 0)
            {
                xmlloads[_loadSelected].Attributes["type"].InnerText = "TOOL";
            }
            else if (comboBoxType.SelectedIndex == 1)
            {
                xmlloads[_loadSelected].Attributes["type"].InnerText = "PAYLOAD";

            }
            else if (comboBoxType.SelectedIndex == 2)
            {
                xmlloads[_loadSelected].Attributes["type"].InnerText = "FRAME";
            }
            else if (comboBoxType.SelectedIndex == 3)
            {
                xmlloads[_loadSelected].Attributes["type"].InnerText = "LARM";
            }
            else if (comboBoxType.SelectedIndex == 4)
            {
                xmlloads[_loadSelected].Attributes["type"].InnerText = "UARM";
            }
            else if (comboBoxType.SelectedIndex == 5)
            {
                xmlloads[_loadSelected].Attributes["type"].InnerText = "TUBE";
            }
            // The whole document is broadcast first, then the load selection in XML indices, such
            // as "0,1,2,2".
            _reflector.ReflectMsg("MSGTYPE_LOAD", _XmlDocument.InnerXml);
            _reflector.ReflectMsg("MSGTYPE_LOAD_SELECTED", "0," +
                _projectSelected + "," + _loadCaseSelected + "," + _loadSelected);
            _textIsChanged = false;
        }

        /// <summary>
        /// Browse for the robotfile.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonRobotBrowse_Click(object sender, EventArgs e)
        {
            // Lets the user pick a .rbt assembly from ROBOTS under the application folder. It
            // records that robot's name and file path in the selected project's robot element.
            string fileExtension = "*.rbt";
            openFileDialog.Filter = string.Format("Robot ({0})|{0}", fileExtension);
            openFileDialog.InitialDirectory = Path.Combine(Application.StartupPath, "ROBOTS");
            // On Cancel nothing in the XML or the UI changes.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // This name is kept when no type in the assembly implements RobotInterface.Robot.
                string robotName = "choose robot";
                XmlNode xmlWorkspaceNode = _XmlDocument.SelectSingleNode("//workspace");
                XmlNodeList xmlProject = xmlWorkspaceNode.SelectNodes("//project");
                XmlNode xmlProj = xmlProject[_projectSelected];

                XmlNode xmlRobot = xmlProj.SelectSingleNode("robot");
                try
                {
                    // LoadFrom loads the chosen file as a .NET assembly into the current
                    // application domain. A file that is not an assembly throws into the catch
                    // below, as can GetTypes.
                    System.Reflection.Assembly robotAssembly = System.Reflection.Assembly.LoadFrom(openFileDialog.FileName);

                    Type[] types = robotAssembly.GetTypes();
                    foreach (Type t in types)
                    {
                        // Every type in the assembly is instantiated through its parameterless
                        // constructor. A type without one throws and ends in the error box below.
                        // If several types are robots, the last one found provides the name.
                        object robotObject = Activator.CreateInstance(t);
                        if (robotObject is RobotInterface.Robot)
                        {
                            RobotInterface.Robot temp = (RobotInterface.Robot)robotObject;
                            // Each matching type overwrites robotName with its GetRobotInfo text.
                            robotName = temp.GetRobotInfo();
                        }
                    }
                }
                catch (Exception Ex)
                {
                    // On any failure the full exception text is shown, and the XML, the name box
                    // and other subscribers are left unchanged.
                    MessageBox.Show(this,
                        String.Format("Cannot open file {0}, additional information:\r\n{1}", Path.GetFileName(openFileDialog.FileName), Ex.ToString()), "RobotLoad",
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return;
                }

                // Written without checking _textIsChanged. The project's first robot element gets
                // the name and the full file path, and the whole XML is then broadcast.
                xmlRobot.Attributes["name"].InnerText = robotName;
                xmlRobot.Attributes["file"].InnerText = openFileDialog.FileName;
                textBoxRobotName.Text = robotName;
                _reflector.ReflectMsg("MSGTYPE_LOAD", _XmlDocument.InnerXml);
            }


        }

        /// <summary>
        /// Calcuate the loaddata of the selected project and send the result to Reflector.
        /// </summary>
        public void CalcLoadData()
        {
            // Combines the selected load case's TOOL and PAYLOAD loads into one LoadData and shows
            // the result in the read-only pay + tool boxes. Frame and arm loads are skipped, and
            // the selection indices must be current before the call.
            LoadCalc.LoadData l = new LoadCalc.LoadData();
            XmlNode xmlWorkspaceNode = _XmlDocument.SelectSingleNode("//workspace");
            XmlNodeList xmlProject = xmlWorkspaceNode.SelectNodes("//project");
            XmlNode xmlProj = xmlProject[_projectSelected];
            XmlNodeList xmlloadCases = xmlProj.SelectNodes("loadcase");
            XmlNodeList xmlLoads = xmlloadCases[_loadCaseSelected].SelectNodes("load");
            for (int j = 0; j < xmlLoads.Count; j++)
            {
                string type = xmlLoads[j].Attributes["type"].Value;
                // Take onlye the loads that is mounted on the tool
                if ((type == "TOOL") || (type == "PAYLOAD"))
                {
                    // Tools are added with a default-constructed Pose. Payloads use the pose
                    // LoadCalc.Pose.GetToolPose derives from the same load list.
                    LoadCalc.LoadData l1 = new LoadCalc.LoadData(xmlLoads[j], true);
                    LoadCalc.Pose p = (type == "PAYLOAD") ?
                        LoadCalc.Pose.GetToolPose(xmlLoads, true) : new LoadCalc.Pose();
                    l.Add(l1, p);
                }
            }

            // When the combined mass is 0, all seven boxes show 0 and the centre of gravity is
            // neither converted nor shown.
            if (l.mass == 0)
            {
                textBoxMassPT.Text = "0";
                textBoxCgxPT.Text = "0";
                textBoxCgyPT.Text = "0";
                textBoxCgzPT.Text = "0";
                textBoxJxPT.Text = "0";
                textBoxJyPT.Text = "0";
                textBoxJzPT.Text = "0";
                return;
            }
            // Called for its effect on l.cog before the coordinates are read.
            l.cog.ToMM();
            // Mass is shown unrounded. ToString uses the current culture's decimal separator.
            textBoxMassPT.Text = l.mass.ToString();
            // Math.Round defaults to banker's rounding. The CoG is rounded to whole numbers, so
            // 12.5 gives 12 and 13.5 gives 14.
            textBoxCgxPT.Text = Math.Round(l.cog.x, 0).ToString();
            textBoxCgyPT.Text = Math.Round(l.cog.y, 0).ToString();
            textBoxCgzPT.Text = Math.Round(l.cog.z, 0).ToString();
            // Inertia is rounded to two decimals, so 0.456 gives 0.46.
            textBoxJxPT.Text = Math.Round(l.ix, 2).ToString();
            textBoxJyPT.Text = Math.Round(l.iy, 2).ToString();
            textBoxJzPT.Text = Math.Round(l.iz, 2).ToString();
                
        }

        /// <summary>
        /// Marks the form dirty and sends the new index as MSGTYPE_COORDINATESYSTEM_SHOW. It also
        /// fires when LoadSelected sets the index for a newly selected load.
        /// </summary>
        private void comboBoxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            _textIsChanged = true;
            _reflector.ReflectMsg("MSGTYPE_COORDINATESYSTEM_SHOW", comboBoxType.SelectedIndex.ToString());
        }

        /// <summary>
        /// Checking only reveals the degree box; its value is saved as it is typed. Unchecking
        /// hides the box and saves right away, and the save writes an empty wristdown because the
        /// box is now unchecked.
        /// </summary>
        private void checkBoxWristdown_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxWristdown.Checked)
            {
                textBoxWristDown.Visible = true;
                label22.Visible = true;
            }
            else
            {
                textBoxWristDown.Visible = false;
                label22.Visible = false;
                _textIsChanged = true;
                // The flag is forced on so the save does not return early.
                buttonLoadCaseDataChanged_Click(null, null);
            }

        }

        private void pictureBoxHelpTypeOfLoad_Click(object sender, EventArgs e)
        {
            // Sends the selected type index, or -1 when none is chosen, without changing any data.
            _reflector.ReflectMsg("MSGTYPE_COORDINATESYSTEM_HELP", comboBoxType.SelectedIndex.ToString());
        }

        /// <summary>
        /// Shared dirty-flag handler for every editable project field, the load case name and every
        /// load text field, despite its name.
        /// </summary>
        private void textBoxLoadName_TextChanged(object sender, EventArgs e)
        {
            _textIsChanged = true;
        }

        /// <summary>
        /// Saves on every keystroke, so the stored wristdown tracks the box character by character.
        /// </summary>
        private void textBoxWristDown_TextChanged(object sender, EventArgs e)
        {
            _textIsChanged = true;
            buttonLoadCaseDataChanged_Click(null, null);
            // Focus and the caret go back to the end of the text, so typing continues there after
            // the save's broadcasts.
            textBoxWristDown.Focus();
            textBoxWristDown.SelectionStart = textBoxWristDown.Text.Length;
        }




    }
}
