/*
 * The plug-in turns a selected load case into a robot load-diagram result and publishes it as an
 * XML message through the reflector. MSGTYPE_LOAD stores the workspace XML.
 * MSGTYPE_LOADCASE_SELECTED then copies the chosen project, robot model file, load case XML and
 * wrist-down angle into fields. A calculation request loads the model assembly, runs Calculate on
 * each Robot instance and reflects the result as a result, error or warning message, assembled
 * from project data, centre of gravity, chart points, joint angles, load masses and ratings. Each
 * outcome also appends a tab-separated row to an optional log file. When a project names no model
 * file, the robot name is fuzzy-matched against model file names.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Reflection;
using System.IO;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Threading;
using PlugInLib;
using ReflectorLib;
using SubscriberLib;
using Excel = Microsoft.Office.Interop.Excel;
using LoadCalc;
using RobotInterface;

namespace RobotLoadPlugIn
{
	/// <summary>
	/// Plug-in that calculates robot load diagrams.
	/// </summary>
	public class RobotCalculation : PlugIn
	{
		/// <summary>
		/// File mask for robot model files. GetMatchString also upper-cases it and trims the
		/// asterisk to get ".RBT", which it strips from file names.
		/// </summary>
		private const string ext = "*.rbt";
		private System.ComponentModel.Container components;
		/// <summary>
		/// Workspace XML received with MSGTYPE_LOAD. LoadCaseSelected and CreateProjectData both
		/// query it, so it must be loaded before a load case is selected or a calculation runs.
		/// </summary>
		XmlDocument _XmlDocument;

        // Show messages by default; the console is only shown when the reflect message asks for it
        private static bool _showMessages = true;
        /// <summary>
        /// These flags are static so the static helpers (ShowMessage, the directory walk) can read
        /// them. MSGTYPE_CHANGE_MSG_TYPE changes both at runtime.
        /// </summary>
        private static bool _showConsole = false;

        /// <summary>
        /// Candidate record for GetRobotFile. It holds a model file, its normalized name, the term
        /// counts of the robot name and the file name, and how many terms matched; the counts rank
        /// partial matches.
        /// </summary>
        private struct MatchRobotItem
        {
            public FileInfo file;
            public string fileName;
            public int fileCount;
            public int robotCount;
            public int matchCount;
        }

        #region Menu Properites

        /// <summary>
        /// Run calculation item.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem MenuItemRunCalculation;

        /// <summary>
        /// How to calculate item.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem MenuItemHelpCalculation;

        /// <summary>
        /// Calculation menu.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem CalculateMenu;

        #endregion

        /// <summary>
        /// Name of robot
        /// </summary>
        private string _robotName;

        /// <summary>
        /// File
        /// </summary>
        private string _robotFile;

        /// <summary>
        /// Load case.
        /// </summary>
        private string _loadCase;

        /// <summary>
        /// Load case name.
        /// </summary>
        private string _loadCaseName;

        /// <summary>
        /// Name of workspace.
        /// </summary>
        private string _workspaceName;

        /// <summary>
        /// Name of project.
        /// </summary>
        private string _projectName;

        /// <summary>
        /// Name of station.
        /// </summary>
        private string _stationName;

        /// <summary>
        /// Robot serial number.
        /// </summary>
        private string _robotSerialNumber;

        /// <summary>
        /// Wrist down angle.
        /// </summary>
        private string _wristDown;

        /// <summary>
        /// project number selected.
        /// </summary>
        private int _projectSelected;

        /// <summary>
        /// Load case selected.
        /// </summary>
        private int _loadCaseSelected;

        /// <summary>
        /// Output directory
        /// </summary>
        private static string _outPutDir;

        /// <summary>
        /// Log file
        /// </summary>
        private static string _logFile;

        /// <summary>
        /// Default constructor.
        /// </summary>
		public RobotCalculation()
		{
			InitializeComponent();

            _XmlDocument = new XmlDocument();
            // With a null resolver, LoadXml does not fetch external resources referenced by the
            // incoming workspace XML.
            _XmlDocument.XmlResolver = null;
			// Replaces the Text that InitializeComponent set.
			this.Text = "Calculate";
			// _Caption comes from the PlugIn base and is reused as the top-level menu text below;
			// the ampersand marks the access key.
			_Caption = "&Calculate";

			_robotName = "";
			_robotFile = "";

			_InWindowList = false;
			_IsToolWindow = false;

            // Only the calculation and help commands get menu items; the dat-file handlers are
            // reached only through reflector messages in OnReflectMsg.
            MenuItemHelpCalculation = new ToolStripMenuItem("&How To Calculate", null, new System.EventHandler(menuHelpCalculate_Click));
            MenuItemRunCalculation = new ToolStripMenuItem("&Calculate Load Diagram", null, new System.EventHandler(menuCalculateLoadDiagram_Click));

            CalculateMenu = new System.Windows.Forms.ToolStripMenuItem();
            CalculateMenu.Text = _Caption;
			CalculateMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripMenuItem[] { MenuItemRunCalculation, MenuItemHelpCalculation });

            // This array is what OnVisibleChanged hands to SetMenu.
            MenuItems = new System.Windows.Forms.ToolStripMenuItem[] { CalculateMenu };

			// Run stays disabled until MSGTYPE_LOADCASE_SELECTED has filled the load case fields,
			// so the menu cannot start a calculation on empty state.
			MenuItemRunCalculation.Enabled = false;
		}

        /// <summary>
        /// A property for returning current assembly directory.
        /// </summary>
        public static String ExecutingFolder
        {
            get
            {
                // Location is the full path of the loaded plug-in assembly, and GetDirectoryName
                // drops the file name. LoadCaseSelected uses the folder as the root for model-file
                // searches and for rebasing stored paths.
                string pathConfig = System.Reflection.Assembly.GetExecutingAssembly().Location;
                pathConfig = Path.GetDirectoryName(pathConfig);
                return pathConfig;
            }
        }

        /// <summary>
        /// Event handler for Menu Help Calculation.
        /// </summary>
        private void menuHelpCalculate_Click(object sender, EventArgs e)
        {
            // ShowMessage also writes this text to the log file when one is configured.
            ShowMessage("You have to create a Project with at least one Loadcase containing at least one Load \n" +
                     " and make sure you have selected a robot. Now click on the Loadcase and you should \n" +
                     " be able to run a calculation from the menu.", "How To Calculate", MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Gets number of decimals.
        /// </summary>
        private int getDecimals(double value)
        {
            int decimals = 0;
            // Rounds to about three significant places for values between 0 and 1000. For 12.345,
            // Log10 is 1.09, truncated to 1, giving 1 decimal (12.3). For 0.0456, Log10 is -1.34,
            // truncated toward zero to -1, giving 3 decimals (0.046). Zero, negative values and
            // values of 1000 or more get 0 decimals.
            if (value > 0 && value < 1000) decimals = 2 - (int)System.Math.Log10(value);
            return decimals;
        }

        /// <summary>
        /// Event handler for Menu Calculation Load Diagram.
        /// </summary>
        private void menuCalculateLoadDiagram_Click(object sender, EventArgs e)
        {
            // _robotFile is set by LoadCaseSelected. An empty value skips the whole calculation
            // and shows the warning further down.
            if (!String.IsNullOrEmpty(_robotFile))
            {
                if (!File.Exists(_robotFile))
                {
                    ShowMessage("You do not have the specified robot in your robot library!", "Robot Library", MessageBoxIcon.Warning);
                    return;
                }

                 // An empty angle skips validation; Calculate is then given -1 with the flag
                 // false.
                 if (!String.IsNullOrEmpty(_wristDown))
                {
                    int wristDownDeg;
                    // IsAllNumbers admits digits, the culture's decimal separator and minus signs,
                    // and int.TryParse then accepts only whole numbers. For example, "30" parses
                    // but is rejected as above 25, while "12.5" fails and reaches the "must be a
                    // number" message. Only the upper bound is checked, so 25 and negative values
                    // pass.
                    if (IsAllNumbers(_wristDown, "") && int.TryParse(_wristDown, out wristDownDeg))
                    {
                        if (wristDownDeg > 25)
                        {
                            ShowMessage("Wrist Down angle must be less than 25 degrees!", "Error", MessageBoxIcon.Error);
                            return;
                        }
                    }
                    else
                    {
                        ShowMessage("Wrist Down angle must be a number!", "Error", MessageBoxIcon.Error);
                        return;
                    }
                }

                // load the specified assembly
                Assembly myAssembly = Assembly.LoadFrom(_robotFile);
                // GetTypes returns every type in the assembly. Each one is instantiated before the
                // Robot test, so every type in a model assembly must have a parameterless
                // constructor; an exception from CreateInstance is not caught here.
                Type[] exportedTypes = myAssembly.GetTypes();

                // run through any class objects in that assembly
                foreach (Type type in exportedTypes)
                {
                    // create an instance of that type. 
                    // Object is the true casting base type for ALL C# types
                    object myTypeInstance = Activator.CreateInstance(type);

                    // is this object of type Robot....??
                    if (myTypeInstance is Robot)
                    {
                        Robot rb = (Robot)myTypeInstance;
                        // CoG at tool plate
                        bool result;
                        if(!String.IsNullOrEmpty(_wristDown))
                        {
                            // The angle passed validation above, so int.Parse succeeds here.
                            result = rb.Calculate(_loadCase, int.Parse(_wristDown), true, false);
                        }
                        else
                        {
                            result = rb.Calculate(_loadCase, -1, false, false);
                        }
                        bool palletizer = rb.Palletizer();
                        double[] cog = new double[2];
                        // Index 0 and 1 of the returned array are written as the x and y of the
                        // cog element.
                        cog = rb.GetCOG();
                        double[] chartX = rb.GetValuesX();
                        double[] chartY = rb.GetValuesY();
                        double[] ratings = rb.GetRatings();
                        double j5 = rb.GetJ5();
                        double j6 = rb.GetJ6();

                        // Add the Loadcase infomation and ratings
                        string msg = "<res>";
                        // Add project info
                        msg += CreateProjectData(_robotName);
                        // Add cog info
                        msg += "<cog x='" + cog[0] + "' y='" + cog[1] + "'></cog>";
                        // Add chart series for mechanical unit
                        msg += "<serie>";
                        // chartY is read with chartX's bounds, so GetValuesY must return at least
                        // as many values as GetValuesX.
                        for (int i = 0; i < chartX.Length; i++)
                        {
                            msg += "<val x='" + chartX[i] + "' y='" + chartY[i] + "'></val>";
                        }
                        msg += "</serie>";
                        // Add J5 and J6 Angles
                        msg += "<j56 j5='" + Math.Round(j5, getDecimals(j5)).ToString() + "' j6='" + Math.Round(j6, getDecimals(j6)).ToString() + "'></j56>";
                        string loadInfo = string.Empty;
                        // AddLoadData returns the mass element for the message and fills loadInfo
                        // with the load columns of the log row.
                        msg += AddLoadData(_loadCase, out loadInfo);
                        // The ratings array must hold at least ten values. Their order (THW, CoGZ,
                        // CoGL, Jxy, Jz, T6, T5, T4, T3, T2) matches both the rating attributes
                        // below and the log header columns.
                        string loadRatings = string.Format("\t{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}\t{8}\t{9}", ratings[0], ratings[1], ratings[2], ratings[3], ratings[4], ratings[5], ratings[6], ratings[7], ratings[8], ratings[9]);
                        // Add ratings
                        msg += "<rating THW='" + ratings[0] + "' CoGZ='" + ratings[1] + "' CoGL='" + ratings[2] + "' Jxy='" + ratings[3] + "' Jz='" + ratings[4] + "' T6='" + ratings[5] + "' T5='" + ratings[6] + "' T4='" + ratings[7] + "' T3='" + ratings[8] + "' T2='" + ratings[9] + "'></rating>";
                        // Add loadcase info id element, type robot, project, file name
                        msg += "<id robot='" + System.Security.SecurityElement.Escape(_robotName) + "' project='" + System.Security.SecurityElement.Escape(_projectName) + "' loadcase='" + System.Security.SecurityElement.Escape(_loadCaseName) + "'></id>";
                        // Add wristdown angle, element, type integer, file name
                        msg += "<wristdown deg='" + _wristDown + "'></wristdown>";
                        // palletizer pz="true/false"
                        msg += "<palletizer pz='" + palletizer + "'></palletizer>";

                        StringBuilder sbLogMsg = new StringBuilder();
                        string calcErrorMsg = string.Empty;
                        // There are three outcomes. A true result sends MSGTYPE_LOADCALCRESULT and
                        // logs Passed. Otherwise IsError selects between the error message (logged
                        // as NotApproved) and the warning message.
                        if (result == true)
                        {
                            // Calculation went ok, add ok message
                            msg += "<message res='' msg=''></message>";
                            msg += "</res>";
                            sbLogMsg.Append("Passed");
                            _reflector.ReflectMsg("MSGTYPE_LOADCALCRESULT", msg);
                        }
                        else if (rb.IsError() == true)
                        {
                            // Calculation error, add error message
                            calcErrorMsg = rb.GetErrorText();
                            msg += "<message res='FAILED' msg='" + System.Security.SecurityElement.Escape(calcErrorMsg) + "'></message>";
                            msg += "</res>";
                            /* Set the log to NotApproved instead of Failed because of the Data Analysis after the calculations are done.
                             This NotApproved in the log file means that the load diagram has errors that need to be checked but the robot could still be approved.
                             * */
                            sbLogMsg.Append("NotApproved");
                            // Send message with error text.
                            _reflector.ReflectMsg("MSGTYPE_LOADCALCERROR", msg);
                        }
                        else
                        {
                            // Calculation warning, add warning message
                            calcErrorMsg = rb.GetWarningText();
                            msg += "<message res='WARNING' msg='" + System.Security.SecurityElement.Escape(calcErrorMsg) + "'></message>";
                            msg += "</res>";
                            // The test searches the whole message, which includes the escaped
                            // warning text. Escaping leaves "%" unchanged, so a warning containing
                            // "% of max" marks the row Marginal, and any other warning is logged
                            // as Passed.
                            if (msg.Contains("% of max"))
                            {
                                // Surpasses walls of the load diagram
                                sbLogMsg.Append("Marginal");
                            }
                            else
                            {
                                sbLogMsg.Append("Passed");
                            }
                            _reflector.ReflectMsg("MSGTYPE_LOADCALCWARNING", msg);
                        }

						// The row follows the header that LogMessage writes for a new file:
						// result, workspace file name without its directory, station, load case,
						// robot and serial number, then the ten ratings, six payload columns, four
						// masses, wrist-down angle and message.
						sbLogMsg.Append(String.Format("\t{0}\t{1}\t{2}\t{3}\t{4}", Path.GetFileName(_workspaceName), _stationName, _loadCaseName, _robotName, _robotSerialNumber));
						sbLogMsg.Append(loadRatings);
						sbLogMsg.Append(loadInfo);
						sbLogMsg.Append(String.Format("\t{0}", _wristDown));
                        sbLogMsg.Append(String.Format("\t{0}", calcErrorMsg));
                        // No caption is passed, so the row is written without a prefix and its
                        // columns line up with the header. LogMessage replaces line breaks in the
                        // warning or error text with spaces, keeping the row on one line.
                        LogMessage(sbLogMsg.ToString());
                    }
                }
            }
            else
            {
                ShowMessage("You have not specified a robot.", "Calculate", MessageBoxIcon.Warning);
            }
            // Runs after the work finishes and also after the no-robot warning, but not after the
            // early returns above.
            ShowStatus("Calculating...");
        }

        /// <summary>
        /// Event handler for Menu Create Dat.
        /// </summary>
        private void menuCreateDat_Click(object sender, EventArgs e)
        {
            // Same model loading as the calculation, but with no wrist-down check and no message
            // or log output; each Robot instance just writes its dat file.
            if (!String.IsNullOrEmpty(_robotFile))
            {
                if (!File.Exists(_robotFile))
                {
                    ShowMessage("You do not have the specified robot in your robot library!", "Robot Library", MessageBoxIcon.Warning);
                    return;
                }

                // load the specified assembly
                Assembly myAssembly = Assembly.LoadFrom(_robotFile);
                Type[] exportedTypes = myAssembly.GetTypes();

                // run through any class objects in that assembly
                foreach (Type type in exportedTypes)
                {
                    // create an instance of that type. 
                    // Object is the true casting base type for ALL C# types
                    object myTypeInstance = Activator.CreateInstance(type);

                    // is this object of type Robot....??
                    if (myTypeInstance is Robot)
                    {
                        Robot rb = (Robot)myTypeInstance;
                        rb.CreateDatFile();
                    }
                }
            }
            else
            {
                ShowMessage("You have not specified a robot.", "Create dat file", MessageBoxIcon.Warning);
            }
            // Set after the dat files are written; it is not reached after the missing-file
            // return.
            ShowStatus("Creating dat file...");
        }

        /// <summary>
        /// Creates dat file for all robots.
        /// </summary>
        private void menuCreateDatAll_Click(object sender, EventArgs e)
        {
            // walk directory tree for Robots
            string robotDir = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "ROBOTS");
            System.IO.DirectoryInfo rootDirectory = new System.IO.DirectoryInfo(robotDir);

            ShowStatus("Creating all dat files...");
            WalkDirectoryTreeAndCreateDatAll(rootDirectory);
            ShowStatus("All dat files created");
        }

        /// <summary>
        /// Walk directory tree for all directorys
        /// </summary>
        static void WalkDirectoryTreeAndCreateDatAll(System.IO.DirectoryInfo root)
        {
            System.IO.FileInfo[] files = null;
            System.IO.DirectoryInfo[] subDirs = null;

            // First, process all the files directly under this folder 
            try
            {
                // GetFiles with a mask lists only this folder; subfolders are handled by the
                // recursion below.
                files = root.GetFiles(ext);
            }
            // This is thrown if even one of the files requires permissions greater 
            // than the application provides. 
            catch (UnauthorizedAccessException e)
            {
                ShowMessage(e.Message, "Exception", MessageBoxIcon.Error);
            }
            catch (System.IO.DirectoryNotFoundException e)
            {
                ShowMessage(e.Message, "Exception", MessageBoxIcon.Error);
            }

            // When listing fails, files stays null, so neither this folder's files nor its
            // subfolders are processed. The parent's walk carries on with its other subfolders.
            if (files != null)
            {
                foreach (System.IO.FileInfo fi in files)
                {
                    // load the specified assembly
                    string robotFile = fi.FullName;

                    if (!String.IsNullOrEmpty(robotFile))
                    {
                        // The return leaves this folder's walk, skipping its remaining files and
                        // subfolders.
                        if (!File.Exists(robotFile))
                        {
                            ShowMessage("You do not have the specified robot in your robot library!", "Robot Library", MessageBoxIcon.Warning);
                            return;
                        }

                        Assembly myAssembly = Assembly.LoadFrom(robotFile);
                        Type[] exportedTypes = myAssembly.GetTypes();

                        // run through any class objects in that assembly
                        foreach (Type type in exportedTypes)
                        {
                            // create an instance of that type. 
                            // Object is the true casting base type for ALL C# types
                            object myTypeInstance = Activator.CreateInstance(type);

                            // is this object of type Robot....??
                            if (myTypeInstance is Robot)
                            {
                                Robot rb = (Robot)myTypeInstance;
                                rb.CreateDatFile();
                            }
                        }
                    }
                    else
                    {
                        ShowMessage("You have not specified a robot.", "Create dat file", MessageBoxIcon.Warning);
                    }
                }

                // Find subdirectories by looping through all elements
                // of the DirectoryInfo array returned by root.GetDirectories(). 
                // Process the files that are in any subdirectories found. 
                subDirs = root.GetDirectories();

                // The recursion is depth-first. Each subfolder is fully processed before the next
                // one.
                foreach (System.IO.DirectoryInfo dirInfo in subDirs)
                {
                    // Resursive call for each subdirectory. 
                    WalkDirectoryTreeAndCreateDatAll(dirInfo);
                }
            }
        }

        /// <summary>
        /// Checks if num contains only digits, rightSep or the minus sign
        /// </summary>
        private bool IsAllNumbers(string num, string rightSep)
        {
            // The separator comes from the current thread culture. The rightSep argument is
            // overwritten, so the caller's value has no effect.
            CultureInfo ci = new CultureInfo(Thread.CurrentThread.CurrentCulture.Name);

            rightSep = ci.NumberFormat.NumberDecimalSeparator;
                       
            string minusSign = "-";

            for (int i = 0; i < num.Length; i++)
            {
                // Only the first character of the separator is compared. Char.IsNumber also
                // accepts Unicode numeric characters beyond 0-9, and an empty string returns true
                // because the loop never runs.
                if (!Char.IsNumber(num[i]) && num[i] != rightSep[0] && num[i] != minusSign[0])
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Adds load data.
        /// </summary>
        /// <param name="rbLoadCase">Robot load case</param>
        public string AddLoadData(string rbLoadCase, out string loadInfo)
        {
            // There are five accumulators, one per load category. Every load of a category is
            // merged into its accumulator through Add along with its pose.
            LoadData payload = new LoadData();
            LoadData frame = new LoadData();
            LoadData upperArm = new LoadData();
            LoadData lowerArm = new LoadData();
            LoadData tube = new LoadData();

            int payLoadCount = 0;
            int frameCount = 0;
            int uArmCount = 0;
            int lArmCount = 0;
            int tubeCount = 0;

            XmlDocument loadCaseDoc = new XmlDocument();
            // rbLoadCase is the OuterXml of one loadcase node (set in LoadCaseSelected), so the
            // document root is "loadcase" and its load children are read below.
            loadCaseDoc.LoadXml(rbLoadCase);

            XmlNode loadcase = loadCaseDoc.SelectSingleNode("loadcase");
            XmlNodeList loadlist = loadcase.SelectNodes("load");
            for (int i = 0; i < loadlist.Count; i++)
            {
                // Every load needs a type attribute; without one, the indexer returns null and
                // .Value throws.
                string loadType = loadlist[i].Attributes["type"].Value;
                LoadData load = new LoadData(loadlist[i], true);
                // The pose is looked up from the whole load list by type, not from the current
                // load alone.
                Pose loadPose = Pose.GetAddPose(loadType, loadlist); // needed for correct unit conversion
                // PAYLOAD and TOOL loads are summed together as the payload.
                if (loadType == "PAYLOAD" || loadType == "TOOL")
                {
                    // This is payload/special tool
                    payload.Add(load, loadPose);
                    payLoadCount++;
                }
                else if (loadType == "FRAME")
                {
                    frame.Add(load, loadPose);
                    frameCount++;
                }
                else if (loadType == "LARM")
                {
                    lowerArm.Add(load, loadPose);
                    uArmCount++;
                }
                else if (loadType == "UARM")
                {
                    upperArm.Add(load, loadPose);
                    lArmCount++;
                }
                else if (loadType == "TUBE")
                {
                    tube.Add(load, loadPose);
                    tubeCount++;
                }
                else
                {
                    // An unknown type is reported and skipped, and the loop continues with the
                    // next load.
                    ShowMessage("Load is of unknown type: " + loadType, "RobotLoad", MessageBoxIcon.Error);
                }
            }

            // Add pt load data
            string ptMass, ptCgZ, ptCgY, ptCgX, ptJx, ptJy, ptJz;
            // A mass of exactly zero writes "0" to every payload column and skips ToMM, so the cog
            // stays unconverted for the CoGL column below.
            if (payload.mass == 0)
            {
                ptJz = ptJy = ptJx = ptCgZ = ptCgY = ptCgX = ptMass = "0";
            }
            else
            {
                ptMass = payload.mass.ToString();
                // ToMM changes the cog in place before the coordinates are rounded to whole
                // numbers.
                payload.cog.ToMM();
                ptCgX = Math.Round(payload.cog.x, 0).ToString();
                ptCgY = Math.Round(payload.cog.y, 0).ToString();
                ptCgZ = Math.Round(payload.cog.z, 0).ToString();

                int decimals = 2; 
                // Three specific robot names get four decimals for the inertias; every other robot
                // gets two.
                if (_robotName == "SELVATEC140-6" || _robotName == "SELVATEC140 (5kg version)" || _robotName == "SELVATEC120-3/0.6") decimals = 4;
                ptJx = Math.Round(payload.ix, decimals).ToString();
                ptJy = Math.Round(payload.iy, decimals).ToString();
                ptJz = Math.Round(payload.iz, decimals).ToString();
            }
            // Add F-load data
            string fCgZ, fCgY, fCgX, fMass;
            if (frame.mass == 0)
            {
                fCgZ = fCgY = fCgX = fMass = "0";
            }
            else
            {
                fMass = frame.mass.ToString();
                frame.cog.ToMM();
                fCgX = Math.Round(frame.cog.x, 0).ToString();
                fCgY = Math.Round(frame.cog.y, 0).ToString();
                fCgZ = Math.Round(frame.cog.z, 0).ToString();
            }
            // Add L-load data
            string lCgZ, lCgY, lCgX, lMass;
            if (lowerArm.mass == 0)
            {
                lCgZ = lCgY = lCgX = lMass = "0";
            }
            else
            {
                lMass = lowerArm.mass.ToString();
                lowerArm.cog.ToMM();
                lCgX = Math.Round(lowerArm.cog.x, 0).ToString();
                lCgY = Math.Round(lowerArm.cog.y, 0).ToString();
                lCgZ = Math.Round(lowerArm.cog.z, 0).ToString();
            }
            // Add U-load data
            string uCgZ, uCgY, uCgX, uMass;
            if (upperArm.mass == 0)
            {
                uCgZ = uCgY = uCgX = uMass = "0";
            }
            else
            {
                uMass = upperArm.mass.ToString();
                upperArm.cog.ToMM();
                uCgX = Math.Round(upperArm.cog.x, 0).ToString();
                uCgY = Math.Round(upperArm.cog.y, 0).ToString();
                uCgZ = Math.Round(upperArm.cog.z, 0).ToString();
            }
            // Add T-load data
            string tCgZ, tCgY, tCgX, tMass;
            if (tube.mass == 0)
            {
                tCgZ = tCgY = tCgX = tMass = "0";
            }
            else
            {
                tMass = tube.mass.ToString();
                tube.cog.ToMM();
                tCgX = Math.Round(tube.cog.x, 0).ToString();
                tCgY = Math.Round(tube.cog.y, 0).ToString();
                tCgZ = Math.Round(tube.cog.z, 0).ToString();
            }

            // The third column is the radial payload distance, sqrt(x² + y²) rounded to a whole
            // number: x=300 and y=400 give sqrt(90000+160000) = 500. Column order must match the
            // header's Pt Mass, Pt CoGZ, Pt CoGL, Pt Jx, Pt Jy, Pt Jz.
            loadInfo = string.Format("\t{0}\t{1}\t{2}\t{3}\t{4}\t{5}", ptMass, ptCgZ, Math.Round(Math.Sqrt(Math.Pow(payload.cog.x, 2) + Math.Pow(payload.cog.y, 2)), 0), ptJx, ptJy, ptJz);
            loadInfo += string.Format("\t{0}\t{1}\t{2}\t{3}", fMass, lMass, uMass, tMass);

            // The values are numeric strings or "0", so they are not escaped.
            string loaddata = "<mass ptmass='" + ptMass + "' ptcgx='" + ptCgX + "' ptcgy='" + ptCgY + "' ptcgz='" + ptCgZ + "' ptjx='" + ptJx + "' ptjy='" + ptJy + "' ptjz='" + ptJz + "'";
            loaddata += " fmass='" + fMass + "' fcgx='" + fCgX + "' fcgy='" + fCgY + "' fcgz='" + fCgZ + "'";
            loaddata += " lmass='" + lMass + "' lcgx='" + lCgX + "' lcgy='" + lCgY + "' lcgz='" + lCgZ + "'";
            loaddata += " umass='" + uMass + "' ucgx='" + uCgX + "' ucgy='" + uCgY + "' ucgz='" + uCgZ + "'";
            loaddata += " tmass='" + tMass + "' tcgx='" + tCgX + "' tcgy='" + tCgY + "' tcgz='" + tCgZ + "'";
            loaddata += "></mass>";
            return loaddata;
        }

        /// <summary>
        /// Load case selected in navigator.
        /// </summary>
        private void LoadCaseSelected(string msg)
        {
            // The message is comma-separated. id[1] is the project index and id[2] the load-case
            // index within that project; id[0] is not read here.
            string tmp = ",";
            char[] rsep = tmp.ToCharArray();
            string[] id = msg.Split(rsep);

            XmlNode workSpace = _XmlDocument.SelectSingleNode("//workspace");
            _workspaceName = workSpace.Attributes["name"].Value;
            // "//project" searches the whole document, so the index counts projects across the
            // workspace. CreateProjectData runs the same query with _projectSelected, so the two
            // always agree on which project is meant.
            XmlNodeList nLProjects = workSpace.SelectNodes("//project");
            XmlNode project = nLProjects[int.Parse(id[1])];
            // The project must have a robot child with name and file attributes, plus name,
            // station and robotserienumber attributes of its own; a missing one throws.
            XmlNode robot = project.SelectSingleNode("robot");
            _projectName = project.Attributes["name"].Value;
            _stationName = project.Attributes["station"].Value;
            _robotName = robot.Attributes["name"].Value;

            _robotSerialNumber = project.Attributes["robotserienumber"].Value;
            _robotFile = robot.Attributes["file"].Value;
            // An empty file attribute triggers a recursive search of ExecutingFolder for model
            // files. The robot name is fuzzy-matched against them, and a match is kept only if the
            // file exists.
            if (string.IsNullOrEmpty(_robotFile))
            {
                DirectoryInfo executingDir = new DirectoryInfo(ExecutingFolder);
                FileInfo[] robotfiles = executingDir.GetFiles(ext, SearchOption.AllDirectories);
                if (robotfiles != null && robotfiles.Length > 0)
                {
                    string file = GetRobotFile(robotfiles, _robotName);
                    if (!string.IsNullOrEmpty(file))
                    {
                        if (File.Exists(file))
                        {
                            _robotFile = file;
                        }
                    }
                }
            }

            // A stored path that no longer exists is rebased on ExecutingFolder from its "ROBOTS"
            // segment. For example, "D:\Old\ROBOTS\A\m.rbt" becomes
            // ExecutingFolder\ROBOTS\A\m.rbt. The search is case-sensitive, and a path that starts
            // with "ROBOTS" (index 0) is left unchanged.
            if (!string.IsNullOrEmpty(_robotFile) && !File.Exists(_robotFile))
            {
                int robotsInPath = _robotFile.IndexOf("ROBOTS");
                if (robotsInPath > 0)
                {
                    _robotFile = Path.Combine(ExecutingFolder, _robotFile.Substring(robotsInPath));
                }
            }

            // Only direct loadcase children of the chosen project are counted, so id[2] is local
            // to that project. The wristdown attribute must be present.
            XmlNodeList loadCases = project.SelectNodes("loadcase");
            _loadCaseName = loadCases[int.Parse(id[2])].Attributes["name"].Value;
            _wristDown = loadCases[int.Parse(id[2])].Attributes["wristdown"].Value;
            // This OuterXml is what Calculate and AddLoadData receive.
            _loadCase = loadCases[int.Parse(id[2])].OuterXml;
            _projectSelected = int.Parse(id[1]);
            _loadCaseSelected = int.Parse(id[2]);
        }

        // Test all robots from BootSys to import & check robot model files
        private static void TestAllRobotTypes(FileInfo[] robotFiles)
        {
            List<string> robots = new List<string>();
            string line;
            int index;
            string selvatec;
            using (System.IO.StreamReader reader = new System.IO.StreamReader(@"B:\DM\Robotics_CASE\Sources\RobotWare\Kernel\Dev\Areas\SysIntegration\Components\bootsys\RobotWareProductManifest.xml"))
            {
                do
                {
                    line = reader.ReadLine();
                    // For each marked line, the text between key=" and the next quote is
                    // extracted. For example, a line holding key="AB 12" adds "AB 12" to robots.
                    if (line.Contains("Selvatec{{instance}}Desc"))
                    {
                        index = line.IndexOf("key=\"");
                        selvatec = line.Substring(index + 5);
                        index = selvatec.IndexOf("\"");
                        selvatec = selvatec.Substring(0, index);
                        robots.Add(selvatec);
                    }
                } while (!reader.EndOfStream);
            }

            List<string> matchRobots = new List<string>();
            {
                string f;
                foreach (string robot in robots)
                {
                    // GetRobotFile returns a full path or null, and each path is kept only once.
                    f = GetRobotFile(robotFiles, robot);
                    if (!String.IsNullOrEmpty(f) && !matchRobots.Contains(f))
                    {
                        matchRobots.Add(f);
                    }
                }
            }

            List<string> noMatchRobots = new List<string>();
            {
                bool exists;
                foreach (FileInfo fileInfo in robotFiles)
                {
                    exists = false;
                    foreach (string robotFile in matchRobots)
                    {
                        if (fileInfo.Name == robotFile)
                        {
                            exists = true;
                        }
                    }
                    if (!exists)
                    {
                        noMatchRobots.Add(fileInfo.FullName);
                    }
                }
            }
        }

        private static string GetMatchString(string value)
        {
            // Normalizes names so robot names and file names compare term by term: upper case,
            // fixed words removed, separators turned into single spaces.
            string matchString = value.ToUpperInvariant();

            matchString = matchString.Replace("ROBOT", string.Empty);
            matchString = matchString.Replace("SELVATEC", string.Empty);
            matchString = matchString.Replace("LEANID", " ");
            matchString = matchString.Replace("DP6", " ");
            // The extension must be removed before "T" is replaced with a space, or ".RBT" would
            // no longer be found. Dots are removed only after this step for the same reason.
            matchString = matchString.Replace(ext.ToUpperInvariant().Trim('*'), string.Empty);
            matchString = matchString.Replace("T", " ");
            matchString = matchString.Replace("/", " ");
            matchString = matchString.Replace("-", " ");
            // Removing dots joins number parts. For example, "XY-120_2.5.rbt" becomes
            // "XY-120_2.5", then "XY 120_25", and finally "XY 120 25".
            matchString = matchString.Replace(".", string.Empty);
            matchString = matchString.Replace("_", " ");

            string[] robotStringArray;

            if (matchString.Contains("TYPE"))
            {
                robotStringArray = matchString.Split(' ');
                for (int i = robotStringArray.Length - 1; i >= 0; i--)
                {
                    if (robotStringArray[i].Contains("TYPE"))
                    {
                        robotStringArray[i] = null;
                    }
                }
                matchString = string.Empty;
                for (int i = robotStringArray.Length - 1; i >= 0; i--)
                {
                    if (!string.IsNullOrEmpty(robotStringArray[i]))
                    {
                        if (!string.IsNullOrEmpty(matchString))
                        {
                            matchString += " ";
                        }
                        matchString += robotStringArray[i];
                    }
                }
            }

            // Collapses runs of spaces left by the replacements and trims the ends, so Split(' ')
            // yields no empty terms in the middle.
            while (matchString.Contains("  "))
            {
                matchString = matchString.Replace("  ", " ");
            }
            matchString = matchString.Trim();
            return matchString;
        }

        // Call this function a few times on new robot types. It'll "Play Find the Difference" with strings.
        private static string GetRobotFile(FileInfo[] robotFiles, string robotType)
        {
            // The robot name gets the same normalization as the file names, so both sides compare
            // on equal terms.
            string robotString = GetMatchString(robotType);
            List<MatchRobotItem> matches = new List<MatchRobotItem>();
            MatchRobotItem item;
            foreach (FileInfo fileInfo in robotFiles)
            {
                item.file = fileInfo;
                item.fileName = GetMatchString(fileInfo.Name);
                item.robotCount = 0;
                item.fileCount = 0;
                item.matchCount = 0;
                matches.Add(item);
            }

            List<MatchRobotItem> matchRobots = new List<MatchRobotItem>();
            int terms;
            string[] fileStringArray;
            string[] robotStringArray;
            bool exists;
            MatchRobotItem matchItem;
            MatchRobotItem robotItem;
            int j;
            foreach (MatchRobotItem matchFile in matches)
            {
                // A candidate returns as soon as its normalized name equals the robot's, or as
                // soon as every term matches on both sides further down. So file order decides
                // between several full matches.
                if (robotString == matchFile.fileName)
                {
                    return matchFile.file.FullName;
                }
                else
                {
                    terms = 0;
                    fileStringArray = matchFile.fileName.Split(' ');
                    // Both term arrays are re-split for every file, so terms nulled while matching
                    // one file never affect the next.
                    robotStringArray = robotString.Split(' ');
                    for (int i = 0; i < robotStringArray.Length; i++)
                    {
                        for (j = 0; j < fileStringArray.Length; j++)
                        {
                            if (!string.IsNullOrEmpty(robotStringArray[i]) && !string.IsNullOrEmpty(fileStringArray[j]))
                            {
                                exists = robotStringArray[i] == fileStringArray[j];
                                // Terms after the first on both sides also match when equal after
                                // trailing zeros are trimmed, so "120" matches "12". The first
                                // term must match exactly.
                                if (!exists && i > 0 && j > 0)
                                {
                                    exists = robotStringArray[i].TrimEnd('0') == fileStringArray[j].TrimEnd('0');
                                }
                                if (exists)
                                {
                                    // match term and terminate second loop.
                                    robotStringArray[i] = null;
                                    // Matched terms are nulled so each one pairs at most once. The
                                    // null check above then skips them.
                                    fileStringArray[j] = null;
                                    terms++;
                                    break;
                                }
                            }
                        }
                    }
                    if (terms > 0)
                    {
                        // Every term matched on both sides counts as a full match and is returned
                        // at once. For example, robot "XY 120 25" and file "XY 12 25" match 3
                        // terms, with 3 on each side.
                        if (robotStringArray.Length == terms && fileStringArray.Length == terms)
                        {
                            return matchFile.file.FullName;
                        }
                        matchItem.file = matchFile.file;
                        matchItem.fileName = matchFile.fileName;
                        matchItem.robotCount = robotStringArray.Length;
                        matchItem.fileCount = fileStringArray.Length;
                        matchItem.matchCount = terms;
                        matchRobots.Add(matchItem);
                    }
                }
            }
            // Among partial matches, the highest matchCount wins. On a tie, a later candidate
            // replaces the current one only if its file and robot term counts are equal.
            if (matchRobots.Count > 0)
            {
                robotItem = matchRobots[0];
                for (int i = 1; i < matchRobots.Count; i++)
                {
                    if (matchRobots[i].matchCount > robotItem.matchCount)
                    {
                        robotItem = matchRobots[i];
                    }
                    else if (matchRobots[i].matchCount == robotItem.matchCount)
                    {
                        // increased security; prefer matching files over matching robots.
                        if (matchRobots[i].fileCount == matchRobots[i].robotCount)
                        {
                            robotItem = matchRobots[i];
                        }
                    }
                }
                // The best candidate is accepted only if its matches cover every file term or
                // every robot term. For robot "XY 120 25" and file "XY 12 25 F", 3 matches equal
                // the robot's 3 terms, so the file is returned.
                if (robotItem.matchCount == robotItem.fileCount || robotItem.matchCount == robotItem.robotCount)
                {
                    return robotItem.file.FullName;
                }
            }
            return null;
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                if ( components != null )
                {
                    components.Dispose();
                }
			}
			// The base class is disposed whether or not disposing is true.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.ClientSize = new System.Drawing.Size(292, 271);
            this.Name = "RobotCalculation";
            this.Text = "RobotCalculation";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RobotCalculation_FormClosing);
            ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Gets a reference to a Reflector object at runtime.
		/// This is how we gain access to Reflector's reflection abilities, and either send or
		/// receive messages from Reflector.
		/// </summary>
		/// <param name="oReflector">Reference to a <see cref="ReflectorLib.Reflector"/> object.</param>
		/// <remarks>Although this method may never be called, it's optional to implement.
		/// It's only used if the user keeps Reflector open while Programmer's Reflector loads at startup.
		/// However, other PlugIns may someday wish to get a reference to each other using this mechanism.
		/// You should subscribe to all of the message types you need to do your work.
		/// </remarks>
		public override void SetReflector(object oReflector)
		{
			// A null reflector leaves _reflector unset, and the calculation handler needs it to
			// send its result.
			if (oReflector != null)
			{
				// Each subscription below routes that message type to OnReflectMsg.
				_reflector = (Reflector)oReflector;	// save a reference to one object, so we can send/receive messages later
				_reflector.Subscribe( (Subscriber)this, "MSGTYPE_LOAD");
				_reflector.Subscribe((Subscriber)this, "MSGTYPE_CLOSE");
				_reflector.Subscribe((Subscriber)this, "MSGTYPE_WORKSPACE_SELECTED");
				_reflector.Subscribe((Subscriber)this, "MSGTYPE_PROJECT_SELECTED");
				_reflector.Subscribe((Subscriber)this, "MSGTYPE_LOADCASE_SELECTED");
				_reflector.Subscribe((Subscriber)this, "MSGTYPE_ROBOT_SELECTED");
                _reflector.Subscribe((Subscriber)this, "MSGTYPE_LOAD_SELECTED");
                _reflector.Subscribe((Subscriber)this, "MSGTYPE_RUNCALCULATION");
                _reflector.Subscribe((Subscriber)this, "MSGTYPE_CREATEDAT");
                _reflector.Subscribe((Subscriber)this, "MSGTYPE_CREATEDAT_ALL");
                _reflector.Subscribe((Subscriber)this, "MSGTYPE_CHANGE_MSG_TYPE");
            }
		}

       /// <summary>
        /// Create project data.
        /// </summary>
        private string CreateProjectData(string robotName)
        {
			string data = "<projectdata ";
			XmlNode workSpace = _XmlDocument.SelectSingleNode("//workspace");
			XmlNodeList nLProjects = workSpace.SelectNodes("//project");
			// CreateProjectData uses _projectSelected from LoadCaseSelected, so it must run after
			// a load case has been selected.
			data += "name='" + System.Security.SecurityElement.Escape(nLProjects[_projectSelected].Attributes["name"].Value) + "'";
			data += " station='" + System.Security.SecurityElement.Escape(nLProjects[_projectSelected].Attributes["station"].InnerText) + "'";
			data += " robotserienumber='" + System.Security.SecurityElement.Escape(nLProjects[_projectSelected].Attributes["robotserienumber"].InnerText) + "'";
			// The robot model is taken from the argument rather than from a project attribute.
			data += " robotmodel='" + System.Security.SecurityElement.Escape(robotName) + "'"; // robot has changed position in xml doc.
            // The empty attribute keeps the element shape that receivers of the message read.
            data += " eoatooling=''"; // xml tag needed in PostProc, still in use by customers.
			data += " processshop='" + System.Security.SecurityElement.Escape(nLProjects[_projectSelected].Attributes["processshop"].InnerText) + "'";
			data += " engineer='" + System.Security.SecurityElement.Escape(nLProjects[_projectSelected].Attributes["engineer"].InnerText) + "'";
			data += " telephone='" + System.Security.SecurityElement.Escape(nLProjects[_projectSelected].Attributes["telephone"].InnerText) + "'";
			data += " email='" + System.Security.SecurityElement.Escape(nLProjects[_projectSelected].Attributes["email"].InnerText) + "'";
			data += " remarks='" + System.Security.SecurityElement.Escape(nLProjects[_projectSelected].Attributes["remarks"].InnerText) + "'";
			data += "></projectdata>";
			return data;
        }

        /// <summary>
        /// Do something in response to a Reflector message.
        /// </summary>
        /// <param name="msgType">The message type name from Control.h</param>
        /// <param name="msg">The XML message string</param>
        /// <remarks>The message types are located in the toplevel Control.h file.
        /// Because of the nature of the C++/C# interop we have to use this system
        /// dynamic casting or preprocessor macros can't be supported.
        /// </remarks>
		public override void OnReflectMsg(string msgType, string msg)
		{
			switch (msgType)
			{
				case "MSGTYPE_LOAD":
					// LoadXml replaces the whole document. The Run item stays disabled until a
					// load case from the new workspace is selected.
					_XmlDocument.LoadXml(msg);
					CalculateMenu.Enabled = true;
					MenuItemRunCalculation.Enabled = false;
					break;
				case "MSGTYPE_WORKSPACE_SELECTED":
					MenuItemRunCalculation.Enabled = false;
					break;
				case "MSGTYPE_PROJECT_SELECTED":
					MenuItemRunCalculation.Enabled = false;
					break;
				case "MSGTYPE_ROBOT_SELECTED":
					MenuItemRunCalculation.Enabled = false;
					break;
				case "MSGTYPE_LOADCASE_SELECTED":
					// Run is enabled before LoadCaseSelected fills the fields.
					MenuItemRunCalculation.Enabled = true;
					LoadCaseSelected(msg);
					break;
				case "MSGTYPE_LOAD_SELECTED":
					MenuItemRunCalculation.Enabled = false;
					break;
				case "MSGTYPE_RUNCALCULATION":
                    // A null sender and null arguments are passed; the handlers do not read them.
                    menuCalculateLoadDiagram_Click(null, null);
					break;
				case "MSGTYPE_CREATEDAT":
                    menuCreateDat_Click(null, null); 
					break;
                case "MSGTYPE_CREATEDAT_ALL":
                    menuCreateDatAll_Click(null, null); 
                    break;
				case "MSGTYPE_CHANGE_MSG_TYPE":
					// The message has the form KEY=value and is split at every '=', so only the
					// text up to a second '=' is kept. For example, "LOGFILE=a=b" sets "a", and
					// unknown keys are ignored.
					string[] values = msg.Split('=');
					switch ( values[0] )
					{
					case "CONSOLE":
						// bool.Parse accepts "true" or "false" in any case; any other text throws
						// FormatException.
						_showConsole = bool.Parse( values[1] );
						break;
                    case "MSGBOX":
                        _showMessages = bool.Parse(values[1]);
                        break;
                    case "OUTPUT":
						_outPutDir = values[1];
                        break;
					case "LOGFILE":
						_logFile = values[1];
						break;
					}
					break;
			}
		}

        /// <summary>
        /// Shows message in messagebox or output to console.
        /// </summary>
        private static void ShowMessage(string msg, string caption, MessageBoxIcon icon)
        {
            // Message box, console, both or neither, as set by the two flags. Every message is
            // also passed to LogMessage.
            if (_showMessages)
            {
                MessageBox.Show(msg, caption, MessageBoxButtons.OK, icon);
            }

            if (_showConsole)
            {
                Console.WriteLine(caption + " - " + msg);
            }

			LogMessage(msg, caption);
        }

		private static void LogMessage(string msg, string caption = null)
		{
			// Nothing is written until a LOGFILE value has arrived through
			// MSGTYPE_CHANGE_MSG_TYPE.
			if (!String.IsNullOrEmpty(_logFile))
			{
				string outputfile = _logFile;
				if (!String.IsNullOrEmpty(_outPutDir))
				{
                    if (!System.IO.Directory.Exists(_outPutDir))
                    {
                        System.IO.Directory.CreateDirectory(_outPutDir);
                    }
					// The output folder is created if missing. Path.Combine returns _logFile
					// unchanged when it is already an absolute path.
					outputfile = Path.Combine(_outPutDir, outputfile);
				}

				// An existing file is appended to. A new file first gets one header line, whose
				// columns match the rows built in the calculation handler.
				if ( System.IO.File.Exists(outputfile) )
				{
					using (System.IO.StreamWriter sw = System.IO.File.AppendText(outputfile))
					{
						LogMessage(sw, msg, caption);
					}
				}
				else
				{
					using (System.IO.StreamWriter sw = new System.IO.StreamWriter(outputfile))
					{
						sw.Write("Result");
						sw.Write(String.Format("\t{0}\t{1}\t{2}\t{3}\t{4}", "File Name", "StationName", "Load Case Name", "Robot Name", "Robot Serial Number"));
						sw.Write(String.Format("\t{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}\t{8}\t{9}", "Rating THW", "Rating CoGZ", "Rating CoGL", "Rating Jxy", "Rating Jz", "Rating T6", "Rating T5", "Rating T4", "Rating T3", "Rating T2"));
						sw.Write(String.Format("\t{0}\t{1}\t{2}\t{3}\t{4}\t{5}", "Pt Mass", "Pt CoGZ", "Pt CoGL", "Pt Jx", "Pt Jy", "Pt Jz"));
						sw.Write(String.Format("\t{0}\t{1}\t{2}\t{3}", "F Mass", "L Mass", "U Mass", "T Mass"));
						sw.Write(String.Format("\t{0}", "Wrist Down"));
                        sw.Write(String.Format("\t{0}", "Messages"));
                        sw.WriteLine();
						LogMessage(sw, msg, caption);
					}
				}
			}
		}
		private static void LogMessage(System.IO.StreamWriter sw, string msg, string caption = null)
		{
			// Carriage returns are removed and line feeds become spaces, so each entry stays on
			// one line and the tab columns stay aligned.
			msg = msg.Replace("\r", String.Empty).Replace("\n", " ");
			if (!string.IsNullOrEmpty(caption))
			{
				sw.WriteLine(caption + " - " + msg);
			}
			else
			{
				sw.WriteLine(msg);
			}
		}
			
        /// <summary>
        /// PlugIn has become visible.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
		{
			// SetMenu is the base class's menu callback. The menu is registered on every
			// visibility change, whether the plug-in is hiding or showing.
			if (SetMenu != null)
				if (MenuItems != null)
					SetMenu(true,MenuItems); // always our menu, whether hiding or showing ourself
			// The form is kept hidden; the plug-in works only through its menu and reflector
			// messages.
			Visible = false; // never be visible
		}

        /// <summary>
        /// Robot Calculation form closing.
        /// </summary>
        private void RobotCalculation_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing robot calculation form, just hide it.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // A user close only hides the form and cancels the close, so the instance, its
                // subscriptions and its loaded workspace survive. Closes for other reasons go
                // ahead.
                Hide();
                e.Cancel = true;
            }
        }
	}
}
