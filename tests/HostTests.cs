/*
 * Tests the RobotLoad host program in two ways: by running RobotLoad.exe under mono as its own
 * process with command-line switches, and by building its main form in this process. WithForm
 * writes a Config.xml naming the plug-ins before the form is created and deletes it afterwards, so
 * each form-based test runs its steps inside WithForm's callback. Those tests click menu items,
 * push edited workspaces through the form's reflector, answer dialogs with Dialogs and BoxText,
 * and then check the files written to fresh temp folders. The warning level and the
 * wrist-coordinates flag are static, so the test that changes them sets them back.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace RobotLoad.Tests
{
	public class HostTests
	{
		/// <summary>
		/// Tests only read this file; any test that writes works on a copy.
		/// </summary>
		static readonly string Example = Path.Combine(OutFolder.Path, "..", "example", "example.rws");

		static string NewFolder(string root = null)
		{
			// The "N" format gives 32 hex digits with no dashes, so each call gets a new folder. A
			// null root means the system temp folder.
			var dir = Path.Combine(root ?? Path.GetTempPath(), "host" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}

		// Runs RobotLoad.exe as a user does; killed when done() holds on its output or after the timeout.
		static string Run(string args, Func<string, bool> done = null)
		{
			// The exe path is quoted so that spaces in it survive. The program starts in out/, the
			// folder that holds it.
			var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(OutFolder.Path, "RobotLoad.exe") + "\" " + args)
				{ UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = OutFolder.Path };
			// MONO_IOMAP=all makes Mono ignore differences in case and path separators in file
			// names.
			psi.EnvironmentVariables["MONO_IOMAP"] = "all";
			var output = new StringBuilder();
			using (var p = Process.Start(psi))
			{
				// Output lines arrive on another thread. The lock keeps the builder from being
				// read while a line is being appended, and done is checked under the same lock.
				p.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
				p.BeginOutputReadLine();
				var watch = Stopwatch.StartNew();
				// Waits in 200 ms steps and stops when the process exits, after 120 s, or as soon
				// as done returns true on the output so far. A process that is still running is
				// then killed.
				while (!p.WaitForExit(200) && watch.Elapsed.TotalSeconds < 120)
					lock (output) if (done != null && done(output.ToString())) break;
				if (!p.HasExited) p.Kill();
				// The parameterless WaitForExit also waits for the redirected output handlers to
				// finish, so the returned text is complete.
				p.WaitForExit();
			}
			lock (output) return output.ToString();
		}

		/// <summary>
		/// Only private fields declared on the object's runtime type are found here, not those of
		/// its base classes. A missing name makes GetValue throw.
		/// </summary>
		internal static object Field(object o, string name) =>
			o.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(o);

		[Fact]
		public void BatchOnFolderLogsEachLoadCaseAndSavesReports()
		{
			// an absolute input path that starts like a switch (/s), output and log names with capitals
			var dir = NewFolder("/srv");
			File.Copy(Example, Path.Combine(dir, "example.rws"));
			// With the part's mass cut from 21 to 1, both load cases of second.rws pass, while the
			// 25 kg case in example.rws fails.
			File.WriteAllText(Path.Combine(dir, "second.rws"), File.ReadAllText(Example)
				.Replace("example.rws", "second.rws").Replace("Station 10", "Station 20")
				.Replace("mass=\"21\"", "mass=\"1\"").Replace("Gripper with part 25 kg", "Gripper with part 5 kg"));

			Run("\"" + dir + "\" /c:=false /s:=true /l:=Run.log \"/o:=" + dir + "/Out\"");

			var results = Path.Combine(dir, "Out");
			// The first line is a header. Columns are tab-separated: status in 0, file in 1, load
			// case in 3. The lines are sorted so the check does not depend on the order the run
			// writes them.
			var log = File.ReadAllLines(Path.Combine(results, "Run.log")).Skip(1)
				.Select(l => l.Split('\t')).Select(c => c[1] + ": " + c[3] + " " + c[0]).OrderBy(l => l);
			Assert.Equal(new[] { "example.rws: Gripper 4 kg Passed", "example.rws: Gripper with part 25 kg NotApproved",
				"second.rws: Gripper 4 kg Passed", "second.rws: Gripper with part 5 kg Passed" }, log);
			// One report per load case, filed by its result: three passed and one not approved.
			Assert.Equal(3, Directory.GetFiles(Path.Combine(results, "Passed"), "*.xlsx").Length);
			Assert.Single(Directory.GetFiles(Path.Combine(results, "NotApproved"), "*.xlsx"));
			Directory.Delete(dir, true);
		}

		[Fact]
		public void HelpSwitchPrintsTheSwitchesWithTheirDefaults()
		{
			// Reading stops once "/o:=" shows up in the output.
			var help = Run("/h", o => o.Contains("/o:="));
			Assert.Contains("/c:=true (True)", help);
			Assert.Contains("/l:=result.log (_results.log)", help);
		}

		[Fact]
		public void OpenFromRecentThenSaveAsKeepsTheWorkspaceAndExitAsksNothing()
		{
			var file = CopyOfExample();
			WithForm(form =>
			{
				form.OpenMRUFile(file);
				// The first recent-file entry carries the full path in its tooltip.
				Assert.Equal(file, Menu(form, "menuItemRecent").DropDownItems[0].ToolTipText);
				Dialogs.Answering(() => Menu(form, "menuItemSaveAs").PerformClick(), "Save", "Yes");
				// A null text means no message box appeared, so exiting after the save asks
				// nothing.
				Assert.Null(RobotCalcTests.BoxText(() => Menu(form, "menuItemExit").PerformClick(), "No"));
				Assert.True(form.IsDisposed);
			});
			XmlDocument before = new XmlDocument(), after = new XmlDocument();
			before.Load(Example);
			after.Load(file);
			// SaveAs writes the file's own path into the workspace name. Once that is set back,
			// the XML must match the original exactly.
			var name = after.SelectSingleNode("//workspace/@name");
			Assert.Equal(file, name.Value);
			name.Value = "example.rws";
			Assert.Equal(before.OuterXml, after.OuterXml);
		}

		internal static ToolStripMenuItem Menu(object form, string name) => (ToolStripMenuItem)Field(form, name);

		// The plug-in DLL that WithForm's config names; unset, the RobotLoadPlugIn.dll this domain has loaded.
		internal static string PlugInDll;

		static string LoadedPlugInDll() => typeof(RobotLoadPlugIn.RobotTreeView).Assembly.Location;

		// The form reads Config.xml from Application.StartupPath, the test host's folder here: a config
		// for the run naming the given plug-ins of RobotLoadPlugIn.dll (a bare PlugIn if none).
		internal static void WithForm(Action<global::RobotLoad.RobotLoad> run, params string[] plugIns)
		{
			// Any existing Config.xml in the startup folder is overwritten and then deleted.
			var config = Path.Combine(Application.StartupPath, "Config.xml");
			// With no plug-ins, PlugInLib's assembly is used. Otherwise PlugInDll is used if set,
			// or else the copy already loaded.
			var dll = plugIns.Length == 0 ? typeof(PlugInLib.PlugIn).Assembly.Location : PlugInDll ?? LoadedPlugInDll();
			// The trailing slash makes the start folder count as a folder. For example, /a/bin/
			// and /a/out/X.dll give ../out/X.dll.
			var location = new Uri(Application.StartupPath + "/").MakeRelativeUri(new Uri(dll));
			// Each name gets the RobotLoadPlugIn. prefix, so "RobotTreeView" becomes
			// Name='RobotLoadPlugIn.RobotTreeView'.
			File.WriteAllText(config, "<Config><Plug-Ins name='RobotLoad' filetype='*.rws'>" + string.Concat((plugIns.Length == 0 ? new[] { "PlugInLib.PlugIn" }
				: plugIns.Select(p => "RobotLoadPlugIn." + p)).Select(p => "<Plug-In Name='" + p + "' Location='" + location + "'/>")) + "</Plug-Ins></Config>");
			try
			{
				// an unexpected error box is dismissed rather than left blocking the test
				Dialogs.Answering(() =>
				{
					using (var form = new global::RobotLoad.RobotLoad(new string[0]))
					{
						// Showing the form and pumping pending messages lets its windows appear
						// before run touches them.
						form.Show();
						Application.DoEvents();
						run(form);
					}
				}, "OK");
			}
			finally { File.Delete(config); }
		}

		// The workspace tree's nodes, depth first.
		static string Tree(Form form)
		{
			// Single() also asserts that there is exactly one workspace tree window.
			var tree = (TreeView)Field(form.MdiChildren.OfType<RobotLoadPlugIn.RobotTreeView>().Single(), "treeViewWorkspace");
			Func<TreeNodeCollection, string> nodes = null;
			// Siblings are joined by commas and children go in parentheses, so A with children B
			// and C reads "A(B,C)".
			nodes = c => string.Join(",", c.Cast<TreeNode>().Select(n => n.Text + (n.Nodes.Count > 0 ? "(" + nodes(n.Nodes) + ")" : "")));
			return nodes(tree.Nodes);
		}

		static string CopyOfExample()
		{
			// Each copy sits in its own new folder, so tests never share a file.
			var file = Path.Combine(NewFolder(), "cell.rws");
			File.Copy(Example, file);
			return file;
		}

		[Fact]
		public void StartShowsPlugInsAndSplashAndWindowsMenuTogglesAndArranges()
		{
			WithForm(form =>
			{
				var windows = Menu(form, "menuItemWindows").DropDownItems.Cast<ToolStripItem>().ToArray();
				Assert.Equal(new[] { "&Arrange Windows", "&Properties", "&RobotWorkspace" }, windows.Select(i => i.Text));
				Form props = form.MdiChildren.OfType<RobotLoadPlugIn.RobotProperties>().Single(), tree = form.MdiChildren.OfType<RobotLoadPlugIn.RobotTreeView>().Single();
				var splash = form.MdiChildren.OfType<RobotLoadPlugIn.RobotSplash>().Single();
				Assert.True(splash.Visible && props.Visible && tree.Visible);

				// The third Windows item toggles the tree window, and the first arranges the
				// windows.
				windows[2].PerformClick();
				Assert.False(tree.Visible);
				windows[2].PerformClick();
				Assert.True(tree.Visible);
				tree.Location = new System.Drawing.Point(0, 0);
				windows[0].PerformClick();
				// After arranging, the tree sits directly below the properties window with their
				// right edges aligned.
				Assert.Equal((props.Right, props.Bottom), (tree.Right, tree.Top));

				var watch = Stopwatch.StartNew();
				// Pumps messages for up to 5 s so the splash window can close itself.
				while (!splash.IsDisposed && watch.Elapsed.TotalSeconds < 5)
					Application.DoEvents();
				Assert.True(splash.IsDisposed);
			}, "RobotProperties", "RobotTreeView", "RobotSplash");
		}

		[Fact]
		public void NewAfterAnUnchangedOpenShowsAnUnsavedWorkspaceThatSaveAsksToName()
		{
			var file = CopyOfExample();
			WithForm(form =>
			{
				form.OpenMRUFile(file);
				Assert.Null(RobotCalcTests.BoxText(() => Menu(form, "menuItemNew").PerformClick(), "No"));
				Assert.Equal("RobotWorkspace (unsaved)(New Project(choose robot,New Loadcase))", Tree(form));
				// Cancelling the save dialog leaves the file untouched, which the check after the
				// run confirms.
				Dialogs.Answering(() => Menu(form, "menuItemSave").PerformClick(), "Cancel");
			}, "RobotTreeView");
			Assert.Equal(File.ReadAllText(Example), File.ReadAllText(file));
		}

		[Fact]
		public void CloseAndExitAskToSaveAndCancelKeepsTheWorkspace()
		{
			var file = CopyOfExample();
			WithForm(form =>
			{
				form.OpenMRUFile(file);
				// an edit from a plug-in
				((ReflectorLib.Reflector)Field(form, "reflector")).ReflectMsg("MSGTYPE_LOAD", File.ReadAllText(file).Replace("Gripper 4 kg", "Gripper 5 kg"));
				var open = Tree(form);
				Dialogs.Answering(() => Menu(form, "menuItemClose").PerformClick(), "Cancel");
				Assert.Equal(open, Tree(form));
				// Yes saves to the open file and closes it, leaving an empty tree.
				Dialogs.Answering(() => Menu(form, "menuItemClose").PerformClick(), "Yes");
				Assert.Equal("", Tree(form));
				var saved = new XmlDocument();
				saved.Load(file);
				Assert.Equal((file, "Gripper 5 kg"), (saved.SelectSingleNode("//workspace/@name").Value, saved.SelectSingleNode("//loadcase/@name").Value));

				Menu(form, "menuItemNew").PerformClick();
				// The new, unchanged workspace is discarded with No and the form closes.
				Dialogs.Answering(() => Menu(form, "menuItemExit").PerformClick(), "No");
				Assert.True(form.IsDisposed);
			}, "RobotTreeView");
		}

		[Fact]
		public void CalculateFolderLogsAndSavesReportsWithTheDialogsProjectDetails()
		{
			string input = NewFolder(), output = NewFolder(), template = Path.Combine(Application.StartupPath, "Report.xlsx"), open = CopyOfExample();
			File.WriteAllText(Path.Combine(input, "cell.rws"), File.ReadAllText(Example)
				.Replace("file=\"\"", "file=\"" + Path.Combine(OutFolder.Path, "ROBOTS", "1600-10-1.20.rbt") + "\""));
			// The template is copied only when it is absent, and only that copy is deleted
			// afterwards.
			var copied = !File.Exists(template);
			if (copied)
				File.Copy(Path.Combine(OutFolder.Path, "Report.xlsx"), template);
			try
			{
				WithForm(form =>
				{
					// The main window is disabled as the dialog opens: its fields are filled then, as a
					// user does, before WithForm's answerer presses its OK.
					form.EnabledChanged += (s, e) =>
					{
						var dialog = (global::RobotLoad.CalculateFolder)Field(form, "fdlg");
						// The handler also fires when the form is re-enabled. It fills in fields
						// only while the dialog exists and the form is disabled.
						if (dialog == null || form.Enabled)
							return;
						((TextBox)Field(dialog, "textBoxInput")).Text = input;
						((TextBox)Field(dialog, "textBoxOutput")).Text = output;
						// This value is looked for later among the saved report's cells.
						dialog.projectProperties.Engineer = "Kim & Lee";
					};
					// an unsaved edit of the open workspace is offered for saving before the run
					form.OpenMRUFile(open);
					((ReflectorLib.Reflector)Field(form, "reflector")).ReflectMsg("MSGTYPE_LOAD", File.ReadAllText(open).Replace("Station 10", "Station 20"));
					// OK accepts the folder dialog, and Yes saves the edited workspace, which is
					// checked at the end.
					Dialogs.Answering(() => Menu(form, "menuItemCalculate").PerformClick(), "OK", "Yes");
				}, "RobotCalculation", "RobotTreeView", "RobotExcelPrint");
			}
			finally
			{
				if (copied)
					File.Delete(template);
			}

			// The log name carries a suffix after RobotLoad_Results_, and Single asserts that
			// exactly one log was written.
			var log = File.ReadAllLines(Directory.GetFiles(output, "RobotLoad_Results_*.log").Single()).Skip(1).Select(l => l.Split('\t'));
			Assert.Equal(new[] { "Passed Gripper 4 kg", "NotApproved Gripper with part 25 kg" }, log.Select(c => c[0] + " " + c[3]));
			var report = Directory.GetFiles(Path.Combine(output, "Passed"), "*.xlsx").Single();
			using (var book = new ClosedXML.Excel.XLWorkbook(report))
				Assert.Contains("Kim & Lee", book.Worksheets.SelectMany(w => w.CellsUsed()).Select(c => c.GetString()));
			Assert.Single(Directory.GetFiles(Path.Combine(output, "NotApproved"), "*.xlsx"));
			Assert.Contains("Station 20", File.ReadAllText(open));
		}

		[Fact]
		public void WarningLevelAndWristCoordinatesChangedInOneRunStartTheNext()
		{
			// The program's settings object is reached by reflection. Reset in finally puts the
			// saved values back to their defaults.
			var settings = (ApplicationSettingsBase)typeof(global::RobotLoad.RobotLoad).Assembly
				.GetType("RobotLoad.Properties.Settings").GetProperty("Default").GetValue(null);
			try
			{
				WithForm(form =>
				{
					// Changed inside the run. Closing the form stores them, and the next run reads
					// them back.
					LoadCalc.NumberParse.WarningLevel = 0.8;
					LoadCalc.LoadData.PayloadsInWristCoords = true;
					form.Close();
				});
				settings.Reload(); // a new run reads the saved file
				// Cleared before the second run, so the assertion sees only the values the form
				// loads from the saved settings.
				LoadCalc.NumberParse.WarningLevel = 0.95;
				LoadCalc.LoadData.PayloadsInWristCoords = false;
				WithForm(form => Assert.Equal((0.8, true), (LoadCalc.NumberParse.WarningLevel, LoadCalc.LoadData.PayloadsInWristCoords)));
			}
			finally
			{
				settings.Reset();
				LoadCalc.NumberParse.WarningLevel = 0.95;
				LoadCalc.LoadData.PayloadsInWristCoords = false;
			}
		}
	}
}
