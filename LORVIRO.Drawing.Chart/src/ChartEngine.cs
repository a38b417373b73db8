/*
 * Draws a chart into a new bitmap in one pass. It first moves the layout edges inward for the
 * title, time, axis titles, tick labels and legend, then builds the plot rectangle and two
 * value-to-pixel mappings from the Y and X ranges. Grid, labels and axes are drawn before the
 * series, which are clipped to the plot. Range gives each axis as {min, max, tick}, and Label
 * formats every numeric tick label, so the widths measured for the layout match the text that is
 * drawn.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace LORVIRO.Drawing.Chart
{
	/// <summary>
	/// Renders a ChartControl's chart into a bitmap from its type, options and source data:
	/// background, title, axes with labels and grid, the series and the legend.
	/// </summary>
	public class ChartEngine
	{
		private const float Margin = 6;

		public Bitmap DrawChart(int width, int height, ChartControl chart)
		{
			ChartOptions o = chart.ChartOptions;
			SourceData data = chart.SourceData;
			ChartTypes type = chart.ChartType.Type;
			bool xy = type == ChartTypes.XYScatter || type == ChartTypes.XYScatterLine;
			// A zero or negative size would make the Bitmap constructor throw, so each side is at
			// least one pixel; the layout still uses the requested width and height.
			Bitmap bmp = new Bitmap(Math.Max(width, 1), Math.Max(height, 1));
			using(Graphics g = Graphics.FromImage(bmp))
			using(Brush text = new SolidBrush(Color.Black))
			using(Pen axis = new Pen(Color.Black))
			using(Pen grid = new Pen(o.GridColor))
			{
				g.Clear(o.ChartAreaSecondColor);
				grid.DashStyle = o.GridLineStyle;
				float lh = g.MeasureString("0", o.GridFont).Height;
				// The edges start one Margin inside the image and each element takes its space
				// from them, so every reservation must be made before the plot rectangle is built.
				float top = Margin, left = Margin, right = width - Margin, bottom = height - Margin;
				if(o.ChartTitle != "")
				{
					SizeF ts = g.MeasureString(o.ChartTitle, o.TitleFont);
					using(Brush b = new SolidBrush(o.TitleColor))
						g.DrawString(o.ChartTitle, o.TitleFont, b, (width - ts.Width) / 2, top);
					top += ts.Height;
				}
				if(o.ShowTime)
				{
					string time = DateTime.Now.ToString();
					bottom -= lh;
					g.DrawString(time, o.GridFont, text, right - g.MeasureString(time, o.GridFont).Width, bottom);
				}
				if(o.CategoryX != "")
					bottom -= lh;
				if(o.ShowXAxis)
					bottom -= lh;
				if(o.CategoryY != "")
					left += lh;
				// Half a line of headroom keeps the top tick label, which is centred on its grid
				// line, from being cut off at the top edge.
				top += lh / 2;

				// The X range matters only for XY charts; category charts place values by index.
				float[] yr = Range(data, false, o.YMaxAuto, o.YMin, o.YMax, o.YTickSizeAuto, o.YTickSize);
				float[] xr = Range(data, true, o.XMaxAuto, o.XMin, o.XMax, o.XTickSizeAuto, o.XTickSize);
				// With the range {0, 40, 10}, ny is 4, which gives five horizontal lines at 0, 10,
				// 20, 30 and 40; rounding absorbs float error in the division.
				int ny = (int)Math.Round((yr[1] - yr[0]) / yr[2]), nx = (int)Math.Round((xr[1] - xr[0]) / xr[2]);
				if(o.ShowYAxis)
				{
					float lw = 0;
					// The widest tick label sets the left margin, so the right-aligned labels end
					// at the Y axis.
					for(int i = 0; i <= ny; i++)
						lw = Math.Max(lw, g.MeasureString(Label(yr[0] + i * yr[2]), o.GridFont).Width);
					left += lw;
				}
				float legendWidth = 0;
				if(o.ShowLegends)
					foreach(Serie s in data.Series)
						legendWidth = Math.Max(legendWidth, lh + g.MeasureString(s.Name, o.GridFont).Width);
				if(legendWidth > 0)
					right -= legendWidth + Margin;

				RectangleF plot = new RectangleF(left, top, right - left, bottom - top);
				string[] cats = data.xAxisTitles.Values ?? new string[0];
				int n = cats.Length;
				foreach(Serie s in data.Series)
					n = Math.Max(n, s.Values.Length);
				// Category charts split the width into n equal slots, one per category or per
				// value of the longest series; Math.Max keeps the divisor at least one when there
				// are no categories or values.
				float slot = plot.Width / Math.Max(n, 1);
				// Y puts yr[0] on the bottom edge and yr[1] on the top edge; X puts xr[0] on the
				// left edge and xr[1] on the right edge.
				Func<float, float> Y = v => plot.Bottom - (v - yr[0]) / (yr[1] - yr[0]) * plot.Height;
				Func<float, float> X = v => plot.Left + (v - xr[0]) / (xr[1] - xr[0]) * plot.Width;

				using(Brush b = new SolidBrush(o.PlotAreaSecondColor))
					g.FillRectangle(b, plot);
				for(int i = 0; i <= ny; i++)
				{
					float v = yr[0] + i * yr[2], y = Y(v);
					if(o.ShowHGridLines)
						g.DrawLine(grid, plot.Left, y, plot.Right, y);
					if(o.ShowYAxis)
						g.DrawString(Label(v), o.GridFont, text, plot.Left - g.MeasureString(Label(v), o.GridFont).Width, y - lh / 2);
				}
				for(int i = 0; i <= (xy ? nx : n); i++)
				{
					float x = xy ? X(xr[0] + i * xr[2]) : plot.Left + i * slot;
					if(o.ShowVGridLines)
						g.DrawLine(grid, x, plot.Top, x, plot.Bottom);
					// Category labels are centred in their slot. The loop runs to n so that the
					// last vertical grid line closes the final slot, and indexes past the category
					// list get an empty label.
					string label = xy ? Label(xr[0] + i * xr[2]) : i < cats.Length ? cats[i] : "";
					if(o.ShowXAxis)
						g.DrawString(label, o.GridFont, text, (xy ? x : x + slot / 2) - g.MeasureString(label, o.GridFont).Width / 2, plot.Bottom);
				}
				if(o.ShowYAxis)
					g.DrawLine(axis, plot.Left, plot.Top, plot.Left, plot.Bottom);
				if(o.ShowXAxis)
					g.DrawLine(axis, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
				if(o.CategoryX != "")
					g.DrawString(o.CategoryX, o.GridFont, text, plot.Left + (plot.Width - g.MeasureString(o.CategoryX, o.GridFont).Width) / 2, plot.Bottom + (o.ShowXAxis ? lh : 0));
				if(o.CategoryY != "")
				{
					GraphicsState state = g.Save();
					// After the -90 degree rotation the text runs upward from the origin, so the
					// origin sits half the text width below the plot's vertical centre, which
					// centres the title.
					g.TranslateTransform(Margin, plot.Top + (plot.Height + g.MeasureString(o.CategoryY, o.GridFont).Width) / 2);
					g.RotateTransform(-90);
					g.DrawString(o.CategoryY, o.GridFont, text, 0, 0);
					g.Restore(state);
				}

				// In a bar chart the series that prefer bars stand side by side in each category.
				int bars = 0, bar = 0;
				foreach(Serie s in data.Series)
					if(type == ChartTypes.BarChart && s.PreferedChartTypes == PreferedChartTypes.Bar)
						bars++;
				// Bars grow from the zero line, or from the nearest end of the Y range when zero
				// lies outside it: with the range {20, 60}, bars start at 20, the bottom edge.
				float zero = Y(Math.Max(yr[0], Math.Min(yr[1], 0)));
				g.SetClip(plot);
				float ly = plot.Top;
				foreach(Serie s in data.Series)
				{
					PointF[] pts = new PointF[s.Values.Length];
					for(int i = 0; i < pts.Length; i++)
						pts[i] = new PointF(xy ? X(s.XValues[i]) : plot.Left + (i + 0.5f) * slot, Y(s.Values[i]));
					using(Brush fill = new SolidBrush(s.FillColor))
					using(Pen pen = new Pen(s.FillColor, s.LineWidth))
					using(Pen border = new Pen(s.BorderColor))
					{
						pen.DashStyle = s.LineStyle;
						if(type == ChartTypes.BarChart && s.PreferedChartTypes == PreferedChartTypes.Bar)
						{
							// Bar series share 80% of a slot, leaving 10% on each side: with a
							// 50-pixel slot and two bar series, each bar is 20 pixels wide, the
							// first starting 5 pixels into the slot and the second 25.
							float w = slot * 0.8f / bars;
							for(int i = 0; i < pts.Length; i++)
							{
								// The top is the higher of the value and zero on screen, so
								// negative values hang below the zero line with a positive height.
								RectangleF r = new RectangleF(plot.Left + i * slot + slot * 0.1f + bar * w, Math.Min(pts[i].Y, zero), w, Math.Abs(pts[i].Y - zero));
								g.FillRectangle(fill, r);
								g.DrawRectangle(border, r.X, r.Y, r.Width, r.Height);
							}
							bar++;
						}
						else if(type == ChartTypes.XYScatter || s.PreferedChartTypes == PreferedChartTypes.Points)
						{
							// The dot diameter is the line width, but at least 5 pixels.
							float d = Math.Max(s.LineWidth, 5);
							foreach(PointF p in pts)
								g.FillEllipse(fill, p.X - d / 2, p.Y - d / 2, d, d);
						}
						else if(pts.Length > 1)
							g.DrawLines(pen, pts);
						if(legendWidth > 0)
						{
							// The legend lies to the right of the plot, so the clip is lifted
							// while it is drawn and set again for the next series; ly steps down
							// one line per series.
							g.ResetClip();
							g.FillRectangle(fill, plot.Right + Margin, ly + 2, lh - 4, lh - 4);
							g.DrawString(s.Name, o.GridFont, text, plot.Right + Margin + lh, ly);
							ly += lh;
							g.SetClip(plot);
						}
					}
				}
			}
			return bmp;
		}

		/// <summary>
		/// Returns {min, max, tick}. Automatic: the series' extremes (which include zero) widened to
		/// whole ticks. Otherwise min and max as the options give them.
		/// </summary>
		private static float[] Range(SourceData data, bool x, bool auto, float min, float max, bool tickAuto, float tick)
		{
			if(auto)
			{
				min = 0;
				max = 0;
				foreach(Serie s in data.Series)
				{
					min = Math.Min(min, x ? s.MinXValue : s.MinValue);
					max = Math.Max(max, x ? s.MaxXValue : s.MaxValue);
				}
			}
			// An empty or inverted range is widened to one unit, so the span is positive for the
			// pixel mappings and for the automatic tick.
			if(max <= min)
				max = min + 1;
			if(tickAuto)
			{
				// The tick is 1, 2, 5 or 10 times a power of ten, near a fifth of the span: for 0
				// to 37, raw is 7.4 and f is 7.4, so the tick is 10 and the range becomes {0, 40,
				// 10}; for 0 to 230, f is 4.6 and the tick is 50, giving {0, 250, 50}.
				double raw = (max - min) / 5.0, mag = Math.Pow(10, Math.Floor(Math.Log10(raw))), f = raw / mag;
				tick = (float)((f < 1.5 ? 1 : f < 3 ? 2 : f < 7 ? 5 : 10) * mag);
			}
			if(auto)
			{
				// Only automatic ranges snap outward to whole ticks; fixed ones keep the given min
				// and max even when the tick does not divide them.
				min = (float)Math.Floor(min / tick) * tick;
				max = (float)Math.Ceiling(max / tick) * tick;
			}
			return new float[]{min, max, tick};
		}

		private static string Label(float v)
		{
			// Shows up to three decimals with no trailing zeros: 12 gives "12", 0.25 gives "0.25"
			// and 1.23456 gives "1.235".
			return ((double)v).ToString("0.###");
		}
	}
}
