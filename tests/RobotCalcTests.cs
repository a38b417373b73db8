using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RobotCalcPST;
using RobotInterface;
using Xunit;

namespace RobotLoad.Tests
{
	public class RobotCalcTests
	{
		// As RobotCalculation does: load the .rbt, create every type in it and keep the Robot.
		static Robot Create(string file)
		{
			Robot rb = null;
			foreach (Type type in Assembly.LoadFrom(Path.Combine(OutFolder.Path, "ROBOTS", file)).GetTypes())
				rb = Activator.CreateInstance(type) as Robot ?? rb;
			return rb;
		}

		// The load case XML the workspace holds: a 3 kg TOOL and a PAYLOAD 100 mm below the tool plate.
		static Robot Calculate(string file, int payload, int wristDown, bool passes)
		{
			string load = "<load name='{0}' type='{0}' mass='{1}' cgx='0' cgy='0' cgz='{2}' jx='0.01' jy='0.01' jz='0.01'></load>";
			string loadCase = "<loadcase name='LC' wristdown='" + (wristDown < 0 ? "" : wristDown.ToString()) + "'>"
				+ string.Format(load, "TOOL", 3, 50) + string.Format(load, "PAYLOAD", payload, 100) + "</loadcase>";
			Robot rb = Create(file);
			Assert.Equal(passes, rb.Calculate(loadCase, wristDown, wristDown >= 0, false));
			return rb;
		}

		// Answers the message box shown during run and gives back its text, null if none (Mono's message box form keeps it in msgbox_text).
		internal static string BoxText(Action run, params string[] buttons)
		{
			string text = null;
			var timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				foreach (Form f in Application.OpenForms)
					text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f) as string ?? text;
			};
			timer.Start();
			try { Dialogs.Answering(run, buttons); }
			finally { timer.Dispose(); }
			return text;
		}

		[Fact]
		public void SerialRobotRatesToolAndPayload()
		{
			Robot rb = Calculate("1600-8-1.45.rbt", 2, -1, true);
			Assert.False(rb.Palletizer());
			Assert.Equal(0, rb.GetCOG()[0]);
			Assert.Equal(70, rb.GetCOG()[1], 9);
			Assert.All(rb.GetRatings(), r => Assert.InRange(r, 0, 0.75));
			Assert.Equal(7, rb.GetValuesX().Length);
			Assert.Equal(7, rb.GetValuesY().Length);
			Assert.Equal(10, rb.GetRatings().Length);
			Assert.Equal(0.5, rb.GetRatings()[0]);

			rb = Calculate("1600-8-1.45.rbt", 9, -1, false);
			Assert.True(rb.IsError());
			Assert.Contains("Total Handling Weight must be less than 10 kg.", rb.GetErrorText());
		}

		[Fact]
		public void SerialRobotWristDownGivesOffsetCurve()
		{
			Robot rb = Calculate("1600-8-1.45.rbt", 2, 10, true);
			Assert.Equal(41, rb.GetValuesX().Length);
			Assert.True(rb.GetValuesX()[0] > 0);
			Assert.Equal(10, rb.GetRatings().Length);
			// 4 kg on the 1600ID: axis 2b's torque over its tilted limit, T2b_max less the arm's own torque
			rb = Calculate("1600ID-4-1.50.rbt", 1, 10, true);
			Assert.Equal(0.7 * Math.Sin(79 * Math.PI / 180) * 9.81 * 4 / (576.00359317589 - 410.649749669923), rb.GetRatings()[9], 6);
		}

		[Fact]
		public void NegativePhi2bGivesCurve()
		{
			// 021 stores T2b_max and wrist_T2b_tilt negative too; a light load passes.
			Robot rb = Calculate("1410-5-1.45.rbt", 1, -1, true);
			Assert.True(rb.GetValuesY()[0] > 0);
			rb = Calculate("1410-5-1.45.rbt", 1, 10, true);
			Assert.True(rb.GetValuesX()[0] > 0);
			// 007 has phi2b < 0; it warns only that no upper arm load is given.
			rb = Calculate("6700-300-2.70.rbt", 50, -1, false);
			Assert.False(rb.IsError());
			Assert.True(rb.GetValuesY()[0] > 0);
			rb = Calculate("6700-300-2.70.rbt", 50, 10, false);
			Assert.DoesNotContain(rb.GetValuesX(), double.IsNaN);
			Assert.True(rb.GetValuesX()[0] > 0);
		}

		[Fact]
		public void PalletizerRatesLoad()
		{
			Robot rb = Calculate("660-250-3.15.rbt", 50, -1, true);
			Assert.True(rb.Palletizer());
			Assert.Equal(1001, rb.GetValuesX().Length);
			Assert.Equal(53.0 / 250, rb.GetRatings()[0], 9);
		}

		[Fact]
		public void CreateDatFileWritesLoadDiagram()
		{
			string file = Path.Combine(Application.StartupPath, "DAT", "LOAD_DIAGRAM_1600_1_45_8.dat");
			if (File.Exists(file))
				File.Delete(file);
			Create("1600-8-1.45.rbt").CreateDatFile();
			try
			{
				string text = File.ReadAllText(file);
				Assert.StartsWith("SEGMENT LOAD_DIAGRAM_1600_1_45_8", text);
				Assert.Contains("ATTRIBUTE T5a_stat" + Environment.NewLine + "\t\t\tINSTANCE 1 11.25329625", text);
				new DatFileType(null).Read(file);
			}
			finally
			{
				File.Delete(file);
			}
		}

		[Fact]
		public void PalletizerSaysDatFileIsNotImplemented()
		{
			Assert.Equal("CreateDatFile not implemented for LOAD_DIAGRAM_660_3_15_250!", BoxText(() => Create("660-250-3.15.rbt").CreateDatFile()));
		}

		[Fact]
		public void ShowTraceShowsTheEventsOfTheCalculation()
		{
			Robot rb = Calculate("1600-8-1.45.rbt", 9, -1, false);
			rb.ShowTrace();
			var trace = Application.OpenForms.OfType<EventLog>().Single();
			Assert.True(trace.Visible);
			Assert.StartsWith("time:", trace.Controls[0].Text);
			Assert.Contains("text:    Start calculation.", trace.Controls[0].Text);
			Assert.Contains("text:    Attention! Total Handling Weight must be less than 10 kg.", trace.Controls[0].Text);
			trace.Dispose();
		}
	}
}
