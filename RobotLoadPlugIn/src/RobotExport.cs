/*
 * A hidden plug-in form that adds an Export menu to the host and writes parts of the loaded
 * workspace XML to files. The host's Reflector sends messages to OnReflectMsg: MSGTYPE_LOAD stores
 * the whole document and enables the menu, and selection messages record project and load-case
 * indexes and enable the matching item. Each menu handler copies the selected nodes' XML under a
 * new root element and saves it where the user chooses. The menu items are handed to the host
 * through SetMenu whenever visibility changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using PlugInLib;
using ReflectorLib;
using SubscriberLib;

namespace RobotLoadPlugIn
{
	#region Class
	public class RobotExport : PlugIn
	{
		private Container components = null;
		private XmlDocument _XmlDocument;
		private ToolStripMenuItem ExportMenu;
		private ToolStripMenuItem MenuItemExportProjects;
		private ToolStripMenuItem MenuItemExportLoadCases;
		private ToolStripMenuItem MenuItemExportLoads;
		/// <summary>
		/// Zero-based position of the selected project among the project children of the workspace
		/// element, set by both PROJECT_SELECTED and LOADCASE_SELECTED.
		/// </summary>
		private int _projectSelected;
		private SaveFileDialog saveFileDialog;
		/// <summary>
		/// Zero-based position among the loadcase children of the selected project.
		/// </summary>
		private int _loadCaseSelected;
		private string _importExportPath;

		public RobotExport()
		{
			InitializeComponent();
			_XmlDocument = new XmlDocument();
			// External resources referenced by the loaded XML are not resolved.
			_XmlDocument.XmlResolver = null;
			Text = "Export";
			_Caption = "&Export";
			_InWindowList = false;
			_IsToolWindow = false;

			// The ImportExport folder under MyDocumentsFolder is created if it is absent and
			// becomes the save dialog's starting folder.
			_importExportPath = System.IO.Path.Combine(MyDocumentsFolder, "ImportExport");
			if (!System.IO.Directory.Exists(_importExportPath))
			{
				System.IO.Directory.CreateDirectory(_importExportPath);
			}
			saveFileDialog.InitialDirectory = _importExportPath;

			MenuItemExportProjects = new ToolStripMenuItem("Export &Projects", null, new EventHandler(menuProjects_Click));
			MenuItemExportLoadCases = new ToolStripMenuItem("Export &Loadcases", null, new EventHandler(menuLoadcases_Click));
			MenuItemExportLoads = new ToolStripMenuItem("Export &Loads", null, new EventHandler(menuLoads_Click));

			ExportMenu = new ToolStripMenuItem();
			ExportMenu.Text = _Caption;
			ExportMenu.DropDownItems.AddRange(new ToolStripMenuItem[] { MenuItemExportProjects, MenuItemExportLoadCases, MenuItemExportLoads });
			MenuItems = new ToolStripMenuItem[] { ExportMenu };
			// Stays disabled until MSGTYPE_LOAD supplies a document to export.
			ExportMenu.Enabled = false;
		}

		private void menuProjects_Click(object sender, EventArgs e)
		{
			string suggestedExtension = @"*.rpj";
			saveFileDialog.Filter = string.Format("Robot projects ({0})|{0}", suggestedExtension);
			saveFileDialog.DefaultExt = suggestedExtension;
			if (DialogResult.OK == saveFileDialog.ShowDialog())
			{
				// Takes the first workspace element in document order and copies its direct
				// project children into a new projects root, so the saved file is a well-formed
				// document.
				XmlNode workspaceNode = _XmlDocument.SelectSingleNode(@"//workspace");
				XmlNodeList nl = workspaceNode.SelectNodes(@"project");
				string xmlProjects = "<projects>";
				for (int i = 0; i < nl.Count; i++)
				{
					xmlProjects += nl[i].OuterXml;
				}
				xmlProjects += "</projects>";
				XmlDocument xmldoc = new XmlDocument();
				xmldoc.LoadXml(xmlProjects);
				xmldoc.Save(saveFileDialog.FileName);
			}
		}

		private void menuLoadcases_Click(object sender, EventArgs e)
		{
			string suggestedExtension = @"*.rlc";
			saveFileDialog.Filter = string.Format("Robot loadcases ({0})|{0}", suggestedExtension);
			saveFileDialog.DefaultExt = suggestedExtension;
			if (DialogResult.OK == saveFileDialog.ShowDialog())
			{
				XmlNode workspaceNode = _XmlDocument.SelectSingleNode(@"//workspace");
				XmlNodeList projectNodes = workspaceNode.SelectNodes(@"project");
				// Uses the project index from the last selection message against the currently
				// loaded document.
				XmlNodeList lcNodes = projectNodes[_projectSelected].SelectNodes(@"loadcase");
				string xmlLoadcases = "<loadcases>";
				for (int i = 0; i < lcNodes.Count; i++)
				{
					xmlLoadcases += lcNodes[i].OuterXml;
				}
				xmlLoadcases += "</loadcases>";
				XmlDocument xmldoc = new XmlDocument();
				xmldoc.LoadXml(xmlLoadcases);
				xmldoc.Save(saveFileDialog.FileName);
			}
		}
		private void menuLoads_Click(object sender, EventArgs e)
		{
			string suggestedExtension = @"*.rld";
			saveFileDialog.Filter = string.Format("Robot loads ({0})|{0}", suggestedExtension);
			saveFileDialog.DefaultExt = suggestedExtension;
			if (DialogResult.OK == saveFileDialog.ShowDialog())
			{
				XmlNode workspaceNode = _XmlDocument.SelectSingleNode(@"//workspace");
				XmlNodeList projectNodes = workspaceNode.SelectNodes(@"project");
				XmlNodeList lcNodes = projectNodes[_projectSelected].SelectNodes(@"loadcase");
				// Needs both indexes from the last LOADCASE_SELECTED message to point into the
				// current document.
				XmlNodeList loadNodes = lcNodes[_loadCaseSelected].SelectNodes(@"load");
				string xmlLoads = "<loads>";
				for (int i = 0; i < loadNodes.Count; i++)
				{
					xmlLoads += loadNodes[i].OuterXml;
				}
				xmlLoads += "</loads>";
				XmlDocument xmldoc = new XmlDocument();
				xmldoc.LoadXml(xmlLoads);
				xmldoc.Save(saveFileDialog.FileName);
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
				if (components != null)
				{
					components.Dispose();
				}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			//
			// RobotExport
			// 
			this.ClientSize = new System.Drawing.Size(292, 273);
			this.Name = "RobotExport";
			this.Text = "RobotExport";
		}
		#endregion

		#region PlugIn
		public override void SetReflector(object oReflector)
		{
			// A null reflector is ignored; otherwise each listed message type is routed to
			// OnReflectMsg.
			if (oReflector != null)
			{
				_reflector = (Reflector)oReflector;
				_reflector.Subscribe(this, "MSGTYPE_LOAD");
				_reflector.Subscribe(this, "MSGTYPE_CLOSE");
				_reflector.Subscribe(this, "MSGTYPE_WORKSPACE_SELECTED");
				_reflector.Subscribe(this, "MSGTYPE_PROJECT_SELECTED");
				_reflector.Subscribe(this, "MSGTYPE_LOADCASE_SELECTED");
				_reflector.Subscribe(this, "MSGTYPE_ROBOT_SELECTED");
				_reflector.Subscribe(this, "MSGTYPE_LOAD_SELECTED");
			}
		}

		public override void OnReflectMsg(string msgType, string msg)
		{
			// All three items are turned off on every message, so only the item matching the
			// latest message is on: after PROJECT_SELECTED only Export Loadcases is enabled, and
			// types with no case here, such as MSGTYPE_CLOSE, leave all three off while ExportMenu
			// stays enabled.
			MenuItemExportProjects.Enabled = false;
			MenuItemExportLoadCases.Enabled = false;
			MenuItemExportLoads.Enabled = false;
			string separator = @",";
			char[] delimiters = separator.ToCharArray();
			string[] result;
			//enable export menu if necessary
			switch (msgType)
			{
				case "MSGTYPE_LOAD":
					_XmlDocument.LoadXml(msg);
					ExportMenu.Enabled = true;
					break;
				case "MSGTYPE_WORKSPACE_SELECTED":
					MenuItemExportProjects.Enabled = true;
					break;
				case "MSGTYPE_PROJECT_SELECTED":
					// The message is split on commas and field 1 is parsed as the project index;
					// too few fields or a non-numeric field throws.
					result = msg.Split(delimiters);
					_projectSelected = int.Parse(result[1]);
					MenuItemExportLoadCases.Enabled = true;
					break;
				case "MSGTYPE_LOADCASE_SELECTED":
					result = msg.Split(delimiters);
					// Fields 1 and 2 give the project and load-case indexes, so fields "1" and "3"
					// select project 1 and load case 3.
					_projectSelected = int.Parse(result[1]);
					_loadCaseSelected = int.Parse(result[2]);
					MenuItemExportLoads.Enabled = true;
					break;
			}
		}
		/// <summary>
		/// Each visibility change passes the menu items to the host through SetMenu and hides the
		/// form, so the plug-in shows only its menu.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			if ((SetMenu != null) && (MenuItems != null))
			{
				SetMenu(true, MenuItems);
			}
			Visible = false;
		}
		#endregion
	}
	#endregion
}
