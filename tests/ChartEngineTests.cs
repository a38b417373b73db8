/*
 * Draws charts off screen with ChartEngine into bitmaps and checks where each series' colour
 * lands, telling series apart by fill colour alone. Draw builds a ChartControl from a chart type,
 * optional option edits and the series, and returns a 300 by 200 picture. Box and Top then find a
 * colour's bounding box or its highest pixel in one column. The tests compare these positions with
 * each other, within a pixel or a few, rather than matching exact pixels. The last test sends a
 * load calculation result through a Reflector into the RobotChart window and then draws that
 * window's bar chart the same way.
 */
using System;
using System.Drawing;
using LORVIRO.Drawing.Chart;
using Xunit;

namespace RobotLoad.Tests
{
	public class ChartEngineTests
	{
		// No legend, so a series colour can only come from the series itself.
		static Bitmap Draw(ChartTypes type, Action<ChartOptions> options, params Serie[] series)
		{
			var chart = new ChartControl();
			chart.ChartType.Type = type;
			chart.ChartOptions.ShowLegends = false;
			// Most tests pass null here, and the null-conditional call then leaves the options as
			// set above.
			options?.Invoke(chart.ChartOptions);
			foreach (var s in series) chart.SourceData.Series.Add(s);
			return new ChartEngine().DrawChart(300, 200, chart);
		}

		static Serie S(Color color, PreferedChartTypes type, float[] y, float[] x = null)
		{
			var s = new Serie(y) { FillColor = color, PreferedChartTypes = type, LineWidth = 1, Name = color.Name };
			// XValues is set only when x is given; only the scatter test passes it.
			if (x != null) s.XValues = x;
			return s;
		}

		/// <summary>
		/// Compares ARGB values, because Color equality also compares the known-colour name, which
		/// a pixel read back never has.
		/// </summary>
		static bool Is(Bitmap b, int x, int y, Color c) => b.GetPixel(x, y).ToArgb() == c.ToArgb();

		static Rectangle Box(Bitmap b, Color c)
		{
			// Starts as an empty box, with l and t at int.MaxValue and r and btm at -1, so any
			// matching pixel moves all four; r still at -1 means the colour was never drawn.
			int l = int.MaxValue, t = int.MaxValue, r = -1, btm = -1;
			for (int x = 0; x < b.Width; x++)
				for (int y = 0; y < b.Height; y++)
					if (Is(b, x, y, c)) { l = Math.Min(l, x); t = Math.Min(t, y); r = Math.Max(r, x); btm = Math.Max(btm, y); }
			Assert.True(r >= 0, c.Name + " not drawn");
			// FromLTRB keeps r and btm as Right and Bottom, so those are the last matching column
			// and row themselves, and the tests read pixels there.
			return Rectangle.FromLTRB(l, t, r, btm);
		}

		static int Top(Bitmap b, int x, Color c)
		{
			// Scans down from row 0; a column without the colour returns b.Height, and the bar
			// test relies on that.
			int y = 0;
			while (y < b.Height && !Is(b, x, y, c)) y++;
			return y;
		}

		[Fact]
		public void LineChartPeaksAtTheMiddleCategory()
		{
			// Values 0, 10, 0 put the maximum in the middle category, so the line climbs from both
			// bottom corners of its box to a peak at the top centre.
			var b = Draw(ChartTypes.Line, null, S(Color.Red, PreferedChartTypes.Line, new float[] { 0, 10, 0 }));
			var r = Box(b, Color.Red);
			Assert.True(r.Height > 100 && r.Width > 100);
			Assert.InRange(Top(b, r.Left + r.Width / 2, Color.Red), r.Top, r.Top + 1);
			Assert.True(Is(b, r.Left, r.Bottom, Color.Red) && Is(b, r.Right, r.Bottom, Color.Red));
			// The top corners and the point under the peak stay clear, which rules out a flat or
			// upside-down line.
			Assert.False(Is(b, r.Left, r.Top, Color.Red) || Is(b, r.Right, r.Top, Color.Red) || Is(b, r.Left + r.Width / 2, r.Bottom, Color.Red));
		}

		[Fact]
		public void BarChartBarsScaleWithTheirValuesAndTheLineSeriesCrossesAtItsValue()
		{
			var b = Draw(ChartTypes.BarChart, null,
				S(Color.Magenta, PreferedChartTypes.Bar, new float[] { 10, 0, 5 }), S(Color.Red, PreferedChartTypes.Line, new float[] { 5, 5, 5 }));
			var bars = Box(b, Color.Magenta);
			// full is the height of the left bar (value 10) and half is the right bar (value 5),
			// both measured from the shared bottom, 3 pixels inside the box edges.
			int full = bars.Bottom - Top(b, bars.Left + 3, Color.Magenta), half = bars.Bottom - Top(b, bars.Right - 3, Color.Magenta);
			Assert.True(full > 100);
			// For 10 against 5, full should be twice half, within four pixels.
			Assert.InRange(full - 2 * half, -4, 4);
			// The middle bar has the value 0, so its column holds no magenta and Top runs to the
			// bitmap height.
			Assert.Equal(b.Height, Top(b, bars.Left + bars.Width / 2, Color.Magenta));
			Assert.InRange(Box(b, Color.Red).Top, bars.Bottom - half - 2, bars.Bottom - half + 2);
		}

		[Fact]
		public void XYScatterLineFollowsXValuesWithinXMaxAndYMaxAndPointsSeriesIsADot()
		{
			// Setting YMax switches off the automatic range of both axes.
			var b = Draw(ChartTypes.XYScatterLine, o => { o.XMax = 10; o.YMax = 10; },
				S(Color.Red, PreferedChartTypes.Line, new float[] { 2, 8 }, new float[] { 2, 8 }),
				S(Color.Magenta, PreferedChartTypes.Points, new float[] { 2 }, new float[] { 8 }));
			// The red line runs from (2,2) to (8,8) and the magenta point sits at (8,2), so the
			// dot should meet the line's right end at the line's bottom.
			var line = Box(b, Color.Red);
			var dot = Box(b, Color.Magenta);
			Assert.True(Is(b, line.Left, line.Bottom, Color.Red) && Is(b, line.Right, line.Top, Color.Red));
			Assert.False(Is(b, line.Left, line.Top, Color.Red) || Is(b, line.Right, line.Bottom, Color.Red));
			Assert.InRange(dot.Left + dot.Width / 2 - line.Right, -2, 2);
			Assert.InRange(dot.Top + dot.Height / 2 - line.Bottom, -2, 2);
			// The line spans 6 of the 10 units of x, so Width * 10 / 6 estimates the whole plot
			// width, which must fall within 150 to 300 pixels.
			Assert.InRange(line.Width * 10 / 6, 150, 300);
		}

		[Fact]
		public void RobotChartPlotsEachReflectedLoadCalcResult()
		{
			using (var window = new RobotLoadPlugIn.RobotChart())
			{
				var reflector = new ReflectorLib.Reflector();
				window.SetReflector(reflector);
				var line = (ChartControl)window.Controls.Find("chartControlLine", false)[0];
				var bar = (ChartControl)window.Controls.Find("chartControlBar", false)[0];
				// An empty wrist-down angle and then 30: each message replaces both series and
				// switches the line chart between XYScatter and XYScatterLine.
				foreach (var deg in new[] { "", "30" })
				{
					reflector.ReflectMsg("MSGTYPE_LOADCALCRESULT", "<res><cog x='100' y='120'/><j56 j5='1' j6='1'/><serie><val x='0' y='300'/><val x='200' y='0'/></serie>"
						+ "<rating THW='0.5' CoGZ='0.1' CoGL='0.2' Jz='0.3' Jxy='0.4' T6='1.2' T5='0.6' T4='0.7' T3='0.8' T2='0.9'/>"
						+ "<wristdown deg='" + deg + "'/><palletizer pz='False'/><message res='OK' msg=''/></res>");
					Assert.Equal(deg == "" ? ChartTypes.XYScatter : ChartTypes.XYScatterLine, line.ChartType.Type);
					Assert.Equal(2, line.SourceData.Series.Count);
				}
				Assert.Equal("Load Diagram Wrist Down", line.ChartOptions.ChartTitle);
				Assert.Equal(new float[] { 0, 200 }, line.SourceData.Series[0].XValues);
				// Drawn, only the 120 % bar (T6, the sixth) rises above the 100 % limit line.
				bar.ChartOptions.ShowLegends = false;
				var b = new ChartEngine().DrawChart(500, 180, bar);
				var limit = Box(b, Color.RosyBrown);
				// The column at five ninths of the limit line must be dark blue two rows above it,
				// and the column at four ninths must stay clear.
				Assert.True(Is(b, limit.Left + limit.Width * 5 / 9, limit.Top - 2, Color.DarkBlue));
				Assert.False(Is(b, limit.Left + limit.Width * 4 / 9, limit.Top - 2, Color.DarkBlue));
			}
		}
	}
}
