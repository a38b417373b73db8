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
		static readonly string Example = Path.Combine(OutFolder.Path, "..", "example", "example.rws");

		static string NewFolder()
		{
			// lower case: the batch lower-cases its switches' paths
			var dir = Path.Combine(Path.GetTempPath(), "host" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}

		// Runs RobotLoad.exe as a user does; killed when done() holds on its output or after the timeout.
		static string Run(string args, Func<string, bool> done = null)
		{
			var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(OutFolder.Path, "RobotLoad.exe") + "\" " + args)
				{ UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = OutFolder.Path };
			psi.EnvironmentVariables["MONO_IOMAP"] = "all";
			var output = new StringBuilder();
			using (var p = Process.Start(psi))
			{
				p.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
				p.BeginOutputReadLine();
				var watch = Stopwatch.StartNew();
				while (!p.WaitForExit(200) && watch.Elapsed.TotalSeconds < 120)
					lock (output) if (done != null && done(output.ToString())) break;
				if (!p.HasExited) p.Kill();
				p.WaitForExit();
			}
			lock (output) return output.ToString();
		}

		static object Field(object o, string name) =>
			o.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(o);

		[Fact]
		public void BatchOnFolderLogsEachLoadCaseAndSavesReports()
		{
			var dir = NewFolder();
			File.Copy(Example, Path.Combine(dir, "example.rws"));
			File.WriteAllText(Path.Combine(dir, "second.rws"), File.ReadAllText(Example)
				.Replace("example.rws", "second.rws").Replace("Station 10", "Station 20")
				.Replace("mass=\"21\"", "mass=\"1\"").Replace("Gripper with part 25 kg", "Gripper with part 5 kg"));

			Run("\"" + dir + "\" /c:=false /s:=true");

			var results = Path.Combine(dir, "Results");
			var log = File.ReadAllLines(Path.Combine(results, "_results.log")).Skip(1)
				.Select(l => l.Split('\t')).Select(c => c[1] + ": " + c[3] + " " + c[0]).OrderBy(l => l);
			Assert.Equal(new[] { "example.rws: Gripper 4 kg Passed", "example.rws: Gripper with part 25 kg NotApproved",
				"second.rws: Gripper 4 kg Passed", "second.rws: Gripper with part 5 kg Passed" }, log);
			Assert.Equal(3, Directory.GetFiles(Path.Combine(results, "Passed"), "*.xlsx").Length);
			Assert.Single(Directory.GetFiles(Path.Combine(results, "NotApproved"), "*.xlsx"));
		}

		[Fact]
		public void HelpSwitchPrintsTheSwitchesWithTheirDefaults()
		{
			var help = Run("/h", o => o.Contains("/o:="));
			Assert.Contains("/c:=true (True)", help);
			Assert.Contains("/l:=result.log (_results.log)", help);
		}

		[Fact]
		public void OpenFromRecentThenSaveKeepsTheWorkspaceAndListsTheFile()
		{
			var file = Path.Combine(NewFolder(), "cell.rws");
			File.Copy(Example, file);
			// The form reads Config.xml from Application.StartupPath, the test host's folder here: a
			// config with one bare plug-in for the run.
			var config = Path.Combine(Application.StartupPath, "Config.xml");
			var plugIn = new Uri(Application.StartupPath + "/").MakeRelativeUri(new Uri(typeof(PlugInLib.PlugIn).Assembly.Location));
			File.WriteAllText(config, "<Config><Plug-Ins name='RobotLoad' filetype='*.rws'><Plug-In Name='PlugInLib.PlugIn' Location='" + plugIn + "'/></Plug-Ins></Config>");
			try
			{
				using (var form = new global::RobotLoad.RobotLoad(new string[0]))
				{
					form.OpenMRUFile(file);
					Assert.Equal(file, ((ToolStripMenuItem)Field(form, "menuItemRecent")).DropDownItems[0].ToolTipText);
					((ToolStripMenuItem)Field(form, "menuItemSave")).PerformClick();
				}
			}
			finally { File.Delete(config); }
			XmlDocument before = new XmlDocument(), after = new XmlDocument();
			before.Load(Example);
			after.Load(file);
			var name = after.SelectSingleNode("//workspace/@name");
			Assert.Equal(file, name.Value);
			name.Value = "example.rws";
			Assert.Equal(before.OuterXml, after.OuterXml);
		}

		[Fact]
		public void SettingsSavedInOneRunAreReadInTheNext()
		{
			var type = typeof(global::RobotLoad.RobotLoad).Assembly.GetType("RobotLoad.Properties.Settings");
			var first = (ApplicationSettingsBase)Activator.CreateInstance(type);
			first["WarningLevel"] = 0.8;
			first["PayloadsInWristCoords"] = true;
			first.Save();
			var next = (ApplicationSettingsBase)Activator.CreateInstance(type);
			try
			{
				Assert.Equal((0.8, true), ((double)next["WarningLevel"], (bool)next["PayloadsInWristCoords"]));
			}
			finally { next.Reset(); }
		}
	}
}
