/*
 * Provides a base Windows Forms window for plug-ins. It holds a caption, window-list, visibility
 * and tool-window flags, optional menu items and a status panel. When the form's visibility
 * changes, it passes its menu items and the new Visible value to the SetMenu delegate, so a host
 * that assigns SetMenu can install or remove them. Messages come in through OnReflectMsg, which
 * derived classes override, and SetReflector keeps the Reflector passed in. A static helper turns
 * a workspace XML document into a TreeNode hierarchy with a distinct image index for each kind of
 * node.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using SubscriberLib;
using ReflectorLib;
using System.IO;

namespace PlugInLib {
	public delegate void ClickDelegate(object sender, EventArgs e);
	public delegate void SetMenuDelegate(bool Install, ToolStripMenuItem[] MenuItems);

	public class PlugIn : Form, Subscriber {
		public Reflector _reflector;
		public SetMenuDelegate SetMenu;

		private ClickDelegate _Clicked;
		protected String _Caption = "PlugIn";
		protected bool _InWindowList = true;
		protected bool _IsVisible = true;
		protected bool _IsToolWindow = true;
		private ToolStripMenuItem[] _MenuItems;
		private StatusBarPanel _StatusPanel;

		/// <summary>
		/// The add and remove accessors use a compare-and-swap loop. Each pass builds a new
		/// delegate from the last value read and stores it only if the field still holds that
		/// value; otherwise it retries with the newer value, so a concurrent add or remove is not
		/// overwritten.
		/// </summary>
		public event ClickDelegate Clicked {
			add {
				ClickDelegate savedEvent;
				ClickDelegate hold;
				savedEvent = this._Clicked;

				do {
					hold = savedEvent;
					ClickDelegate combDel = (ClickDelegate)Delegate.Combine(hold, value);
					savedEvent =
						System.Threading.Interlocked.
						CompareExchange(ref this._Clicked, combDel, hold);
				} while (savedEvent != hold);
			}

			remove {
				ClickDelegate savedEvent;
				ClickDelegate hold;
				savedEvent = this._Clicked;

				do {
					hold = savedEvent;
					ClickDelegate combDel =
						(ClickDelegate)Delegate.Remove(hold, value);
					savedEvent =
						System.Threading.Interlocked.
						CompareExchange(ref this._Clicked, combDel, hold);
				} while (savedEvent != hold);
			}
		}

		/// <summary>
		/// Raises Clicked with this form as sender; nothing happens when no handler is attached.
		/// </summary>
		protected void DoClick(EventArgs e) {
			if (_Clicked != null) {
				_Clicked(this, e);
			}
		}

		public String Caption {
			get {
				return _Caption;
			}
			set {
				_Caption = value;
			}
		}

		public bool InWindowList {
			get {
				return _InWindowList;
			}
			set {
				_InWindowList = value;
			}
		}

		public bool IsVisible {
			get {
				return _IsVisible;
			}
			set {
				_IsVisible = value;
			}
		}

		public bool IsToolWindow {
			get {
				return _IsToolWindow;
			}
			set {
				_IsToolWindow = value;
			}
		}

		public ToolStripMenuItem[] MenuItems {
			get {
				return _MenuItems;
			}
			set {
				_MenuItems = value;
			}
		}

		public StatusBarPanel StatusPanel {
			get {
				return _StatusPanel;
			}
			set {
				_StatusPanel = value;
			}
		}


		/// <summary>
		/// Each read resolves the user's Personal folder, appends "RobotLoad" and creates that
		/// directory if it is absent, so callers can write into the returned path directly.
		/// </summary>
		public static String MyDocumentsFolder {
			get {
				String docFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
				docFolder = Path.Combine(docFolder, "RobotLoad");
				if (!(Directory.Exists(docFolder))) {
					Directory.CreateDirectory(docFolder);
				}
				return docFolder;
			}
		}

		/// <summary>
		/// Does nothing until a host assigns StatusPanel.
		/// </summary>
		protected void ShowStatus(String Text) {
			if (_StatusPanel != null) {
				_StatusPanel.Text = Text;
			}
		}

		/// <summary>
		/// Returning Caption makes lists and combo boxes holding plug-ins show their captions.
		/// </summary>
		public override String ToString() {
			return Caption;
		}

		// -------------------------\ public functions /--------------------------

		// TestFunction - for testing purposes
		public virtual void TestFunction() {
		}
		// -----------------------------------------------------------------------

		// ----------------------\ protected functions /--------------------------
		protected override void OnVisibleChanged(System.EventArgs e) {
			// Every visibility change installs the menu items when shown and removes them when
			// hidden.
			if (SetMenu != null && _MenuItems != null) {
				SetMenu(Visible, _MenuItems);
			}
			base.OnVisibleChanged(e);
		}

		protected override void OnEnter(System.EventArgs e) {
		}

		protected override void OnLeave(System.EventArgs e) {
		}
		// -----------------------------------------------------------------------

		// ----------------------\ virtual functions /--------------------------
		public virtual void OnReflectMsg(string msgType, string msg) {
			// Derived plug-ins are expected to override this; the base version shows an error box
			// for every message.
			MessageBox.Show("No override exists on OnReflectMsg", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
		}

		/// <summary>
		/// A null argument is ignored and keeps any earlier reflector, while an object that is not
		/// a Reflector throws InvalidCastException from the cast.
		/// </summary>
		public virtual void SetReflector(object oReflector) {
			if (oReflector != null) {
				this._reflector = (Reflector)oReflector;
			}
		}
		// -----------------------------------------------------------------------

		// ---------------------\ static functions /--------------------------
		public static TreeNode CreateTreeViewInfo(XmlDocument xmlDocument) {
			string robotWorkProgPath = "";
			XmlNode root = xmlDocument.SelectSingleNode("/");
			// Only the first workspace element anywhere in the document is used, and only the
			// file-name part of its name attribute is shown, so "C:\work\cell.xml" gives
			// "RobotWorkspace (cell.xml)". Without a workspace element the label reads
			// "RobotWorkspace ()".
			XmlNode workspace = root.SelectSingleNode("//workspace");
			if (workspace != null) {
				string fullPath = workspace.Attributes["name"].Value;
				robotWorkProgPath = Path.GetFileName(fullPath);
			}
			TreeNode workspaceNode = new TreeNode("RobotWorkspace (" + robotWorkProgPath + ")");
			workspaceNode.ImageIndex = 0;
			workspaceNode.SelectedImageIndex = 0;
			// Each project node gets image 1. Its robot child (image 2) and each of its loadcase
			// children (image 3) are added side by side under the project. A project with no robot
			// element throws NullReferenceException.
			XmlNodeList projects = root.SelectNodes("//project");
			foreach (XmlNode project in projects) {
				TreeNode projectNode = workspaceNode.Nodes.Add(project.Attributes["name"].Value);
				projectNode.ImageIndex = 1;
				projectNode.SelectedImageIndex = 1;
				XmlNode robot = project.SelectSingleNode("robot");
				TreeNode robotNode = projectNode.Nodes.Add(robot.Attributes["name"].Value);
				robotNode.ImageIndex = 2;
				robotNode.SelectedImageIndex = 2;
				XmlNodeList loadCases = project.SelectNodes("loadcase");
				foreach (XmlNode loadCase in loadCases) {
					TreeNode loadCaseNode = projectNode.Nodes.Add(loadCase.Attributes["name"].Value);
					loadCaseNode.ImageIndex = 3;
					loadCaseNode.SelectedImageIndex = 3;
					XmlNodeList loads = loadCase.SelectNodes("load");
					foreach (XmlNode load in loads) {
						TreeNode loadNode = loadCaseNode.Nodes.Add(load.Attributes["name"].Value);
						// The type comparison is case-sensitive: TOOL gives image 5, PAYLOAD gives
						// image 4, and any other value gives image 6.
						if (load.Attributes["type"].Value == "TOOL") {
							loadNode.ImageIndex = 5;
							loadNode.SelectedImageIndex = 5;
						}
						else if (load.Attributes["type"].Value == "PAYLOAD") {
							loadNode.ImageIndex = 4;
							loadNode.SelectedImageIndex = 4;
						}
						else {
							loadNode.ImageIndex = 6;
							loadNode.SelectedImageIndex = 6;
						}
					}
				}
			}
			// The root is returned detached, so the caller adds it to a TreeView.
			return workspaceNode;

		}
		// -----------------------------------------------------------------------

	}
}
