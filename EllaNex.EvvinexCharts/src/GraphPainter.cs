using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace EllaNex.EvvinexCharts {
	/// <summary>
	/// The painting that LoadDiagramGraph, TwoDLineGraph, TwoDScatterPlot and VerticalBarGraph
	/// share. Each Paint makes one for its Graphics: it fills the background, lays out the titles,
	/// draws the axis labels (Y rotated), axes with a 5-pixel tick every 20 pixels, grid lines
	/// there and values at every n-th tick, maps data to pixels and labels the clicked point.
	/// Axis lines, ticks, grid and labels are in the axes colour; labels in the subtitle font.
	/// </summary>
	internal class GraphPainter {
		//Half sizes of the tick marks by TickMark, as the line graphs' legends draw them
		private static readonly float[] LegendTickSizes = {2.5F, 3F, 3F, 3.5F, 2.25F, 3F, 4F, 4F, 0F};

		private Graphics g;
		private Font font;
		private SolidBrush axesBrush;
		private Pen gridPen;
		private StringFormat centredFormat, rightFormat;
		private double MinX, MinY, SX, X0, Y0;

		internal readonly Pen AxesPen;
		internal Rectangle Bounds;
		internal Point GraphOrigin, GraphExtent, AxesOrigin;
		internal double SY;


		/// <summary>
		/// Fills the visible clip bounds (Bounds, in whole pixels) with the background colour.
		/// </summary>
		internal GraphPainter(Graphics g, Color back, Font font, Color axes) {
			this.g = g;
			this.font = font;
			RectangleF r = g.VisibleClipBounds;
			Bounds = Rectangle.FromLTRB((int)r.Left, (int)r.Top, (int)r.Right, (int)r.Bottom);
			g.FillRectangle(new SolidBrush(back), r);
			axesBrush = new SolidBrush(axes);
			AxesPen = new Pen(axes);
			gridPen = new Pen(axes);
			gridPen.DashStyle = DashStyle.Dot;
			centredFormat = new StringFormat(StringFormatFlags.NoWrap);
			centredFormat.Alignment = StringAlignment.Center;
			centredFormat.LineAlignment = StringAlignment.Center;
			rightFormat = new StringFormat(centredFormat);
			rightFormat.Alignment = StringAlignment.Far;
		}


		//Draw a title line across the bounds from top, one font height high; returns its rectangle
		internal RectangleF Title(float top, string text, Font f, Color color, StringFormat format) {
			RectangleF r = new RectangleF(Bounds.Left, top, Bounds.Width, f.GetHeight(g));
			g.DrawString(text, f, new SolidBrush(color), r, format);
			return r;
		}


		//Set the plot area below the titles (60 px left, 35 px below, 15 px right) and draw the axis labels
		internal void Frame(float titlesBottom, string xLabel, string yLabel) {
			GraphOrigin = new Point(Bounds.Left + 60, Bounds.Bottom - 35);
			GraphExtent = new Point(Bounds.Right - 15, (int)titlesBottom + 10);
			Label(xLabel, (GraphOrigin.X + GraphExtent.X) / 2F, Bounds.Bottom - 9F);
			GraphicsState gs = g.Save();
			g.TranslateTransform(Bounds.Left + 9F, (GraphOrigin.Y + GraphExtent.Y) / 2F);
			g.RotateTransform(-90F);
			Label(yLabel, 0F, 0F);
			g.Restore(gs);
		}


		//Draw text centred on (x, y) in the axes colour
		internal void Label(string text, float x, float y) {
			g.DrawString(text, font, axesBrush, x, y, centredFormat);
		}


		/// <summary>
		/// Maps the draw range onto the plot area and returns where the axes cross: at zero, or
		/// the nearest end of the range; the plot's origin when there is no data.
		/// </summary>
		internal Point Scale(bool data, double minX, double maxX, double minY, double maxY) {
			MinX = minX;
			MinY = minY;
			SX = maxX > minX ? (GraphExtent.X - GraphOrigin.X) / (maxX - minX) : 0;
			SY = maxY > minY ? (GraphOrigin.Y - GraphExtent.Y) / (maxY - minY) : 0;
			X0 = Math.Min(Math.Max(0, minX), maxX);
			Y0 = Math.Min(Math.Max(0, minY), maxY);
			AxesOrigin = data ? new Point((int)Math.Round(PX(X0)), (int)Math.Round(PY(Y0))) : GraphOrigin;
			return AxesOrigin;
		}

		internal float PX(double v) {
			return (float)((v - MinX) * SX + GraphOrigin.X);
		}

		internal float PY(double v) {
			return (float)(GraphOrigin.Y - (v - MinY) * SY);
		}


		//Both axes with their ticks, grid lines and a value at every third tick
		internal void XYAxes(bool grid, bool data) {
			for (int t = AxesOrigin.X - (AxesOrigin.X - GraphOrigin.X) / 20 * 20; t <= GraphExtent.X; t += 20) {
				if (grid) g.DrawLine(gridPen, t, GraphOrigin.Y, t, GraphExtent.Y);
				g.DrawLine(AxesPen, t, AxesOrigin.Y, t, AxesOrigin.Y + 5);
				if (data && (t - AxesOrigin.X) / 20 % 3 == 0)
					Label((X0 + (t - AxesOrigin.X) / SX).ToString("G4"), t, GraphOrigin.Y + 12F);
			}
			YTicks(grid, data, 3);
			DrawAxes();
		}


		//Ticks and grid lines on the value axis, a value at every n-th tick
		internal void YTicks(bool grid, bool data, int every) {
			for (int t = AxesOrigin.Y + (GraphOrigin.Y - AxesOrigin.Y) / 20 * 20; t >= GraphExtent.Y; t -= 20) {
				if (grid) g.DrawLine(gridPen, GraphOrigin.X, t, GraphExtent.X, t);
				g.DrawLine(AxesPen, AxesOrigin.X - 5, t, AxesOrigin.X, t);
				if (data && (AxesOrigin.Y - t) / 20 % every == 0)
					g.DrawString((Y0 + (AxesOrigin.Y - t) / SY).ToString("G4"), font, axesBrush, GraphOrigin.X - 7F, t, rightFormat);
			}
		}


		internal void DrawAxes() {
			g.DrawLine(AxesPen, GraphOrigin.X, AxesOrigin.Y, GraphExtent.X, AxesOrigin.Y);
			g.DrawLine(AxesPen, AxesOrigin.X, GraphOrigin.Y, AxesOrigin.X, GraphExtent.Y);
		}


		/// <summary>
		/// Draws each series over the x values: a LineSeries as lines or a spline, with tick marks
		/// of the legend's sizes when DrawPoints; any other series as tick marks 8 pixels across
		/// (the thickness is the pen width). A series of another length goes to mismatch instead.
		/// </summary>
		internal void Series(ArrayList xPoints, ArrayList series, Action<string> mismatch) {
			foreach (BaseSeries s in series) {
				if (s.Data.Count != xPoints.Count) {
					mismatch(s.Name);
					continue;
				}
				PointF[] pts = new PointF[s.Data.Count];
				for (int i=0;i<pts.Length;i++)
					pts[i] = new PointF(PX((double)xPoints[i]), PY((double)s.Data[i]));
				LineSeries ls = s as LineSeries;
				if (ls != null) {
					Pen p = new Pen(ls.Color, ls.Thickness);
					if (ls.DrawSpline) g.DrawCurve(p, pts);
					else g.DrawLines(p, pts);
				}
				if (ls == null || ls.DrawPoints)
					foreach (PointF pt in pts) Tick(s.Tick, s.Color, s.Thickness, pt.X, pt.Y, ls == null ? 4F : LegendTickSizes[(int)s.Tick]);
			}
		}


		//Draw one data point in a tick style, half size s
		private void Tick(TickMark tick, Color color, float width, float x, float y, float s) {
			SolidBrush b = new SolidBrush(color);
			Pen p = new Pen(color, width);
			switch (tick) {
				case TickMark.Dot:
					g.FillEllipse(b, x - s, y - s, 2F * s, 2F * s);
					break;
				case TickMark.Plus:
					g.DrawLine(p, x, y - s, x, y + s);
					g.DrawLine(p, x - s, y, x + s, y);
					break;
				case TickMark.Cross:
					g.DrawLine(p, x - s, y - s, x + s, y + s);
					g.DrawLine(p, x + s, y - s, x - s, y + s);
					break;
				case TickMark.Triangle:
					g.FillPolygon(b, new PointF[] {new PointF(x, y - s), new PointF(x - s, y + s), new PointF(x + s, y + s)});
					break;
				case TickMark.Square:
					g.FillRectangle(b, x - s, y - s, 2F * s, 2F * s);
					break;
				case TickMark.Caret:
					g.DrawLine(p, x - s, y - s, x, y);
					g.DrawLine(p, x, y, x + s, y - s);
					break;
				case TickMark.Bowtie:
					g.FillPolygon(b, new PointF[] {new PointF(x, y - s), new PointF(x - s, y), new PointF(x + s, y), new PointF(x, y + s)});
					break;
				case TickMark.Diamond:
					g.FillPolygon(b, new PointF[] {new PointF(x, y - s), new PointF(x - s, y), new PointF(x, y + s), new PointF(x + s, y)});
					break;
			}
		}


		//Ring the clicked point and write its values where the mouse was released
		internal void Clicked(Color color, double[] coords, double[] value, Point at) {
			g.DrawEllipse(new Pen(color), (float)coords[0] - 4F, (float)coords[1] - 4F, 8F, 8F);
			g.DrawString("(" + value[0].ToString("G4") + ", " + value[1].ToString("G4") + ")", font, new SolidBrush(color), at);
		}
	}
}
