/*
 * Drives the RobotLoad plug-in windows the way the host does. Each one is joined to a single
 * Reflector, and a Recorder subscribed to every message type keeps a log. The tests post messages,
 * call private handlers and raise events by reflection, then read the workspace back from the last
 * MSGTYPE_LOAD that was posted. Ws is a small workspace with one project and one load case holding
 * a tool and a payload, and string.Format fills in the robot file path. The tests cover the tree's
 * add, copy and delete commands, property edits, the help PDF, a calculation with its log and
 * chart, export and import, the message logger, the coordinate help and construction of every
 * plug-in window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using LORVIRO.Drawing.Chart;
using PlugInLib;
using ReflectorLib;
using RobotLoadPlugIn;
using SubscriberLib;
using Xunit;

namespace RobotLoad.Tests
{
	// The plug-ins as the host joins them: SetReflector with one Reflector, then messages.
	public class PlugInTests
	{
		/// <summary>
		/// {0} is the robot file path; the tests that only edit the tree pass an empty string.
		/// Attribute values sit in single quotes, so an apostrophe has to be written as &amp;apos;.
		/// </summary>
		const string Ws = "<?xml version='1.0' encoding='utf-8'?><xml><workspace name='/data/cell.rws'><project name='P1' station='ST1' " +
			"robotserienumber='SN1' robotmodel='' eoatooling='' processshop='' engineer='' telephone='' email='' remarks=''>" +
			"<robot name='SELVATEC140-6' file='{0}'></robot><loadcase name='LC1' wristdown=''>" +
			"<load name='T' type='TOOL' mass='2' cgx='0' cgy='0' cgz='50' jx='0' jy='0' jz='0' />" +
			"<load name='P' type='PAYLOAD' mass='1' cgx='0' cgy='0' cgz='100' jx='0' jy='0' jz='0' /></loadcase></project></workspace></xml>";

		class Recorder : Subscriber
		{
			/// <summary>
			/// Every message in the order it arrived, as type, colon and text.
			/// </summary>
			public readonly List<string> Log = new List<string>();
			public void OnReflectMsg(string msgType, string msg) { Log.Add(msgType + ":" + msg); }
			/// <summary>
			/// Takes the newest message of that type and strips the type and colon; with no such
			/// message FindLast returns null and Substring throws.
			/// </summary>
			public string Last(string msgType) { return Log.FindLast(m => m.StartsWith(msgType + ":")).Substring(msgType.Length + 1); }
			/// <summary>
			/// Parses the newest MSGTYPE_LOAD, which the tests read after each edit as the current
			/// workspace.
			/// </summary>
			public XmlDocument Workspace() { var doc = new XmlDocument(); doc.LoadXml(Last("MSGTYPE_LOAD")); return doc; }
		}

		static Reflector Host(out Recorder recorder, params PlugIn[] plugIns)
		{
			var reflector = new Reflector();
			foreach (var plugIn in plugIns)
				plugIn.SetReflector(reflector);
			// The plug-ins are joined first and the recorder subscribed after them, so each
			// message posted later reaches all of them.
			reflector.Subscribe(recorder = new Recorder(), "MSGTYPE_ALL");
			return reflector;
		}

		/// <summary>
		/// Reads a private instance field by name; a wrong name gives a null FieldInfo and a
		/// NullReferenceException.
		/// </summary>
		static T Get<T>(object o, string field) { return (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o); }

		/// <summary>
		/// Calls the control's protected On&lt;Event&gt; method, such as OnValidating, to raise the
		/// event as user input would.
		/// </summary>
		static void Raise(Control control, string name, EventArgs e) { control.GetType().GetMethod("On" + name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e }); }

		/// <summary>
		/// Clicks each item of the first menu whose text matches exactly, including the &amp; of
		/// its access key.
		/// </summary>
		static void Click(PlugIn plugIn, string text)
		{
			foreach (ToolStripItem item in plugIn.MenuItems[0].DropDownItems)
				if (item.Text == text)
					item.PerformClick();
		}

		static int Count(XmlDocument doc, string xpath) { return doc.SelectNodes(xpath).Count; }

		[Fact]
		public void TreeAddsProjectLoadCaseAndLoadsAndDeletesProject()
		{
			var tree = new RobotTreeView();
			tree.Show(); // the host shows the tree; its selection events need the window
			var reflector = Host(out var rec, tree);
			reflector.ReflectMsg("MSGTYPE_LOAD", string.Format(Ws, ""));
			Assert.Equal(7, Get<ImageList>(tree, "imageList").Images.Count);

			// A select message names a tree node by its indexes, outermost first, and the menu
			// commands that follow act on that node.
			reflector.ReflectMsg("MSGTYPE_TREEVIEW_SELECT", "0");
			Click(tree, "Add &Project");
			reflector.ReflectMsg("MSGTYPE_TREEVIEW_SELECT", "0,1");
			Click(tree, "Add Load&case");
			reflector.ReflectMsg("MSGTYPE_TREEVIEW_SELECT", "0,1,2");
			Click(tree, "Add &Load");
			Click(tree, "Add &Load");
			var doc = rec.Workspace();
			// Two projects, the new one with two load cases; the two loads added to its second
			// load case come as TOOL and then PAYLOAD, and the last reported selection is 0,1,1,1.
			Assert.Equal(new[] { 2, 2 }, new[] { Count(doc, "//project"), Count(doc, "//project[2]/loadcase") });
			Assert.Equal("TOOL PAYLOAD", doc.SelectSingleNode("//project[2]/loadcase[2]/load[1]/@type").Value + " " +
				doc.SelectSingleNode("//project[2]/loadcase[2]/load[2]/@type").Value);
			Assert.Equal("0,1,1,1", rec.Last("MSGTYPE_LOAD_SELECTED"));

			reflector.ReflectMsg("MSGTYPE_TREEVIEW_SELECT", "0,0");
			Click(tree, "Delete &Project");
			// Deleting the first project leaves the added one, named New Project.
			Assert.Equal("New Project", rec.Workspace().SelectSingleNode("//project/@name").Value);
			tree.Dispose();
		}

		[Fact]
		public void TreeCopiesTheSelectedLoadCaseToTheEndOfItsProject()
		{
			var tree = new RobotTreeView();
			tree.Show();
			var reflector = Host(out var rec, tree);
			// LC2 with wristdown 10 follows LC1, and the path 0,0,1 selects LC1, as the copied
			// name shows.
			reflector.ReflectMsg("MSGTYPE_LOAD", string.Format(Ws, "").Replace("</loadcase></project>", "</loadcase><loadcase name='LC2' wristdown='10'></loadcase></project>"));
			reflector.ReflectMsg("MSGTYPE_TREEVIEW_SELECT", "0,0,1");
			Click(tree, "Cop&y Loadcase");
			var cases = rec.Workspace().SelectNodes("//loadcase");
			Assert.Equal(new[] { "LC1", "LC2", "LC1" }, cases.Cast<XmlNode>().Select(c => c.Attributes["name"].Value));
			// The copy matches LC1 exactly, loads and attributes included.
			Assert.Equal(cases[0].OuterXml, cases[2].OuterXml);
			tree.Dispose();
		}

		[Fact]
		public void PropertiesStoreLoadAndProjectEditsAndKeepOneToolPerLoadCase()
		{
			var props = new RobotProperties();
			var reflector = Host(out var rec, props);
			reflector.ReflectMsg("MSGTYPE_LOAD", string.Format(Ws, ""));
			// The last index picks the second load, the payload P, and validating the mass box
			// writes 3.5 into the workspace.
			reflector.ReflectMsg("MSGTYPE_LOAD_SELECTED", "0,0,0,1");
			var mass = Get<TextBox>(props, "textBoxMass");
			mass.Text = "3.5";
			Raise(mass, "Validating", new CancelEventArgs());
			Assert.Equal("3.5", rec.Workspace().SelectSingleNode("//load[@name='P']/@mass").Value);

			var type = Get<ComboBox>(props, "comboBoxType");
			type.SelectedIndex = 0;
			var cancel = new CancelEventArgs();
			// A message box appears when the type is changed to index 0, and Answering presses its
			// button; the validation is then cancelled and P stays a PAYLOAD.
			Dialogs.Answering(() => Raise(type, "Validating", cancel));
			Assert.True(cancel.Cancel);
			Assert.Equal("PAYLOAD", rec.Workspace().SelectSingleNode("//load[@name='P']/@type").Value);

			reflector.ReflectMsg("MSGTYPE_PROJECT_SELECTED", "0,0");
			// The project name box belongs to the ProjectProperties group box, so it takes two
			// field reads.
			var name = Get<TextBox>(Get<ProjectProperties>(props, "groupBoxProject"), "textBoxProjectName");
			name.Text = "Cell 9";
			Raise(name, "Validating", new CancelEventArgs());
			Assert.Equal("Cell 9", rec.Workspace().SelectSingleNode("//project/@name").Value);
			props.Dispose();
		}

		[Fact]
		public void PropertiesTakeAndGiveRapidAndArmLoadTextTcpAndWristDown()
		{
			var props = new RobotProperties();
			var reflector = Host(out var rec, props);
			reflector.ReflectMsg("MSGTYPE_LOAD", string.Format(Ws, ""));
			Func<string, string> stored = xpath => rec.Workspace().SelectSingleNode(xpath).Value;
			var text = Get<TextBox>(props, "textBoxTextData");
			// paste selects a load, picks the text format, then sets and validates the text, in
			// that order.
			Action<string, string, string> paste = (load, from, rapid) =>
			{
				reflector.ReflectMsg("MSGTYPE_LOAD_SELECTED", load);
				reflector.ReflectMsg("MSGTYPE_DATAFROMTEXT_SELECTED", from);
				text.Text = rapid;
				Raise(text, "Validating", new CancelEventArgs());
			};
			reflector.ReflectMsg("MSGTYPE_LOAD_SELECTED", "0,0,0,1");
			reflector.ReflectMsg("MSGTYPE_DATAFROMTEXT_SELECTED", "LoadFromLoadData");
			// Picking loaddata for the payload shows it as RAPID text without the trailing
			// semicolon.
			Assert.Equal("PERS loaddata P:=[1,[0,0,100],[1,0,0,0],0,0,0]", text.Text);
			paste("0,0,0,1", "LoadFromArmLoad", "-name \"arm\" -mass 4.5 -mass_centre_x 0.01 -mass_centre_y 0 -mass_centre_z 0.2");
			// Armload metres become millimetres: 0.01 becomes cgx 10 and 0.2 becomes cgz 200, and
			// the load is renamed arm.
			Assert.Equal("arm 4.5 10 200", stored("//load[2]/@name") + " " + stored("//load[2]/@mass") + " " + stored("//load[2]/@cgx") + " " + stored("//load[2]/@cgz"));
			paste("0,0,0,0", "LoadFromToolData", "PERS tooldata gun:=[TRUE,[[160,20,281.75],[0,0,1,0]],[5,[0,8,71.25],[1,0,0,0],0.1,0.2,0.3]];");
			// Tooldata pasted on the tool sets the load from tload (mass 5, jz 0.3) and the TCP
			// from tframe (z 281.75, q3 1).
			Assert.Equal("gun 5 0.3 281.75 1", stored("//load[1]/@name") + " " + stored("//load[1]/@mass") + " " + stored("//load[1]/@jz") + " " + stored("//load[1]/@TCPz") + " " + stored("//load[1]/@TCPq3"));

			// TCP as xyz with Euler ZYX angles: the quaternion of the angles is stored.
			reflector.ReflectMsg("MSGTYPE_TCP_SELECTED", "0,0,0,0");
			Func<string, TextBox> box = name => Get<TextBox>(props, "textBoxTCP" + name);
			// The pasted orientation (0,0,1,0) reads back as Z 180, Y 0 and X 180.
			Assert.Equal("180 0 180", box("eZ").Text + " " + box("eY").Text + " " + box("eX").Text);
			Get<TabControl>(props, "tabControlTCPOrientation").SelectedIndex = 1;
			box("eZ").Text = "90";
			box("eX").Text = "0";
			box("x").Text = "12";
			Raise(box("eX"), "Validating", new CancelEventArgs());
			// Z 90, Y 0 and X 0 give q1 = q4 = cos 45° ≈ 0.707107, and x 12 is stored as typed.
			Assert.Equal("12 0.707107 0 0 0.707107", string.Join(" ", new[] { "x", "q1", "q2", "q3", "q4" }.Select(a => stored("//load[1]/@TCP" + a))));

			// The wrist-down angle: the tick stores the slider's angle, a move of the slider the new one.
			reflector.ReflectMsg("MSGTYPE_LOADCASE_SELECTED", "0,0,0");
			Get<CheckBox>(props, "checkBoxWristdown").Checked = true;
			// Ticking the box stores the slider's current angle, which is 7 here.
			Assert.Equal("7", stored("//loadcase/@wristdown"));
			var slider = Get<TrackBar>(Get<DegreeSlider.DegreeSlider>(props, "degSlider"), "trackBar");
			slider.Value = 12;
			// Setting Value does not raise Scroll, so the event is raised by hand.
			Raise(slider, "Scroll", EventArgs.Empty);
			Assert.Equal("12", stored("//loadcase/@wristdown"));

			// A robot without wrist-down keeps the angle empty, whatever the load case before had.
			reflector.ReflectMsg("MSGTYPE_LOAD", string.Format(Ws, "").Replace("SELVATEC140-6", "SELVATEC2400-10/1.50"));
			reflector.ReflectMsg("MSGTYPE_LOADCASE_SELECTED", "0,0,0");
			Assert.Equal("", stored("//loadcase/@wristdown"));
			props.Dispose();
		}

		[Fact]
		public void HelpOpensTheUserReferenceBesideTheDll()
		{
			// The PDF of out/ beside the DLL as loaded (xunit may shadow-copy it). PATH holds an xdg-open of the test's own, then none.
			var pdf = Path.Combine(Path.GetDirectoryName(typeof(RobotAbout).Assembly.Location), "RobotLoad User Reference.pdf");
			File.Copy(Path.Combine(OutFolder.Path, "RobotLoad User Reference.pdf"), pdf, true);
			var bin = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "help" + Guid.NewGuid().ToString("N"))).FullName;
			var opened = Path.Combine(bin, "opened");
			// The script writes its first argument to the file opened, so the test can read which
			// path was asked for; chmod then makes it executable.
			File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\nprintf '%s' \"$1\" > '" + opened + "'\n");
			System.Diagnostics.Process.Start("chmod", "+x \"" + Path.Combine(bin, "xdg-open") + "\"").WaitForExit();
			var path = Environment.GetEnvironmentVariable("PATH");
			try
			{
				// With only the temporary folder on PATH, the xdg-open script written here is the
				// one that runs.
				Environment.SetEnvironmentVariable("PATH", bin);
				// BoxText returning null means that no message box appeared.
				Assert.Null(RobotCalcTests.BoxText(() => Click(new RobotAbout(), "&Help")));
				// The script runs in another process, so the test polls for its file up to 100
				// times at 50 ms, five seconds in all.
				for (int wait = 0; wait < 100 && !File.Exists(opened); wait++)
					System.Threading.Thread.Sleep(50);
				Assert.Equal(pdf, File.ReadAllText(opened));

				// A PATH folder that does not exist leaves no xdg-open to find, and a message box
				// then asks for a PDF reader.
				Environment.SetEnvironmentVariable("PATH", Path.Combine(bin, "none"));
				Assert.Contains("Please install an pdf-reader", RobotCalcTests.BoxText(() => Click(new RobotAbout(), "&Help")));
			}
			finally
			{
				// PATH is restored before the folder is deleted, whether or not the asserts
				// passed.
				Environment.SetEnvironmentVariable("PATH", path);
				Directory.Delete(bin, true);
			}
		}

		[Fact]
		public void CalculateSendsResultLogsLineAndChartPlotsIt()
		{
			var calc = new RobotCalculation();
			var chart = new RobotChart();
			var reflector = Host(out var rec, calc, chart);
			var outDir = Path.Combine(Path.GetTempPath(), "calc" + Guid.NewGuid().ToString("N"));
			// The calculation runs without message boxes and writes calc.log into a new folder;
			// the three settings are put back right after the run.
			foreach (var setting in new[] { "MSGBOX=false", "OUTPUT=" + outDir, "LOGFILE=calc.log" })
				reflector.ReflectMsg("MSGTYPE_CHANGE_MSG_TYPE", setting);
			// The remarks' apostrophe reaches the result and the chart as text.
			reflector.ReflectMsg("MSGTYPE_LOAD", string.Format(Ws, Path.Combine(OutFolder.Path, "ROBOTS", "140-6.rbt")).Replace("remarks=''", "remarks='Bob&apos;s cell'"));
			reflector.ReflectMsg("MSGTYPE_LOADCASE_SELECTED", "0,0,0");
			reflector.ReflectMsg("MSGTYPE_RUNCALCULATION", "");
			foreach (var setting in new[] { "MSGBOX=true", "OUTPUT=", "LOGFILE=" })
				reflector.ReflectMsg("MSGTYPE_CHANGE_MSG_TYPE", setting);

			// The prefix MSGTYPE_LOADCALC picks the newest calculation message, and the asserts
			// expect it to be the result.
			var result = rec.Log.FindLast(m => m.StartsWith("MSGTYPE_LOADCALC"));
			Assert.StartsWith("MSGTYPE_LOADCALCRESULT:<res><projectdata name='P1' station='ST1' ", result);
			Assert.Contains("<id robot='SELVATEC140-6' project='P1' loadcase='LC1'></id><wristdown deg=''></wristdown><palletizer pz='False'>", result);
			Assert.Contains(" remarks='Bob&apos;s cell'>", result);
			var lines = File.ReadAllLines(Path.Combine(outDir, "calc.log"));
			// The log has two lines; the second, for this run, begins with the outcome and the
			// workspace name without its folder, /data/cell.rws as cell.rws.
			Assert.Equal(2, lines.Length);
			Assert.StartsWith("Passed\tcell.rws\tST1\tLC1\tSELVATEC140-6\tSN1\t", lines[1]);

			var serie = new XmlDocument();
			// The text after the first colon is the result XML, and the chart's first series
			// should hold one x value for each serie val.
			serie.LoadXml(result.Substring(result.IndexOf(':') + 1));
			var line = Get<ChartControl>(chart, "chartControlLine").SourceData.Series;
			Assert.Equal(serie.SelectNodes("//serie/val").Count, line[0].XValues.Length);
			Assert.Equal(2, Get<ChartControl>(chart, "chartControlBar").SourceData.Series.Count);
			Directory.Delete(outDir, true);
			chart.Dispose();
		}

		[Fact]
		public void ExportedProjectsImportIntoAnotherWorkspace()
		{
			var export = new RobotExport();
			var reflector = Host(out var rec, export);
			reflector.ReflectMsg("MSGTYPE_LOAD", string.Format(Ws, ""));
			reflector.ReflectMsg("MSGTYPE_WORKSPACE_SELECTED", "0");
			var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".rpj");
			Get<SaveFileDialog>(export, "saveFileDialog").FileName = file;
			// Answering presses the Save and OK buttons of the modal dialogs that the export
			// shows.
			Dialogs.Answering(() => Click(export, "Export &Projects"));

			var other = new RobotImport();
			reflector = Host(out rec, other);
			// The second workspace renames P1 to Q1, so the import can be told apart: Q1 stays
			// first and P1 is appended with its two loads.
			reflector.ReflectMsg("MSGTYPE_LOAD", string.Format(Ws, "").Replace("P1", "Q1"));
			reflector.ReflectMsg("MSGTYPE_WORKSPACE_SELECTED", "0");
			Get<OpenFileDialog>(other, "openFileDialog").FileName = file;
			Dialogs.Answering(() => Click(other, "Import &Projects"));
			var doc = rec.Workspace();
			Assert.Equal("Q1 P1", doc.SelectSingleNode("//project[1]/@name").Value + " " + doc.SelectSingleNode("//project[2]/@name").Value);
			Assert.Equal(2, Count(doc, "//project[2]/loadcase/load"));
			File.Delete(file);
		}

		[Fact]
		public void LoggerListsEveryMessage()
		{
			var logger = new RobotMsgLogger();
			var reflector = Host(out var rec, logger);
			reflector.ReflectMsg("MSGTYPE_NEWDATA", "");
			reflector.ReflectMsg("MSGTYPE_PROJECT_SELECTED", "0,1");
			// Each message is listed as its type, three spaces and its text, one per line;
			// carriage returns are removed so the check ignores the line-ending style.
			Assert.EndsWith("MSGTYPE_NEWDATA   \nMSGTYPE_PROJECT_SELECTED   0,1\n", Get<TextBox>(logger, "textBoxLogg").Text.Replace("\r", ""));
		}

		[Fact]
		public void CoordinateHelpShowsThePictureOfTheLoadType()
		{
			var help = new RobotCoordHelp();
			var reflector = Host(out var rec, help);
			Func<string, bool> shown = name => Get<PictureBox>(help, "pictureBox" + name).Visible;
			// Help for type 3 shows the window with only the lower-arm picture, SHOW 0 switches to
			// the tool picture, and a project selection hides the window.
			reflector.ReflectMsg("MSGTYPE_COORDINATESYSTEM_HELP", "3");
			Assert.Equal(new[] { true, true, false }, new[] { help.Visible, shown("LowerArm"), shown("Tool") });
			reflector.ReflectMsg("MSGTYPE_COORDINATESYSTEM_SHOW", "0");
			Assert.Equal(new[] { false, true }, new[] { shown("LowerArm"), shown("Tool") });
			reflector.ReflectMsg("MSGTYPE_PROJECT_SELECTED", "0,0");
			Assert.False(help.Visible);
			help.Dispose();
		}

		[Fact]
		public void EveryPlugInWindowConstructsWithItsResources()
		{
			// Each type in the plug-in assembly that implements PlugIn is cast to Form, built with
			// its parameterless constructor and disposed, so a resource that fails to load throws
			// here.
			foreach (var type in typeof(RobotTreeView).Assembly.GetTypes())
				if (typeof(PlugIn).IsAssignableFrom(type))
					((Form)Activator.CreateInstance(type)).Dispose();
			// The About box is filled from its resources when the Help menu opens it.
			var about = new RobotAbout();
			var box = new RobotAbout();
			// The InitializeComponent overload that takes a RobotAbout and a version text is found
			// by its exact parameter types and called on about with box and "1.0"; the test passes
			// if nothing throws.
			typeof(RobotAbout).GetMethod("InitializeComponent", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(RobotAbout), typeof(string) }, null)
				.Invoke(about, new object[] { box, "1.0" });
		}
	}
}
