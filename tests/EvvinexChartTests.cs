using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EllaNex.EvvinexCharts;
using Xunit;

namespace RobotLoad.Tests
{
	// x 0/150/300 over a 375x300 control: the plot runs from pixel 60 to 360, x = 60 + value, and
	// its bottom (the value 0) is row 265. y 0/100/50: the middle point is the top of the plot and
	// the last one lies half way down.
	public class EvvinexChartTests
	{
		static readonly double[] X = { 0, 150, 300 }, Y = { 0, 100, 50 };

		class ClickDiagram : LoadDiagramChart
		{
			public void Click(int x, int y, int upX, int upY)
			{
				OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
				OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, upX, upY, 0));
			}
		}

		static Bitmap Paint(Control c)
		{
			c.Size = new Size(375, 300);
			var b = new Bitmap(375, 300);
			c.DrawToBitmap(b, new Rectangle(0, 0, 375, 300));
			return b;
		}

		static int[] Rows(Bitmap b, int x, Color c) =>
			Enumerable.Range(0, b.Height).Where(y => b.GetPixel(x, y).ToArgb() == c.ToArgb()).ToArray();

		// Rows of the series colour in the columns of the three points: first at the bottom, the
		// last half way between the first and the top one.
		static void AssertPeakThenHalf(int bottom, int top, int half)
		{
			Assert.InRange(bottom, 263, 267);
			Assert.True(top < 150, "top " + top);
			Assert.InRange(half, (bottom + top) / 2 - 2, (bottom + top) / 2 + 2);
		}

		[Fact]
		public void LineChartsDrawTheirSeriesWhereTheDataSays()
		{
			var line = new LineChart();
			line.SetXValues(X);
			line.AddSeries("a", Color.Blue, 1f, false, false, TickMark.none, Y);
			var diagram = new LoadDiagramChart();
			diagram.SetXValues(X);
			diagram.AddSeries("a", Color.Blue, 1f, false, false, TickMark.none, Y);
			diagram.SetCogValues(150, 50);
			foreach (var b in new[] { Paint(line), Paint(diagram) })
				AssertPeakThenHalf(Rows(b, 60, Color.Blue).Max(), Rows(b, 210, Color.Blue).Min(), (int)Rows(b, 360, Color.Blue).Average());
			var d = Paint(diagram);
			int cog = (Rows(d, 60, Color.Blue).Max() + Rows(d, 210, Color.Blue).Min()) / 2;
			Assert.Equal(Color.Red.ToArgb(), d.GetPixel(210, cog).ToArgb());
		}

		[Fact]
		public void ScatterAndBarChartsDrawTheirSeriesWhereTheDataSays()
		{
			var scatter = new ScatterChart();
			scatter.SetXValues(X);
			scatter.AddSeries("s", Color.Blue, 1f, TickMark.Square, Y);
			var s = Paint(scatter);
			AssertPeakThenHalf((int)Rows(s, 60, Color.Blue).Average(), (int)Rows(s, 210, Color.Blue).Average(), (int)Rows(s, 360, Color.Blue).Average());

			// Three slots of 100 pixels; each bar stands on the zero line, its height in proportion.
			var bar = new VerticalBarChart();
			bar.SetXValues(new double[] { 0, 1, 2 });
			bar.X_Categories = new[] { "A", "B", "C" };
			bar.AddSeries("r", Color.Blue, Y);
			var v = Paint(bar);
			Assert.Empty(Rows(v, 110, Color.Blue));
			int full = 265 - Rows(v, 210, Color.Blue).Min();
			Assert.InRange(265 - Rows(v, 310, Color.Blue).Min(), full / 2 - 2, full / 2 + 2);
		}

		[Fact]
		public void ClickOnTheLoadDiagramLabelsTheNearestPointInChartUnits()
		{
			var diagram = new ClickDiagram { DrawClicks = true };
			diagram.SetXValues(X);
			diagram.AddSeries("a", Color.Blue, 1f, false, false, TickMark.none, Y);
			int top = Rows(Paint(diagram), 210, Color.Blue).Min();
			Func<int> label = () => { var b = Paint(diagram); return Enumerable.Range(250, 60).Sum(x => Rows(b, x, Color.Blue).Count(y => y > 225 && y < 250)); };
			Assert.Equal(0, label());

			diagram.Click(215, top + 10, 250, 230);
			var graph = typeof(LoadDiagramChart).GetField("line", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(diagram);
			Assert.Equal(new double[] { 150, 100 }, (double[])graph.GetType().GetField("PointClicked", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(graph));
			Assert.True(label() > 20, "no label where the mouse was released");
		}

		[Fact]
		public void OneControlShowsTheCalculatedCogAndRatings()
		{
			var one = new RobotLoadPlugIn.OneControl();
			one.OnReflectMsg("MSGTYPE_LOADCALCRESULT", "<res><cog x='150' y='50'/><j56 j5='0' j6='0'/><serie><val x='0' y='0'/><val x='150' y='100'/>"
				+ "<val x='300' y='50'/></serie><rating THW='1' CoGZ='0.5' CoGL='0.25' Jz='0.25' Jxy='0.25' T6='0.25' T5='0.25' T4='0.25' T3='0.25' T2='0.25'/></res>");
			Func<string, Bitmap> chart = n => Paint((Control)typeof(RobotLoadPlugIn.OneControl).GetField(n, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(one));
			var d = chart("lineChart1");
			Assert.Contains(Color.Red.ToArgb(), Enumerable.Range(150, 120).Select(y => d.GetPixel(210, y).ToArgb()));
			// Ten slots of 30 pixels: THW twice as tall as CoGZ, four times CoGL.
			var v = chart("verticalBarChart1");
			int thw = 265 - Rows(v, 75, Color.Blue).Min(), cogz = 265 - Rows(v, 105, Color.Blue).Min(), cogl = 265 - Rows(v, 135, Color.Blue).Min();
			Assert.InRange(cogz * 2, thw - 3, thw + 3);
			Assert.InRange(cogl * 4, thw - 5, thw + 5);

			// A click on the second of two load cases, then on its second load, shows theirs; the first keeps its name.
			var reflector = new ReflectorLib.Reflector();
			one.SetReflector(reflector);
			one.Show();
			reflector.ReflectMsg("MSGTYPE_LOAD", System.IO.File.ReadAllText(System.IO.Path.Combine(OutFolder.Path, "..", "example", "example.rws"))
				.Replace("part 25 kg\" wristdown=\"\"", "part 25 kg\" wristdown=\"20\""));
			Func<string, Control> field = n => (Control)typeof(RobotLoadPlugIn.OneControl).GetField(n, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(one);
			var tree = (TreeView)field("treeViewWorkspace");
			Action<TreeNode> click = n => typeof(RobotLoadPlugIn.OneControl).GetMethod("treeViewWorkspace_MouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(one, new object[] { tree, new MouseEventArgs(MouseButtons.Left, 1, n.Bounds.X + 2, n.Bounds.Y + 2, 0) });
			var second = tree.Nodes[0].Nodes[0].Nodes[2];
			click(second);
			Assert.Equal("Gripper with part 25 kg", field("textBoxLoadCaseName").Text);
			click(second.Nodes[1]);
			Assert.Equal(("Part", "21"), (field("textBoxLoadName").Text, field("textBoxMass").Text));
			var xml = (System.Xml.XmlDocument)typeof(RobotLoadPlugIn.OneControl).GetField("_XmlDocument", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(one);
			Assert.Equal("Gripper 4 kg", xml.SelectSingleNode("//loadcase/@name").Value);
			// showing a locked load case after an unlocked one keeps its lock
			Assert.Equal("20", xml.SelectSingleNode("//loadcase[2]/@wristdown").Value);
			// the batch run's selection by tree path
			reflector.ReflectMsg("MSGTYPE_TREEVIEW_SELECT", "0,0,1");
			Assert.Equal("Gripper 4 kg", field("textBoxLoadCaseName").Text);

			// a file with a type that cannot be created ends in the error box; the robot stays
			((OpenFileDialog)typeof(RobotLoadPlugIn.OneControl).GetField("openFileDialog", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(one)).FileName
				= System.IO.Path.Combine(OutFolder.Path, "RobotInterface.dll");
			Assert.StartsWith("Cannot open file RobotInterface.dll", RobotCalcTests.BoxText(() => typeof(RobotLoadPlugIn.OneControl)
				.GetMethod("buttonRobotBrowse_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(one, new object[] { null, EventArgs.Empty }), "Open", "OK"));
			Assert.Equal("SELVATEC1600-10/1.2", xml.SelectSingleNode("//robot/@name").Value);
			one.Dispose();
		}
	}
}
