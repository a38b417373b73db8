using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.Data;

using ReflectorLib;
using PlugInLib;
using SubscriberLib;
using LoadCalc;
using RobotLoad.Properties;

namespace RobotLoad
{
    /// <summary>
    /// Summary description for RobotLoad.
    /// </summary>
    public class RobotLoad : PlugIn, IMRUClient
    {
        //Variables to store the window position of the PlugIns
        int PluginTopLocation = 10;

        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.MenuStrip mainMenu;
        private System.Windows.Forms.ToolStripMenuItem menuItemFile;
        private System.Windows.Forms.ToolStripMenuItem menuItemArrange;
        private System.Windows.Forms.ToolStripMenuItem menuItemClose;
        private System.Windows.Forms.ToolStripSeparator menuItem1;
        private System.Windows.Forms.ToolStripMenuItem menuItemSave;
        private System.Windows.Forms.ToolStripMenuItem menuItemOpen;
        private System.Windows.Forms.ToolStripMenuItem menuItemNew;
        private System.Windows.Forms.ToolStripMenuItem menuItemSaveAs;
        private System.Windows.Forms.ToolStripSeparator menuItem2;
        private System.Windows.Forms.ToolStripMenuItem menuItemPrint;
        private System.Windows.Forms.ToolStripMenuItem menuItemPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem menuItemCalculate;
        private System.Windows.Forms.ToolStripSeparator menuItem3;
        private System.Windows.Forms.ToolStripMenuItem menuItemExit;
       
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.StatusBar statusBar;
        private System.Windows.Forms.StatusBarPanel statusBarPanelPlugIn;
        private System.Windows.Forms.StatusBarPanel statusBarPanel2;
        private System.Windows.Forms.ToolStripMenuItem menuItemWindows;
        ReflectorLib.Reflector reflector;
        private System.Xml.XmlDocument _XmlDocument;//used to save workspace file
        private String _xmlFilePath;
        String _projectPath;
        private Boolean needsSave;
        RobotWorkspace robotWorkspace;
        System.Collections.Hashtable PluginAndKey;
        private System.Windows.Forms.ToolStripMenuItem menuItemRecent;
        private System.Windows.Forms.ToolStripSeparator menuItem4;
        String _fileTypeWorkspace;
        MRUManager mruManager;
        String[] args;
        CalculateFolder fdlg;


        public RobotLoad(String[] args)
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();

            // Set the minimum point for this window = mdi parent
            this.MinimumSize = this.Size;

            //create plugin and key hashtable
            this.PluginAndKey = new System.Collections.Hashtable();

            //create workspace xmldocument
            this._XmlDocument = new XmlDocument();
            this._XmlDocument.XmlResolver = null;
            _fileTypeWorkspace = "";
            
            this.robotWorkspace = new RobotWorkspace();
            
            this._xmlFilePath = "";
            _projectPath = Path.Combine(PlugInLib.PlugIn.MyDocumentsFolder, "Projects");
            if (!Directory.Exists(_projectPath))
            {
                // The Projects folder is created up front so that the open and save dialogs always
                // have a valid initial directory.
                Directory.CreateDirectory(_projectPath);
            }
            this.needsSave = false;

            //Create the message reflector object
            reflector = new ReflectorLib.Reflector();
            reflector.Subscribe(this, "MSGTYPE_LOAD");
            reflector.Subscribe(this, "MSGTYPE_LOADCALCRESULT");
            reflector.Subscribe(this, "MSGTYPE_LOADCALCERROR");
            reflector.Subscribe(this, "MSGTYPE_LOADCALCWARNING");
            reflector.Subscribe(this, "MSGTYPE_NEWDATA");

            //panels for main windows controls
            this.panel1 = new System.Windows.Forms.Panel();
            this.statusBarPanelPlugIn = new System.Windows.Forms.StatusBarPanel();
            this.statusBarPanel2 = new System.Windows.Forms.StatusBarPanel();

            this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] 
            {
                this.statusBarPanelPlugIn,
                this.statusBarPanel2 
            });

            this.statusBar.ShowPanels = true;

            //read configuration file and add plug-ins to rooloaddll
            this.ReadPlugInConfig();

            //disable certain menu item when no data is loaded
            this.menuItemClose.Enabled = false;
            this.menuItemSave.Enabled = false;
            this.menuItemSaveAs.Enabled = false;
            this.menuItemPrint.Enabled = false;
            this.menuItemPrintPreview.Enabled = false;

            this.mruManager = new MRUManager();
            mruManager.Initialize(this, menuItemRecent, menuItemFile, RegistryPath);
            // File paths shown in the Recent menu are limited to 80 characters.
            mruManager.MaxDisplayNameLength = 80;

            this.args = args;
        }

        private void RobotLoad_Shown(object sender, EventArgs e)
        {
            // Stored settings are pushed into the static LoadCalc options before any workspace is
            // opened. RobotLoad_Closing writes changed values back.
            LoadCalc.NumberParse.WarningLevel = Settings.Default.WarningLevel;
            LoadCalc.LoadData.PayloadsInWristCoords = Settings.Default.PayloadsInWristCoords;

            // do something with the arguments
            if (args != null && args.Length > 0)
            {
                // open workspace if only a filepath is given.
                if (args.Length == 1 && File.Exists(args[0]))
                {
                    this.OpenWorkspace(args[0]);
                }
                else
                {
                    try
                    {
                        bool AConsoleWrite = true;
                        bool AMessageBox = false;
                        String ALogFilePath = "_results.log";
                        bool APrintExcel = false;
                        bool ASaveExcel = false;
                        String AOutPath = String.Empty;

                        String helpText = "Help for RobotLoad program and how to run it from Command Prompt\n\n" +
                                        "Commands\n" +
                                        "/h  Help\n\n" +
                                        "Parameters, default value in brackets\n" +
                        
                                        "/c:=true ({0}) \tWrite results in Command Prompt\n" +
                                        "/m:=false ({1}) \tShow results in Message boxes\n" +
                                        "/p:=false ({2}) \tPrint results with Excel template\n" +
                                        "/s:=false ({3}) \tSave results with Excel template\n" +
                                        "/l:=result.log ({4}) \tWrite results to a log file\n" +
                                        "/o:=output ({5}) \tOutput director for results\n";
                        // The help text shows the current default values in brackets, because it
                        // is formatted before the arguments are parsed.
                        String help = String.Format(helpText, AConsoleWrite, AMessageBox, APrintExcel, ASaveExcel, ALogFilePath, AOutPath);

                        // args[0] is the input file or folder; alone, it may be a switch such as /h.
                        for (int i = File.Exists(args[0]) || Directory.Exists(args[0]) ? 1 : 0; i < args.Length; i++)
                        {
                            // Each argument needs at least 2 characters or Substring throws; the
                            // exception is swallowed below and the run ends without calculating.
                            switch (args[i].ToLower().Substring(0, 2))
                            {
                                //help
                                case "/h":
                                    Console.Write(help);
                                    return;
                                //Console write
                                case "/c":
                                    // Substring(4) skips a switch written as "/c:=", so "/c:=true"
                                    // gives "true". A value written in another form throws and
                                    // ends the whole command-line run silently.
                                    AConsoleWrite = Boolean.Parse(args[i].ToLower().Substring(4));
                                    break;
                                case "/m":
                                    AMessageBox = Boolean.Parse(args[i].ToLower().Substring(4));
                                    break;
                                case "/p":
                                    APrintExcel = Boolean.Parse(args[i].ToLower().Substring(4));
                                    break;
                                case "/s":
                                    ASaveExcel = Boolean.Parse(args[i].ToLower().Substring(4));
                                    break;
                                case "/l":
                                    ALogFilePath = args[i].Substring(4);
                                    break;
                                case "/o":
                                    AOutPath = args[i].Substring(4);
                                    break;
                            }
                        }
                        // args[0] is always used as the input file or folder, so the path must
                        // come before any switch.
                        this.CalculateFactory(args[0], AOutPath, ALogFilePath, APrintExcel, ASaveExcel, AMessageBox, AConsoleWrite);
                        needsSave = false;
                        // needsSave is cleared so that closing after a batch run does not ask to
                        // save the workspace that was loaded last.
                        this.Close();
                    }
                    catch (Exception)
                    { }
                }
            }
        }

        /// <summary>
        /// Gets the directory of the executable of RobotLoad
        /// </summary>
        public static String ExecutingFolder
        {
            get
            {
                String result = System.Reflection.Assembly.GetExecutingAssembly().Location;
                result = Path.GetDirectoryName(result);
                return result;
            }
        }

        /// <summary>
        /// An implementation of the the base class OnReflectMsg method.  This method is called by 
        /// the object all clients subscribe to.. reflector..  This method acts as a subscriber in the 
        /// subscriber pattern.  Each object that were created as a subscriber to the reflector notification 
        /// specify the type of notification they are intereseted in.. this method handles whatever cannot 
        /// be handled in the PlugIn.cs OnReflectMsg base class virtual method
        /// </summary>
        /// <param name="msgType"></param>
        /// <param name="msg"></param>
        public override void OnReflectMsg(string msgType, string msg)
        {
            switch (msgType)
            {
                case "MSGTYPE_LOAD":
                    // MSGTYPE_LOAD is sent every time the workspace is loaded,
                    // the message is the xml-string of the workspace
                    //write msg-string to xmldoc object in RobotLoad.cs:
                    this._XmlDocument.LoadXml(msg);

                    this.menuItemSave.Enabled = true;
                    this.menuItemSaveAs.Enabled = true;
                    // Every load marks the workspace as changed; the host clears the mark after
                    // the loads it sends itself on open and save.
                    this.needsSave = true;
                    break;
                case "MSGTYPE_LOADCALCRESULT":
                case "MSGTYPE_LOADCALCERROR":
                case "MSGTYPE_LOADCALCWARNING":
                    // if there is a result it can also be printed
                    this.menuItemPrint.Enabled = true;
                    this.menuItemPrintPreview.Enabled = true;
                    break;
                case "MSGTYPE_NEWDATA":
                    this.menuItemPrint.Enabled = true;
                    this.menuItemPrintPreview.Enabled = true;
                    break;
            }
        }

        // <summary>
        // Reads the configuration file and gets a list of obects' assemblies to be loaded as plug-ins
        // </summary>
        // <returns></returns>
        private void ReadPlugInConfig()
        {
            System.Data.DataSet ds = new DataSet();
            String cfgPath = Path.Combine(System.Windows.Forms.Application.StartupPath, "Config.xml");
            if (File.Exists(cfgPath))
            {
                ds.ReadXml(cfgPath);

                // Only the first row of "Plug-Ins" is read; it supplies the window title and the
                // workspace file pattern.
                this.Text = ds.Tables["Plug-Ins"].Rows[0]["name"].ToString();
                _fileTypeWorkspace = ds.Tables["Plug-Ins"].Rows[0]["filetype"].ToString();
                //Loop through each row in the data table and add the new plugins to the robotload
                foreach (System.Data.DataRow row in ds.Tables["Plug-In"].Rows)
                {
                    //Gets the location of the pluing dll
                    AddPlugIn(Path.Combine(System.Windows.Forms.Application.StartupPath, row["Location"].ToString()),
                    row["Name"].ToString());
                }
            }
            else
            {
                MessageBox.Show(this, "Configuration file Config.xml does not exist!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        //In this method the seperate plugins are added manually 
        private void AddPlugIn(String Location, String ControlName)
        {
            //Check whether there exists a file at the Location 
            if (File.Exists(Location))
            {
                //Load the assembly
                Assembly asm = Assembly.LoadFrom(Location);
                //Get the assembly instance by name, name since were changing the configuration to make it more generic
                PlugIn plgin = (PlugIn)asm.CreateInstance(ControlName);
                plgin.SetReflector(reflector);//sets the reflection object in the plugin object
                plgin.MdiParent = this;                 //setting the plugin in a MDI

                // check if plug-in is a tool window, and set it's position
                if (plgin.IsToolWindow == true)
                {
                    plgin.FormBorderStyle = FormBorderStyle.SizableToolWindow;
                    plgin.StartPosition = FormStartPosition.Manual;
                    // Tool windows are stacked down the right edge, 21 pixels in from the parent
                    // width. Each new one starts 2 pixels below the bottom of the previous one,
                    // beginning at PluginTopLocation, which starts at 10.
                    plgin.Location = new Point(this.Width - plgin.Width - 21 , this.PluginTopLocation);
                    // The offset grows with every tool window added, so their order in Config.xml
                    // decides the stacking order.
                    PluginTopLocation = PluginTopLocation + plgin.Height + 2;
                    plgin.MinimumSize = plgin.Size;
                }
                else // if it is a main window
                {
                    if (plgin.Caption == "Welcome")
                    {
                        plgin.FormBorderStyle = FormBorderStyle.None;
                        plgin.StartPosition = FormStartPosition.Manual;
                        plgin.Location = new Point(this.Width / 2 - plgin.Width / 2, this.Height / 2 - plgin.Height / 2);
                    }
                }

                // no plug-in is visible by default
                plgin.Visible = false;

                // if plug-in is letting main-win handle window lists 
                if (plgin.InWindowList == true)
                {
                    //add plug-in in windows menu item
                    ToolStripMenuItem menuPlugIn = new ToolStripMenuItem(plgin.Caption, null, new System.EventHandler(menuWindowPlugIn_Click));
                    this.menuItemWindows.DropDownItems.Add(menuPlugIn);
                    // The key is the item's index in the Windows dropdown; index 0 is Arrange
                    // Windows, so plug-in keys start at 1. The arrange loop in
                    // menuWindowPlugIn_Click relies on keys running 1..Count with no gaps.
                    PluginAndKey.Add(menuItemWindows.DropDownItems.IndexOf(menuPlugIn), plgin);
                }

                //set the plugin event handlers
                plgin.Clicked += new ClickDelegate(PlugIn_Clicked);
                plgin.SetMenu += new SetMenuDelegate(PlugIn_SetMenu);
                //associate the created plugin with the window panel on this dialog

                plgin.StatusPanel = statusBarPanelPlugIn;
                //if the plugin "shows" on creation and is a "main window" 
                // i.e. set to initially visible in config file...show it!
                if (plgin.IsVisible == true)
                {
                    plgin.Visible = true;
                }

                //Initializing the plugins by sending the initial build number over MSGTYPE_INIT
                String BuildType = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
                BuildType = BuildType.Substring(0, BuildType.Length - 2);
                // MSGTYPE_INIT is reflected once per loaded plug-in, so a plug-in loaded earlier
                // receives it again each time a later plug-in is added.
                reflector.ReflectMsg("MSGTYPE_INIT", BuildType);
            }
            else
            {
                MessageBox.Show(this, "PlugIn Specified in configuration file does not exist: " + Location, "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Calculate Loadcases in specific directory
        /// </summary>
        /// <param name="path">File or directory with robotloads files</param>
        /// <param name="printExcel">Print results with Excel</param>
        /// <param name="saveExcel">Save results with Excel</param>
        /// <param name="showMessageBox">Indicates if results should be written to message box</param>
        /// <param name="consoleWrite">Indicates if results should be written to console</param>
        private void CalculateFactory(String path, String outPath, String logFile, bool printExcel = false, bool saveExcel = true, bool showMessageBox = false, bool consoleWrite = false)
        {
            // The run loads each workspace over the open one, so unsaved edits are offered for
            // saving first; Cancel leaves the workspace open and runs nothing.
            if (!this.RobotLoad_Close())
            {
                return;
            }
            // Output mode is switched only for the batch run. The defaults, message box on,
            // console off and no log file, are restored at the end.
            reflector.ReflectMsg("MSGTYPE_CHANGE_MSG_TYPE", "MSGBOX=" + showMessageBox.ToString());
            reflector.ReflectMsg("MSGTYPE_CHANGE_MSG_TYPE", "CONSOLE=" + consoleWrite.ToString());
            if (String.IsNullOrEmpty(outPath))
            {
                if (Directory.Exists(path))
                {
                    // With no output folder given, a folder input writes results into a "Results"
                    // subfolder; a single file writes next to the executable.
                    outPath = Path.Combine(path, "Results");
                }
                else
                {
                    outPath = Path.Combine(RobotLoad.ExecutingFolder, "Results");
                }
            }
            reflector.ReflectMsg("MSGTYPE_CHANGE_MSG_TYPE", "OUTPUT=" + outPath);
            reflector.ReflectMsg("MSGTYPE_CHANGE_MSG_TYPE", "LOGFILE=" + logFile);
            CalculateDirectory(path, printExcel, saveExcel);
            needsSave = false;
            // needsSave is cleared first so that closing after the batch does not prompt for each
            // workspace that was loaded.
            this.RobotLoad_Close();
            reflector.ReflectMsg("MSGTYPE_CHANGE_MSG_TYPE", "MSGBOX=true");
            reflector.ReflectMsg("MSGTYPE_CHANGE_MSG_TYPE", "CONSOLE=false");
            reflector.ReflectMsg("MSGTYPE_CHANGE_MSG_TYPE", "LOGFILE=");
        }

        /// <summary>
        /// Search folders for file with robot loadcases
        /// </summary>
        /// <param name="path">File or directory with robot loads file</param>
        /// <param name="printExcel">Print results with Excel</param>
        /// <param name="saveExcel">Save results with Excel</param>
        private void CalculateDirectory(String path, bool printExcel, bool saveExcel)
        {
            if (Directory.Exists(path))
            {
                //Check sub-folders
                String[] folders = Directory.GetDirectories(path);
                foreach (String dir in folders)
                {
                    // Subfolders are processed depth-first before this folder's own files,
                    // including any "Results" folder the run itself created.
                    CalculateDirectory(dir, printExcel, saveExcel);
                }

                //Check files
                String[] files = Directory.GetFiles(path, this._fileTypeWorkspace);
                foreach (String file in files)
                {
                    CalculateFile(file, printExcel, saveExcel);
                }
            } else if(File.Exists(path))
            {
                CalculateFile(path, printExcel, saveExcel);
            }
        }

        /// <summary>
        /// Do calculation for each found Robot workspace
        /// </summary>
        /// <param name="file">File with robot loadcases to be calculated</param>
        /// <param name="printExcel">Print results with Excel</param>
        /// <param name="saveExcel">Save results with Excel</param>
        private void CalculateFile(String file, bool printExcel, bool saveExcel)
        {
            _xmlFilePath = file;
            String result = robotWorkspace.OpenWorkspaceFile(_xmlFilePath, _XmlDocument);
            if (!String.IsNullOrEmpty(result))
            {
                // fdlg is set only while a folder calculation runs from the menu. On a
                // command-line run it is null, so the project info from each file is used as is.
                if (this.fdlg != null)
                {
                    ReplaceProjectInfo(ref result, "name", this.fdlg.projectProperties.ProjectName);
                    ReplaceProjectInfo(ref result, "station", this.fdlg.projectProperties.Station);
                    ReplaceProjectInfo(ref result, "robotserienumber", this.fdlg.projectProperties.RobotSerialNumber);
                    ReplaceProjectInfo(ref result, "processshop", this.fdlg.projectProperties.ProcessShop);
                    ReplaceProjectInfo(ref result, "engineer", this.fdlg.projectProperties.Engineer);
                    ReplaceProjectInfo(ref result, "telephone", this.fdlg.projectProperties.Telephone);
                    ReplaceProjectInfo(ref result, "email", this.fdlg.projectProperties.Email);
                    ReplaceProjectInfo(ref result, "remarks", this.fdlg.projectProperties.Remarks);
                }
                reflector.ReflectMsg("MSGTYPE_LOAD", result);
                reflector.ReflectMsg("MSGTYPE_NEWDATA", "");

                TreeNode root = PlugIn.CreateTreeViewInfo(_XmlDocument);

                for (int i = 0; i < root.Nodes.Count; i++)
                {
                    TreeNode workspace = root.Nodes[i];
                    // Child 0 of each workspace node is the project; the robot/loadcase nodes
                    // start at index 1, which is why j starts at 1.
                    TreeNode project = workspace.Nodes[0];
                    for (int j = 1; j < workspace.Nodes.Count; j++)
                    {
                        //Choose robot
                        reflector.ReflectMsg("MSGTYPE_TREEVIEW_SELECT", "0," + i.ToString() + "," + j.ToString());
                        //Calculate
                        //sends a message to the plugins that a calculation is to be performed (as often as there are loadcases to be calculated)
                        reflector.ReflectMsg("MSGTYPE_RUNCALCULATION", "");
                        if (printExcel || saveExcel)
                        {
                            // sends message to prepare the excel header and print or save the result
                            reflector.ReflectMsg("MSGTYPE_PRINTCALCRESULT", "false," + printExcel.ToString() + "," + saveExcel.ToString());
                        }
                    }
                }
            }
        }

        private static void ReplaceProjectInfo(ref String xml, String tag, String value)
        {
            // An empty value leaves the existing attribute untouched, so a blank field in the
            // folder dialog keeps the file's own project info.
            if (!(String.IsNullOrEmpty(xml) || String.IsNullOrEmpty(value)))
            {
                int startIndex = xml.IndexOf("<project");
                // Index 0 is treated the same as not found. The workspace XML starts with a
                // declaration and root elements, so "<project" never starts at index 0.
                if (startIndex > 0)
                {
                    // The search starts at "<project", so a tag name that also appears earlier in
                    // the document is ignored. It only finds the first occurrence at or after that
                    // point, which can be a longer attribute name that contains the tag or text
                    // inside another attribute's value.
                    int tagIndex = xml.IndexOf(tag, startIndex);
                    // tagStartIndex is the opening quote of the attribute value and tagEndIndex is
                    // the closing quote. For name="Old", oldXml becomes name="Old", which is then
                    // swapped for name="value".
                    int tagStartIndex = tagIndex > 0 ? xml.IndexOf("\"", tagIndex) : -1;
                    int tagEndIndex = tagStartIndex > 0 ? xml.IndexOf("\"", tagStartIndex + 1) : -1;

                    if (tagIndex > 0 && tagStartIndex > 0 && tagEndIndex > 0)
                    {
                        String oldXml = xml.Substring(tagIndex, tagEndIndex - tagIndex + 1);
                        String newXml = String.Format("{0}=\"{1}\"", tag, System.Security.SecurityElement.Escape(value));
                        // String.Replace changes every identical occurrence of name="Old" in the
                        // document, not only the one on the project element.
                        xml = xml.Replace(oldXml, newXml);
                    }
                }
            }
        }

        /// <summary>
        /// Event handler for a menuitem-window: windows plugin clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuWindowPlugIn_Click(object sender, EventArgs e)
        {
            //cast object back from general object to menu object
            System.Windows.Forms.ToolStripMenuItem sendMenu = (System.Windows.Forms.ToolStripMenuItem)sender;
            //intex of clicked menu item in [Windows] dropdown menu
            int key = menuItemWindows.DropDownItems.IndexOf(sendMenu);
            //if you press arrange		
            if (key == 0)
            {
                int loadtagTop = 0;
                // loop throug the plugins from window menu and arrange them
                for (int i = 0; i < PluginAndKey.Count; i++)
                {
                    // Keys start at 1 because index 0 in the Windows dropdown is the Arrange item;
                    // a gap in the keys would make this lookup return null.
                    PlugIn plgin = (PlugIn)PluginAndKey[i + 1];
                    //only when it is a tool window -plugin
                    if (plgin is PlugIn && plgin.IsToolWindow == true)
                    {
                        //the first tool window keeps its vertical position
                        if (loadtagTop == 0)
                        {
                            loadtagTop = plgin.Location.Y;
                        }
                        plgin.Location = new Point(this.Width - plgin.Width - 21, loadtagTop);
                        loadtagTop = loadtagTop + plgin.Height;

                    }
                }
            }
            else //just activate the selected plugin
            {
                //load plug-in with this index and toggle its visibility
                PlugIn plgin = (PlugIn)PluginAndKey[key];
                if (plgin is PlugIn)
                {
                    //Invert the plug-in visibility
                    plgin.Visible = !plgin.Visible;
                }
            }
        }

        private void PlugIn_Clicked(object sender, EventArgs e)
        {
            Console.WriteLine(sender.ToString() + " Click");
        }

        //this is the seperate plug in menu build, MenuItems: are passed in as an array of menu items
        private void PlugIn_SetMenu(bool Install, ToolStripMenuItem[] MenuItems)
        {
            if (Install == true)
            {
                //loop through all the menu items
                foreach (ToolStripMenuItem m in MenuItems)
                {   //if the main menu already contains the selected menu item, gets the index of the item
                    if (this.mainMenu.Items.Contains(m))
                    {
                        int itemIndex = mainMenu.Items.IndexOf(m);
                        mainMenu.Items[itemIndex].Enabled = true;
                    }
                    else
                    {
                        this.mainMenu.Items.AddRange(MenuItems);
                    }
                }
            }
            else // if the plug - in is uninstalled
            {
                //disable the menu items of the plug-in
                foreach (ToolStripMenuItem m in MenuItems)
                {
                    if (this.mainMenu.Items.Contains(m))
                    {
                        int itemIndex = mainMenu.Items.IndexOf(m);
                        mainMenu.Items[itemIndex].Enabled = false;
                    }
                }
            }
        }

      
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region Windows Forms Designer generated code
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RobotLoad));

            this.menuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemNew = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemSave = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemCalculate = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemRecent = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemWindows = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemArrange = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.statusBar = new System.Windows.Forms.StatusBar();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.mainMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuItemFile
            // 
            this.menuItemFile.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.menuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemNew,
            this.menuItemOpen,
            this.menuItemClose,
            this.menuItem1,
            this.menuItemSave,
            this.menuItemSaveAs,
            this.menuItem2,
            this.menuItemPrint,
            this.menuItemPrintPreview,
            this.menuItemCalculate,
            this.menuItem3,
            this.menuItemRecent,
            this.menuItem4,
            this.menuItemExit});
            this.menuItemFile.Name = "menuItemFile";
            this.menuItemFile.Size = new System.Drawing.Size(37, 20);
            this.menuItemFile.Text = "&File";
            // 
            // menuItemNew
            // 
            this.menuItemNew.Name = "menuItemNew";
            this.menuItemNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control)));
            this.menuItemNew.Size = new System.Drawing.Size(146, 22);
            this.menuItemNew.Text = "&New";
            this.menuItemNew.Click += new System.EventHandler(this.menuItemNew_Click);
            // 
            // menuItemOpen
            // 
            this.menuItemOpen.Name = "menuItemOpen";
            this.menuItemOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control)));
            this.menuItemOpen.Size = new System.Drawing.Size(146, 22);
            this.menuItemOpen.Text = "&Open";
            this.menuItemOpen.Click += new System.EventHandler(this.menuItemOpen_Click);
            // 
            // menuItemClose
            // 
            this.menuItemClose.Name = "menuItemClose";
            this.menuItemClose.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Control)));
            this.menuItemClose.ShowShortcutKeys = false;
            this.menuItemClose.Size = new System.Drawing.Size(146, 22);
            this.menuItemClose.Text = "&Close";
            this.menuItemClose.Click += new System.EventHandler(this.menuItemClose_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Name = "menuItem1";
            this.menuItem1.Size = new System.Drawing.Size(143, 6);
            // 
            // menuItemSave
            // 
            this.menuItemSave.Name = "menuItemSave";
            this.menuItemSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control)));
            this.menuItemSave.Size = new System.Drawing.Size(146, 22);
            this.menuItemSave.Text = "&Save";
            this.menuItemSave.Click += new System.EventHandler(this.menuItemSave_Click);
            // 
            // menuItemSaveAs
            // 
            this.menuItemSaveAs.Name = "menuItemSaveAs";
            this.menuItemSaveAs.Size = new System.Drawing.Size(146, 22);
            this.menuItemSaveAs.Text = "Save &As";
            this.menuItemSaveAs.Click += new System.EventHandler(this.menuItemSaveAs_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Name = "menuItem2";
            this.menuItem2.Size = new System.Drawing.Size(143, 6);
            // 
            // menuItemPrint
            // 
            this.menuItemPrint.Name = "menuItemPrint";
            this.menuItemPrint.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control)));
            this.menuItemPrint.Size = new System.Drawing.Size(146, 22);
            this.menuItemPrint.Text = "&Print";
            this.menuItemPrint.Click += new System.EventHandler(this.menuItemPrint_Click);
            // 
            // menuItemPrintPreview
            // 
            this.menuItemPrintPreview.Name = "menuItemPrintPreview";
            this.menuItemPrintPreview.Size = new System.Drawing.Size(146, 22);
            this.menuItemPrintPreview.Text = "Print Preview";
            this.menuItemPrintPreview.Click += new System.EventHandler(this.menuItemPrintPreview_Click);
            // 
            // menuItemCalculate
            // 
            this.menuItemCalculate.Name = "menuItemCalculate";
            this.menuItemCalculate.Size = new System.Drawing.Size(146, 22);
            this.menuItemCalculate.Text = "Calculate Folder...";
            this.menuItemCalculate.Click += new System.EventHandler(this.menuItemCalculate_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Name = "menuItem3";
            this.menuItem3.Size = new System.Drawing.Size(143, 6);
            // 
            // menuItemRecent
            // 
            this.menuItemRecent.Name = "menuItemRecent";
            this.menuItemRecent.Size = new System.Drawing.Size(146, 22);
            this.menuItemRecent.Text = "Recent";
            // 
            // menuItem4
            // 
            this.menuItem4.Name = "menuItem4";
            this.menuItem4.Size = new System.Drawing.Size(143, 6);
            // 
            // menuItemExit
            // 
            this.menuItemExit.Name = "menuItemExit";
            this.menuItemExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
            this.menuItemExit.ShowShortcutKeys = false;
            this.menuItemExit.Size = new System.Drawing.Size(146, 22);
            this.menuItemExit.Text = "&Exit";
            this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
            // 
            // menuItemWindows
            // 
            this.menuItemWindows.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemArrange});
            this.menuItemWindows.Name = "menuItemWindows";
            this.menuItemWindows.Size = new System.Drawing.Size(68, 20);
            this.menuItemWindows.Text = "&Windows";
            // 
            // menuItemArrange
            // 
            this.menuItemArrange.Name = "menuItemArrange";
            this.menuItemArrange.Size = new System.Drawing.Size(168, 22);
            this.menuItemArrange.Text = "&Arrange Windows";
            this.menuItemArrange.Click += new System.EventHandler(this.menuWindowPlugIn_Click);
            // 
            // statusBar
            // 
            this.statusBar.Location = new System.Drawing.Point(0, 696);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(1160, 16);
            this.statusBar.TabIndex = 1;
            // 
            // toolStripContainer1
            // 
            //
            // toolStripContainer1.BottomToolStripPanel
            //
            this.toolStripContainer1.BottomToolStripPanelVisible = false;
            // 
            // toolStripContainer1.ContentPanel
            //
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(1160, 0);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolStripContainer1.LeftToolStripPanelVisible = false;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            this.toolStripContainer1.Size = new System.Drawing.Size(1160, 24);
            this.toolStripContainer1.TabIndex = 0;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.mainMenu);
            //
            // mainMenu
            // 
            this.mainMenu.Dock = System.Windows.Forms.DockStyle.None;
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemFile,
            this.menuItemWindows
            });
            this.mainMenu.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.mainMenu.Location = new System.Drawing.Point(0, 0);
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.Size = new System.Drawing.Size(1160, 24);
            this.mainMenu.TabIndex = 0;
            // 
            // RobotLoad
            // 
            this.AllowDrop = true;
            this.ClientSize = new System.Drawing.Size(1160, 712);
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.statusBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Name = "RobotLoad";
            this.Text = "RobotLoad";
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.RobotLoad_DragDrop);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.RobotLoad_Closing);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.RobotLoad_DragEnter);
            // Shown, not Load: only then do the plug-in windows have handles under Mono, and the tree
            // view reports the selections of a batch run only with a handle.
            this.Shown += new System.EventHandler(this.RobotLoad_Shown);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion


        /// <summary>
        /// Entry point of application
        /// </summary>
        /// <param name="args">Argument, first argument open the file. See command line parameters for more options</param>
        [STAThread]
        static void Main(String[] args)
        {
            // this controls the theme colors etc.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                // The constructor reads the config and loads plug-ins; any exception there or
                // during the run is reported in a message box instead of crashing.
                RobotLoad robotLoad = new RobotLoad(args);
                //if window does not exist or is disposed the application exits
                if (robotLoad != null && !robotLoad.IsDisposed)
                {
                    Application.Run(robotLoad);
                }
            }
            catch (Exception ex)
            {
                String error = String.Format("Exception occurred in {0};\n\n{1}\n\n{2}", "RobotLoad", ex.Message, ex.StackTrace);
                MessageBox.Show(error, "RobotLoad", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // if something bad happens it will be displayed in the message box
        }

        /// <summary>
        /// Event handler for the file menu / new event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemNew_Click(object sender, System.EventArgs e)
        {
            if (this.needsSave == true)
            {
                DialogResult result = MessageBox.Show(this, "Do you want to save opened file? If not you will lose information.", "New", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                //if yes is pressed - make sure the data is sent from the worspace to the object
                if (result == DialogResult.Yes)
                {
                    //save changes in workspace file
                    this.menuItemSave_Click(null, null);
                }
                else if (result == DialogResult.Cancel)
                {
                    return;
                }
            }
            this.CreateNewWorkspace();
            reflector.ReflectMsg("MSGTYPE_NEWDATA", "");
            this.menuItemPrint.Enabled = false;
        }

        /// <summary>
        /// Initialize workspace xmldocument
        /// </summary>
        private void CreateNewWorkspace()
        {
            this._xmlFilePath = "";
            this._XmlDocument.RemoveAll();
            this._XmlDocument.LoadXml("<?xml version='1.0' encoding='utf-8'?>" +
                "<xml><workspace name='unsaved'>" +
                "<project name='New Project' station='' robotserienumber='' robotmodel='' eoatooling='' processshop='' " +
                            "engineer='' telephone='' email='' remarks=''>" +
                "<robot name='choose robot' file=''>" +
                "</robot>" +
                "<loadcase name='New Loadcase' wristdown=''>" +
                "</loadcase></project></workspace></xml>");

            this.needsSave = true;
            this.menuItemClose.Enabled = true;
            this.menuItemSave.Enabled = true;
            this.menuItemSaveAs.Enabled = true;
            this.menuItemPrint.Enabled = false;
            this.reflector.ReflectMsg("MSGTYPE_LOAD", this._XmlDocument.InnerXml);
        }

        /// <summary>
        /// Opens the workspace in the specified file path
        /// </summary>
        private void OpenWorkspace(String filePath)
        {
            if (needsSave == true)
            {
                DialogResult result = MessageBox.Show(this, "Do you want to save opened file? If not you will lose information.", "Open", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                //if yes is pressed - make sure the data is sent from the worspace to the object
                if (result == DialogResult.Yes)
                {
                    this.menuItemSave_Click(null, null);
                }
                else if (result == DialogResult.Cancel)
                {
                    return;
                }

            }

            if (String.IsNullOrEmpty(filePath))
            {
                this.openFileDialog.InitialDirectory = this._projectPath;
                this.openFileDialog.Filter = "Robot workspace files (" + this._fileTypeWorkspace + ")|" + this._fileTypeWorkspace;
                if (this.openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    filePath = this.openFileDialog.FileName;
                }
                else
                {
                    return;
                }
            }

            if (File.Exists(filePath))
            {
                //only processes xml, if in opened dialog an other format is possible
                if (filePath.EndsWith(this._fileTypeWorkspace.Remove(0, 1), StringComparison.InvariantCultureIgnoreCase))
                {
                    this.menuItemClose.Enabled = true;
                    this.menuItemSave.Enabled = true;
                    this.menuItemSaveAs.Enabled = true;
                    this.menuItemPrint.Enabled = false;

                    this._xmlFilePath = filePath;
                    String result = robotWorkspace.OpenWorkspaceFile(this._xmlFilePath, _XmlDocument);
                    if (!String.IsNullOrEmpty(result))
                    {
                        reflector.ReflectMsg("MSGTYPE_LOAD", result);
                        this.needsSave = false;
                        reflector.ReflectMsg("MSGTYPE_NEWDATA", "");
                        this.mruManager.Add(filePath);
                    }
                }
                else
                {
                    MessageBox.Show(this, String.Format("Could only open Robot workspace files ({0})." , this._fileTypeWorkspace), "Open", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else
            {
                MessageBox.Show(this, "File does not exist.", "Open", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Event handler for the file menu / open event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemOpen_Click(object sender, System.EventArgs e)
        {
            this.OpenWorkspace(String.Empty);
        }

        private void RobotLoad_Closing(object sender, CancelEventArgs e)
        {
            bool saveSettings = false;
            if (Settings.Default.WarningLevel != NumberParse.WarningLevel)
            {
                Settings.Default.WarningLevel = NumberParse.WarningLevel;
                saveSettings = true;
            }
            if (Settings.Default.PayloadsInWristCoords != LoadData.PayloadsInWristCoords)
            {
                Settings.Default.PayloadsInWristCoords = LoadData.PayloadsInWristCoords;
                saveSettings = true;
            }
            if (saveSettings)
            {
                Settings.Default.Save();
            }

            // If the user cancels the save prompt in RobotLoad_Close, the form close is cancelled
            // too.
            if (needsSave == true)
            {
                e.Cancel = !this.RobotLoad_Close();
            }
            else
            {
                e.Cancel = false;
            }
        }

        /// <summary>
        /// Close Robot workspace plugin
        /// </summary>
        /// <returns>True if closed</returns>
        private bool RobotLoad_Close()
        {
            if (needsSave == true)
            {
                DialogResult result = MessageBox.Show(this, "Do you want to save opened file? If not you will lose information.", "Close", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    // save the workspace file
                    this.menuItemSave_Click(null, null);
                }
                else if (result == DialogResult.Cancel)
                {
                    return false;
                }
            }

            this.menuItemClose.Enabled = false;
            this.menuItemSave.Enabled = false;
            this.menuItemSaveAs.Enabled = false;
            this.menuItemPrint.Enabled = false;

            //message is sent to the plugins that the close is taking place
            this.reflector.ReflectMsg("MSGTYPE_CLOSE", "");
            this.needsSave = false;
            return true;
        }

        /// <summary>
        /// Event handler for file menu / close event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemClose_Click(object sender, System.EventArgs e)
        {
            // closes the workspace - do save-check
            RobotLoad_Close();
        }

        /// <summary>
        /// Event handler for file menu / exit event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemExit_Click(object sender, System.EventArgs e)
        {
            if (needsSave == true)
            {
                DialogResult result = MessageBox.Show(this, "Do you want to save opened file? If not you will lose information.", "Exit", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    //save the workspace file
                    this.menuItemSave_Click(null, null);
                }
                else if (result == DialogResult.Cancel)
                {
                    return;
                }
                else
                {
                    // Choosing No clears the flag so that RobotLoad_Closing, raised by Close(),
                    // does not ask a second time.
                    needsSave = false;
                }
            }
            //message is sent to the plugins that the close is taking place
            this.reflector.ReflectMsg("MSGTYPE_CLOSE", "");
            this.Close();
        }

        /// <summary>
        /// Event handler for the file menu / save event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemSave_Click(object sender, System.EventArgs e)
        {
            if (this._xmlFilePath != "")
            {
                SetFileName(this._xmlFilePath);
                this._XmlDocument.Save(this._xmlFilePath);
                this.needsSave = false;
                this.menuItemSave.Enabled = false;
                this.menuItemSaveAs.Enabled = false;
            }
            else
            {
                // With no path yet, Save falls back to Save As, which can be cancelled and leave
                // needsSave unchanged.
                menuItemSaveAs_Click(null, null);
            }
        }

        /// <summary>
        /// Sets filename in XmlDocument
        /// </summary>
        /// <param name="fileName">File name</param>
        private void SetFileName(String fileName)
        {
            System.Xml.XmlNode workspace = _XmlDocument.SelectSingleNode("//workspace");
            _XmlDocument.CreateElement("project");
            // The workspace name attribute is set to the full save path before the file is
            // written.
            workspace.Attributes["name"].Value = fileName;

        }

        /// <summary>
        /// Event handler for the file menu / save as event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemSaveAs_Click(object sender, System.EventArgs e)
        {
            this.saveFileDialog.InitialDirectory = this._projectPath;

            //show this Windows Forms dialog box, prompting the user to choose the file location and name
            this.saveFileDialog.Filter = "Robot workspace files (" + this._fileTypeWorkspace + ")|" + this._fileTypeWorkspace;
            this.saveFileDialog.DefaultExt = this._fileTypeWorkspace;
            this.saveFileDialog.FileName = this._xmlFilePath;
            if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                SetFileName(this.saveFileDialog.FileName);
                this._XmlDocument.Save(this.saveFileDialog.FileName);
                this._xmlFilePath = this.saveFileDialog.FileName;
                // The saved file is read back into the document so that plug-ins receive what was
                // actually written to disk.
                robotWorkspace.OpenWorkspaceFile(this._xmlFilePath, _XmlDocument);

                this.menuItemSave.Enabled = false;
                this.menuItemSaveAs.Enabled = false;

                //Send the message to all the subscriber
                this.reflector.ReflectMsg("MSGTYPE_LOAD", this._XmlDocument.InnerXml);
                this.needsSave = false; // content has been saved to disk
                mruManager.Add(this._xmlFilePath);
            }
        }

        private void menuItemPrintPreview_Click(object sender, System.EventArgs e)
        {
            // An empty argument string asks the plug-ins for a preview.
            this.reflector.ReflectMsg("MSGTYPE_PRINTCALCRESULT", "");
        }

        private void menuItemPrint_Click(object sender, System.EventArgs e)
        {
            this.reflector.ReflectMsg("MSGTYPE_PRINTCALCRESULT", "false,true");
        }

        private void menuItemCalculate_Click(object sender, EventArgs e)
        {
            this.fdlg = new CalculateFolder();
            if (fdlg.ShowDialog() == DialogResult.OK)
            {
                String path = fdlg.Input;
                String outPath = fdlg.Output;
                String logFile;
                //logging file generation
                String[] dateToString;
                // Builds a date-only name for the log file: colons are removed, slashes become
                // dashes, and "00" runs are dropped. The part before the first space is then used,
                // so the format depends on the current culture.
                String valTest = DateTime.Now.Date.ToString().Replace(":", String.Empty).Replace('/', '-').Replace("00",String.Empty).Trim();
                dateToString = valTest.Split(' ');// divide the date from the time at the (empty) space
                logFile = String.Format("RobotLoad_Results_{0}.log",dateToString[0]);
                this.Cursor = Cursors.WaitCursor;
                // Menu runs always save Excel results and never print; message box and console use
                // the defaults.
                this.CalculateFactory(path, outPath, logFile, false, true);
                //default:folder/file excel printing = off
                this.Cursor = Cursors.Default;
            }
            // fdlg is cleared after the run so that later workspace opens do not apply the
            // dialog's project info.
            fdlg.Dispose();
            fdlg = null;


        }

        /// <summary>
        /// can be a file or directory
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RobotLoad_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            //Check if drag event data is file.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.All;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        //Drop event
        private void RobotLoad_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            //Get file path string
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop, false);

            if (files.Length >= 1)
            {
                // Only the first dropped file is opened. A dropped folder fails the File.Exists
                // check in OpenWorkspace and shows "File does not exist."
                OpenWorkspace(files[0]);
            }
        }

        public void OpenMRUFile(string filePath)
        {
            this.OpenWorkspace(filePath);
        }

        private static String RegistryPath = "Software\\\\DRAVEVIO Industrial IT\\\\Robotics IT\\\\RobotLoad";
    }
}
