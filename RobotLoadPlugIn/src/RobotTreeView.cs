/*
 * Shows a workspace XML of projects, robots, loadcases and loads as a tree and edits it through a
 * main menu and a right-click menu. XML arriving as MSGTYPE_LOAD through the reflector is parsed
 * into _XmlDocument and turned into tree nodes. Selecting a node turns its position into a
 * comma-separated index path, which is broadcast as a selection message and stored in the
 * selection index fields. Menu commands change _XmlDocument at those stored indices and broadcast
 * the whole XML again as MSGTYPE_LOAD. SetReflector must run before any of this, since every
 * handler sends through _reflector.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using PlugInLib;
using SubscriberLib;
using ReflectorLib;
using System.Xml;

namespace RobotLoadPlugIn
{
    /// <summary>
    /// Derives from PlugIn, which supplies the window members used here (Text, Controls,
    /// FormClosing, ShowStatus), the MenuItems and _Caption members, the _reflector field and a
    /// static CreateTreeViewInfo.
    /// </summary>
    public class RobotTreeView : PlugIn
    {
        #region PlugIn Menustructure

        /// <summary>
        /// The depth of a node in this tree decides what it is taken to be: workspace, project,
        /// robot or loadcase, or load. SendNodeMessage and Create_Popup_Menu both work from that
        /// depth.
        /// </summary>
        private System.Windows.Forms.TreeView treeViewWorkspace;

        /// <summary>
        /// Top-level item handed to the host through MenuItems. Its children are built in the
        /// constructor and enabled by SendNodeMessage. They are separate from the designer-built
        /// context items further down, but both sets call the same click handlers.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem TreeViewMenu;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCalculate;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCopyLoadCase;

        private System.Windows.Forms.ToolStripMenuItem MenuItemAddProject;
        private System.Windows.Forms.ToolStripMenuItem MenuItemAddLoadCase;
        private System.Windows.Forms.ToolStripMenuItem MenuItemAddLoad;

        private System.Windows.Forms.ToolStripSeparator miSeparator;
        private System.Windows.Forms.ToolStripSeparator miSeparator1;
        private System.Windows.Forms.ToolStripSeparator miSeparator2;

        private System.Windows.Forms.ToolStripMenuItem MenuItemDeleteProject;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDeleteLoadCase;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDeleteLoad;

        #endregion

        /// <summary>
        /// Decides whether the dat-file items and their separator in the context menu are shown;
        /// only Internal shows them.
        /// </summary>
        private enum RobotLoadVersion
        {
            External,
            Internal
        }


        /// <summary>
        /// Working copy of the workspace XML. CreateTreeViewInfo reloads it from every XML it
        /// renders, and the edit handlers change it in place and then broadcast its InnerXml.
        /// </summary>
        private XmlDocument _XmlDocument;
        /// <summary>
        /// Position of the selected project among all project elements of _XmlDocument in document
        /// order, set by SendNodeMessage and used by every edit handler.
        /// </summary>
        private int _projectSelected = 0;
        /// <summary>
        /// Position of the selected loadcase among the loadcase elements of the selected project.
        /// It is one lower than the node's tree index, because the robot node comes first under a
        /// project.
        /// </summary>
        private int _loadCaseSelected = 0;
        private System.Windows.Forms.ImageList imageList;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Position of the selected load among the load elements of the selected loadcase, taken
        /// straight from the node's tree index.
        /// </summary>
        private int _loadSelected = 0;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCalculate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAddProject;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAddLoadCase;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAddLoad;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDeleteProject;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDeleteLoadCase;
        private ToolStripMenuItem toolStripMenuItemCopyLoadcase;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem toolStripMenuItemDeleteLoad;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem createDatFileToolStripMenuItem;
        private ToolStripMenuItem createDatFileAllToolStripMenuItem;
        /// <summary>
        /// Index path of the node under the cursor when the right button went down, or null if that
        /// press hit no node. MouseUp compares against it, so the context items are set up only
        /// when press and release land on the same node.
        /// </summary>
        private string _rightClickNode;
        private RobotLoadVersion RLversion;

        public RobotTreeView()
        {
            // This call must come first, because the lines below use the designer-created tree and
            // context items.
            InitializeComponent();

            _XmlDocument = new XmlDocument();
            // With no resolver, LoadXml does not fetch external DTDs or entities named in incoming
            // workspace XML.
            _XmlDocument.XmlResolver = null;
            
            this.Text = "RobotWorkspace";
            _Caption = "&RobotWorkspace";

            // RLversion has not been assigned when the constructor reads it, so it holds the enum
            // default External here and these three context entries are hidden.
            toolStripSeparator4.Visible = RLversion == RobotLoadVersion.Internal;
            createDatFileToolStripMenuItem.Visible = RLversion == RobotLoadVersion.Internal;
            createDatFileAllToolStripMenuItem.Visible = RLversion == RobotLoadVersion.Internal;

            miSeparator = new ToolStripSeparator();
            miSeparator1 = new ToolStripSeparator();
            miSeparator2 = new ToolStripSeparator();

            // These main-menu items reuse the context menu's click handlers, so both menus act on
            // the same stored selection.
            MenuItemCalculate = new ToolStripMenuItem("&Calculate", null, new EventHandler(this.menuCalculate_Click));
            MenuItemCopyLoadCase = new ToolStripMenuItem("Cop&y Loadcase", null, new EventHandler(this.toolStripMenuItemCopyLoadcase_Click));

            MenuItemAddProject = new ToolStripMenuItem("Add &Project", null, new EventHandler(this.menuAddProject_Click));
            MenuItemAddLoadCase = new ToolStripMenuItem("Add Load&case", null, new EventHandler(this.menuAddLoadcase_Click));
            MenuItemAddLoad = new ToolStripMenuItem("Add &Load", null, new EventHandler(this.menuAddLoad_Click));

            MenuItemDeleteProject = new ToolStripMenuItem("Delete &Project", null, new EventHandler(this.menuDeleteProject_Click));
            MenuItemDeleteLoadCase = new ToolStripMenuItem("Delete Load&case", null, new EventHandler(this.menuDeleteLoadcase_Click));
            MenuItemDeleteLoad = new ToolStripMenuItem("Delete &Load", null, new EventHandler(this.menuDeleteLoad_Click));

            TreeViewMenu = new ToolStripMenuItem();
            TreeViewMenu.Text = _Caption;
            TreeViewMenu.DropDownItems.Add(MenuItemCalculate);
            TreeViewMenu.DropDownItems.Add(miSeparator1);
            TreeViewMenu.DropDownItems.Add(MenuItemCopyLoadCase);
            TreeViewMenu.DropDownItems.Add(miSeparator2);
            TreeViewMenu.DropDownItems.AddRange(new ToolStripMenuItem[] { MenuItemAddProject, MenuItemAddLoadCase, MenuItemAddLoad });
            TreeViewMenu.DropDownItems.Add(miSeparator);
            TreeViewMenu.DropDownItems.AddRange(new ToolStripMenuItem[] { MenuItemDeleteProject, MenuItemDeleteLoadCase, MenuItemDeleteLoad });

            // The host gets this plug-in's menu through MenuItems. Only the single top item is
            // exposed; its children come along as its DropDownItems.
            MenuItems = new ToolStripMenuItem[] { TreeViewMenu };

            // Everything starts disabled. OnReflectMsg enables the top item once a workspace is
            // loaded, and SendNodeMessage enables the children for each kind of selected node.
            TreeViewMenu.Enabled = false;
            MenuItemCalculate.Enabled = false;
            MenuItemCopyLoadCase.Enabled = false;
            MenuItemAddProject.Enabled = false;
            MenuItemAddLoadCase.Enabled = false;
            MenuItemAddLoad.Enabled = false;
            MenuItemDeleteProject.Enabled = false;
            MenuItemDeleteLoadCase.Enabled = false;
            MenuItemDeleteLoad.Enabled = false;

            // Keeps the selected node highlighted while focus is elsewhere, so the node the menu
            // commands act on stays visible.
            treeViewWorkspace.HideSelection = false;

        }

        #region PlugIn Menus Eventhandler

        private void menuCalculate_Click(object sender, EventArgs e)
        {
            // Sends a request with an empty body that carries no indices; the selection reached
            // other subscribers through the earlier selection messages.
            _reflector.ReflectMsg("MSGTYPE_RUNCALCULATION", "");
        }
        private void createDatFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Like Calculate, these two send an empty body and differ only in message type.
            _reflector.ReflectMsg("MSGTYPE_CREATEDAT", "");
        }
        private void createDatFileAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _reflector.ReflectMsg("MSGTYPE_CREATEDAT_ALL", "");
        }
        private void menuAddProject_Click(object sender, EventArgs e)
        {
            // Appends a project with empty attributes, a placeholder robot and one empty loadcase
            // under the workspace element. It then redraws the tree, broadcasts the whole XML and
            // announces the new project as selected.
            XmlNode workspaceNode = _XmlDocument.SelectSingleNode("//workspace");

            XmlElement newProject = _XmlDocument.CreateElement("project");
            newProject.SetAttribute("name", "New Project");
            newProject.SetAttribute("station", "");
            newProject.SetAttribute("robotserienumber", "");
            newProject.SetAttribute("robotmodel", "");
            newProject.SetAttribute("eoatooling", "");
            newProject.SetAttribute("processshop", "");
            newProject.SetAttribute("engineer", "");
            newProject.SetAttribute("telephone", "");
            newProject.SetAttribute("email", "");
            newProject.SetAttribute("remarks", "");
            
            XmlElement newRobot = _XmlDocument.CreateElement("robot");
            newRobot.SetAttribute("name", "choose robot!");
            newRobot.SetAttribute("file", "");
            // The robot is appended before the loadcase so it is the project's first child. This
            // matches SendNodeMessage, which treats index 0 under a project as the robot.
            newProject.AppendChild(newRobot);


            XmlElement newLoadcase = _XmlDocument.CreateElement("loadcase");
            newLoadcase.SetAttribute("name", "New Loadcase");
            newLoadcase.SetAttribute("wristdown", "");
            newProject.AppendChild(newLoadcase);

            // If the document has no workspace element, workspaceNode is null and this call
            // throws.
            workspaceNode.AppendChild(newProject);

            // The old root is cleared before the rebuild. CreateTreeViewInfo reparses the same XML
            // into _XmlDocument and resets the context items to disabled.
            treeViewWorkspace.Nodes.Clear();
            treeViewWorkspace.Nodes.Add(CreateTreeViewInfo(_XmlDocument.InnerXml));
            _reflector.ReflectMsg("MSGTYPE_LOAD", _XmlDocument.InnerXml);

            // Count minus 1 is the index of the project just appended. For example, with two
            // projects before, there are three now, so the message is 0,2; the leading 0 is the
            // workspace root's index.
            _reflector.ReflectMsg("MSGTYPE_PROJECT_SELECTED", "0," + (workspaceNode.SelectNodes("project").Count - 1));

            this.ShowStatus("Add Project");

        }
        /// <summary>
        /// Appends an empty loadcase to the project at _projectSelected. Nothing happens when the
        /// document has no project.
        /// </summary>
        private void menuAddLoadcase_Click(object sender, EventArgs e)
        {
            XmlNode workspaceNode = _XmlDocument.SelectSingleNode("//workspace");

            XmlElement newLoadcase = _XmlDocument.CreateElement("loadcase");
            newLoadcase.SetAttribute("name", "New Loadcase");
            newLoadcase.SetAttribute("wristdown", "");

            // The //project search covers the whole document, not only workspaceNode, and returns
            // projects in document order, the same order _projectSelected counts in.
            XmlNodeList nodeProjectList = workspaceNode.SelectNodes("//project");

            if (nodeProjectList.Count > 0)
            {
                nodeProjectList[_projectSelected].AppendChild(newLoadcase);
                treeViewWorkspace.Nodes.Clear();
                treeViewWorkspace.Nodes.Add(CreateTreeViewInfo(_XmlDocument.InnerXml));
                _reflector.ReflectMsg("MSGTYPE_LOAD", _XmlDocument.InnerXml);

                // The last loadcase index is the new one; for example, project 1 with three
                // loadcases now gives 0,1,2. This is the loadcase-element index; the tree index
                // would be one higher because of the robot.
                _reflector.ReflectMsg("MSGTYPE_LOADCASE_SELECTED", "0," + _projectSelected + "," + (nodeProjectList[_projectSelected].SelectNodes("loadcase").Count - 1));

                this.ShowStatus("Add Loadcase");
            }
        }
        private void menuAddLoad_Click(object sender, EventArgs e)
        {
            XmlNode workspaceNode = _XmlDocument.SelectSingleNode("//workspace");

            XmlElement newEntry = _XmlDocument.CreateElement("load");
            newEntry.SetAttribute("name", "NewLoad");
            // A new load starts with every numeric attribute at 0 except TCPq1, which is 1.
            newEntry.SetAttribute("mass", "0");
            newEntry.SetAttribute("cgx", "0");
            newEntry.SetAttribute("cgy", "0");
            newEntry.SetAttribute("cgz", "0");
            newEntry.SetAttribute("jx", "0");
            newEntry.SetAttribute("jy", "0");
            newEntry.SetAttribute("jz", "0");
            newEntry.SetAttribute("TCPx", "0");
            newEntry.SetAttribute("TCPy", "0");
            newEntry.SetAttribute("TCPz", "0");
            newEntry.SetAttribute("TCPq1", "1");
            newEntry.SetAttribute("TCPq2", "0");
            newEntry.SetAttribute("TCPq3", "0");
            newEntry.SetAttribute("TCPq4", "0");

            XmlNodeList nodeProjectList = workspaceNode.SelectNodes("//project");
            XmlNode nodeProj = nodeProjectList[_projectSelected];
            XmlNodeList nodeLoadcaseList = nodeProj.SelectNodes("loadcase");
            // An out-of-range loadcase index makes the XmlNodeList indexer return null, which the
            // check below turns into doing nothing.
            XmlNode nodeLoadc = nodeLoadcaseList[_loadCaseSelected];

            if (nodeLoadc != null)
            {
                // The first load of a loadcase becomes TOOL and later ones PAYLOAD: an empty
                // loadcase gives TOOL, and one already holding a load gives PAYLOAD. ChildNodes
                // counts every child node, not only load elements.
                if (nodeLoadc.ChildNodes.Count > 0)
                {
                    newEntry.SetAttribute("type", "PAYLOAD");
                }
                else
                {
                    newEntry.SetAttribute("type", "TOOL");
                }
                nodeLoadc.AppendChild(newEntry);

                treeViewWorkspace.Nodes.Clear();
                treeViewWorkspace.Nodes.Add(CreateTreeViewInfo(_XmlDocument.InnerXml));
                _reflector.ReflectMsg("MSGTYPE_LOAD", _XmlDocument.InnerXml);

                // Announces the new load as selected, using Count minus 1 of the loadcase's load
                // elements. For example, the first load of loadcase 1 in project 0 gives 0,0,1,0.
                _reflector.ReflectMsg("MSGTYPE_LOAD_SELECTED", "0," + _projectSelected + "," + _loadCaseSelected + "," + (nodeLoadc.SelectNodes("load").Count - 1));

                this.ShowStatus("Add Load");
            }
        }
        
        #endregion

        private void toolStripMenuItemCopyLoadcase_Click(object sender, EventArgs e)
        {

            XmlNode workspaceNode = _XmlDocument.SelectSingleNode("//workspace");
            XmlNodeList nodeProjectList = workspaceNode.SelectNodes("//project");
            XmlNode nodeProj = nodeProjectList[_projectSelected];
            XmlNodeList nodeLoadCaseList = nodeProj.SelectNodes("loadcase");
            XmlNode nodeLoadCaseState = nodeLoadCaseList[_loadCaseSelected];
            // Clone on an XmlNode copies the whole subtree. The selected loadcase, its name and
            // all its loads are therefore duplicated at the end of the same project.
            nodeProj.AppendChild(nodeLoadCaseState.Clone());

            treeViewWorkspace.Nodes.Add(CreateTreeViewInfo(_XmlDocument.InnerXml));
            _reflector.ReflectMsg("MSGTYPE_LOAD", _XmlDocument.InnerXml);
            
            this.ShowStatus("Copy Loadcase");
        }
        /// <summary>
        /// Removes the project at _projectSelected and broadcasts the new XML. The project must be
        /// a direct child of workspaceNode, because RemoveChild throws otherwise.
        /// </summary>
        private void menuDeleteProject_Click(object sender, EventArgs e)
        {
            XmlNode workspaceNode = _XmlDocument.SelectSingleNode("//workspace");

            if (workspaceNode.SelectNodes("//project").Count > 0)
            {
                workspaceNode.RemoveChild(workspaceNode.SelectNodes("//project")[_projectSelected]);
                _reflector.ReflectMsg("MSGTYPE_LOAD", _XmlDocument.InnerXml);

                this.ShowStatus("Delete Project");
            }
        }
        /// <summary>
        /// _loadCaseSelected already holds the loadcase-element index (tree index minus one), so it
        /// addresses the loadcase list directly.
        /// </summary>
        private void menuDeleteLoadcase_Click(object sender, EventArgs e)
        {
            XmlNode workspaceNode = _XmlDocument.SelectSingleNode("//workspace");

            XmlNodeList nodeProjectList = workspaceNode.SelectNodes("//project");
            XmlNode nodeProj = nodeProjectList[_projectSelected];

            if (nodeProj.SelectNodes("loadcase").Count > 0)
            {
                nodeProj.RemoveChild(nodeProj.SelectNodes("loadcase")[_loadCaseSelected]);
                treeViewWorkspace.Nodes.Add(CreateTreeViewInfo(_XmlDocument.InnerXml));
                _reflector.ReflectMsg("MSGTYPE_LOAD", _XmlDocument.InnerXml);

                this.ShowStatus("Delete Loadcase");
            }
        }
        /// <summary>
        /// Relies on _loadCaseSelected and _loadSelected as set by the last selection of a load
        /// node; _loadSelected is used directly as the load's position in the load list.
        /// </summary>
        private void menuDeleteLoad_Click(object sender, EventArgs e)
        {
            XmlNode workspaceNode = _XmlDocument.SelectSingleNode("//workspace");

            XmlNodeList nodeProjectList = workspaceNode.SelectNodes("//project");
            XmlNode nodeProj = nodeProjectList[_projectSelected];

            XmlNode nodeLoadCase = nodeProj.SelectNodes("loadcase")[_loadCaseSelected];

            if (nodeLoadCase.SelectNodes("load").Count > 0)
            {
                nodeLoadCase.RemoveChild(nodeLoadCase.SelectNodes("load")[_loadSelected]);
                treeViewWorkspace.Nodes.Add(CreateTreeViewInfo(_XmlDocument.InnerXml));
                _reflector.ReflectMsg("MSGTYPE_LOAD", _XmlDocument.InnerXml);

                this.ShowStatus("Delete Load");
            }
        }

        /// <summary>
        /// Designer layout: the tree fills the window, uses contextMenu as its right-click menu and
        /// routes mouse and selection events to the handlers below. Every context item starts
        /// disabled, and the node icons come from an image stream in the resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RobotTreeView));
            this.treeViewWorkspace = new System.Windows.Forms.TreeView();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemCalculate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemCopyLoadcase = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemAddProject = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAddLoadCase = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAddLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemDeleteProject = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDeleteLoadCase = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDeleteLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.createDatFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createDatFileAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeViewWorkspace
            // 
            this.treeViewWorkspace.ContextMenuStrip = this.contextMenu;
            this.treeViewWorkspace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewWorkspace.Location = new System.Drawing.Point(0, 0);
            this.treeViewWorkspace.Name = "treeViewWorkspace";
            this.treeViewWorkspace.Size = new System.Drawing.Size(257, 273);
            this.treeViewWorkspace.TabIndex = 0;
            this.treeViewWorkspace.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeViewWorkspace_MouseUp);
            this.treeViewWorkspace.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewWorkspace_AfterSelect);
            this.treeViewWorkspace.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeViewWorkspace_MouseDown);
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemCalculate,
            this.toolStripSeparator1,
            this.toolStripMenuItemCopyLoadcase,
            this.toolStripSeparator3,
            this.toolStripMenuItemAddProject,
            this.toolStripMenuItemAddLoadCase,
            this.toolStripMenuItemAddLoad,
            this.toolStripSeparator2,
            this.toolStripMenuItemDeleteProject,
            this.toolStripMenuItemDeleteLoadCase,
            this.toolStripMenuItemDeleteLoad,
            this.toolStripSeparator4,
            this.createDatFileToolStripMenuItem,
            this.createDatFileAllToolStripMenuItem});
            this.contextMenu.ShowImageMargin = false;
            this.contextMenu.Size = new System.Drawing.Size(135, 198);
            // 
            // toolStripMenuItemCalculate
            // 
            this.toolStripMenuItemCalculate.Enabled = false;
            this.toolStripMenuItemCalculate.Name = "toolStripMenuItemCalculate";
            this.toolStripMenuItemCalculate.Size = new System.Drawing.Size(134, 22);
            this.toolStripMenuItemCalculate.Text = "&Calculate";
            this.toolStripMenuItemCalculate.Click += new System.EventHandler(this.menuCalculate_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(131, 6);
            // 
            // toolStripMenuItemCopyLoadcase
            // 
            this.toolStripMenuItemCopyLoadcase.Enabled = false;
            this.toolStripMenuItemCopyLoadcase.Name = "toolStripMenuItemCopyLoadcase";
            this.toolStripMenuItemCopyLoadcase.Size = new System.Drawing.Size(134, 22);
            this.toolStripMenuItemCopyLoadcase.Text = "Cop&y Loadcase";
            this.toolStripMenuItemCopyLoadcase.Click += new System.EventHandler(this.toolStripMenuItemCopyLoadcase_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(131, 6);
            // 
            // toolStripMenuItemAddProject
            // 
            this.toolStripMenuItemAddProject.Enabled = false;
            this.toolStripMenuItemAddProject.Name = "toolStripMenuItemAddProject";
            this.toolStripMenuItemAddProject.Size = new System.Drawing.Size(134, 22);
            this.toolStripMenuItemAddProject.Text = "Add &Project";
            this.toolStripMenuItemAddProject.Click += new System.EventHandler(this.menuAddProject_Click);
            // 
            // toolStripMenuItemAddLoadCase
            // 
            this.toolStripMenuItemAddLoadCase.Enabled = false;
            this.toolStripMenuItemAddLoadCase.Name = "toolStripMenuItemAddLoadCase";
            this.toolStripMenuItemAddLoadCase.Size = new System.Drawing.Size(134, 22);
            this.toolStripMenuItemAddLoadCase.Text = "Add Load&case";
            this.toolStripMenuItemAddLoadCase.Click += new System.EventHandler(this.menuAddLoadcase_Click);
            // 
            // toolStripMenuItemAddLoad
            // 
            this.toolStripMenuItemAddLoad.Enabled = false;
            this.toolStripMenuItemAddLoad.Name = "toolStripMenuItemAddLoad";
            this.toolStripMenuItemAddLoad.Size = new System.Drawing.Size(134, 22);
            this.toolStripMenuItemAddLoad.Text = "Add &Load";
            this.toolStripMenuItemAddLoad.Click += new System.EventHandler(this.menuAddLoad_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(131, 6);
            // 
            // toolStripMenuItemDeleteProject
            // 
            this.toolStripMenuItemDeleteProject.Enabled = false;
            this.toolStripMenuItemDeleteProject.Name = "toolStripMenuItemDeleteProject";
            this.toolStripMenuItemDeleteProject.Size = new System.Drawing.Size(134, 22);
            this.toolStripMenuItemDeleteProject.Text = "Delete &Project";
            this.toolStripMenuItemDeleteProject.Click += new System.EventHandler(this.menuDeleteProject_Click);
            // 
            // toolStripMenuItemDeleteLoadCase
            // 
            this.toolStripMenuItemDeleteLoadCase.Enabled = false;
            this.toolStripMenuItemDeleteLoadCase.Name = "toolStripMenuItemDeleteLoadCase";
            this.toolStripMenuItemDeleteLoadCase.Size = new System.Drawing.Size(134, 22);
            this.toolStripMenuItemDeleteLoadCase.Text = "Delete Load&case";
            this.toolStripMenuItemDeleteLoadCase.Click += new System.EventHandler(this.menuDeleteLoadcase_Click);
            // 
            // toolStripMenuItemDeleteLoad
            // 
            this.toolStripMenuItemDeleteLoad.Enabled = false;
            this.toolStripMenuItemDeleteLoad.Name = "toolStripMenuItemDeleteLoad";
            this.toolStripMenuItemDeleteLoad.Size = new System.Drawing.Size(134, 22);
            this.toolStripMenuItemDeleteLoad.Text = "Delete &Load";
            this.toolStripMenuItemDeleteLoad.Click += new System.EventHandler(this.menuDeleteLoad_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(131, 6);
            // 
            // createDatFileToolStripMenuItem
            // 
            this.createDatFileToolStripMenuItem.Enabled = false;
            this.createDatFileToolStripMenuItem.Name = "createDatFileToolStripMenuItem";
            this.createDatFileToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.createDatFileToolStripMenuItem.Text = "Create dat file";
            this.createDatFileToolStripMenuItem.Click += new System.EventHandler(this.createDatFileToolStripMenuItem_Click);
            // 
            // createDatFileAllToolStripMenuItem
            // 
            this.createDatFileAllToolStripMenuItem.Enabled = false;
            this.createDatFileAllToolStripMenuItem.Name = "createDatAllFileToolStripMenuItem";
            this.createDatFileAllToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.createDatFileAllToolStripMenuItem.Text = "Create all dat files";
            this.createDatFileAllToolStripMenuItem.Click += new System.EventHandler(this.createDatFileAllToolStripMenuItem_Click);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "");
            this.imageList.Images.SetKeyName(1, "");
            this.imageList.Images.SetKeyName(2, "");
            this.imageList.Images.SetKeyName(3, "");
            this.imageList.Images.SetKeyName(4, "");
            this.imageList.Images.SetKeyName(5, "tool.png");
            this.imageList.Images.SetKeyName(6, "armload.png");
            // 
            // RobotTreeView
            // 
            this.ClientSize = new System.Drawing.Size(257, 273);
            this.Controls.Add(this.treeViewWorkspace);
            this.Name = "RobotTreeView";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RobotTreeView_FormClosing);
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public override void OnReflectMsg(string msgType, string msg)
        {
            // Only the three types subscribed in SetReflector are handled; any other type falls
            // through the switch untouched.
            switch (msgType)
            {

                case "MSGTYPE_LOAD":
                    // A broadcast workspace replaces the whole tree and is also parsed into
                    // _XmlDocument, so later edits start from the XML received last.
                    treeViewWorkspace.Nodes.Clear();
                    treeViewWorkspace.Nodes.Add(CreateTreeViewInfo(msg));
                    treeViewWorkspace.ExpandAll();
                    // After every load the workspace root, index 0, is announced as selected.
                    _reflector.ReflectMsg("MSGTYPE_WORKSPACE_SELECTED", "0");
                    // The top menu becomes usable only once a workspace has arrived; its children
                    // still wait for a node selection.
                    TreeViewMenu.Enabled = true;
                    break;

                case "MSGTYPE_CLOSE":
                    // Closing only empties the tree. _XmlDocument and the stored indices keep
                    // their values until the next load.
                    treeViewWorkspace.Nodes.Clear();
                    break;

                case "MSGTYPE_TREEVIEW_SELECT":
                    // The message is an index path with no trailing comma, such as 0,1,3 for root
                    // 0, its child 1 and that child's child 3. Each step descends into the chosen
                    // node's children, and the node at the last index is selected.
                    string[] msgSplit = msg.Split(',');
                    TreeNodeCollection treeNodeCollection = treeViewWorkspace.Nodes;
                    int index = 0;
                    for (int i = 0; i < (msgSplit.Length) && (treeNodeCollection != null); i++)
                    {
                        index = int.Parse(msgSplit[i]);
                        if (i == msgSplit.Length - 1)
                        {
                            // Setting SelectedNode raises AfterSelect when the selection changes.
                            // That runs SendNodeMessage, which resends the matching selection
                            // message and updates the stored indices.
                            treeViewWorkspace.SelectedNode = treeNodeCollection[index];
                        }
                        // An index past the end of a collection throws, as does int.Parse on a
                        // non-numeric part.
                        treeNodeCollection = treeNodeCollection[index].Nodes;
                    }
                    break;
            }
        }

        /// <summary>
        /// Loads the given XML into _XmlDocument, replacing its content, and returns the root node
        /// built by the base class's static CreateTreeViewInfo; the caller adds that node to the
        /// tree.
        /// </summary>
        public TreeNode CreateTreeViewInfo(String xmlWorkspace)
        {
            treeViewWorkspace.ImageList = imageList;

            // Context items are disabled on every rebuild; Create_Popup_Menu enables the ones that
            // apply to the node right-clicked next.
            toolStripMenuItemCalculate.Enabled = false;
            toolStripMenuItemAddProject.Enabled = false;
            toolStripMenuItemAddLoadCase.Enabled = false;
            toolStripMenuItemAddLoad.Enabled = false;
            toolStripMenuItemDeleteProject.Enabled = false;
            toolStripMenuItemDeleteLoadCase.Enabled = false;
            toolStripMenuItemDeleteLoad.Enabled = false;
            createDatFileToolStripMenuItem.Enabled = false;
            createDatFileAllToolStripMenuItem.Enabled = false;

            // Malformed XML makes LoadXml throw here, after callers have already cleared the tree.
            _XmlDocument.LoadXml(xmlWorkspace);

            return PlugIn.CreateTreeViewInfo(_XmlDocument);
        }
        public override void SetReflector(Object oReflector)
        {
            // Must run before any menu or tree event, since every handler sends through
            // _reflector. A null argument leaves _reflector as it was and subscribes nothing.
            if (oReflector != null)
            {
                _reflector = (Reflector)oReflector;
                _reflector.Subscribe(this, "MSGTYPE_LOAD");
                _reflector.Subscribe(this, "MSGTYPE_CLOSE");
                _reflector.Subscribe(this, "MSGTYPE_TREEVIEW_SELECT");
            }
        }

        /// <summary>
        /// Right button only: records the path of the node under the cursor and selects it. If that
        /// changes the selection, AfterSelect runs and sends the selection message. Focus is set
        /// first so the selection shows as active.
        /// </summary>
        private void treeViewWorkspace_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                TreeNode nodeAt = treeViewWorkspace.GetNodeAt(e.X, e.Y);
                if (nodeAt != null)
                {
                    _rightClickNode = CreateNodeSelected(nodeAt);
                    treeViewWorkspace.Focus();
                    treeViewWorkspace.SelectedNode = nodeAt;
                }
                else _rightClickNode = null;
            }

        }
        /// <summary>
        /// Acts only when the release is over the same node as the press, compared by index path
        /// string.
        /// </summary>
        private void treeViewWorkspace_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                TreeNode nodeAt = treeViewWorkspace.GetNodeAt(e.X, e.Y);
                if (nodeAt != null)
                {
                    if (_rightClickNode == CreateNodeSelected(nodeAt))
                    {
                        // This runs even when AfterSelect already fired on press, so the selection
                        // message is sent again and the main-menu states match the right-clicked
                        // node.
                        SendNodeMessage(nodeAt);
                        treeViewWorkspace.SelectedNode = nodeAt;
                        Create_Popup_Menu(nodeAt);
                    }
                }
            }
        }
        /// <summary>
        /// Fires for left clicks, keyboard moves and programmatic selection such as
        /// MSGTYPE_TREEVIEW_SELECT.
        /// </summary>
        private void treeViewWorkspace_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            TreeView treeView = (TreeView)sender;
            SendNodeMessage(treeView.SelectedNode);
        }
        private void SendNodeMessage(TreeNode treeNode)
        {

            string nodeSelected = CreateNodeSelected(treeNode);
            // Drops the trailing comma before splitting: 0,1,3, becomes 0,1,3 and splits into
            // three parts. The number of parts is the node's depth.
            string[] nodeSplit = (nodeSelected.Remove((nodeSelected.Length - 1), 1)).Split(",".ToCharArray());

            switch (nodeSplit.Length)
            {
                // Only the root allows adding a project from the main menu.
                case 1: //workspace
                    _reflector.ReflectMsg("MSGTYPE_WORKSPACE_SELECTED", nodeSplit[0]);

                    MenuItemCalculate.Enabled = false;
                    MenuItemCopyLoadCase.Enabled = false;
                    MenuItemAddProject.Enabled = true;
                    MenuItemAddLoadCase.Enabled = false;
                    MenuItemAddLoad.Enabled = false;
                    MenuItemDeleteProject.Enabled = false;
                    MenuItemDeleteLoadCase.Enabled = false;
                    MenuItemDeleteLoad.Enabled = false;

                    break;

                case 2: //project
                    _reflector.ReflectMsg("MSGTYPE_PROJECT_SELECTED", nodeSplit[0] + "," + nodeSplit[1]);
                    // A project selection updates only _projectSelected; the loadcase and load
                    // indices keep their earlier values.
                    _projectSelected = int.Parse(nodeSplit[1]);

                    MenuItemCalculate.Enabled = false;
                    MenuItemCopyLoadCase.Enabled = false;
                    MenuItemAddProject.Enabled = false;
                    MenuItemAddLoadCase.Enabled = true;
                    MenuItemAddLoad.Enabled = false;
                    MenuItemDeleteProject.Enabled = true;
                    MenuItemDeleteLoadCase.Enabled = false;
                    MenuItemDeleteLoad.Enabled = false;

                    break;

                case 3:
                    // At depth three, child 0 of a project is the robot and any higher index is a
                    // loadcase.
                    if (int.Parse(nodeSplit[2]) == 0) //robot
                    {
                        _reflector.ReflectMsg("MSGTYPE_ROBOT_SELECTED", nodeSplit[0] + "," + nodeSplit[1] + "," + nodeSplit[2]);

                        _projectSelected = int.Parse(nodeSplit[1]);

                        MenuItemCalculate.Enabled = false;
                        MenuItemCopyLoadCase.Enabled = false;
                        MenuItemAddProject.Enabled = false;
                        MenuItemAddLoadCase.Enabled = false;
                        MenuItemAddLoad.Enabled = false;
                        MenuItemDeleteProject.Enabled = false;
                        MenuItemDeleteLoadCase.Enabled = false;
                        MenuItemDeleteLoad.Enabled = false;
                    }
                    else //loadcase
                    {
                        // Subtracting one turns the tree index into the position among loadcase
                        // elements. For example, the path 0,2,3 means project 2, loadcase 2.
                        int loadCase = int.Parse(nodeSplit[2]) - 1;

                        _reflector.ReflectMsg("MSGTYPE_LOADCASE_SELECTED", nodeSplit[0] + "," + nodeSplit[1] + "," + loadCase.ToString());

                        _projectSelected = int.Parse(nodeSplit[1]);
                        _loadCaseSelected = loadCase;

                        MenuItemCalculate.Enabled = true;
                        MenuItemCopyLoadCase.Enabled = true;
                        MenuItemAddProject.Enabled = false;
                        MenuItemAddLoadCase.Enabled = false;
                        MenuItemAddLoad.Enabled = true;
                        MenuItemDeleteProject.Enabled = false;
                        MenuItemDeleteLoadCase.Enabled = true;
                        MenuItemDeleteLoad.Enabled = false;
                    }
                    break;

                case 4: //load
                    // The same shift applies to the loadcase part of a load's path, while the load
                    // index is used as it is. For example, 0,1,2,0 gives loadcase 1, load 0 and
                    // the message 0,1,1,0.
                    int load = int.Parse(nodeSplit[2]) - 1;

                    _reflector.ReflectMsg("MSGTYPE_LOAD_SELECTED", nodeSplit[0] + "," + nodeSplit[1] + "," + load.ToString() + "," + nodeSplit[3]);

                    _projectSelected = int.Parse(nodeSplit[1]);
                    _loadCaseSelected = load;
                    _loadSelected = int.Parse(nodeSplit[3]);

                    MenuItemCalculate.Enabled = false;
                    MenuItemCopyLoadCase.Enabled = false;
                    MenuItemAddProject.Enabled = false;
                    MenuItemAddLoadCase.Enabled = false;
                    MenuItemAddLoad.Enabled = false;
                    MenuItemDeleteProject.Enabled = false;
                    MenuItemDeleteLoadCase.Enabled = false;
                    MenuItemDeleteLoad.Enabled = true;
                    break;

                // Deeper nodes change nothing: no message is sent, and the menu states and stored
                // indices stay as they were.
                default:
                    break;
            }
        }

        /// <summary>
        /// Builds the index path by recursing up to the root and appending each level's Index
        /// followed by a comma, so every result ends in a comma. For example, the fourth child of
        /// the root's second child gives 0,1,3, and the root's Index is its position among the
        /// tree's top-level nodes.
        /// </summary>
        private string CreateNodeSelected(TreeNode treeNode)
        {
            string sValueSelect;
            if (treeNode.Parent != null)
            {
                sValueSelect = CreateNodeSelected(treeNode.Parent);
                sValueSelect += (treeNode.Index).ToString() + ",";
            }
            else
            {
                sValueSelect = (treeNode.Index).ToString() + ",";
            }
            return sValueSelect;
        }
        /// <summary>
        /// Applies the same depth rules as SendNodeMessage to the context items instead of the main
        /// menu, and sends no message. The dat-file items are enabled only for loadcases, even when
        /// they are hidden.
        /// </summary>
        private void Create_Popup_Menu(TreeNode treeNode)
        {
            string nodeSelected = CreateNodeSelected(treeNode);
            string[] nodeSplit = (nodeSelected.Remove((nodeSelected.Length - 1), 1)).Split(",".ToCharArray());

            switch (nodeSplit.Length)
            {
                case 1: //workspace
                    toolStripMenuItemCalculate.Enabled = false;
                    toolStripMenuItemCopyLoadcase.Enabled = false;
                    toolStripMenuItemAddProject.Enabled = true;
                    toolStripMenuItemAddLoadCase.Enabled = false;
                    toolStripMenuItemAddLoad.Enabled = false;
                    toolStripMenuItemDeleteProject.Enabled = false;
                    toolStripMenuItemDeleteLoadCase.Enabled = false;
                    toolStripMenuItemDeleteLoad.Enabled = false;
                    createDatFileToolStripMenuItem.Enabled = false;
                    createDatFileAllToolStripMenuItem.Enabled = false;
                    break;

                case 2: //project
                    toolStripMenuItemCalculate.Enabled = false;
                    toolStripMenuItemCopyLoadcase.Enabled = false;
                    toolStripMenuItemAddProject.Enabled = false;
                    toolStripMenuItemAddLoadCase.Enabled = true;
                    toolStripMenuItemAddLoad.Enabled = false;
                    toolStripMenuItemDeleteProject.Enabled = true;
                    toolStripMenuItemDeleteLoadCase.Enabled = false;
                    toolStripMenuItemDeleteLoad.Enabled = false;
                    createDatFileToolStripMenuItem.Enabled = false;
                    createDatFileAllToolStripMenuItem.Enabled = false;

                    break;

                case 3:
                    if (int.Parse(nodeSplit[2]) == 0) //robot
                    {
                        toolStripMenuItemCalculate.Enabled = false;
                        toolStripMenuItemCopyLoadcase.Enabled = false;
                        toolStripMenuItemAddProject.Enabled = false;
                        toolStripMenuItemAddLoadCase.Enabled = false;
                        toolStripMenuItemAddLoad.Enabled = false;
                        toolStripMenuItemDeleteProject.Enabled = false;
                        toolStripMenuItemDeleteLoadCase.Enabled = false;
                        toolStripMenuItemDeleteLoad.Enabled = false;
                        createDatFileToolStripMenuItem.Enabled = false;
                        createDatFileAllToolStripMenuItem.Enabled = false;
                    }
                    else //loadcase
                    {
                        toolStripMenuItemCalculate.Enabled = true;
                        toolStripMenuItemCopyLoadcase.Enabled = true;
                        toolStripMenuItemAddProject.Enabled = false;
                        toolStripMenuItemAddLoadCase.Enabled = false;
                        toolStripMenuItemAddLoad.Enabled = true;
                        toolStripMenuItemDeleteProject.Enabled = false;
                        toolStripMenuItemDeleteLoadCase.Enabled = true;
                        toolStripMenuItemDeleteLoad.Enabled = false;
                        createDatFileToolStripMenuItem.Enabled = true;
                        createDatFileAllToolStripMenuItem.Enabled = true;
                    }
                    break;

                case 4: //load
                    toolStripMenuItemCalculate.Enabled = false;
                    toolStripMenuItemCopyLoadcase.Enabled = false;
                    toolStripMenuItemAddProject.Enabled = false;
                    toolStripMenuItemAddLoadCase.Enabled = false;
                    toolStripMenuItemAddLoad.Enabled = false;
                    toolStripMenuItemDeleteProject.Enabled = false;
                    toolStripMenuItemDeleteLoadCase.Enabled = false;
                    toolStripMenuItemDeleteLoad.Enabled = true;
                    createDatFileToolStripMenuItem.Enabled = false;
                    createDatFileAllToolStripMenuItem.Enabled = false;

                    break;

                default:
                    break;
            }
        }


        /// <summary>
        /// A close by the user only hides the window and cancels the close, so the instance, its
        /// tree and _XmlDocument survive to be shown again. Closes for any other reason go ahead.
        /// </summary>
        private void RobotTreeView_FormClosing(object sender, FormClosingEventArgs e)
        {

            if (e.CloseReason == CloseReason.UserClosing)
            {
                this.Hide();
                e.Cancel = true;
            }
        }
    }
}
