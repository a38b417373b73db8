/*
 * Runs the Excel report plug-in, RobotExcelPrint, through a Reflector and reads the saved
 * workbooks back with ClosedXML. Send joins a fresh Reflector, sets the output folder and the
 * version, and posts a result built by Result. The test then asks for the report with
 * MSGTYPE_PRINTCALCRESULT and opens the file from the subfolder named after the outcome.
 * WithTemplates places the report templates in the startup folder for the run. The last test
 * clicks print preview in the host's menu inside an AppDomain of its own.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ClosedXML.Excel;
using ReflectorLib;
using RobotLoadPlugIn;
using Xunit;

namespace RobotLoad.Tests
{
	public class ExcelReportTests
	{
		// RobotExcelPrint opens the templates from Application.StartupPath, which is the test host's
		// folder here: put the built templates there for the run (unless already there).
		static void WithTemplates(Action run)
		{
			var names = new[] { "Report.xlsx", "ReportWristDown.xlsx" };
			// Only templates missing from the startup folder are copied, and only those are
			// deleted afterwards, so files that were already there stay.
			var copied = Array.FindAll(names, n => !File.Exists(Path.Combine(Application.StartupPath, n)));
			foreach (var n in copied)
				File.Copy(Path.Combine(OutFolder.Path, n), Path.Combine(Application.StartupPath, n));
			// The finally block removes the copies even when run throws.
			try { run(); }
			finally { foreach (var n in copied) File.Delete(Path.Combine(Application.StartupPath, n)); }
		}

		static Reflector Send(string outDir, string res, string msg, string deg)
		{
			var reflector = new Reflector();
			new RobotExcelPrint().SetReflector(reflector);
			// The output folder is set before the result arrives, and the text of MSGTYPE_INIT
			// shows up later in C49 as the version.
			reflector.ReflectMsg("MSGTYPE_CHANGE_MSG_TYPE", "OUTPUT=" + outDir);
			reflector.ReflectMsg("MSGTYPE_INIT", "1.2.3");
			reflector.ReflectMsg("MSGTYPE_LOADCALCRESULT", Result(res, msg, deg));
			return reflector;
		}

		static string Result(string res, string msg, string deg)
		{
			// The station 'ST 10', load case 'LC 1' and serial 'SN/42' give the saved name
			// ST10_LC1_SN-42.xlsx, with the spaces dropped and the slash turned into a dash.
			return "<res><projectdata name='Cell 7' station='ST 10' robotserienumber='SN/42' " +
				"processshop='Body' engineer='Ann' telephone='123' email='a@b.c' remarks='none'></projectdata>" +
				"<cog x='101.6' y='-20.2'></cog><serie><val x='0' y='300'></val><val x='150' y='250'></val></serie>" +
				"<j56 j5='90' j6='0'></j56><mass ptmass='12.5' ptcgx='10' ptcgy='0' ptcgz='150' ptjx='0.1' ptjy='0.2' ptjz='0.3' " +
				"fmass='0' fcgx='0' fcgy='0' fcgz='0' lmass='0' lcgx='0' lcgy='0' lcgz='0' umass='5' ucgx='1' ucgy='2' ucgz='3' tmass='0' tcgx='0' tcgy='0' tcgz='0'></mass>" +
				"<rating THW='0.5' CoGZ='0.97' CoGL='1.2' Jxy='0.1' Jz='0.1' T6='0.1' T5='0.1' T4='0.1' T3='0.1' T2='0.1'></rating>" +
				"<id robot='SELVATEC1' project='Cell 7' loadcase='LC 1'></id><wristdown deg='" + deg + "'></wristdown>" +
				"<palletizer pz='False'></palletizer><message res='" + res + "' msg='" + msg + "'></message></res>";
		}

		[Fact]
		public void SavedReportHoldsRatingsCogAndProjectData()
		{
			// A new folder under the temp path for each run, deleted at the end.
			var outDir = Path.Combine(Path.GetTempPath(), "xlrep" + Guid.NewGuid().ToString("N"));
			WithTemplates(() => Send(outDir, "", "", "").ReflectMsg("MSGTYPE_PRINTCALCRESULT", "false,false,true"));

			// An empty result and an empty message land in the Passed folder.
			using (var book = new XLWorkbook(Path.Combine(outDir, "Passed", "ST10_LC1_SN-42.xlsx")))
			{
				var sheet = book.Worksheet(1);
				Func<string, object> v = cell => sheet.Cell(cell).Value;
				// Ratings are written as percentages: THW 0.5 becomes 50, CoGZ 0.97 becomes 97 and
				// CoGL 1.2 becomes 120.
				Assert.Equal(new object[] { 50.0, 97.0, 120.0, "" }, new[] { v("E54"), v("F55"), v("G56"), v("G54") });
				// The cog x of 101.6 reads as 102 in two cells and y -20.2 as -20, while the
				// payload mass 12.5 and cg z 150 come through as given.
				Assert.Equal(new object[] { 102.0, 102.0, -20.0, 12.5, 150.0 }, new[] { v("K10"), v("C53"), v("D53"), v("G10"), v("J10") });
				// C55 and D55 hold the second serie point (150, 250), C6 joins robot, project and
				// load case, and C35 reads Approved when there is no message.
				Assert.Equal(new object[] { 150.0, 250.0, "SELVATEC1 (Cell 7/LC 1)", "Approved" }, new[] { v("C55"), v("D55"), v("C6"), v("C35") });
				Assert.Equal(new object[] { "Cell 7", "ST 10", "SN/42", "Ann", "RobotLoad Version: 1.2.3" }, new[] { v("G23"), v("G24"), v("G25"), v("G33"), v("C49") });
			}
			Directory.Delete(outDir, true);
		}

		/// <summary>
		/// res FAILED sorts into NotApproved with "Not Approved!" in C35. Each of the other two
		/// cases has an empty res and a message, which C35 shows as is: it goes to Marginal without
		/// a wrist-down angle and to Passed with 45.
		/// </summary>
		[Theory]
		[InlineData("FAILED", "Jz too high", "", "NotApproved", "Not Approved!")]
		[InlineData("", "T5 at 97% of max", "", "Marginal", "T5 at 97% of max")]
		[InlineData("", "Reorient the tool", "45", "Passed", "Reorient the tool")]
		public void ReportIsSortedByResultAndWristDownUsesItsTemplate(string res, string msg, string deg, string folder, string c35)
		{
			var outDir = Path.Combine(Path.GetTempPath(), "xlrep" + Guid.NewGuid().ToString("N"));
			WithTemplates(() => Send(outDir, res, msg, deg).ReflectMsg("MSGTYPE_PRINTCALCRESULT", "false,false,true"));

			using (var book = new XLWorkbook(Path.Combine(outDir, folder, "ST10_LC1_SN-42.xlsx")))
			{
				var sheet = book.Worksheet(1);
				Assert.Equal(c35, sheet.Cell("C35").GetString());
				// B2 mentions wrist down only when an angle is given, which shows that the
				// wrist-down template was used, and K53 holds the angle or stays empty.
				Assert.Equal(deg != "", sheet.Cell("B2").GetString().Contains("wrist down"));
				Assert.Equal(deg, sheet.Cell("K53").GetString());
			}
			Directory.Delete(outDir, true);
		}

		[Fact]
		public void PrintPreviewFromTheHostRunsThroughTheExcelStandIn()
		{
			// In a domain of its own (no shadow copies) the plug-in DLL is first loaded by the host from Config.xml, as in the program.
			var setup = AppDomain.CurrentDomain.SetupInformation;
			setup.ShadowCopyFiles = "false";
			// The new domain takes the current setup, so it has the same base directory, the
			// folder the plug-in path below points into.
			var domain = AppDomain.CreateDomain("RobotLoad", null, setup);
			// Unloading in the finally block releases the domain's assemblies even when the
			// preview fails.
			try { WithTemplates(() => domain.DoCallBack(PreviewFromHost)); }
			finally { AppDomain.Unload(domain); }
		}

		/// <summary>
		/// Runs inside the new domain, where static fields such as HostTests.PlugInDll have their
		/// own copies, so setting it here leaves the test domain untouched.
		/// </summary>
		static void PreviewFromHost()
		{
			HostTests.PlugInDll = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RobotLoadPlugIn.dll");
			HostTests.WithForm(form =>
			{
				((Reflector)HostTests.Field(form, "reflector")).ReflectMsg("MSGTYPE_LOADCALCRESULT", Result("", "", ""));
				// The preview click has to finish without an exception: the preview call shows
				// nothing and returns.
				HostTests.Menu(form, "menuItemPrintPreview").PerformClick();
			}, "RobotExcelPrint");
		}
	}
}
