/*
 * Fills a copy of an Excel report template with the load calculation result this plug-in last
 * received, then previews, prints and/or saves it. OnReflectMsg keeps the latest result XML, the
 * version text and the output directory, and runs PrintResult when a print request arrives, but
 * only after a result, error or warning has been loaded since the last new-data notice.
 * PrintResult switches the thread to en-US, opens the template through Excel interop and writes
 * the XML attributes into fixed cells. It then shows or prints the sheet, optionally saves it into
 * a status subfolder under a unique name, and closes Excel. NumberDecimalSeparatorTest and
 * RatingColumn turn the XML text into numbers and into a rating column letter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using LoadCalc;
using PlugInLib;
using ReflectorLib;
using SubscriberLib;
using Excel = Microsoft.Office.Interop.Excel;

namespace RobotLoadPlugIn
{
    /// <summary>
    /// Plug-in that turns the result XML received from the reflector into an Excel report. Its
    /// state is filled by messages and read by PrintResult.
    /// </summary>
    public class RobotExcelPrint : PlugIn
    {
        /// <summary>
        /// Native user32 call used to raise Excel's main window (its Hwnd) above other windows when
        /// a preview is shown.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "BringWindowToTop")]
        static extern int BringWindowToTop(int hWnd);

        private Container components;
        /// <summary>
        /// Holds the last result, error or warning XML. PrintResult expects a root element "res"
        /// with the child nodes it reads.
        /// </summary>
        private XmlDocument _XmlDocument;
        /// <summary>
        /// True while no current result is loaded: it starts true and is set by MSGTYPE_NEWDATA.
        /// While true, print requests are ignored.
        /// </summary>
        private bool _newData;
        /// <summary>
        /// Text from the MSGTYPE_INIT message, written into cell C49 of every report.
        /// </summary>
        private string _version;
        /// <summary>
        /// Base directory for saved reports, set from an "OUTPUT=..." MSGTYPE_CHANGE_MSG_TYPE
        /// message. The status subfolders are created beneath it.
        /// </summary>
        private string _outPutDir;

        public RobotExcelPrint()
        {
            InitializeComponent();
            _XmlDocument = new XmlDocument();

            Text = "Excel Print";
            _Caption = "Excel Print";
            _IsVisible = false;
            _InWindowList = false;
            _IsToolWindow = false;
            // Print requests are ignored until the first calculation result arrives.
            _newData = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            Size = new Size(300, 300);
            Text = "RobotExcelPrint";
        }

        public override void SetReflector(object oReflector)
        {
            if (oReflector != null)
            {
                // Only after this assignment and these subscriptions does the plug-in receive
                // messages. A null reflector subscribes to nothing.
                _reflector = (Reflector) oReflector;
                _reflector.Subscribe(this, "MSGTYPE_PRINTCALCRESULT");
                _reflector.Subscribe(this, "MSGTYPE_LOADCALCRESULT");
                _reflector.Subscribe(this, "MSGTYPE_LOADCALCERROR");
                _reflector.Subscribe(this, "MSGTYPE_LOADCALCWARNING");
                _reflector.Subscribe(this, "MSGTYPE_NEWDATA");
                _reflector.Subscribe(this, "MSGTYPE_INIT");
                _reflector.Subscribe(this, "MSGTYPE_CLOSE");
                _reflector.Subscribe(this, "MSGTYPE_CHANGE_MSG_TYPE");
            }
        }

        /// <summary>
        /// Dispatches reflector messages. Unknown types and MSGTYPE_CLOSE change nothing.
        /// </summary>
        public override void OnReflectMsg(string msgType, string msg)
        {
            switch (msgType)
            {
                case "MSGTYPE_PRINTCALCRESULT":

                    // Printing requires loaded data, so a request that comes after MSGTYPE_NEWDATA
                    // but before the next result does nothing.
                    if (_newData == false)
                    {
                        var printPreview = true;
                        var print = false;
                        var save = false;
                        // The message is an optional comma list "preview,print,save". For example
                        // "false,true" gives preview false, print true, save false, since missing
                        // fields keep their defaults. bool.Parse throws on any text other than
                        // true or false.
                        if (!string.IsNullOrEmpty(msg))
                        {
                            var vars = msg.Split(',');
                            if (vars.Length > 0)
                            {
                                printPreview = bool.Parse(vars[0]);
                            }

                            if (vars.Length > 1)
                            {
                                print = bool.Parse(vars[1]);
                            }

                            if (vars.Length > 2)
                            {
                                save = bool.Parse(vars[2]);
                            }
                        }

                        PrintResult(printPreview, print, save);
                    }
                    break;
                case "MSGTYPE_LOADCALCRESULT":
                case "MSGTYPE_LOADCALCERROR":
                case "MSGTYPE_LOADCALCWARNING":
                    // Errors and warnings are stored the same way as results, so they can be
                    // printed too. LoadXml throws on malformed XML before _newData is cleared.
                    _XmlDocument.LoadXml(msg);
                    _newData = false;
                    break;
                case "MSGTYPE_NEWDATA":
                    _newData = true;
                    break;
                case "MSGTYPE_INIT":
                    _version = msg;
                    break;
                case "MSGTYPE_CLOSE":
                    break;
                case "MSGTYPE_CHANGE_MSG_TYPE":
                    // Expects "KEY=value". For "OUTPUT=D:\out" the output directory becomes
                    // "D:\out". Text after a second '=' is dropped by the split, and other keys
                    // are ignored.
                    var var = msg.Split('=');
                    switch (var[0])
                    {
                        case "OUTPUT":
                            _outPutDir = var[1];
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Builds the report from _XmlDocument. With the defaults it only previews. A preview
        /// replaces printing, and saving is independent of both. The thread culture is restored on
        /// the paths shown here.
        /// </summary>
        public void PrintResult(bool printPreview = true, bool print = false, bool save = false)
        {
            // first save system culture and swith to en-US
            var oldCi = Thread.CurrentThread.CurrentCulture;
            // en-US makes double.Parse and ToString use '.' as decimal separator, which the value
            // conversion below relies on.
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture("en-US");

            Excel.Application excelApp = null;
            Excel.Workbook excelWorkbook = null;

            var exportNode = _XmlDocument.SelectSingleNode("res");
            var massNode = exportNode.SelectSingleNode("mass");

            excelApp = new Excel.Application();
            if (excelApp == null)
            {
                MessageBox.Show("ERROR: EXCEL couldn't be started!", "RobotLoad", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            // Making the Excel-document invisible
            object misValue = System.Reflection.Missing.Value;
            excelApp.Visible = false;

            string reportFile;
            var wdNode = exportNode.SelectSingleNode("wristdown");
            var idNode = exportNode.SelectSingleNode("id");
            string robot = idNode.Attributes["robot"].Value;
            // The wrist-down template is used when the wristdown "deg" attribute is non-empty or
            // the robot is one of these listed models. Otherwise the standard template is used.
            // Both files are looked up next to the application executable.
            if (wdNode.Attributes["deg"].Value != "" ||
                robot == "SELVATEC760-450/3.20" || robot == "SELVATEC460-110/2.40" ||
                robot == "SELVATEC660-180/3.15" || robot == "SELVATEC660-250/3.15" ||
                robot == "SELVATEC260")
            {
                reportFile = Application.StartupPath + @"\ReportWristDown.xlsx";
            }
            else
            {
                reportFile = Application.StartupPath + @"\Report.xlsx";
            }
            if (System.IO.File.Exists(reportFile))
            {
                // Opens the template with Excel so that values are written into a fresh copy and
                // not into a file already on disk.
                excelWorkbook = excelApp.Workbooks.Open(reportFile, 0, false, 5, "", "", 
                    true, Excel.XlPlatform.xlWindows, "\t", false, false, false, false, true, false);
            }
            else
            {
                MessageBox.Show("Report file " + reportFile + " does not exist!", "RobotLoad", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                Thread.CurrentThread.CurrentCulture = oldCi;
                return;
            }

            if (excelWorkbook != null)
            {
                var excelSheets = excelWorkbook.Worksheets;
                var excelWorksheet = (Excel.Worksheet) excelSheets.get_Item(1);
                var serieNode = exportNode.SelectSingleNode("serie");
                
                // Force dot as decimal separator
                var valNodes = serieNode.SelectNodes("val");
                var x = new double[valNodes.Count];
                var y = new double[valNodes.Count];
                for (var i = 0; i < valNodes.Count; i++)
                {
                    x[i] = double.Parse(NumberDecimalSeparatorTest(valNodes[i].Attributes["x"].Value));
                    y[i] = double.Parse(NumberDecimalSeparatorTest(valNodes[i].Attributes["y"].Value));
                }

                for (var i = 0; i < x.Length; i++)
                {
                    // Points go to columns C and D starting at row 54. For example the third point
                    // (i = 2) lands in C56 and D56.
                    var inputRow = 54;
                    inputRow = inputRow + i;
                    excelWorksheet.get_Range("C" + inputRow, "C" + inputRow).Value2 = x[i];
                    excelWorksheet.get_Range("D" + inputRow, "D" + inputRow).Value2 = y[i];
                }

                // clear old ratings
                excelWorksheet.get_Range("E54", "G63").ClearContents();

                var ratingNode = exportNode.SelectSingleNode("rating");
                // Force dot as decimal separator
                var rating = double.Parse(NumberDecimalSeparatorTest(ratingNode.Attributes["THW"].Value));
                var column = RatingColumn(rating);
                excelWorksheet.get_Range(column + "54", column + "54").Value2 = Math.Round(rating*100, 0);
                // Force dot as decimal separator
                rating = double.Parse(NumberDecimalSeparatorTest(ratingNode.Attributes["CoGZ"].Value));
                column = RatingColumn(rating);
                excelWorksheet.get_Range(column + "55", column + "55").Value2 = Math.Round(rating*100, 0);
                // Force dot as decimal separator
                rating = double.Parse(NumberDecimalSeparatorTest(ratingNode.Attributes["CoGL"].Value));
                column = RatingColumn(rating);
                excelWorksheet.get_Range(column + "56", column + "56").Value2 = Math.Round(rating*100, 0);
                // Force dot as decimal separator
                rating = double.Parse(NumberDecimalSeparatorTest(ratingNode.Attributes["Jxy"].Value));
                column = RatingColumn(rating);
                excelWorksheet.get_Range(column + "57", column + "57").Value2 = Math.Round(rating*100, 0);
                // Force dot as decimal separator
                rating = double.Parse(NumberDecimalSeparatorTest(ratingNode.Attributes["Jz"].Value));
                column = RatingColumn(rating);
                excelWorksheet.get_Range(column + "58", column + "58").Value2 = Math.Round(rating*100, 0);
                // Force dot as decimal separator
                rating = double.Parse(NumberDecimalSeparatorTest(ratingNode.Attributes["T6"].Value));
                column = RatingColumn(rating);
                excelWorksheet.get_Range(column + "59", column + "59").Value2 = Math.Round(rating*100, 0);
                // Force dot as decimal separator
                rating = double.Parse(NumberDecimalSeparatorTest(ratingNode.Attributes["T5"].Value));
                column = RatingColumn(rating);
                excelWorksheet.get_Range(column + "60", column + "60").Value2 = Math.Round(rating*100, 0);
                // Force dot as decimal separator
                rating = double.Parse(NumberDecimalSeparatorTest(ratingNode.Attributes["T4"].Value));
                column = RatingColumn(rating);
                excelWorksheet.get_Range(column + "61", column + "61").Value2 = Math.Round(rating*100, 0);
                // Force dot as decimal separator
                rating = double.Parse(NumberDecimalSeparatorTest(ratingNode.Attributes["T3"].Value));
                column = RatingColumn(rating);
                excelWorksheet.get_Range(column + "62", column + "62").Value2 = Math.Round(rating*100, 0);
                // Force dot as decimal separator
                rating = double.Parse(NumberDecimalSeparatorTest(ratingNode.Attributes["T2"].Value));
                column = RatingColumn(rating);
                excelWorksheet.get_Range(column + "63", column + "63").Value2 = Math.Round(rating*100, 0);

                // Mass, centre-of-gravity and inertia attributes are copied as text, without
                // number conversion, into rows 10, 14 and 18 to 21.
                excelWorksheet.get_Range("G10", "G10").Value2 = massNode.Attributes["ptmass"].Value;
                excelWorksheet.get_Range("H10", "H10").Value2 = massNode.Attributes["ptcgx"].Value;
                excelWorksheet.get_Range("I10", "I10").Value2 = massNode.Attributes["ptcgy"].Value;
                excelWorksheet.get_Range("J10", "J10").Value2 = massNode.Attributes["ptcgz"].Value;

                excelWorksheet.get_Range("G14", "G14").Value2 = massNode.Attributes["ptjx"].Value;
                excelWorksheet.get_Range("H14", "H14").Value2 = massNode.Attributes["ptjy"].Value;
                excelWorksheet.get_Range("I14", "I14").Value2 = massNode.Attributes["ptjz"].Value;

                excelWorksheet.get_Range("G18", "G18").Value2 = massNode.Attributes["fmass"].Value;
                excelWorksheet.get_Range("H18", "H18").Value2 = massNode.Attributes["fcgx"].Value;
                excelWorksheet.get_Range("I18", "I18").Value2 = massNode.Attributes["fcgy"].Value;
                excelWorksheet.get_Range("J18", "J18").Value2 = massNode.Attributes["fcgz"].Value;

                excelWorksheet.get_Range("G19", "G19").Value2 = massNode.Attributes["lmass"].Value;
                excelWorksheet.get_Range("H19", "H19").Value2 = massNode.Attributes["lcgx"].Value;
                excelWorksheet.get_Range("I19", "I19").Value2 = massNode.Attributes["lcgy"].Value;
                excelWorksheet.get_Range("J19", "J19").Value2 = massNode.Attributes["lcgz"].Value;

                excelWorksheet.get_Range("G20", "G20").Value2 = massNode.Attributes["umass"].Value;
                excelWorksheet.get_Range("H20", "H20").Value2 = massNode.Attributes["ucgx"].Value;
                excelWorksheet.get_Range("I20", "I20").Value2 = massNode.Attributes["ucgy"].Value;
                excelWorksheet.get_Range("J20", "J20").Value2 = massNode.Attributes["ucgz"].Value;

                excelWorksheet.get_Range("G21", "G21").Value2 = massNode.Attributes["tmass"].Value;
                excelWorksheet.get_Range("H21", "H21").Value2 = massNode.Attributes["tcgx"].Value;
                excelWorksheet.get_Range("I21", "I21").Value2 = massNode.Attributes["tcgy"].Value;
                excelWorksheet.get_Range("J21", "J21").Value2 = massNode.Attributes["tcgz"].Value;

                var j56Node = exportNode.SelectSingleNode("j56");
                excelWorksheet.get_Range("J14", "J14").Value2 = j56Node.Attributes["j5"].Value;
                excelWorksheet.get_Range("K14", "K14").Value2 = j56Node.Attributes["j6"].Value;

                var cogNode = exportNode.SelectSingleNode("cog");

                // Force dot as decimal separator
                var cogX = double.Parse(NumberDecimalSeparatorTest(cogNode.Attributes["x"].Value));
                var cogY = double.Parse(NumberDecimalSeparatorTest(cogNode.Attributes["y"].Value));
                // The centre of gravity is rounded to whole units. K10 and C53 receive the same x
                // value.
                var cogXt = Math.Round(cogX, 0);
                var cogYt = Math.Round(cogY, 0);
                excelWorksheet.get_Range("K10", "K10").Value2 = cogXt.ToString();
                excelWorksheet.get_Range("C53", "C53").Value2 = cogXt.ToString();
                excelWorksheet.get_Range("D53", "D53").Value2 = cogYt.ToString();

                var wristNode = exportNode.SelectSingleNode("wristdown");
                excelWorksheet.get_Range("K53", "K53").Value2 = wristNode.Attributes["deg"].Value;

                // The header cell reads "robot (project/loadcase)".
                excelWorksheet.get_Range("C6", "C6").Value2 = robot + " (" + idNode.Attributes["project"].Value + "/" +
                                                              idNode.Attributes["loadcase"].Value + ")";
                var messageNode = exportNode.SelectSingleNode("message");
                var result = messageNode.Attributes["res"].Value;
                var message = messageNode.Attributes["msg"].Value;
                var approved = false;
                var NotApproved = false;
                // An empty message means approved. A non-empty message with res "FAILED" gets a
                // "Not Approved!" first line. Any other non-empty message is shown unchanged, and
                // the save step below classifies it.
                if (message.Length == 0)
                {
                    message = "Approved";
                    approved = true;
                }
                else if (result == "FAILED")
                {
                    message = "Not Approved!\r\n" + message;
                    NotApproved = true;
                }

                // Newlines are stripped and the text is split on carriage returns, one line per
                // row from C35 down. For example "Not Approved!\r\nT5 too high" fills C35 and C36.
                var messageWoLineShift = message.Replace("\n", string.Empty);
                var sep = "\r";
                var sepChar = sep.ToCharArray();
                var messageLines = messageWoLineShift.Split(sepChar);
                for (var i = 0; i < messageLines.Length; i++)
                {
                    string line = messageLines[i].Replace("\r", string.Empty);
                    excelWorksheet.get_Range("C" + (35 + i), "C" + (35 + i)).Value2 = line;
                }

                // project data in rigth column
                var projNode = exportNode.SelectSingleNode("projectdata");
                excelWorksheet.get_Range("G23", "G23").Value2 = projNode.Attributes["name"].Value;
                excelWorksheet.get_Range("G24", "G24").Value2 = projNode.Attributes["station"].InnerText;
                excelWorksheet.get_Range("G25", "G25").Value2 = projNode.Attributes["robotserienumber"].InnerText;
                excelWorksheet.get_Range("G26", "G26").Value2 = robot;
                excelWorksheet.get_Range("G28", "G28").Value2 = projNode.Attributes["processshop"].InnerText;
                excelWorksheet.get_Range("G33", "G33").Value2 = projNode.Attributes["engineer"].InnerText;
                excelWorksheet.get_Range("G34", "G34").Value2 = projNode.Attributes["telephone"].InnerText;
                excelWorksheet.get_Range("G35", "G35").Value2 = projNode.Attributes["email"].InnerText;
                excelWorksheet.get_Range("G36", "G36").Value2 = projNode.Attributes["remarks"].InnerText;

                // This value is used to check that a report from log-file is valid
                excelWorksheet.get_Range("C49", "C49").Value2 = string.Format("RobotLoad Version: {0}", _version);

                if (printPreview)
                {
                    // Making Excel visible on the screen.
                    excelApp.Visible = true;
                    excelApp.WindowState = Excel.XlWindowState.xlMaximized;
                    BringWindowToTop(excelApp.Hwnd);
                }


                // When preview is chosen, print is ignored. Saving still happens afterwards when
                // it is requested.
                if (printPreview)
                {
                    excelWorksheet.PrintPreview(true);
                }
                else if (print)
                {
                    excelWorksheet.PrintOutEx();
                }

                if (save)
                {
                    // create a suitable file name to save the report as
                    var filename =
                        string.Format("{0}_{1}_{2}.xlsx", projNode.Attributes["station"].InnerText.Replace(" ", string.Empty),
                            idNode.Attributes["loadcase"].Value.Replace(" ", string.Empty), projNode.Attributes["robotserienumber"].InnerText.Replace(" ", string.Empty)).Replace('/', '-');
                    // determine the directory (sub directory of output directory) the file should be saved in 
                    string outputSubDir = _outPutDir;
                    // Subfolder by outcome: approved goes to Passed, FAILED goes to NotApproved, a
                    // message containing "% of max" goes to Marginal, and any other message goes
                    // to Passed.
                    if (approved)
                    {
                        outputSubDir = System.IO.Path.Combine(outputSubDir, "Passed");
                    }
                    else if (NotApproved)
                    {
                        outputSubDir = System.IO.Path.Combine(outputSubDir, "NotApproved");
                    }
                    else if (message.Contains("% of max"))
                    {
                        outputSubDir = System.IO.Path.Combine(outputSubDir, "Marginal");
                    }
                    else
                    {
                        outputSubDir = System.IO.Path.Combine(outputSubDir, "Passed");
                    }
                    
                    // create the directory if it does not already exist
                    if (!System.IO.Directory.Exists(outputSubDir))
                    {
                        System.IO.Directory.CreateDirectory(outputSubDir);
                    }
                    filename = System.IO.Path.Combine(outputSubDir, filename);
                    
                    // create non colliding name by adding a enumeration to the end of the file
                    var i = 1;
                    // The suffix is added to the current name each time, so the names build up:
                    // "a.xlsx", then "a_1.xlsx", then "a_1_2.xlsx".
                    while (System.IO.File.Exists(filename))
                    {
                        filename = System.IO.Path.Combine(outputSubDir, System.IO.Path.GetFileNameWithoutExtension(filename) + "_" + (i++) + ".xlsx");
                    }
                    
                    try
                    {
                        // The arguments are left as Missing except for the access mode, so Excel's
                        // defaults apply to the rest.
                        excelWorkbook.SaveAs(filename, misValue, misValue, misValue, misValue, misValue,
                            Excel.XlSaveAsAccessMode.xlNoChange, misValue, misValue, misValue, misValue, misValue);
                    }
                    catch (Exception)
                    {
                        // After a failed save, a file left under the target name is deleted after
                        // one second if possible, so that the retry can write the same name.
                        if (System.IO.File.Exists(filename))
                        {
                            try
                            {
                                Thread.Sleep(1000);
                                System.IO.File.Delete(filename);
                            }
                            catch
                            {
                                // Cant delete, go on
                            }
                        }

                        // retry one time after 1s
                        try
                        {
                            // This is the second and last attempt. If it fails as well, the user
                            // sees the file name and the error text, and the method goes on to
                            // close Excel.
                            Thread.Sleep(1000);
                            excelWorkbook.SaveAs(filename, misValue, misValue, misValue, misValue, misValue,
                                Excel.XlSaveAsAccessMode.xlNoChange, misValue, misValue, misValue, misValue, misValue);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(
                                "Cannot save calculation " + System.IO.Path.GetFileName(filename) + Environment.NewLine +
                                Environment.NewLine  + ex.Message, "RobotLoad",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }

                excelApp.Visible = false;
                // The workbook is closed without saving changes, so nothing more is written here.
                // The saved copy only exists if SaveAs above succeeded.
                excelWorkbook.Close(false, "", 0);
                excelApp.Quit();
                excelApp = null;

                // GC, ends Excel process.
                GC.Collect();

                // restore system culture
                Thread.CurrentThread.CurrentCulture = oldCi;
            }
            else
            {
                Thread.CurrentThread.CurrentCulture = oldCi;
                MessageBox.Show("Could not open Excel Workbook", "RobotLoad", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Converts decimal separators to match the current culture before double.Parse. When the
        /// separator is "." (as under the en-US culture set in PrintResult), "12,5" becomes "12.5".
        /// Otherwise dots become commas. Every occurrence in the text is replaced.
        /// </summary>
        private string NumberDecimalSeparatorTest(string valueToCheck)
        {
            var systemCulture = new CultureInfo(Thread.CurrentThread.CurrentCulture.Name);
            if (systemCulture.NumberFormat.NumberDecimalSeparator == ".")
            {
                return ReplaceSeparator(",", ".", valueToCheck);
            }
            return ReplaceSeparator(".", ",", valueToCheck);
        }

        /// <summary>
        /// Plain text replacement of every occurrence of wrongSep with rightSep.
        /// </summary>
        string ReplaceSeparator(string wrongSep, string rightSep, string valueToCheck)
        {
            return valueToCheck.Replace(wrongSep, rightSep);
        }

        /// <summary>
        /// Chooses the column for a rating row. The Max check is tested first, so a value that
        /// fails both checks goes to G and not F. F is used only when the Ok check alone fails, and
        /// E is used when neither fails.
        /// </summary>
        private string RatingColumn(double rating)
        {
            var column = "E"; // approv, ok-level
            if (NumberParse.TooHighPercentage(rating, CheckType.Max))
            {
                column = "G"; // not approv, over max-level
            }
            else if (NumberParse.TooHighPercentage(rating, CheckType.Ok))
            {
                column = "F"; // marginal, under max but over ok-level
            }

            return column;
        }
    }
}
