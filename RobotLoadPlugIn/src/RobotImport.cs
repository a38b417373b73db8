/*
 * A plugin that keeps its own copy of the shared workspace XML, received through MSGTYPE_LOAD
 * messages, and offers menu commands that merge project, loadcase or load elements from a chosen
 * file into that copy. Selection messages record the current project and loadcase indices and
 * enable the matching menu item. Each import appends deep copies of the nodes under the workspace,
 * the selected project or the selected loadcase, then broadcasts the whole document as
 * MSGTYPE_LOAD. SetReflector must be called before any import, since the handlers send through
 * _reflector.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml ;
using System.IO ;

using ReflectorLib ;
using SubscriberLib;
using PlugInLib ;

namespace RobotLoadPlugIn
{
	/// <summary>
	/// Summary description for RobotImport.
	/// </summary>
	public class RobotImport : PlugInLib.PlugIn
	{
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// The workspace copy: each MSGTYPE_LOAD replaces it wholesale, and the import handlers add
		/// to it.
		/// </summary>
		private XmlDocument _XmlDocument ;
		private ToolStripMenuItem ImportMenu ;
		private ToolStripMenuItem MenuItemImportProjects;
		private ToolStripMenuItem MenuItemImportLoadCases ;
		private ToolStripMenuItem MenuItemImportLoads;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		/// <summary>
		/// Zero-based index among the workspace's direct project children, taken from the second
		/// comma-separated field of a selection message.
		/// </summary>
		private int _projectSelected ;
		/// <summary>
		/// Zero-based index among the selected project's direct loadcase children, taken from the
		/// third field of MSGTYPE_LOADCASE_SELECTED.
		/// </summary>
		private int _loadCaseSelected ;
        private string _importExportPath ;

		public RobotImport()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			_XmlDocument = new XmlDocument() ;
			// With no resolver, external references such as DTDs are not fetched while XML is
			// loaded.
			_XmlDocument.XmlResolver = null ;
			
			this.Text = "Import" ;
			_Caption = "&Import" ;
			_InWindowList = false ;
			_IsToolWindow = false ;
            // The folder is created when it is missing, so the file dialog always opens in a
            // folder that exists.
            _importExportPath = Path.Combine(MyDocumentsFolder, "ImportExport");
            if (!Directory.Exists(_importExportPath))
            {
                Directory.CreateDirectory(_importExportPath);
            }
            openFileDialog.InitialDirectory = _importExportPath;
            MenuItemImportProjects = new ToolStripMenuItem("Import &Projects", null, new EventHandler(menuProjects_Click));
            MenuItemImportLoadCases = new ToolStripMenuItem("Import &Loadcases", null, new EventHandler(menuLoadcases_Click));
            MenuItemImportLoads = new ToolStripMenuItem("Import &Loads", null, new EventHandler(menuLoads_Click));

            ImportMenu = new ToolStripMenuItem();
            ImportMenu.Text = _Caption;
            ImportMenu.DropDownItems.AddRange(new ToolStripMenuItem[] { MenuItemImportProjects, MenuItemImportLoadCases, MenuItemImportLoads });
            MenuItems = new ToolStripMenuItem[] { ImportMenu };
            // The menu stays disabled until the first MSGTYPE_LOAD, because before that
            // _XmlDocument holds no workspace for the handlers to query.
            ImportMenu.Enabled = false;

        }

		private void menuProjects_Click(object sender, System.EventArgs e)
		{
			string pattern = "*.rpj";
			
			// With this pattern the filter reads "Robot projects (*.rpj)|*.rpj".
			openFileDialog.Filter = string.Format("Robot projects ({0})|{0}", pattern ) ;
			if (openFileDialog.ShowDialog() == DialogResult.OK ) 
			{
				XmlDocument xmlDocument = new XmlDocument () ;
				xmlDocument.XmlResolver = null ;
				xmlDocument.Load( openFileDialog.FileName ) ;
				XmlNodeList xmlNodes = xmlDocument.SelectNodes( "//project") ;
				
				XmlNode workspace = _XmlDocument.SelectSingleNode ("//workspace") ;
				for (int i = 0; i < xmlNodes.Count; i ++)
				{
					// ImportNode makes a deep copy owned by _XmlDocument; AppendChild rejects a
					// node that belongs to another document.
					XmlNode newNode = _XmlDocument.ImportNode (xmlNodes[i], true) ;
					workspace.AppendChild (newNode) ;
				}
				// The full updated document is sent, not just the new nodes, so subscribers
				// replace their copy.
				_reflector.ReflectMsg("MSGTYPE_LOAD", _XmlDocument.InnerXml ) ;
			}
		}

		private void menuLoadcases_Click(object sender, System.EventArgs e)
		{
			string pattern = "*.rlc";
			
			openFileDialog.Filter = string.Format("Robot loadcases ({0})|{0}", pattern ) ;
			if (openFileDialog.ShowDialog() == DialogResult.OK ) 
			{
				XmlDocument xmlDocument = new XmlDocument () ;
				xmlDocument.XmlResolver = null ;
				xmlDocument.Load( openFileDialog.FileName ) ;
				XmlNodeList xmlNodes = xmlDocument.SelectNodes( "//loadcase") ;
				
				XmlNode workspace = _XmlDocument.SelectSingleNode ("//workspace") ;
				// The XmlNodeList indexer returns null for an index past the end, so a stale
				// _projectSelected makes the AppendChild below fail.
				XmlNode project = workspace.SelectNodes("project")[_projectSelected] ;
				
				for (int i = 0; i < xmlNodes.Count; i ++)
				{
					XmlNode newNode = _XmlDocument.ImportNode (xmlNodes[i], true) ;
					project.AppendChild (newNode) ;
				}
				_reflector.ReflectMsg("MSGTYPE_LOAD", _XmlDocument.InnerXml ) ;
			}
		}

		private void menuLoads_Click(object sender, System.EventArgs e)
		{
			string pattern = "*.rld";
			
			openFileDialog.Filter = string.Format("Robot loads ({0})|{0}", pattern ) ;
			if (openFileDialog.ShowDialog() == DialogResult.OK ) 
			{
				XmlDocument xmlDocument = new XmlDocument () ;
				xmlDocument.XmlResolver = null ;
				xmlDocument.Load( openFileDialog.FileName ) ;
				XmlNodeList xmlNodes = xmlDocument.SelectNodes( "//load") ;
				
				XmlNode workspace = _XmlDocument.SelectSingleNode ("//workspace") ;
				XmlNode project = workspace.SelectNodes("project")[_projectSelected] ;
				// The loadcase index is counted within the selected project only.
				XmlNode loadcase = project.SelectNodes("loadcase")[_loadCaseSelected] ;
				
				for (int i = 0; i < xmlNodes.Count; i ++)
				{
					XmlNode newNode = _XmlDocument.ImportNode (xmlNodes[i], true) ;
					loadcase.AppendChild (newNode) ;
					}
				_reflector.ReflectMsg("MSGTYPE_LOAD", _XmlDocument.InnerXml ) ;
			}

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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.ClientSize = new System.Drawing.Size(292, 273);
			this.Name = "RobotImport";
			this.Text = "RobotImport";

		}

		#endregion

		public override void SetReflector(object oReflector)
		{
			if (oReflector != null) {
				_reflector = (ReflectorLib.Reflector)oReflector; 
				_reflector.Subscribe(this, "MSGTYPE_LOAD"); 
				_reflector.Subscribe(this, "MSGTYPE_CLOSE"); 
				_reflector.Subscribe(this, "MSGTYPE_WORKSPACE_SELECTED" ) ;
				_reflector.Subscribe(this, "MSGTYPE_PROJECT_SELECTED" ) ;
				_reflector.Subscribe(this, "MSGTYPE_LOADCASE_SELECTED" ) ;	
				_reflector.Subscribe(this, "MSGTYPE_ROBOT_SELECTED" ) ;	
				_reflector.Subscribe(this, "MSGTYPE_LOAD_SELECTED" ) ;	
			}
		}

		public override void OnReflectMsg(string msgType, string msg)
		{
			// Every message first disables all three import items, so only the item that matches
			// the latest message ends up enabled; after MSGTYPE_PROJECT_SELECTED only Import
			// Loadcases is on, and a later MSGTYPE_ROBOT_SELECTED turns every item off.
			this.MenuItemImportProjects.Enabled = false ;
			this.MenuItemImportLoadCases.Enabled = false ;
			this.MenuItemImportLoads.Enabled = false ;

			String sPattern=@"," ;
			char[] separator = sPattern.ToCharArray() ;
			string[] msgArr ; 
			
			switch (msgType)
			{
				case "MSGTYPE_LOAD":
                    // LoadXml throws on malformed XML, and the menu is enabled only after the load
                    // succeeds.
                    _XmlDocument.LoadXml(msg);
                    this.ImportMenu.Enabled = true ;
					break ;
												
				case "MSGTYPE_WORKSPACE_SELECTED" :
                    MenuItemImportProjects.Enabled = true ;
					break ;

				case "MSGTYPE_PROJECT_SELECTED" :
					msgArr = msg.Split( separator )  ;
					// For a message such as "p,2", the project index becomes 2; int.Parse throws
					// when the field is not numeric, and a message with no comma fails on the
					// index.
					_projectSelected = int.Parse(msgArr[1]) ;					
					MenuItemImportLoadCases.Enabled = true ;
					break ;									

				case "MSGTYPE_LOADCASE_SELECTED" :
					msgArr = msg.Split( separator )  ;
					// For "l,1,3", project 1 and loadcase 3 are selected.
					_projectSelected = int.Parse(msgArr[1]) ;					
					_loadCaseSelected = int.Parse(msgArr[2]) ;					
					MenuItemImportLoads.Enabled = true ;

					break ;									

				case "MSGTYPE_ROBOT_SELECTED" :
					break ;									

				case "MSGTYPE_LOAD_SELECTED" :
					break ;

				default:
					break;
			}
		}

        protected override void OnVisibleChanged(EventArgs e)
        {
            // The form hands its menu to the host and then hides itself, so it serves only as a
            // menu provider.
            if ((SetMenu != null) && (base.MenuItems != null))
                SetMenu(true, base.MenuItems);
            Visible = false;
        }

    }
}
