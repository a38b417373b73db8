/*
 * Keeps the data and styling of a vertical bar chart and draws it with GDI+ onto a Graphics
 * supplied by the caller. SetXValues sets how many slots the x axis has and fills in missing
 * category labels. AddSeries stores each series as a list of boxed doubles and rescans every
 * series to refresh MinYDraw and MaxYDraw. Paint asks a GraphPainter to lay out titles and frame,
 * builds a value scale that always includes zero, and draws one group of side-by-side bars per
 * slot. It then calls PaintLegend, which places a rounded legend box using the plot corners Paint
 * has just stored in GraphOrigin and GraphExtent. A series whose length differs from the x count
 * gets a red message instead of bars.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace EllaNex.EvvinexCharts
{
	#region VerticalBarGraph
	internal class VerticalBarGraph
	{
		#region Fields
		/// <summary>
		/// X values as boxed doubles. Paint uses only their Count, which sets how many equal slots
		/// the plot width is divided into.
		/// </summary>
		private ArrayList XPoints;
		/// <summary>
		/// BarSeries objects in the order they were added. That order sets each series' place
		/// inside a slot and its row in the legend.
		/// </summary>
		private ArrayList YSeries;
		/// <summary>
		/// Category label strings, matched to slots by index. Paint prints an empty label past the
		/// end of this list and ignores entries beyond the x count.
		/// </summary>
		private ArrayList CatXPoints;
		/// <summary>
		/// Pixel edges of the painter's bounds, stored again at the start of every Paint call.
		/// </summary>
		private int XMin;
		private int XMax;
		private int YMin;
		private int YMax;
		/// <summary>
		/// Bottom-left corner of the plot area in pixels. Y grows downward, so GraphOrigin.Y is
		/// larger than GraphExtent.Y and their difference is the plot height.
		/// </summary>
		private Point GraphOrigin;
		/// <summary>
		/// Top-right corner of the plot area. GraphExtent.X - GraphOrigin.X is the width that both
		/// the bar slots and the legend fit tests use.
		/// </summary>
		private Point GraphExtent;
		/// <summary>
		/// Pixel point where value zero meets the value axis. Every bar starts at AxesOrigin.Y and
		/// grows up for positive values or down for negative ones.
		/// </summary>
		private Point AxesOrigin;
		private Color BackGround;
		private Color AxesColor;
		private Color TitColor;
		private Color SubTitColor;
		private string GraphTitle;
		private string GraphSubTitle;
		private string GraphXAxisLabel;
		private string GraphYAxisLabel;
		/// <summary>
		/// Read by Paint for the chart title. PaintLegend declares a local font with this same
		/// name, so the legend title never uses this one.
		/// </summary>
		private Font TitFont;
		private Font SubTitFont;
		private StringFormat TitFormat;
		private StringFormat SubTitFormat;
		/// <summary>
		/// Rectangles returned by p.Title in Paint. The subtitle is stacked at the title's bottom
		/// and the frame starts at the subtitle's bottom.
		/// </summary>
		private RectangleF TitRectangle;
		private RectangleF SubTitRectangle;
		/// <summary>
		/// Written by SetXValues, and only while AutoScale is true.
		/// </summary>
		private double MinXDraw;
		private double MaxXDraw;
		/// <summary>
		/// Smallest and largest value over all series, recomputed by AddSeries. Both stay 0 until
		/// the first AddSeries, and Paint widens this range to include zero before scaling.
		/// </summary>
		private double MinYDraw;
		private double MaxYDraw;
		/// <summary>
		/// Set true in the constructor. It controls whether SetXValues rescans the x range.
		/// </summary>
		private bool AutoScale;
		private bool ShowLegend;
		private bool Grid;
		/// <summary>
		/// Selects the branch of PaintLegend that positions the box. The constructor sets NE.
		/// </summary>
		private LegendPosition LP;
		/// <summary>
		/// Legend box width in pixels. The box height comes from the series count at 12 px per row.
		/// </summary>
		private float LegSizeX;
		/// <summary>
		/// Alpha applied to the legend outline, text, backgrounds and series markers alike. 255
		/// keeps all of them opaque.
		/// </summary>
		private byte LegAlpha;
		private Color LegColor;
		#endregion

		#region Constructor
		/// <summary>
		/// Sets up what the other members read: empty x, category and series lists, AutoScale on,
		/// and default colours, texts, fonts and formats.
		/// </summary>
		public VerticalBarGraph()
		{
			XPoints = new ArrayList();
			YSeries = new ArrayList();
			CatXPoints = new ArrayList();
			AutoScale = true;
			BackGround = Color.White;
			AxesColor = TitColor = SubTitColor = Color.Black;
			LegColor = Color.White;
			LegAlpha = 255;
			LegSizeX = 75f;
			LP = LegendPosition.NE;
			GraphTitle = GraphSubTitle = GraphXAxisLabel = GraphYAxisLabel = "";
			// Assigns through the TitleFont property rather than the field, so the setter also
			// builds the 10 px SubTitFont that Paint passes to GraphPainter.
			TitleFont = new Font(FontFamily.GenericSansSerif.Name, 15f, FontStyle.Bold, GraphicsUnit.Pixel);
			TitFormat = new StringFormat(StringFormatFlags.NoWrap);
			TitFormat.Alignment = StringAlignment.Center;
			// Copies the title format at this point. A later TitleFormat assignment replaces only
			// TitFormat, so the subtitle keeps this centred, no-wrap copy.
			SubTitFormat = new StringFormat(TitFormat);
		}
		#endregion

		#region Paint(Graphics g)
		/// <summary>
		/// Draws the chart into the visible clip bounds: background, title and subtitle, axis
		/// labels, the value axis from zero with a 5-pixel tick every 20 pixels (grid lines there
		/// when DrawGrid) and a value at every second tick, then one slot per x value with its
		/// category label, holding a bar per series side by side from the zero line, and the
		/// legend.
		/// </summary>
		public void Paint(Graphics g)
		{
			// The painter receives the background colour, the subtitle font and the axes colour.
			// It supplies the drawable bounds and, after Frame, the plot corners read below.
			GraphPainter p = new GraphPainter(g, BackGround, SubTitFont, AxesColor);
			XMin = p.Bounds.Left; XMax = p.Bounds.Right; YMin = p.Bounds.Top; YMax = p.Bounds.Bottom;
			// The title starts 5 px below the top edge. Each later block is placed at the bottom
			// of the rectangle returned for the block before it.
			TitRectangle = p.Title(YMin + 5, GraphTitle, TitFont, TitColor, TitFormat);
			SubTitRectangle = p.Title(TitRectangle.Bottom, GraphSubTitle, SubTitFont, SubTitColor, SubTitFormat);
			// Frame places the axis labels under the subtitle and fixes the plot area. GraphOrigin
			// and GraphExtent hold valid values only after this call.
			p.Frame(SubTitRectangle.Bottom, GraphXAxisLabel, GraphYAxisLabel);
			GraphOrigin = p.GraphOrigin;
			GraphExtent = p.GraphExtent;

			// Bars stand on zero, so the value range always takes zero in.
			bool data = XPoints.Count > 0 && YSeries.Count > 0;
			// Clamping to zero also absorbs the empty-series sentinels. When every series is
			// empty, MinYDraw is double.MaxValue and MaxYDraw is double.MinValue, and both clamp
			// to 0.
			double lo = Math.Min(0, MinYDraw), hi = Math.Max(0, MaxYDraw);
			// Pixels per data unit. Example: GraphOrigin.Y 250 and GraphExtent.Y 50 give a 200 px
			// height; with data from -10 to 30 that is 200 / 40 = 5. When hi equals lo (no data,
			// or all zeros) the scale is 0 and nothing is divided by zero.
			double sy = p.SY = hi > lo ? (GraphOrigin.Y - GraphExtent.Y) / (hi - lo) : 0;
			// Lifts the zero line by the negative part of the range. With lo -10 and sy 5,
			// AxesOrigin.Y = round(250 - 50) = 200. With no data the zero line falls on the plot
			// bottom.
			AxesOrigin = p.AxesOrigin = data ? new Point(GraphOrigin.X, (int)Math.Round(GraphOrigin.Y + lo * sy)) : GraphOrigin;
			// YTicks runs before the bars, so bar fills cover anything it drew inside their
			// rectangles.
			p.YTicks(Grid, data, 2);
			if (data)
			{
				// Each x value gets an equal share of the plot width. Example: 400 px and 4 x
				// values give 100 px slots.
				float slot = (GraphExtent.X - GraphOrigin.X) / (float)XPoints.Count;
				// Eighty percent of a slot is shared among all series, leaving a 10% margin on
				// each side. With 2 series each bar is 40 px wide, covering 10–50 and 50–90 within
				// the slot. A skipped series is still counted here, so its place stays blank.
				float barWidth = slot * 0.8f / YSeries.Count;
				// Each label is centred under its slot, 12 px below the plot bottom. Slot i's
				// centre is GraphOrigin.X + (i + 0.5) * slot, so with 100 px slots label 0 sits at
				// +50.
				for (int i = 0; i < XPoints.Count; i++)
					p.Label(i < CatXPoints.Count ? (string)CatXPoints[i] : "", GraphOrigin.X + (i + 0.5f) * slot, GraphOrigin.Y + 12f);
				for (int s = 0; s < YSeries.Count; s++)
				{
					// Each YSeries entry is cast to BarSeries; AddSeries is the only code that
					// adds to the list.
					BarSeries bs = (BarSeries)YSeries[s];
					// Values are paired with slots by index, so a series of any other length
					// cannot be placed. It is reported and skipped, and the other series still
					// draw.
					if (bs.Data.Count != XPoints.Count)
					{
						// Every mismatched series writes to the same spot, so several mismatch
						// messages overlap.
						ShowSizeMismatch(bs.Name, g);
						continue;
					}
					for (int i = 0; i < bs.Data.Count; i++)
					{
						// Pixel Y of the bar's value end. With AxesOrigin.Y 200 and sy 5, value 30
						// maps to 50 (the plot top) and value -10 maps to 250 (the plot bottom).
						float top = (float)(AxesOrigin.Y - (double)bs.Data[i] * sy);
						// Using the smaller Y as the top and the absolute difference as the height
						// lets negative bars hang below the zero line without a negative height.
						// Series s in slot i starts at i*slot + 0.1*slot + s*barWidth from
						// GraphOrigin.X.
						RectangleF bar = new RectangleF(GraphOrigin.X + i * slot + slot * 0.1f + s * barWidth, Math.Min(top, AxesOrigin.Y), barWidth, Math.Abs(top - AxesOrigin.Y));
						g.FillRectangle(new SolidBrush(bs.Color), bar);
						// The outline uses the painter's axes pen and is drawn after the fill, so
						// the edge stays visible over the bar colour.
						g.DrawRectangle(p.AxesPen, bar.X, bar.Y, bar.Width, bar.Height);
					}
				}
			}
			// The axes are drawn after all bars, so the zero line and the value axis are not
			// hidden under bar fills.
			p.DrawAxes();
			// The legend is drawn last, over bars and axes, and only when DrawLegend is true.
			if (ShowLegend) PaintLegend(g);
		}
		#endregion

		#region SetXValues(double[] xPoints)
		/// <summary>
		/// Replaces the x values with a copy of the given array and adds category labels where too
		/// few exist. A null array throws at xPoints.Length before XPoints is replaced.
		/// </summary>
		public void SetXValues(double[] xPoints)
		{
			// A new list on every call, so earlier x values never carry over. CatXPoints, by
			// contrast, is kept.
			XPoints = new ArrayList(xPoints.Length);
			try 
			{
				for(int i = 0; i < xPoints.Length; i++)
				{
					// Labels are appended only while fewer exist than x values, so labels set
					// through XCategories survive. With no labels, each value's text in the
					// current culture becomes its label, so 1.5 gives "1.5" or "1,5".
					if (CatXPoints.Count < xPoints.Length)
						CatXPoints.Add(xPoints[i].ToString());
					XPoints.Add(xPoints[i]);
				}
			}
			catch(ArgumentOutOfRangeException ex)
			{
				// On this exception a message box shows the exception text and the method returns
				// before the range update. XPoints keeps whatever values were added before the
				// throw.
				MessageBox.Show("Error: " + ex.ToString()); 
				return;
			}
			if(AutoScale)
			{
				// With an empty array, FindXMax returns its sentinel double.MinValue and FindXMin
				// returns double.MaxValue, so the range comes out inverted.
				MaxXDraw = FindXMax(XPoints);
				MinXDraw = FindXMin(XPoints);
			}
		}
		#endregion

		#region AddSeries(string name, Color color, double[] data)
		/// <summary>
		/// Appends a series, even one whose name is already in use, then rescans every series for
		/// the value range. A null data array throws at data.Length before YSeries changes.
		/// </summary>
		public void AddSeries(string name, Color color, double[] data)
		{
			BarSeries bs;
			// The values are copied into boxed doubles, so later changes to the caller's array do
			// not reach the chart.
			ArrayList al = new ArrayList(data.Length);

			for(int i = 0; i < data.Length; i++)
				al.Add(data[i]);

			bs = new BarSeries(name, color, al);
			YSeries.Add(bs);
			// Both extremes are rescanned over all series rather than merged with the new series
			// alone. An empty data array leaves them at the other series' extremes, or at the
			// sentinels if every series is empty.
			MaxYDraw = FindYMax(YSeries);
			MinYDraw = FindYMin(YSeries);
		}
		#endregion

		#region RemoveSeries(string name)
		/// <summary>
		/// Removes only the first series whose name matches and returns whether one was found.
		/// String.CompareTo compares using the current culture, and any string compares greater
		/// than null, so a null name never matches.
		/// </summary>
		public bool RemoveSeries(string name)
		{
			for(int i = 0; i < YSeries.Count; i++)
				if(((BarSeries)YSeries[i]).Name.CompareTo(name) == 0)
				{
					// Returns at once after RemoveAt, so the loop never goes on over indices that
					// have just shifted down by one.
					YSeries.RemoveAt(i);
					return true;
				}
			return false;
		}
		#endregion

		#region XCategories
		/// <summary>
		/// The getter builds a new array, so editing the result does not change the chart. The
		/// setter replaces every label. The count need not match the x values: Paint blanks missing
		/// labels and ignores extras. A null array throws only after the old labels are cleared.
		/// </summary>
		public string[] XCategories
		{
			get 
			{
				string[] TheCategories = new string[CatXPoints.Count];
				for (int i = 0 ; i < CatXPoints.Count ; i++ )
					TheCategories[i] = (string)CatXPoints[i];
				return TheCategories;
			}
			set 
			{
				CatXPoints.Clear();
				for (int i = 0 ; i < value.Length ; i++ )
					CatXPoints.Add(value[i]);
			}
		}
		#endregion

		#region DrawLegend
		/// <summary>
		/// Paint reads this on every call. False skips PaintLegend entirely.
		/// </summary>
		public bool DrawLegend
		{
			get {return ShowLegend;}
			set {ShowLegend = value;}
		}
		#endregion

		#region LegendPosition
		public LegendPosition LegPosition
		{
			get {return LP;}
			set {LP = value;}
		}
		#endregion

		#region LegendSize
		/// <summary>
		/// If the width is below 24 px, or too wide for the plot in the chosen position,
		/// PaintLegend draws nothing.
		/// </summary>
		public float LegendSizeX
		{
			get {return LegSizeX;}
			set {LegSizeX = value;}
		}
		#endregion

		#region LegendAlpha
		public byte LegendAlpha
		{
			get {return LegAlpha;}
			set {LegAlpha = value;}
		}
		#endregion

		#region BGColor
		/// <summary>
		/// Handed to GraphPainter at the start of every Paint.
		/// </summary>
		public Color BGColor
		{
			get {return BackGround;}
			set {BackGround = value;}
		}
		#endregion

		#region LegendBG
		/// <summary>
		/// Base colour of the legend rows. When all three channels are above 20, the title row uses
		/// a shade 20 darker per channel instead.
		/// </summary>
		public Color LegendBG
		{
			get {return LegColor;}
			set {LegColor = value;}
		}
		#endregion

		#region AxisColor
		/// <summary>
		/// Also the RGB of the legend outline and text, which take LegendAlpha as their alpha.
		/// </summary>
		public Color AxisColor
		{
			get {return AxesColor;}
			set {AxesColor = value;}
		}
		#endregion

		#region TitleColor
		public Color TitleColor
		{
			get {return TitColor;}
			set {TitColor = value;}
		}
		#endregion

		#region Title
		public string Title
		{
			get {return GraphTitle;}
			set {GraphTitle = value;}
		}
		#endregion

		#region SubTitle
		public string SubTitle
		{
			get {return GraphSubTitle;}
			set {GraphSubTitle = value;}
		}
		#endregion

		#region SubTitleColor
		public Color SubTitleColor
		{
			get {return SubTitColor;}
			set {SubTitColor = value;}
		}
		#endregion

		#region XLabel
		public string XLabel
		{
			get {return GraphXAxisLabel;}
			set {GraphXAxisLabel = value;}
		}
		#endregion

		#region YLabel
		public string YLabel
		{
			get {return GraphYAxisLabel;}
			set {GraphYAxisLabel = value;}
		}
		#endregion

		#region TitleFont
		/// <summary>
		/// Assigning a font also replaces SubTitFont with a 10 px regular font of the same family.
		/// The subtitle font therefore always follows the title font's family.
		/// </summary>
		public Font TitleFont
		{
			get {return TitFont;}
			set
			{
				TitFont = value;
				SubTitFont = new Font(TitFont.FontFamily.Name, 10f, FontStyle.Regular, GraphicsUnit.Pixel);
			}
		}
		#endregion

		#region TitleFormat
		public StringFormat TitleFormat
		{
			get {return TitFormat;}
			set {TitFormat = value;}
		}
		#endregion

		#region DrawGrid
		public bool DrawGrid
		{
			get {return Grid;}
			set {Grid = value;}
		}
		#endregion

		#region FindXMin(ArrayList x)
		/// <summary>
		/// A linear scan that starts from double.MaxValue, which a list with no values returns.
		/// </summary>
		private double FindXMin(ArrayList x)
		{
			double minVal = double.MaxValue;
			// Each entry must be a boxed double; SetXValues adds only those, so the cast holds.
			for(int i = 0; i < x.Count; i++)
				if((double)x[i] < minVal)
					minVal = (double)x[i];
			return minVal;
		}
		#endregion

		#region FindXMax(ArrayList x)
		/// <summary>
		/// Starts from double.MinValue. An empty list returns double.MinValue, so the max is below
		/// the min from FindXMin.
		/// </summary>
		private double FindXMax(ArrayList x)
		{
			double maxVal = double.MinValue;
			for(int i = 0; i < x.Count; i++)
				if((double)x[i] > maxVal)
					maxVal = (double)x[i];
			return maxVal;
		}
		#endregion

		#region FindYMin(ArrayList x)
		/// <summary>
		/// Scans every value in every BarSeries. With no series, or only empty ones, the result is
		/// the double.MaxValue sentinel.
		/// </summary>
		private double FindYMin(ArrayList x)
		{
			double minVal = double.MaxValue;
			for(int i = 0; i < x.Count; i++)
			{
				ArrayList yPoints;
				// Each entry must be a BarSeries whose Data holds boxed doubles, as AddSeries
				// builds them.
				BarSeries bs = (BarSeries)x[i];
				yPoints = bs.Data;

				for(int j = 0; j < bs.Data.Count; j++)
					if((double)yPoints[j] < minVal)
						minVal = (double)yPoints[j];
				yPoints = null;
			}
			return minVal;
		}
		#endregion

		#region FindYMax(ArrayList x)
		/// <summary>
		/// The mirror of FindYMin. With no data it returns double.MinValue.
		/// </summary>
		private double FindYMax(ArrayList x)
		{
			double maxVal = double.MinValue;
			for(int i = 0; i < x.Count; i++)
			{
				ArrayList yPoints;
				BarSeries bs = (BarSeries)x[i];
				yPoints = bs.Data;

				for(int j = 0; j < bs.Data.Count; j++)
					if((double)yPoints[j] > maxVal)
						maxVal = (double)yPoints[j];
			}
			return maxVal;
		}
		#endregion

		#region ShowSizeMismatch(string SeriesName, Graphics g)
		/// <summary>
		/// Draws a red, 15 px italic message across the whole visible clip area. It is centred
		/// horizontally, and since LineAlignment is left at its default it sits along the top edge.
		/// NoWrap with ellipsis trimming keeps a long series name on one line.
		/// </summary>
		private void ShowSizeMismatch(string SeriesName, Graphics g)
		{
			RectangleF Centered = g.VisibleClipBounds;
			Font fnt = new Font(FontFamily.GenericSansSerif.Name, 15, FontStyle.Italic, GraphicsUnit.Pixel);
			StringFormat sf = new StringFormat(StringFormatFlags.NoWrap);
			sf.Alignment = StringAlignment.Center;
			sf.Trimming = StringTrimming.EllipsisCharacter;
			// The pen's Brush property supplies a red brush for the text.
			g.DrawString("Data Size Mismatch in Series '" + SeriesName + "'", fnt, new Pen(Color.Red).Brush, Centered, sf);
		}
		#endregion

		#region PaintLegend(Graphics g)
		/// <summary>
		/// Draws a rounded box built from 12 px rows: a title row, one row per series with its
		/// marker and name, and a closing row. The positions differ only in where the box goes and
		/// in which edge they test for fit. The drawing steps are the same in every branch. The
		/// method reads the GraphOrigin and GraphExtent that Paint stored.
		/// </summary>
		private void PaintLegend(Graphics g)
		{
			SolidBrush TheBrush;
			// The foreground takes LegendAlpha with the RGB of AxesColor, so the legend outline
			// and text match the axes.
			SolidBrush legendFG = new SolidBrush(Color.FromArgb(LegAlpha, AxesColor.R, AxesColor.G, AxesColor.B));
			SolidBrush legendBG = new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R, LegColor.G, LegColor.B));
			// Both formats are set up the same way below: centred both ways, no wrapping, and an
			// ellipsis when the text is wider than its cell.
			StringFormat LegFormat = new StringFormat(StringFormatFlags.NoWrap);
			StringFormat LegTitFormat = new StringFormat(StringFormatFlags.NoWrap);

			LegFormat.Alignment = StringAlignment.Center;
			LegFormat.Trimming = StringTrimming.EllipsisCharacter;
			LegFormat.LineAlignment = StringAlignment.Center;

			LegTitFormat.Alignment = StringAlignment.Center;
			LegTitFormat.Trimming = StringTrimming.EllipsisCharacter;
			LegTitFormat.LineAlignment = StringAlignment.Center;

			// Reads through the LegPosition property. A value that matches none of the cases
			// leaves the legend out.
			switch (LegPosition)
			{
				case LegendPosition.North : // N
				{
					// Outer Bounds
					float LegWidth = LegendSizeX;
					// One row for the title plus one per series, for example 48 px with 3 series.
					// The height actually used is raised a few lines below.
					float LegHeight = 12.0f * (YSeries.Count + 1.0f);
					// Centres the box across the plot width. Example: a plot 400 px wide from X 50
					// and a 100 px box give a left edge of 50 + 150 = 200.
					float LegLeft = (GraphExtent.X - GraphOrigin.X - LegWidth) * 0.5f + GraphOrigin.X;
					// The box starts 5 px below the top of the plot.
					float LegTop = GraphExtent.Y + 5;
					RectangleF LegBounds = new RectangleF(LegLeft, LegTop, LegWidth, LegHeight);

					// Check for Legend overlap with Text
					int NumSeries = YSeries.Count;
					float FontSize = 10.0f;
					float LineSize = 12.0f;
					// 12(n+1) is always less than 12(n+2), so the height always becomes the title
					// row, n series rows and the closing row: 60 px for 3 series.
					if (LegHeight < 12.0f * (NumSeries + 2.0f)) LegBounds.Height = 12.0f * (NumSeries + 2);
					// These tests return from the whole method, so a legend that does not fit is
					// left out without any message.
					if (LegBounds.Bottom > GraphOrigin.Y) return; // Legend too big
					if (LegBounds.Width < 24) return; // Legend too tiny
					// This centred branch tests the bare width with no 5 px margin, so the box may
					// be exactly as wide as the plot.
					if (LegBounds.Width > GraphExtent.X - GraphOrigin.X) return;

					// Pixel units tie the 10 px series text to the 12 px row height.
					Font LegendFont = new Font(FontFamily.GenericSansSerif.Name, FontSize, FontStyle.Regular, GraphicsUnit.Pixel);
					// This local TitFont hides the field of the same name, so the legend title is
					// 9.25 px bold in the generic sans-serif family, whatever the chart title font
					// is.
					Font TitFont = new Font(FontFamily.GenericSansSerif.Name, FontSize - 0.75f, FontStyle.Bold, GraphicsUnit.Pixel);

					// Legend Outline ================> (always goes near to far)
					RectangleF LeftCap = new RectangleF(LegBounds.Left, LegBounds.Top, 12, LineSize);
					// The middle cell is the box width minus the two 12 px corner caps. That is
					// why a width under 24 leaves no room and is refused.
					RectangleF LegendTitle = new RectangleF(LegBounds.Left + 12, LegBounds.Top, LegBounds.Width - 24, LineSize);
					RectangleF RightCap = new RectangleF(LegBounds.Right - 12, LegBounds.Top, 12, LineSize);
					// The darker shade subtracts 20 from each channel, and Color.FromArgb throws
					// for a channel below 0. So the shade is used only when all channels exceed
					// 20; the default white gives 235,235,235.
					if (LegColor.R > 20 && LegColor.G > 20 && LegColor.B > 20)
					{
						// The pie from 180° to 270° of a circle about 24 px across is its
						// upper-left quarter, so it fills the left cap as a rounded corner. The
						// 0.1 px inset and 23.8 px size keep the fill just inside the outline arc
						// drawn afterwards.
						g.FillPie(new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R - 20, LegColor.G - 20, LegColor.B - 20)), LeftCap.Left + 0.1f, LeftCap.Top + 0.1f, 23.8f, 23.8f, 180, 90);
						// One pixel wider on each side and one taller than the middle cell, so no
						// gap shows against the caps or the first series row.
						g.FillRectangle(new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R - 20, LegColor.G - 20, LegColor.B - 20)), LegendTitle.Left - 1.0f, LegendTitle.Top, LegendTitle.Width + 2, LegendTitle.Height + 1);
						g.FillPie(new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R - 20, LegColor.G - 20, LegColor.B - 20)), RightCap.Left - 11.9f, RightCap.Top + 0.1f, 23.8f, 23.8f, 270, 90);					
					}
					else
					{
						g.FillPie(legendBG, LeftCap.Left + 0.1f, LeftCap.Top + 0.1f, 23.8f, 23.8f, 180, 90);
						g.FillRectangle(legendBG, LegendTitle.Left - 1.0f, LegendTitle.Top, LegendTitle.Width + 2, LegendTitle.Height + 1);
						// The box is offset 11.9 px left, so the circle's centre falls on the
						// right cap's bottom-left corner. The 270° to 360° quarter then fills the
						// right cap as the top-right rounded corner.
						g.FillPie(legendBG, RightCap.Left - 11.9f, RightCap.Top + 0.1f, 23.8f, 23.8f, 270, 90);
					}

					// Draw the Legend Title
					g.DrawString("Legend", TitFont, legendFG, LegendTitle, LegTitFormat);

					// The outline is drawn after the fills so nothing covers it. This arc uses the
					// full 24 px box and traces the upper-left corner around the fill.
					g.DrawArc(new Pen(legendFG), LeftCap.Left, LeftCap.Top, 24, 24, 180, 90);
					g.DrawLine(new Pen(legendFG), LegendTitle.Location, RightCap.Location);
					// Full-width separator under the title row, at LegBounds.Top + 12. It is also
					// the top edge of the first series row.
					g.DrawLine(new Pen(legendFG), LegBounds.Left, LegendTitle.Bottom, LegBounds.Right, LegendTitle.Bottom);
					g.DrawArc(new Pen(legendFG), RightCap.Left - 12.0f, RightCap.Top, 24, 24, 270, 90);

					// Place the Line items
					for (int i = 0; i < NumSeries; i++)
					{
						// Row i sits (i + 1) rows down, below the title row, so the first series
						// row spans 12 to 24 px below LegBounds.Top.
						LeftCap = new RectangleF(LegBounds.Left, LegBounds.Top + ((i + 1) * LineSize), 12, LineSize);
						RightCap = new RectangleF(LegBounds.Right - 12, LeftCap.Top, 12, LineSize);
						LegendTitle = new RectangleF(LegBounds.Left + 12, LegBounds.Top + ((i + 1) * LineSize), LegBounds.Width - 24, LineSize);

						TheBrush = new SolidBrush(Color.FromArgb(LegAlpha, ((BarSeries)YSeries[i]).Color.R, ((BarSeries)YSeries[i]).Color.G, ((BarSeries)YSeries[i]).Color.B));
						// Series rows always use the plain legend background, even when the title
						// row was darkened. Each fill is one pixel taller to meet the next row.
						g.FillRectangle(legendBG, LeftCap.Left, LeftCap.Top, LeftCap.Width, LeftCap.Height + 1);
						g.FillRectangle(legendBG, LegendTitle.Left - 1.0f, LegendTitle.Top, LegendTitle.Width + 2, LegendTitle.Height + 1);
						g.FillRectangle(legendBG, RightCap.Left, RightCap.Top, RightCap.Width, RightCap.Height + 1);
						// Only the side edges are stroked on series rows. Their top and bottom
						// come from the title separator and the closing row.
						g.DrawLine(new Pen(legendFG), LeftCap.Left, LeftCap.Top, LeftCap.Left, LeftCap.Bottom);
						g.DrawLine(new Pen(legendFG), RightCap.Right, RightCap.Top, RightCap.Right, RightCap.Bottom);
						float cx, cy;
						// Centre of the left cap, 6 px in and 6 px down from its corner, where the
						// marker shapes are centred.
						cx = LeftCap.Left + LeftCap.Width / 2;
						cy = LeftCap.Top + LeftCap.Height / 2;
						// A 2 px pen in the series colour, used by the line-drawn markers: Plus,
						// Cross and Caret.
						Pen tickPen = new Pen(TheBrush, 2);
						// A four-point buffer used only by Bowtie and Diamond. Triangle builds its
						// own three-point array.
						PointF[] TrianglePoints = new PointF[4];
						switch (((BarSeries)YSeries[i]).Tick)
						{
							case TickMark.Dot      :
								// Dot: an 8 px circle whose box starts 0.1666 of the 12 px cap in
								// from each edge, about 2 px, so it is centred close to cx, cy.
								g.FillEllipse(TheBrush,(LeftCap.Left + ((LeftCap.Right - LeftCap.Left) * 0.1666f)), (LeftCap.Top + ((LeftCap.Bottom - LeftCap.Top) * 0.1666f)), 8f, 8f);
								break;
							case TickMark.Plus     :
								g.DrawLine(tickPen, cx, cy-4, cx, cy+4);
								g.DrawLine(tickPen, cx-4, cy, cx+4, cy);
								break;
							case TickMark.Cross    :
								g.DrawLine(tickPen, cx-4, cy-4, cx+4, cy+4);
								g.DrawLine(tickPen, cx+4, cy-4, cx-4, cy+4);
								break;
							case TickMark.Triangle :
								float r = 4;
								PointF p1 = new PointF(cx, cy-r);
								PointF p2 = new PointF(cx-r, cy+r);
								PointF p3 = new PointF(cx+r, cy+r);
								PointF[] p = {p1, p2, p3};
								g.FillPolygon(TheBrush, p, FillMode.Winding);
								break;
							case TickMark.Square   :
								g.FillRectangle(TheBrush, cx-4, cy-4, 8, 8);
								break;
							case TickMark.Caret    :
								g.DrawLine(tickPen, cx-4, cy-2, cx, cy+2);
								g.DrawLine(tickPen, cx, cy+2, cx+4, cy-2);
								break;
							case TickMark.Bowtie   :
								r = 4.5f;
								p1 = new PointF(cx, cy - r);
								p2 = new PointF(cx - r, cy);
								p3 = new PointF(cx + r, cy);
								PointF p4 = new PointF(cx, cy + r);
								TrianglePoints[0] = p1; TrianglePoints[1] = p2; TrianglePoints[2] = p3; TrianglePoints[3] = p4;
								g.FillPolygon(TheBrush, TrianglePoints, FillMode.Winding);
								break;
							case TickMark.Diamond  :
								r = 4;
								p1 = new PointF(cx, cy - r);
								p2 = new PointF(cx - r, cy);
								p3 = new PointF(cx, cy + r);
								p4 = new PointF(cx + r, cy);
								TrianglePoints[0] = p1; TrianglePoints[1] = p2; TrianglePoints[2] = p3; TrianglePoints[3] = p4;
								g.FillPolygon(TheBrush, TrianglePoints, FillMode.Winding);
								break;
							default                :
								// Dot is the default
								g.FillEllipse(TheBrush,(LeftCap.Left + ((LeftCap.Right - LeftCap.Left) * 0.1666f)), (LeftCap.Top + ((LeftCap.Bottom - LeftCap.Top) * 0.1666f)), 8f, 8f);
								break;
						}
						// The series name goes in the middle cell, centred both ways, in the 10 px
						// regular font.
						g.DrawString(((BarSeries)YSeries[i]).Name, LegendFont, legendFG, LegendTitle, LegFormat);
					}

					// Close up the legend
					RectangleF CloseBox = new RectangleF(LegBounds.Left, LegBounds.Top + ((NumSeries + 1) * LineSize), 12, LineSize);
					// The closing row is row n + 1, so its bottom equals LegBounds.Bottom once the
					// height is 12(n+2).
					RightCap = new RectangleF(LegBounds.Right - 12, CloseBox.Top, 12, LineSize);
					LegendTitle = new RectangleF(LegBounds.Left + 12, LegBounds.Top + ((NumSeries + 1) * LineSize), LegBounds.Width - 24, LineSize);

					// A circle centred on the closing row's top edge, 12 px in. Its 90° to 180°
					// lower-left quarter rounds the bottom-left corner.
					g.FillPie(legendBG, CloseBox.Left + 0.1f, CloseBox.Top - 11.9f, 23.8f, 23.8f, 90, 90);
					// Unlike the rows above, this fill is not made a pixel taller, because no row
					// follows it.
					g.FillRectangle(legendBG, LegendTitle.Left - 1.0f, LegendTitle.Top, LegendTitle.Width + 2, LegendTitle.Height);
					g.FillPie(legendBG, RightCap.Left - 11.9f, CloseBox.Top - 11.9f, 23.8f, 23.8f, 0, 90);
	
					g.DrawArc(new Pen(legendFG), CloseBox.Left, CloseBox.Top - 12.0f, 24, 24, 90, 90);
					g.DrawArc(new Pen(legendFG), RightCap.Left - 12.0f, RightCap.Top - 12.0f, 24, 24, 0, 90);
					// The bottom edge runs between the two rounded corners along LegBounds.Bottom
					// and finishes the North outline.
					g.DrawLine(new Pen(legendFG), CloseBox.Right, CloseBox.Bottom, RightCap.Left, RightCap.Bottom);
				}
					break;
				case LegendPosition.NE : // NE
				{
					// Outer Bounds
					float LegWidth = LegendSizeX;
					float LegHeight = 12.0f * (YSeries.Count + 1.0f);
					// Right-aligned with a 5 px gap from the plot's right edge. For example,
					// GraphExtent.X 450 and a 75 px width give a left edge of 370.
					float LegLeft = GraphExtent.X - LegWidth - 5;
					float LegTop = GraphExtent.Y + 5;
					RectangleF LegBounds = new RectangleF(LegLeft, LegTop, LegWidth, LegHeight);

					// Check for Legend overlap with Text
					int NumSeries = YSeries.Count;
					float FontSize = 10.0f;
					float LineSize = 12.0f;
					if (LegHeight < 12.0f * (NumSeries + 2.0f)) LegBounds.Height = 12.0f * (NumSeries + 2);
					if (LegBounds.Bottom > GraphOrigin.Y) return; // Legend too big
					if (LegBounds.Width < 24) return; // Legend too tiny
					// The added 5 covers that gap: the box plus its margin must fit within the
					// plot width, or nothing is drawn.
					if (LegBounds.Width + 5 > GraphExtent.X - GraphOrigin.X) return;

					Font LegendFont = new Font(FontFamily.GenericSansSerif.Name, FontSize, FontStyle.Regular, GraphicsUnit.Pixel);
					Font TitFont = new Font(FontFamily.GenericSansSerif.Name, FontSize - 0.75f, FontStyle.Bold, GraphicsUnit.Pixel);

					// Legend Outline ================> (always goes near to far)
					RectangleF LeftCap = new RectangleF(LegBounds.Left, LegBounds.Top, 12, LineSize);
					RectangleF LegendTitle = new RectangleF(LegBounds.Left + 12, LegBounds.Top, LegBounds.Width - 24, LineSize);
					RectangleF RightCap = new RectangleF(LegBounds.Right - 12, LegBounds.Top, 12, LineSize);
					if (LegColor.R > 20 && LegColor.G > 20 && LegColor.B > 20)
					{
						// Three separate brushes of the same darker shade are built for the two
						// corners and the title cell.
						g.FillPie(new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R - 20, LegColor.G - 20, LegColor.B - 20)), LeftCap.Left + 0.1f, LeftCap.Top + 0.1f, 23.8f, 23.8f, 180, 90);
						g.FillRectangle(new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R - 20, LegColor.G - 20, LegColor.B - 20)), LegendTitle.Left - 1.0f, LegendTitle.Top, LegendTitle.Width + 2, LegendTitle.Height + 1);
						g.FillPie(new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R - 20, LegColor.G - 20, LegColor.B - 20)), RightCap.Left - 11.9f, RightCap.Top + 0.1f, 23.8f, 23.8f, 270, 90);					
					}
					else
					{
						g.FillPie(legendBG, LeftCap.Left + 0.1f, LeftCap.Top + 0.1f, 23.8f, 23.8f, 180, 90);
						g.FillRectangle(legendBG, LegendTitle.Left - 1.0f, LegendTitle.Top, LegendTitle.Width + 2, LegendTitle.Height + 1);
						g.FillPie(legendBG, RightCap.Left - 11.9f, RightCap.Top + 0.1f, 23.8f, 23.8f, 270, 90);
					}

					// Draw the Legend Title
					g.DrawString("Legend", TitFont, legendFG, LegendTitle, LegTitFormat);

					// DrawArc takes the 24 px box at the cap's own corner, one step outside the
					// 23.8 px fill, so the stroke encloses it.
					g.DrawArc(new Pen(legendFG), LeftCap.Left, LeftCap.Top, 24, 24, 180, 90);
					// The top edge runs from the middle cell's top-left corner to the right cap's
					// top-left corner. The corners themselves are left to the arcs.
					g.DrawLine(new Pen(legendFG), LegendTitle.Location, RightCap.Location);
					g.DrawLine(new Pen(legendFG), LegBounds.Left, LegendTitle.Bottom, LegBounds.Right, LegendTitle.Bottom);
					g.DrawArc(new Pen(legendFG), RightCap.Left - 12.0f, RightCap.Top, 24, 24, 270, 90);

					// Place the Line items
					for (int i = 0; i < NumSeries; i++)
					{
						// Rows step down by LineSize from the top of the NE box, one per series in
						// YSeries order.
						LeftCap = new RectangleF(LegBounds.Left, LegBounds.Top + ((i + 1) * LineSize), 12, LineSize);
						RightCap = new RectangleF(LegBounds.Right - 12, LeftCap.Top, 12, LineSize);
						LegendTitle = new RectangleF(LegBounds.Left + 12, LegBounds.Top + ((i + 1) * LineSize), LegBounds.Width - 24, LineSize);

						// The series colour keeps its RGB but takes LegendAlpha in place of its
						// own alpha.
						TheBrush = new SolidBrush(Color.FromArgb(LegAlpha, ((BarSeries)YSeries[i]).Color.R, ((BarSeries)YSeries[i]).Color.G, ((BarSeries)YSeries[i]).Color.B));
						g.FillRectangle(legendBG, LeftCap.Left, LeftCap.Top, LeftCap.Width, LeftCap.Height + 1);
						g.FillRectangle(legendBG, LegendTitle.Left - 1.0f, LegendTitle.Top, LegendTitle.Width + 2, LegendTitle.Height + 1);
						g.FillRectangle(legendBG, RightCap.Left, RightCap.Top, RightCap.Width, RightCap.Height + 1);
						g.DrawLine(new Pen(legendFG), LeftCap.Left, LeftCap.Top, LeftCap.Left, LeftCap.Bottom);
						g.DrawLine(new Pen(legendFG), RightCap.Right, RightCap.Top, RightCap.Right, RightCap.Bottom);
						float cx, cy;
						cx = LeftCap.Left + LeftCap.Width / 2;
						cy = LeftCap.Top + LeftCap.Height / 2;
						Pen tickPen = new Pen(TheBrush, 2);
						PointF[] TrianglePoints = new PointF[4];
						// The marker shape comes from the series' Tick value. Any value without
						// its own case draws the dot.
						switch (((BarSeries)YSeries[i]).Tick)
						{
							case TickMark.Dot      :
								g.FillEllipse(TheBrush,(LeftCap.Left + ((LeftCap.Right - LeftCap.Left) * 0.1666f)), (LeftCap.Top + ((LeftCap.Bottom - LeftCap.Top) * 0.1666f)), 8f, 8f);
								break;
							case TickMark.Plus     :
								g.DrawLine(tickPen, cx, cy-4, cx, cy+4);
								g.DrawLine(tickPen, cx-4, cy, cx+4, cy);
								break;
							case TickMark.Cross    :
								g.DrawLine(tickPen, cx-4, cy-4, cx+4, cy+4);
								g.DrawLine(tickPen, cx+4, cy-4, cx-4, cy+4);
								break;
							case TickMark.Triangle :
								float r = 4;
								PointF p1 = new PointF(cx, cy-r);
								PointF p2 = new PointF(cx-r, cy+r);
								PointF p3 = new PointF(cx+r, cy+r);
								PointF[] p = {p1, p2, p3};
								g.FillPolygon(TheBrush, p, FillMode.Winding);
								break;
							case TickMark.Square   :
								g.FillRectangle(TheBrush, cx-4, cy-4, 8, 8);
								break;
							case TickMark.Caret    :
								g.DrawLine(tickPen, cx-4, cy-2, cx, cy+2);
								g.DrawLine(tickPen, cx, cy+2, cx+4, cy-2);
								break;
							// The points run top, left, right, bottom, so the outline crosses
							// itself at the centre. It fills as two triangles, upper-left and
							// lower-right, meeting there; Winding fills both loops.
							case TickMark.Bowtie   :
								r = 4.5f;
								p1 = new PointF(cx, cy - r);
								p2 = new PointF(cx - r, cy);
								p3 = new PointF(cx + r, cy);
								PointF p4 = new PointF(cx, cy + r);
								TrianglePoints[0] = p1; TrianglePoints[1] = p2; TrianglePoints[2] = p3; TrianglePoints[3] = p4;
								g.FillPolygon(TheBrush, TrianglePoints, FillMode.Winding);
								break;
							case TickMark.Diamond  :
								r = 4;
								p1 = new PointF(cx, cy - r);
								p2 = new PointF(cx - r, cy);
								p3 = new PointF(cx, cy + r);
								p4 = new PointF(cx + r, cy);
								TrianglePoints[0] = p1; TrianglePoints[1] = p2; TrianglePoints[2] = p3; TrianglePoints[3] = p4;
								g.FillPolygon(TheBrush, TrianglePoints, FillMode.Winding);
								break;
							default                :
								// Dot is the default
								g.FillEllipse(TheBrush,(LeftCap.Left + ((LeftCap.Right - LeftCap.Left) * 0.1666f)), (LeftCap.Top + ((LeftCap.Bottom - LeftCap.Top) * 0.1666f)), 8f, 8f);
								break;
						}
						// A name wider than the middle cell ends in an ellipsis rather than
						// running into the right cap.
						g.DrawString(((BarSeries)YSeries[i]).Name, LegendFont, legendFG, LegendTitle, LegFormat);
					}

					// Close up the legend
					RectangleF CloseBox = new RectangleF(LegBounds.Left, LegBounds.Top + ((NumSeries + 1) * LineSize), 12, LineSize);
					// The right cap of the closing row lines up with the right caps of the rows
					// above.
					RightCap = new RectangleF(LegBounds.Right - 12, CloseBox.Top, 12, LineSize);
					LegendTitle = new RectangleF(LegBounds.Left + 12, LegBounds.Top + ((NumSeries + 1) * LineSize), LegBounds.Width - 24, LineSize);

					g.FillPie(legendBG, CloseBox.Left + 0.1f, CloseBox.Top - 11.9f, 23.8f, 23.8f, 90, 90);
					// The closing middle cell is filled to its own height only.
					g.FillRectangle(legendBG, LegendTitle.Left - 1.0f, LegendTitle.Top, LegendTitle.Width + 2, LegendTitle.Height);
					g.FillPie(legendBG, RightCap.Left - 11.9f, CloseBox.Top - 11.9f, 23.8f, 23.8f, 0, 90);
	
					g.DrawArc(new Pen(legendFG), CloseBox.Left, CloseBox.Top - 12.0f, 24, 24, 90, 90);
					// Lower-right corner: the 0° to 90° arc of a circle centred on the closing
					// row's top edge, 12 px in from the right.
					g.DrawArc(new Pen(legendFG), RightCap.Left - 12.0f, RightCap.Top - 12.0f, 24, 24, 0, 90);
					g.DrawLine(new Pen(legendFG), CloseBox.Right, CloseBox.Bottom, RightCap.Left, RightCap.Bottom);
				}
					break;
				case LegendPosition.NW : // NW
				{
					// Outer Bounds
					float LegWidth = LegendSizeX;
					float LegHeight = 12.0f * (YSeries.Count + 1.0f);
					// Left-aligned, 5 px in from the value axis at GraphOrigin.X, and 5 px below
					// the plot top like NE.
					float LegLeft = GraphOrigin.X + 5;
					float LegTop = GraphExtent.Y + 5;
					RectangleF LegBounds = new RectangleF(LegLeft, LegTop, LegWidth, LegHeight);

					// Check for Legend overlap with Text
					int NumSeries = YSeries.Count;
					float FontSize = 10.0f;
					float LineSize = 12.0f;
					if (LegHeight < 12.0f * (NumSeries + 2.0f)) LegBounds.Height = 12.0f * (NumSeries + 2);
					if (LegBounds.Bottom > GraphOrigin.Y) return; // Legend too big
					if (LegBounds.Width < 24) return; // Legend too tiny
					// Same fit rule as NE: the box plus its 5 px margin must fit within the plot
					// width.
					if (LegBounds.Width + 5 > GraphExtent.X - GraphOrigin.X) return;

					Font LegendFont = new Font(FontFamily.GenericSansSerif.Name, FontSize, FontStyle.Regular, GraphicsUnit.Pixel);
					Font TitFont = new Font(FontFamily.GenericSansSerif.Name, FontSize - 0.75f, FontStyle.Bold, GraphicsUnit.Pixel);

					// Legend Outline ================> (always goes near to far)
					RectangleF LeftCap = new RectangleF(LegBounds.Left, LegBounds.Top, 12, LineSize);
					RectangleF LegendTitle = new RectangleF(LegBounds.Left + 12, LegBounds.Top, LegBounds.Width - 24, LineSize);
					RectangleF RightCap = new RectangleF(LegBounds.Right - 12, LegBounds.Top, 12, LineSize);
					if (LegColor.R > 20 && LegColor.G > 20 && LegColor.B > 20)
					{
						g.FillPie(new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R - 20, LegColor.G - 20, LegColor.B - 20)), LeftCap.Left + 0.1f, LeftCap.Top + 0.1f, 23.8f, 23.8f, 180, 90);
						g.FillRectangle(new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R - 20, LegColor.G - 20, LegColor.B - 20)), LegendTitle.Left - 1.0f, LegendTitle.Top, LegendTitle.Width + 2, LegendTitle.Height + 1);
						g.FillPie(new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R - 20, LegColor.G - 20, LegColor.B - 20)), RightCap.Left - 11.9f, RightCap.Top + 0.1f, 23.8f, 23.8f, 270, 90);					
					}
					else
					{
						// This path covers a background with any channel at 20 or below, which
						// keeps that colour in the title row.
						g.FillPie(legendBG, LeftCap.Left + 0.1f, LeftCap.Top + 0.1f, 23.8f, 23.8f, 180, 90);
						g.FillRectangle(legendBG, LegendTitle.Left - 1.0f, LegendTitle.Top, LegendTitle.Width + 2, LegendTitle.Height + 1);
						g.FillPie(legendBG, RightCap.Left - 11.9f, RightCap.Top + 0.1f, 23.8f, 23.8f, 270, 90);
					}

					// Draw the Legend Title
					g.DrawString("Legend", TitFont, legendFG, LegendTitle, LegTitFormat);

					g.DrawArc(new Pen(legendFG), LeftCap.Left, LeftCap.Top, 24, 24, 180, 90);
					// The top edge stops where the arcs begin, 12 px in from each side.
					g.DrawLine(new Pen(legendFG), LegendTitle.Location, RightCap.Location);
					g.DrawLine(new Pen(legendFG), LegBounds.Left, LegendTitle.Bottom, LegBounds.Right, LegendTitle.Bottom);
					g.DrawArc(new Pen(legendFG), RightCap.Left - 12.0f, RightCap.Top, 24, 24, 270, 90);

					// Place the Line items
					for (int i = 0; i < NumSeries; i++)
					{
						// The left cap, middle cell and right cap of each row share the same top,
						// (i + 1) * 12 below the box top.
						LeftCap = new RectangleF(LegBounds.Left, LegBounds.Top + ((i + 1) * LineSize), 12, LineSize);
						RightCap = new RectangleF(LegBounds.Right - 12, LeftCap.Top, 12, LineSize);
						LegendTitle = new RectangleF(LegBounds.Left + 12, LegBounds.Top + ((i + 1) * LineSize), LegBounds.Width - 24, LineSize);

						TheBrush = new SolidBrush(Color.FromArgb(LegAlpha, ((BarSeries)YSeries[i]).Color.R, ((BarSeries)YSeries[i]).Color.G, ((BarSeries)YSeries[i]).Color.B));
						g.FillRectangle(legendBG, LeftCap.Left, LeftCap.Top, LeftCap.Width, LeftCap.Height + 1);
						g.FillRectangle(legendBG, LegendTitle.Left - 1.0f, LegendTitle.Top, LegendTitle.Width + 2, LegendTitle.Height + 1);
						g.FillRectangle(legendBG, RightCap.Left, RightCap.Top, RightCap.Width, RightCap.Height + 1);
						g.DrawLine(new Pen(legendFG), LeftCap.Left, LeftCap.Top, LeftCap.Left, LeftCap.Bottom);
						g.DrawLine(new Pen(legendFG), RightCap.Right, RightCap.Top, RightCap.Right, RightCap.Bottom);
						float cx, cy;
						cx = LeftCap.Left + LeftCap.Width / 2;
						cy = LeftCap.Top + LeftCap.Height / 2;
						// Pen width 2 gives the line markers the same visual weight as the filled
						// ones.
						Pen tickPen = new Pen(TheBrush, 2);
						PointF[] TrianglePoints = new PointF[4];
						switch (((BarSeries)YSeries[i]).Tick)
						{
							case TickMark.Dot      :
								g.FillEllipse(TheBrush,(LeftCap.Left + ((LeftCap.Right - LeftCap.Left) * 0.1666f)), (LeftCap.Top + ((LeftCap.Bottom - LeftCap.Top) * 0.1666f)), 8f, 8f);
								break;
							case TickMark.Plus     :
								g.DrawLine(tickPen, cx, cy-4, cx, cy+4);
								g.DrawLine(tickPen, cx-4, cy, cx+4, cy);
								break;
							case TickMark.Cross    :
								g.DrawLine(tickPen, cx-4, cy-4, cx+4, cy+4);
								g.DrawLine(tickPen, cx+4, cy-4, cx-4, cy+4);
								break;
							case TickMark.Triangle :
								// Triangle: apex 4 px above the centre, base 4 px below it and 8
								// px wide.
								float r = 4;
								PointF p1 = new PointF(cx, cy-r);
								PointF p2 = new PointF(cx-r, cy+r);
								PointF p3 = new PointF(cx+r, cy+r);
								PointF[] p = {p1, p2, p3};
								g.FillPolygon(TheBrush, p, FillMode.Winding);
								break;
							case TickMark.Square   :
								g.FillRectangle(TheBrush, cx-4, cy-4, 8, 8);
								break;
							// Caret: a V from 4 px left and 2 px up, down to 2 px below the
							// centre, and back up to 4 px right.
							case TickMark.Caret    :
								g.DrawLine(tickPen, cx-4, cy-2, cx, cy+2);
								g.DrawLine(tickPen, cx, cy+2, cx+4, cy-2);
								break;
							case TickMark.Bowtie   :
								r = 4.5f;
								p1 = new PointF(cx, cy - r);
								p2 = new PointF(cx - r, cy);
								p3 = new PointF(cx + r, cy);
								PointF p4 = new PointF(cx, cy + r);
								TrianglePoints[0] = p1; TrianglePoints[1] = p2; TrianglePoints[2] = p3; TrianglePoints[3] = p4;
								g.FillPolygon(TheBrush, TrianglePoints, FillMode.Winding);
								break;
							// Diamond: the points go top, left, bottom, right around the centre,
							// giving a convex rhombus with 4 px half-diagonals.
							case TickMark.Diamond  :
								r = 4;
								p1 = new PointF(cx, cy - r);
								p2 = new PointF(cx - r, cy);
								p3 = new PointF(cx, cy + r);
								p4 = new PointF(cx + r, cy);
								TrianglePoints[0] = p1; TrianglePoints[1] = p2; TrianglePoints[2] = p3; TrianglePoints[3] = p4;
								g.FillPolygon(TheBrush, TrianglePoints, FillMode.Winding);
								break;
							default                :
								// Dot is the default
								g.FillEllipse(TheBrush,(LeftCap.Left + ((LeftCap.Right - LeftCap.Left) * 0.1666f)), (LeftCap.Top + ((LeftCap.Bottom - LeftCap.Top) * 0.1666f)), 8f, 8f);
								break;
						}
						// Name text takes the axes-coloured foreground brush with LegendAlpha.
						g.DrawString(((BarSeries)YSeries[i]).Name, LegendFont, legendFG, LegendTitle, LegFormat);
					}

					// Close up the legend
					RectangleF CloseBox = new RectangleF(LegBounds.Left, LegBounds.Top + ((NumSeries + 1) * LineSize), 12, LineSize);
					// The NW closing row uses the same row-(n+1) geometry as every other position.
					RightCap = new RectangleF(LegBounds.Right - 12, CloseBox.Top, 12, LineSize);
					LegendTitle = new RectangleF(LegBounds.Left + 12, LegBounds.Top + ((NumSeries + 1) * LineSize), LegBounds.Width - 24, LineSize);

					g.FillPie(legendBG, CloseBox.Left + 0.1f, CloseBox.Top - 11.9f, 23.8f, 23.8f, 90, 90);
					// Middle part of the closing row, between the two rounded bottom corners.
					g.FillRectangle(legendBG, LegendTitle.Left - 1.0f, LegendTitle.Top, LegendTitle.Width + 2, LegendTitle.Height);
					g.FillPie(legendBG, RightCap.Left - 11.9f, CloseBox.Top - 11.9f, 23.8f, 23.8f, 0, 90);
	
					g.DrawArc(new Pen(legendFG), CloseBox.Left, CloseBox.Top - 12.0f, 24, 24, 90, 90);
					g.DrawArc(new Pen(legendFG), RightCap.Left - 12.0f, RightCap.Top - 12.0f, 24, 24, 0, 90);
					g.DrawLine(new Pen(legendFG), CloseBox.Right, CloseBox.Bottom, RightCap.Left, RightCap.Bottom);
				}
					break;
				case LegendPosition.West  : // W
				{
					// Outer Bounds
					float LegWidth = LegendSizeX;
					float LegHeight = 12.0f * (YSeries.Count + 1.0f);
					float LegLeft = GraphOrigin.X + 5;
					// Centres the box vertically using the n+1 row height, but the drawn box has
					// n+2 rows, so it sits 6 px lower than centred. Example: a plot from 50 to 250
					// with 2 series gives a top of 150 - 18 = 132 and a bottom of 132 + 48 = 180.
					float LegTop = (GraphExtent.Y + (GraphOrigin.Y - GraphExtent.Y) / 2.0f) - (LegHeight / 2.0f);
					RectangleF LegBounds = new RectangleF(LegLeft, LegTop, LegWidth, LegHeight);

					// Check for Legend overlap with Text
					int NumSeries = YSeries.Count;
					float FontSize = 10.0f;
					float LineSize = 12.0f;
					if (LegHeight < 12.0f * (NumSeries + 2.0f)) LegBounds.Height = 12.0f * (NumSeries + 2);
					// A centred box fails this test only when it is taller than the plot minus the
					// 6 px shift.
					if (LegBounds.Bottom > GraphOrigin.Y) return; // Legend too big
					if (LegBounds.Width < 24) return; // Legend too tiny
					if (LegBounds.Width + 5 > GraphExtent.X - GraphOrigin.X) return;

					Font LegendFont = new Font(FontFamily.GenericSansSerif.Name, FontSize, FontStyle.Regular, GraphicsUnit.Pixel);
					// Fonts are created anew on each call for every branch.
					Font TitFont = new Font(FontFamily.GenericSansSerif.Name, FontSize - 0.75f, FontStyle.Bold, GraphicsUnit.Pixel);

					// Legend Outline ================> (always goes near to far)
					RectangleF LeftCap = new RectangleF(LegBounds.Left, LegBounds.Top, 12, LineSize);
					RectangleF LegendTitle = new RectangleF(LegBounds.Left + 12, LegBounds.Top, LegBounds.Width - 24, LineSize);
					RectangleF RightCap = new RectangleF(LegBounds.Right - 12, LegBounds.Top, 12, LineSize);
					// A West legend on a dark background keeps its plain colour in the title row,
					// as in the other positions.
					if (LegColor.R > 20 && LegColor.G > 20 && LegColor.B > 20)
					{
						g.FillPie(new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R - 20, LegColor.G - 20, LegColor.B - 20)), LeftCap.Left + 0.1f, LeftCap.Top + 0.1f, 23.8f, 23.8f, 180, 90);
						g.FillRectangle(new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R - 20, LegColor.G - 20, LegColor.B - 20)), LegendTitle.Left - 1.0f, LegendTitle.Top, LegendTitle.Width + 2, LegendTitle.Height + 1);
						g.FillPie(new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R - 20, LegColor.G - 20, LegColor.B - 20)), RightCap.Left - 11.9f, RightCap.Top + 0.1f, 23.8f, 23.8f, 270, 90);					
					}
					else
					{
						g.FillPie(legendBG, LeftCap.Left + 0.1f, LeftCap.Top + 0.1f, 23.8f, 23.8f, 180, 90);
						g.FillRectangle(legendBG, LegendTitle.Left - 1.0f, LegendTitle.Top, LegendTitle.Width + 2, LegendTitle.Height + 1);
						g.FillPie(legendBG, RightCap.Left - 11.9f, RightCap.Top + 0.1f, 23.8f, 23.8f, 270, 90);
					}

					// Draw the Legend Title
					g.DrawString("Legend", TitFont, legendFG, LegendTitle, LegTitFormat);

					g.DrawArc(new Pen(legendFG), LeftCap.Left, LeftCap.Top, 24, 24, 180, 90);
					g.DrawLine(new Pen(legendFG), LegendTitle.Location, RightCap.Location);
					// This separator is the only horizontal line between the title and the first
					// series row.
					g.DrawLine(new Pen(legendFG), LegBounds.Left, LegendTitle.Bottom, LegBounds.Right, LegendTitle.Bottom);
					g.DrawArc(new Pen(legendFG), RightCap.Left - 12.0f, RightCap.Top, 24, 24, 270, 90);

					// Place the Line items
					for (int i = 0; i < NumSeries; i++)
					{
						LeftCap = new RectangleF(LegBounds.Left, LegBounds.Top + ((i + 1) * LineSize), 12, LineSize);
						RightCap = new RectangleF(LegBounds.Right - 12, LeftCap.Top, 12, LineSize);
						LegendTitle = new RectangleF(LegBounds.Left + 12, LegBounds.Top + ((i + 1) * LineSize), LegBounds.Width - 24, LineSize);

						TheBrush = new SolidBrush(Color.FromArgb(LegAlpha, ((BarSeries)YSeries[i]).Color.R, ((BarSeries)YSeries[i]).Color.G, ((BarSeries)YSeries[i]).Color.B));
						g.FillRectangle(legendBG, LeftCap.Left, LeftCap.Top, LeftCap.Width, LeftCap.Height + 1);
						g.FillRectangle(legendBG, LegendTitle.Left - 1.0f, LegendTitle.Top, LegendTitle.Width + 2, LegendTitle.Height + 1);
						g.FillRectangle(legendBG, RightCap.Left, RightCap.Top, RightCap.Width, RightCap.Height + 1);
						// The left edge is stroked at LegBounds.Left for the full 12 px of the
						// row.
						g.DrawLine(new Pen(legendFG), LeftCap.Left, LeftCap.Top, LeftCap.Left, LeftCap.Bottom);
						g.DrawLine(new Pen(legendFG), RightCap.Right, RightCap.Top, RightCap.Right, RightCap.Bottom);
						float cx, cy;
						cx = LeftCap.Left + LeftCap.Width / 2;
						cy = LeftCap.Top + LeftCap.Height / 2;
						Pen tickPen = new Pen(TheBrush, 2);
						PointF[] TrianglePoints = new PointF[4];
						switch (((BarSeries)YSeries[i]).Tick)
						{
							case TickMark.Dot      :
								g.FillEllipse(TheBrush,(LeftCap.Left + ((LeftCap.Right - LeftCap.Left) * 0.1666f)), (LeftCap.Top + ((LeftCap.Bottom - LeftCap.Top) * 0.1666f)), 8f, 8f);
								break;
							case TickMark.Plus     :
								g.DrawLine(tickPen, cx, cy-4, cx, cy+4);
								g.DrawLine(tickPen, cx-4, cy, cx+4, cy);
								break;
							// Cross: the two diagonals of an 8 px square through the centre.
							case TickMark.Cross    :
								g.DrawLine(tickPen, cx-4, cy-4, cx+4, cy+4);
								g.DrawLine(tickPen, cx+4, cy-4, cx-4, cy+4);
								break;
							case TickMark.Triangle :
								float r = 4;
								PointF p1 = new PointF(cx, cy-r);
								PointF p2 = new PointF(cx-r, cy+r);
								PointF p3 = new PointF(cx+r, cy+r);
								PointF[] p = {p1, p2, p3};
								g.FillPolygon(TheBrush, p, FillMode.Winding);
								break;
							// Square: a filled 8 px square centred on the cap.
							case TickMark.Square   :
								g.FillRectangle(TheBrush, cx-4, cy-4, 8, 8);
								break;
							case TickMark.Caret    :
								g.DrawLine(tickPen, cx-4, cy-2, cx, cy+2);
								g.DrawLine(tickPen, cx, cy+2, cx+4, cy-2);
								break;
							case TickMark.Bowtie   :
								r = 4.5f;
								p1 = new PointF(cx, cy - r);
								p2 = new PointF(cx - r, cy);
								p3 = new PointF(cx + r, cy);
								PointF p4 = new PointF(cx, cy + r);
								TrianglePoints[0] = p1; TrianglePoints[1] = p2; TrianglePoints[2] = p3; TrianglePoints[3] = p4;
								g.FillPolygon(TheBrush, TrianglePoints, FillMode.Winding);
								break;
							case TickMark.Diamond  :
								r = 4;
								p1 = new PointF(cx, cy - r);
								p2 = new PointF(cx - r, cy);
								p3 = new PointF(cx, cy + r);
								p4 = new PointF(cx + r, cy);
								TrianglePoints[0] = p1; TrianglePoints[1] = p2; TrianglePoints[2] = p3; TrianglePoints[3] = p4;
								g.FillPolygon(TheBrush, TrianglePoints, FillMode.Winding);
								break;
							default                :
								// Dot is the default
								g.FillEllipse(TheBrush,(LeftCap.Left + ((LeftCap.Right - LeftCap.Left) * 0.1666f)), (LeftCap.Top + ((LeftCap.Bottom - LeftCap.Top) * 0.1666f)), 8f, 8f);
								break;
						}
						// Names are drawn after the marker, in the cell to the right of the left
						// cap.
						g.DrawString(((BarSeries)YSeries[i]).Name, LegendFont, legendFG, LegendTitle, LegFormat);
					}

					// Close up the legend
					RectangleF CloseBox = new RectangleF(LegBounds.Left, LegBounds.Top + ((NumSeries + 1) * LineSize), 12, LineSize);
					RightCap = new RectangleF(LegBounds.Right - 12, CloseBox.Top, 12, LineSize);
					LegendTitle = new RectangleF(LegBounds.Left + 12, LegBounds.Top + ((NumSeries + 1) * LineSize), LegBounds.Width - 24, LineSize);

					g.FillPie(legendBG, CloseBox.Left + 0.1f, CloseBox.Top - 11.9f, 23.8f, 23.8f, 90, 90);
					g.FillRectangle(legendBG, LegendTitle.Left - 1.0f, LegendTitle.Top, LegendTitle.Width + 2, LegendTitle.Height);
					g.FillPie(legendBG, RightCap.Left - 11.9f, CloseBox.Top - 11.9f, 23.8f, 23.8f, 0, 90);
	
					g.DrawArc(new Pen(legendFG), CloseBox.Left, CloseBox.Top - 12.0f, 24, 24, 90, 90);
					g.DrawArc(new Pen(legendFG), RightCap.Left - 12.0f, RightCap.Top - 12.0f, 24, 24, 0, 90);
					// Closes the West box along its bottom, between the lower rounded corners.
					g.DrawLine(new Pen(legendFG), CloseBox.Right, CloseBox.Bottom, RightCap.Left, RightCap.Bottom);
				}
					break;
				case LegendPosition.East    : // E
				{
					// Outer Bounds
					float LegWidth = LegendSizeX;
					float LegHeight = 12.0f * (YSeries.Count + 1.0f);
					// Same right-aligned horizontal rule as NE, 5 px in from the plot's right
					// edge.
					float LegLeft = GraphExtent.X - 5 - LegWidth;
					// Same vertical centring as West, with the same 6 px downward shift.
					float LegTop = (GraphExtent.Y + (GraphOrigin.Y - GraphExtent.Y) / 2.0f) - (LegHeight / 2.0f);
					RectangleF LegBounds = new RectangleF(LegLeft, LegTop, LegWidth, LegHeight);

					// Check for Legend overlap with Text
					int NumSeries = YSeries.Count;
					float FontSize = 10.0f;
					float LineSize = 12.0f;
					if (LegHeight < 12.0f * (NumSeries + 2.0f)) LegBounds.Height = 12.0f * (NumSeries + 2);
					if (LegBounds.Bottom > GraphOrigin.Y) return; // Legend too big
					if (LegBounds.Width < 24) return; // Legend too tiny
					// The box plus its 5 px margin must fit within the plot width.
					if (LegBounds.Width + 5 > GraphExtent.X - GraphOrigin.X) return;

					Font LegendFont = new Font(FontFamily.GenericSansSerif.Name, FontSize, FontStyle.Regular, GraphicsUnit.Pixel);
					Font TitFont = new Font(FontFamily.GenericSansSerif.Name, FontSize - 0.75f, FontStyle.Bold, GraphicsUnit.Pixel);

					// Legend Outline ================> (always goes near to far)
					RectangleF LeftCap = new RectangleF(LegBounds.Left, LegBounds.Top, 12, LineSize);
					RectangleF LegendTitle = new RectangleF(LegBounds.Left + 12, LegBounds.Top, LegBounds.Width - 24, LineSize);
					RectangleF RightCap = new RectangleF(LegBounds.Right - 12, LegBounds.Top, 12, LineSize);
					if (LegColor.R > 20 && LegColor.G > 20 && LegColor.B > 20)
					{
						g.FillPie(new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R - 20, LegColor.G - 20, LegColor.B - 20)), LeftCap.Left + 0.1f, LeftCap.Top + 0.1f, 23.8f, 23.8f, 180, 90);
						g.FillRectangle(new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R - 20, LegColor.G - 20, LegColor.B - 20)), LegendTitle.Left - 1.0f, LegendTitle.Top, LegendTitle.Width + 2, LegendTitle.Height + 1);
						// Top-right corner filled in the darker shade, matching the title cell
						// beside it.
						g.FillPie(new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R - 20, LegColor.G - 20, LegColor.B - 20)), RightCap.Left - 11.9f, RightCap.Top + 0.1f, 23.8f, 23.8f, 270, 90);					
					}
					else
					{
						g.FillPie(legendBG, LeftCap.Left + 0.1f, LeftCap.Top + 0.1f, 23.8f, 23.8f, 180, 90);
						g.FillRectangle(legendBG, LegendTitle.Left - 1.0f, LegendTitle.Top, LegendTitle.Width + 2, LegendTitle.Height + 1);
						g.FillPie(legendBG, RightCap.Left - 11.9f, RightCap.Top + 0.1f, 23.8f, 23.8f, 270, 90);
					}

					// Draw the Legend Title
					g.DrawString("Legend", TitFont, legendFG, LegendTitle, LegTitFormat);

					g.DrawArc(new Pen(legendFG), LeftCap.Left, LeftCap.Top, 24, 24, 180, 90);
					// Top outline between the two upper arcs of the East box.
					g.DrawLine(new Pen(legendFG), LegendTitle.Location, RightCap.Location);
					g.DrawLine(new Pen(legendFG), LegBounds.Left, LegendTitle.Bottom, LegBounds.Right, LegendTitle.Bottom);
					g.DrawArc(new Pen(legendFG), RightCap.Left - 12.0f, RightCap.Top, 24, 24, 270, 90);

					// Place the Line items
					for (int i = 0; i < NumSeries; i++)
					{
						LeftCap = new RectangleF(LegBounds.Left, LegBounds.Top + ((i + 1) * LineSize), 12, LineSize);
						RightCap = new RectangleF(LegBounds.Right - 12, LeftCap.Top, 12, LineSize);
						LegendTitle = new RectangleF(LegBounds.Left + 12, LegBounds.Top + ((i + 1) * LineSize), LegBounds.Width - 24, LineSize);

						TheBrush = new SolidBrush(Color.FromArgb(LegAlpha, ((BarSeries)YSeries[i]).Color.R, ((BarSeries)YSeries[i]).Color.G, ((BarSeries)YSeries[i]).Color.B));
						g.FillRectangle(legendBG, LeftCap.Left, LeftCap.Top, LeftCap.Width, LeftCap.Height + 1);
						g.FillRectangle(legendBG, LegendTitle.Left - 1.0f, LegendTitle.Top, LegendTitle.Width + 2, LegendTitle.Height + 1);
						g.FillRectangle(legendBG, RightCap.Left, RightCap.Top, RightCap.Width, RightCap.Height + 1);
						g.DrawLine(new Pen(legendFG), LeftCap.Left, LeftCap.Top, LeftCap.Left, LeftCap.Bottom);
						g.DrawLine(new Pen(legendFG), RightCap.Right, RightCap.Top, RightCap.Right, RightCap.Bottom);
						float cx, cy;
						// The marker centre is recomputed for every row from that row's left cap.
						cx = LeftCap.Left + LeftCap.Width / 2;
						cy = LeftCap.Top + LeftCap.Height / 2;
						Pen tickPen = new Pen(TheBrush, 2);
						PointF[] TrianglePoints = new PointF[4];
						switch (((BarSeries)YSeries[i]).Tick)
						{
							case TickMark.Dot      :
								g.FillEllipse(TheBrush,(LeftCap.Left + ((LeftCap.Right - LeftCap.Left) * 0.1666f)), (LeftCap.Top + ((LeftCap.Bottom - LeftCap.Top) * 0.1666f)), 8f, 8f);
								break;
							case TickMark.Plus     :
								g.DrawLine(tickPen, cx, cy-4, cx, cy+4);
								g.DrawLine(tickPen, cx-4, cy, cx+4, cy);
								break;
							case TickMark.Cross    :
								// Cross strokes run from corner to corner of an 8 px square around
								// cx, cy.
								g.DrawLine(tickPen, cx-4, cy-4, cx+4, cy+4);
								g.DrawLine(tickPen, cx+4, cy-4, cx-4, cy+4);
								break;
							case TickMark.Triangle :
								float r = 4;
								PointF p1 = new PointF(cx, cy-r);
								PointF p2 = new PointF(cx-r, cy+r);
								PointF p3 = new PointF(cx+r, cy+r);
								PointF[] p = {p1, p2, p3};
								g.FillPolygon(TheBrush, p, FillMode.Winding);
								break;
							case TickMark.Square   :
								g.FillRectangle(TheBrush, cx-4, cy-4, 8, 8);
								break;
							case TickMark.Caret    :
								g.DrawLine(tickPen, cx-4, cy-2, cx, cy+2);
								g.DrawLine(tickPen, cx, cy+2, cx+4, cy-2);
								break;
							case TickMark.Bowtie   :
								r = 4.5f;
								p1 = new PointF(cx, cy - r);
								p2 = new PointF(cx - r, cy);
								p3 = new PointF(cx + r, cy);
								PointF p4 = new PointF(cx, cy + r);
								TrianglePoints[0] = p1; TrianglePoints[1] = p2; TrianglePoints[2] = p3; TrianglePoints[3] = p4;
								g.FillPolygon(TheBrush, TrianglePoints, FillMode.Winding);
								break;
							case TickMark.Diamond  :
								r = 4;
								p1 = new PointF(cx, cy - r);
								p2 = new PointF(cx - r, cy);
								p3 = new PointF(cx, cy + r);
								p4 = new PointF(cx + r, cy);
								TrianglePoints[0] = p1; TrianglePoints[1] = p2; TrianglePoints[2] = p3; TrianglePoints[3] = p4;
								g.FillPolygon(TheBrush, TrianglePoints, FillMode.Winding);
								break;
							default                :
								// Dot is the default
								g.FillEllipse(TheBrush,(LeftCap.Left + ((LeftCap.Right - LeftCap.Left) * 0.1666f)), (LeftCap.Top + ((LeftCap.Bottom - LeftCap.Top) * 0.1666f)), 8f, 8f);
								break;
						}
						// Long series names are cut with an ellipsis to fit the cell.
						g.DrawString(((BarSeries)YSeries[i]).Name, LegendFont, legendFG, LegendTitle, LegFormat);
					}

					// Close up the legend
					RectangleF CloseBox = new RectangleF(LegBounds.Left, LegBounds.Top + ((NumSeries + 1) * LineSize), 12, LineSize);
					RightCap = new RectangleF(LegBounds.Right - 12, CloseBox.Top, 12, LineSize);
					LegendTitle = new RectangleF(LegBounds.Left + 12, LegBounds.Top + ((NumSeries + 1) * LineSize), LegBounds.Width - 24, LineSize);

					// Lower-left rounding for the East box, in the plain legend background.
					g.FillPie(legendBG, CloseBox.Left + 0.1f, CloseBox.Top - 11.9f, 23.8f, 23.8f, 90, 90);
					g.FillRectangle(legendBG, LegendTitle.Left - 1.0f, LegendTitle.Top, LegendTitle.Width + 2, LegendTitle.Height);
					g.FillPie(legendBG, RightCap.Left - 11.9f, CloseBox.Top - 11.9f, 23.8f, 23.8f, 0, 90);
	
					g.DrawArc(new Pen(legendFG), CloseBox.Left, CloseBox.Top - 12.0f, 24, 24, 90, 90);
					g.DrawArc(new Pen(legendFG), RightCap.Left - 12.0f, RightCap.Top - 12.0f, 24, 24, 0, 90);
					// The final bottom line of the East outline.
					g.DrawLine(new Pen(legendFG), CloseBox.Right, CloseBox.Bottom, RightCap.Left, RightCap.Bottom);
				}
					break;
				case LegendPosition.SW    : // SW
				{
					// Outer Bounds
					float LegWidth = LegendSizeX;
					float LegHeight = 12.0f * (YSeries.Count + 1.0f);
					// Left-aligned 5 px in from the value axis, as in NW.
					float LegLeft = GraphOrigin.X + 5;
					// Anchored to the bottom of the plot: the top is 17.5 px plus the n+1 row
					// height above GraphOrigin.Y. After the height becomes n+2 rows, the bottom
					// ends 5.5 px above the axis. With 3 series the top is GraphOrigin.Y - 65.5
					// and the height is 60.
					float LegTop = (GraphOrigin.Y - LegHeight) - 17.5f;
					RectangleF LegBounds = new RectangleF(LegLeft, LegTop, LegWidth, LegHeight);

					// Check for Legend overlap with Text
					int NumSeries = YSeries.Count;
					float FontSize = 10.0f;
					float LineSize = 12.0f;
					// As in every branch, this raises the height to 12(n+2), which moves the
					// bottom down 12 px from where LegTop was computed.
					if (LegHeight < 12.0f * (NumSeries + 2.0f)) LegBounds.Height = 12.0f * (NumSeries + 2);
					// Bottom-anchored boxes grow upward, so this branch tests the top edge against
					// the plot top instead of the bottom edge against the axis.
					if (LegBounds.Top < GraphExtent.Y) return; // Legend too big
					if (LegBounds.Width < 24) return; // Legend too tiny
					if (LegBounds.Width + 5 > GraphExtent.X - GraphOrigin.X) return;

					Font LegendFont = new Font(FontFamily.GenericSansSerif.Name, FontSize, FontStyle.Regular, GraphicsUnit.Pixel);
					Font TitFont = new Font(FontFamily.GenericSansSerif.Name, FontSize - 0.75f, FontStyle.Bold, GraphicsUnit.Pixel);

					// Legend Outline ================> (always goes near to far)
					RectangleF LeftCap = new RectangleF(LegBounds.Left, LegBounds.Top, 12, LineSize);
					RectangleF LegendTitle = new RectangleF(LegBounds.Left + 12, LegBounds.Top, LegBounds.Width - 24, LineSize);
					RectangleF RightCap = new RectangleF(LegBounds.Right - 12, LegBounds.Top, 12, LineSize);
					if (LegColor.R > 20 && LegColor.G > 20 && LegColor.B > 20)
					{
						// Darker upper-left corner of the SW box, drawn only when all LegColor
						// channels exceed 20.
						g.FillPie(new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R - 20, LegColor.G - 20, LegColor.B - 20)), LeftCap.Left + 0.1f, LeftCap.Top + 0.1f, 23.8f, 23.8f, 180, 90);
						g.FillRectangle(new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R - 20, LegColor.G - 20, LegColor.B - 20)), LegendTitle.Left - 1.0f, LegendTitle.Top, LegendTitle.Width + 2, LegendTitle.Height + 1);
						g.FillPie(new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R - 20, LegColor.G - 20, LegColor.B - 20)), RightCap.Left - 11.9f, RightCap.Top + 0.1f, 23.8f, 23.8f, 270, 90);					
					}
					else
					{
						g.FillPie(legendBG, LeftCap.Left + 0.1f, LeftCap.Top + 0.1f, 23.8f, 23.8f, 180, 90);
						g.FillRectangle(legendBG, LegendTitle.Left - 1.0f, LegendTitle.Top, LegendTitle.Width + 2, LegendTitle.Height + 1);
						g.FillPie(legendBG, RightCap.Left - 11.9f, RightCap.Top + 0.1f, 23.8f, 23.8f, 270, 90);
					}

					// Draw the Legend Title
					g.DrawString("Legend", TitFont, legendFG, LegendTitle, LegTitFormat);

					g.DrawArc(new Pen(legendFG), LeftCap.Left, LeftCap.Top, 24, 24, 180, 90);
					g.DrawLine(new Pen(legendFG), LegendTitle.Location, RightCap.Location);
					g.DrawLine(new Pen(legendFG), LegBounds.Left, LegendTitle.Bottom, LegBounds.Right, LegendTitle.Bottom);
					g.DrawArc(new Pen(legendFG), RightCap.Left - 12.0f, RightCap.Top, 24, 24, 270, 90);

					// Place the Line items
					for (int i = 0; i < NumSeries; i++)
					{
						// Series rows of the SW box, stacked downward from its top.
						LeftCap = new RectangleF(LegBounds.Left, LegBounds.Top + ((i + 1) * LineSize), 12, LineSize);
						RightCap = new RectangleF(LegBounds.Right - 12, LeftCap.Top, 12, LineSize);
						LegendTitle = new RectangleF(LegBounds.Left + 12, LegBounds.Top + ((i + 1) * LineSize), LegBounds.Width - 24, LineSize);

						TheBrush = new SolidBrush(Color.FromArgb(LegAlpha, ((BarSeries)YSeries[i]).Color.R, ((BarSeries)YSeries[i]).Color.G, ((BarSeries)YSeries[i]).Color.B));
						g.FillRectangle(legendBG, LeftCap.Left, LeftCap.Top, LeftCap.Width, LeftCap.Height + 1);
						g.FillRectangle(legendBG, LegendTitle.Left - 1.0f, LegendTitle.Top, LegendTitle.Width + 2, LegendTitle.Height + 1);
						g.FillRectangle(legendBG, RightCap.Left, RightCap.Top, RightCap.Width, RightCap.Height + 1);
						g.DrawLine(new Pen(legendFG), LeftCap.Left, LeftCap.Top, LeftCap.Left, LeftCap.Bottom);
						g.DrawLine(new Pen(legendFG), RightCap.Right, RightCap.Top, RightCap.Right, RightCap.Bottom);
						float cx, cy;
						cx = LeftCap.Left + LeftCap.Width / 2;
						cy = LeftCap.Top + LeftCap.Height / 2;
						Pen tickPen = new Pen(TheBrush, 2);
						PointF[] TrianglePoints = new PointF[4];
						switch (((BarSeries)YSeries[i]).Tick)
						{
							case TickMark.Dot      :
								g.FillEllipse(TheBrush,(LeftCap.Left + ((LeftCap.Right - LeftCap.Left) * 0.1666f)), (LeftCap.Top + ((LeftCap.Bottom - LeftCap.Top) * 0.1666f)), 8f, 8f);
								break;
							case TickMark.Plus     :
								// Plus: an 8 px vertical stroke and an 8 px horizontal stroke
								// crossing at the centre.
								g.DrawLine(tickPen, cx, cy-4, cx, cy+4);
								g.DrawLine(tickPen, cx-4, cy, cx+4, cy);
								break;
							case TickMark.Cross    :
								g.DrawLine(tickPen, cx-4, cy-4, cx+4, cy+4);
								g.DrawLine(tickPen, cx+4, cy-4, cx-4, cy+4);
								break;
							case TickMark.Triangle :
								float r = 4;
								PointF p1 = new PointF(cx, cy-r);
								PointF p2 = new PointF(cx-r, cy+r);
								PointF p3 = new PointF(cx+r, cy+r);
								PointF[] p = {p1, p2, p3};
								g.FillPolygon(TheBrush, p, FillMode.Winding);
								break;
							case TickMark.Square   :
								g.FillRectangle(TheBrush, cx-4, cy-4, 8, 8);
								break;
							case TickMark.Caret    :
								g.DrawLine(tickPen, cx-4, cy-2, cx, cy+2);
								g.DrawLine(tickPen, cx, cy+2, cx+4, cy-2);
								break;
							// Bowtie uses 4.5 px offsets, half a pixel more than Diamond, and
							// fills the two triangles formed where its outline crosses.
							case TickMark.Bowtie   :
								r = 4.5f;
								p1 = new PointF(cx, cy - r);
								p2 = new PointF(cx - r, cy);
								p3 = new PointF(cx + r, cy);
								PointF p4 = new PointF(cx, cy + r);
								TrianglePoints[0] = p1; TrianglePoints[1] = p2; TrianglePoints[2] = p3; TrianglePoints[3] = p4;
								g.FillPolygon(TheBrush, TrianglePoints, FillMode.Winding);
								break;
							case TickMark.Diamond  :
								r = 4;
								p1 = new PointF(cx, cy - r);
								p2 = new PointF(cx - r, cy);
								p3 = new PointF(cx, cy + r);
								p4 = new PointF(cx + r, cy);
								TrianglePoints[0] = p1; TrianglePoints[1] = p2; TrianglePoints[2] = p3; TrianglePoints[3] = p4;
								g.FillPolygon(TheBrush, TrianglePoints, FillMode.Winding);
								break;
							default                :
								// Dot is the default
								g.FillEllipse(TheBrush,(LeftCap.Left + ((LeftCap.Right - LeftCap.Left) * 0.1666f)), (LeftCap.Top + ((LeftCap.Bottom - LeftCap.Top) * 0.1666f)), 8f, 8f);
								break;
						}
						// Each name is drawn in its row's middle cell.
						g.DrawString(((BarSeries)YSeries[i]).Name, LegendFont, legendFG, LegendTitle, LegFormat);
					}

					// Close up the legend
					RectangleF CloseBox = new RectangleF(LegBounds.Left, LegBounds.Top + ((NumSeries + 1) * LineSize), 12, LineSize);
					RightCap = new RectangleF(LegBounds.Right - 12, CloseBox.Top, 12, LineSize);
					LegendTitle = new RectangleF(LegBounds.Left + 12, LegBounds.Top + ((NumSeries + 1) * LineSize), LegBounds.Width - 24, LineSize);

					g.FillPie(legendBG, CloseBox.Left + 0.1f, CloseBox.Top - 11.9f, 23.8f, 23.8f, 90, 90);
					g.FillRectangle(legendBG, LegendTitle.Left - 1.0f, LegendTitle.Top, LegendTitle.Width + 2, LegendTitle.Height);
					// Lower-right rounded corner of the SW box.
					g.FillPie(legendBG, RightCap.Left - 11.9f, CloseBox.Top - 11.9f, 23.8f, 23.8f, 0, 90);
	
					g.DrawArc(new Pen(legendFG), CloseBox.Left, CloseBox.Top - 12.0f, 24, 24, 90, 90);
					g.DrawArc(new Pen(legendFG), RightCap.Left - 12.0f, RightCap.Top - 12.0f, 24, 24, 0, 90);
					// The bottom line of the SW outline, 5.5 px above the axis.
					g.DrawLine(new Pen(legendFG), CloseBox.Right, CloseBox.Bottom, RightCap.Left, RightCap.Bottom);
				}
					break;
				case LegendPosition.SE    : // SE
				{
					// Outer Bounds
					float LegWidth = LegendSizeX;
					float LegHeight = 12.0f * (YSeries.Count + 1.0f);
					// Right-aligned with a 5 px gap, as in NE and East.
					float LegLeft = GraphExtent.X - 5 - LegWidth;
					// Same bottom anchoring as SW, ending 5.5 px above the axis.
					float LegTop = (GraphOrigin.Y - LegHeight) - 17.5f;
					RectangleF LegBounds = new RectangleF(LegLeft, LegTop, LegWidth, LegHeight);

					// Check for Legend overlap with Text
					int NumSeries = YSeries.Count;
					float FontSize = 10.0f;
					float LineSize = 12.0f;
					if (LegHeight < 12.0f * (NumSeries + 2.0f)) LegBounds.Height = 12.0f * (NumSeries + 2);
					// The top edge is tested, as in SW, since the box grows upward from the axis.
					if (LegBounds.Top < GraphExtent.Y) return; // Legend too big
					if (LegBounds.Width < 24) return; // Legend too tiny
					// The box plus its 5 px margin must fit within the plot width.
					if (LegBounds.Width + 5 > GraphExtent.X - GraphOrigin.X) return;

					Font LegendFont = new Font(FontFamily.GenericSansSerif.Name, FontSize, FontStyle.Regular, GraphicsUnit.Pixel);
					Font TitFont = new Font(FontFamily.GenericSansSerif.Name, FontSize - 0.75f, FontStyle.Bold, GraphicsUnit.Pixel);

					// Legend Outline ================> (always goes near to far)
					RectangleF LeftCap = new RectangleF(LegBounds.Left, LegBounds.Top, 12, LineSize);
					RectangleF LegendTitle = new RectangleF(LegBounds.Left + 12, LegBounds.Top, LegBounds.Width - 24, LineSize);
					RectangleF RightCap = new RectangleF(LegBounds.Right - 12, LegBounds.Top, 12, LineSize);
					if (LegColor.R > 20 && LegColor.G > 20 && LegColor.B > 20)
					{
						g.FillPie(new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R - 20, LegColor.G - 20, LegColor.B - 20)), LeftCap.Left + 0.1f, LeftCap.Top + 0.1f, 23.8f, 23.8f, 180, 90);
						g.FillRectangle(new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R - 20, LegColor.G - 20, LegColor.B - 20)), LegendTitle.Left - 1.0f, LegendTitle.Top, LegendTitle.Width + 2, LegendTitle.Height + 1);
						g.FillPie(new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R - 20, LegColor.G - 20, LegColor.B - 20)), RightCap.Left - 11.9f, RightCap.Top + 0.1f, 23.8f, 23.8f, 270, 90);					
					}
					else
					{
						g.FillPie(legendBG, LeftCap.Left + 0.1f, LeftCap.Top + 0.1f, 23.8f, 23.8f, 180, 90);
						g.FillRectangle(legendBG, LegendTitle.Left - 1.0f, LegendTitle.Top, LegendTitle.Width + 2, LegendTitle.Height + 1);
						g.FillPie(legendBG, RightCap.Left - 11.9f, RightCap.Top + 0.1f, 23.8f, 23.8f, 270, 90);
					}

					// Draw the Legend Title
					g.DrawString("Legend", TitFont, legendFG, LegendTitle, LegTitFormat);

					// Upper-left corner arc of the SE outline.
					g.DrawArc(new Pen(legendFG), LeftCap.Left, LeftCap.Top, 24, 24, 180, 90);
					g.DrawLine(new Pen(legendFG), LegendTitle.Location, RightCap.Location);
					g.DrawLine(new Pen(legendFG), LegBounds.Left, LegendTitle.Bottom, LegBounds.Right, LegendTitle.Bottom);
					g.DrawArc(new Pen(legendFG), RightCap.Left - 12.0f, RightCap.Top, 24, 24, 270, 90);

					// Place the Line items
					for (int i = 0; i < NumSeries; i++)
					{
						LeftCap = new RectangleF(LegBounds.Left, LegBounds.Top + ((i + 1) * LineSize), 12, LineSize);
						RightCap = new RectangleF(LegBounds.Right - 12, LeftCap.Top, 12, LineSize);
						LegendTitle = new RectangleF(LegBounds.Left + 12, LegBounds.Top + ((i + 1) * LineSize), LegBounds.Width - 24, LineSize);

						// Marker brush for series i, with LegendAlpha replacing the series' own
						// alpha.
						TheBrush = new SolidBrush(Color.FromArgb(LegAlpha, ((BarSeries)YSeries[i]).Color.R, ((BarSeries)YSeries[i]).Color.G, ((BarSeries)YSeries[i]).Color.B));
						g.FillRectangle(legendBG, LeftCap.Left, LeftCap.Top, LeftCap.Width, LeftCap.Height + 1);
						g.FillRectangle(legendBG, LegendTitle.Left - 1.0f, LegendTitle.Top, LegendTitle.Width + 2, LegendTitle.Height + 1);
						g.FillRectangle(legendBG, RightCap.Left, RightCap.Top, RightCap.Width, RightCap.Height + 1);
						g.DrawLine(new Pen(legendFG), LeftCap.Left, LeftCap.Top, LeftCap.Left, LeftCap.Bottom);
						g.DrawLine(new Pen(legendFG), RightCap.Right, RightCap.Top, RightCap.Right, RightCap.Bottom);
						float cx, cy;
						cx = LeftCap.Left + LeftCap.Width / 2;
						cy = LeftCap.Top + LeftCap.Height / 2;
						Pen tickPen = new Pen(TheBrush, 2);
						PointF[] TrianglePoints = new PointF[4];
						switch (((BarSeries)YSeries[i]).Tick)
						{
							case TickMark.Dot      :
								g.FillEllipse(TheBrush,(LeftCap.Left + ((LeftCap.Right - LeftCap.Left) * 0.1666f)), (LeftCap.Top + ((LeftCap.Bottom - LeftCap.Top) * 0.1666f)), 8f, 8f);
								break;
							// The Plus marker is drawn with the 2 px series-coloured pen.
							case TickMark.Plus     :
								g.DrawLine(tickPen, cx, cy-4, cx, cy+4);
								g.DrawLine(tickPen, cx-4, cy, cx+4, cy);
								break;
							case TickMark.Cross    :
								g.DrawLine(tickPen, cx-4, cy-4, cx+4, cy+4);
								g.DrawLine(tickPen, cx+4, cy-4, cx-4, cy+4);
								break;
							case TickMark.Triangle :
								float r = 4;
								PointF p1 = new PointF(cx, cy-r);
								PointF p2 = new PointF(cx-r, cy+r);
								PointF p3 = new PointF(cx+r, cy+r);
								PointF[] p = {p1, p2, p3};
								g.FillPolygon(TheBrush, p, FillMode.Winding);
								break;
							case TickMark.Square   :
								g.FillRectangle(TheBrush, cx-4, cy-4, 8, 8);
								break;
							case TickMark.Caret    :
								g.DrawLine(tickPen, cx-4, cy-2, cx, cy+2);
								g.DrawLine(tickPen, cx, cy+2, cx+4, cy-2);
								break;
							case TickMark.Bowtie   :
								r = 4.5f;
								p1 = new PointF(cx, cy - r);
								p2 = new PointF(cx - r, cy);
								p3 = new PointF(cx + r, cy);
								PointF p4 = new PointF(cx, cy + r);
								TrianglePoints[0] = p1; TrianglePoints[1] = p2; TrianglePoints[2] = p3; TrianglePoints[3] = p4;
								g.FillPolygon(TheBrush, TrianglePoints, FillMode.Winding);
								break;
							case TickMark.Diamond  :
								r = 4;
								p1 = new PointF(cx, cy - r);
								p2 = new PointF(cx - r, cy);
								p3 = new PointF(cx, cy + r);
								p4 = new PointF(cx + r, cy);
								TrianglePoints[0] = p1; TrianglePoints[1] = p2; TrianglePoints[2] = p3; TrianglePoints[3] = p4;
								g.FillPolygon(TheBrush, TrianglePoints, FillMode.Winding);
								break;
							default                :
								// Dot is the default
								g.FillEllipse(TheBrush,(LeftCap.Left + ((LeftCap.Right - LeftCap.Left) * 0.1666f)), (LeftCap.Top + ((LeftCap.Bottom - LeftCap.Top) * 0.1666f)), 8f, 8f);
								break;
						}
						// The name follows the marker in the same row.
						g.DrawString(((BarSeries)YSeries[i]).Name, LegendFont, legendFG, LegendTitle, LegFormat);
					}

					// Close up the legend
					RectangleF CloseBox = new RectangleF(LegBounds.Left, LegBounds.Top + ((NumSeries + 1) * LineSize), 12, LineSize);
					RightCap = new RectangleF(LegBounds.Right - 12, CloseBox.Top, 12, LineSize);
					LegendTitle = new RectangleF(LegBounds.Left + 12, LegBounds.Top + ((NumSeries + 1) * LineSize), LegBounds.Width - 24, LineSize);

					g.FillPie(legendBG, CloseBox.Left + 0.1f, CloseBox.Top - 11.9f, 23.8f, 23.8f, 90, 90);
					g.FillRectangle(legendBG, LegendTitle.Left - 1.0f, LegendTitle.Top, LegendTitle.Width + 2, LegendTitle.Height);
					// Lower-right rounded corner of the SE box.
					g.FillPie(legendBG, RightCap.Left - 11.9f, CloseBox.Top - 11.9f, 23.8f, 23.8f, 0, 90);
	
					g.DrawArc(new Pen(legendFG), CloseBox.Left, CloseBox.Top - 12.0f, 24, 24, 90, 90);
					g.DrawArc(new Pen(legendFG), RightCap.Left - 12.0f, RightCap.Top - 12.0f, 24, 24, 0, 90);
					g.DrawLine(new Pen(legendFG), CloseBox.Right, CloseBox.Bottom, RightCap.Left, RightCap.Bottom);
				}
					break;
				case LegendPosition.South : // S
				{
					// Outer Bounds
					float LegWidth = LegendSizeX;
					float LegHeight = 12.0f * (YSeries.Count + 1.0f);
					// Centred across the plot width, the same formula as North.
					float LegLeft = (GraphExtent.X - GraphOrigin.X - LegWidth) * 0.5f + GraphOrigin.X;
					// Anchored above the axis in the same way as SW and SE.
					float LegTop = (GraphOrigin.Y - LegHeight) - 17.5f;
					RectangleF LegBounds = new RectangleF(LegLeft, LegTop, LegWidth, LegHeight);

					// Check for Legend overlap with Text
					int NumSeries = YSeries.Count;
					float FontSize = 10.0f;
					float LineSize = 12.0f;
					if (LegHeight < 12.0f * (NumSeries + 2.0f)) LegBounds.Height = 12.0f * (NumSeries + 2);
					// The top edge is tested, as in the other bottom-anchored positions.
					if (LegBounds.Top < GraphExtent.Y) return; // Legend too big
					if (LegBounds.Width < 24) return; // Legend too tiny
					// This test includes 5 px, so here a centred box must be at least 5 px
					// narrower than the plot.
					if (LegBounds.Width + 5 > GraphExtent.X - GraphOrigin.X) return;

					Font LegendFont = new Font(FontFamily.GenericSansSerif.Name, FontSize, FontStyle.Regular, GraphicsUnit.Pixel);
					Font TitFont = new Font(FontFamily.GenericSansSerif.Name, FontSize - 0.75f, FontStyle.Bold, GraphicsUnit.Pixel);

					// Legend Outline ================> (always goes near to far)
					RectangleF LeftCap = new RectangleF(LegBounds.Left, LegBounds.Top, 12, LineSize);
					RectangleF LegendTitle = new RectangleF(LegBounds.Left + 12, LegBounds.Top, LegBounds.Width - 24, LineSize);
					RectangleF RightCap = new RectangleF(LegBounds.Right - 12, LegBounds.Top, 12, LineSize);
					// Channels of exactly 20 fail the test, so a colour such as 20,200,200 keeps
					// the plain background in its title row.
					if (LegColor.R > 20 && LegColor.G > 20 && LegColor.B > 20)
					{
						g.FillPie(new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R - 20, LegColor.G - 20, LegColor.B - 20)), LeftCap.Left + 0.1f, LeftCap.Top + 0.1f, 23.8f, 23.8f, 180, 90);
						g.FillRectangle(new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R - 20, LegColor.G - 20, LegColor.B - 20)), LegendTitle.Left - 1.0f, LegendTitle.Top, LegendTitle.Width + 2, LegendTitle.Height + 1);
						g.FillPie(new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R - 20, LegColor.G - 20, LegColor.B - 20)), RightCap.Left - 11.9f, RightCap.Top + 0.1f, 23.8f, 23.8f, 270, 90);					
					}
					else
					{
						g.FillPie(legendBG, LeftCap.Left + 0.1f, LeftCap.Top + 0.1f, 23.8f, 23.8f, 180, 90);
						g.FillRectangle(legendBG, LegendTitle.Left - 1.0f, LegendTitle.Top, LegendTitle.Width + 2, LegendTitle.Height + 1);
						g.FillPie(legendBG, RightCap.Left - 11.9f, RightCap.Top + 0.1f, 23.8f, 23.8f, 270, 90);
					}

					// Draw the Legend Title
					g.DrawString("Legend", TitFont, legendFG, LegendTitle, LegTitFormat);

					// Upper-left corner arc of the South outline.
					g.DrawArc(new Pen(legendFG), LeftCap.Left, LeftCap.Top, 24, 24, 180, 90);
					g.DrawLine(new Pen(legendFG), LegendTitle.Location, RightCap.Location);
					g.DrawLine(new Pen(legendFG), LegBounds.Left, LegendTitle.Bottom, LegBounds.Right, LegendTitle.Bottom);
					g.DrawArc(new Pen(legendFG), RightCap.Left - 12.0f, RightCap.Top, 24, 24, 270, 90);

					// Place the Line items
					for (int i = 0; i < NumSeries; i++)
					{
						LeftCap = new RectangleF(LegBounds.Left, LegBounds.Top + ((i + 1) * LineSize), 12, LineSize);
						RightCap = new RectangleF(LegBounds.Right - 12, LeftCap.Top, 12, LineSize);
						LegendTitle = new RectangleF(LegBounds.Left + 12, LegBounds.Top + ((i + 1) * LineSize), LegBounds.Width - 24, LineSize);

						// Marker brush for the South legend's row i.
						TheBrush = new SolidBrush(Color.FromArgb(LegAlpha, ((BarSeries)YSeries[i]).Color.R, ((BarSeries)YSeries[i]).Color.G, ((BarSeries)YSeries[i]).Color.B));
						g.FillRectangle(legendBG, LeftCap.Left, LeftCap.Top, LeftCap.Width, LeftCap.Height + 1);
						g.FillRectangle(legendBG, LegendTitle.Left - 1.0f, LegendTitle.Top, LegendTitle.Width + 2, LegendTitle.Height + 1);
						g.FillRectangle(legendBG, RightCap.Left, RightCap.Top, RightCap.Width, RightCap.Height + 1);
						g.DrawLine(new Pen(legendFG), LeftCap.Left, LeftCap.Top, LeftCap.Left, LeftCap.Bottom);
						g.DrawLine(new Pen(legendFG), RightCap.Right, RightCap.Top, RightCap.Right, RightCap.Bottom);
						float cx, cy;
						cx = LeftCap.Left + LeftCap.Width / 2;
						cy = LeftCap.Top + LeftCap.Height / 2;
						Pen tickPen = new Pen(TheBrush, 2);
						PointF[] TrianglePoints = new PointF[4];
						switch (((BarSeries)YSeries[i]).Tick)
						{
							case TickMark.Dot      :
								g.FillEllipse(TheBrush,(LeftCap.Left + ((LeftCap.Right - LeftCap.Left) * 0.1666f)), (LeftCap.Top + ((LeftCap.Bottom - LeftCap.Top) * 0.1666f)), 8f, 8f);
								break;
							case TickMark.Plus     :
								g.DrawLine(tickPen, cx, cy-4, cx, cy+4);
								g.DrawLine(tickPen, cx-4, cy, cx+4, cy);
								break;
							case TickMark.Cross    :
								g.DrawLine(tickPen, cx-4, cy-4, cx+4, cy+4);
								g.DrawLine(tickPen, cx+4, cy-4, cx-4, cy+4);
								break;
							case TickMark.Triangle :
								float r = 4;
								PointF p1 = new PointF(cx, cy-r);
								PointF p2 = new PointF(cx-r, cy+r);
								PointF p3 = new PointF(cx+r, cy+r);
								PointF[] p = {p1, p2, p3};
								g.FillPolygon(TheBrush, p, FillMode.Winding);
								break;
							case TickMark.Square   :
								g.FillRectangle(TheBrush, cx-4, cy-4, 8, 8);
								break;
							case TickMark.Caret    :
								g.DrawLine(tickPen, cx-4, cy-2, cx, cy+2);
								g.DrawLine(tickPen, cx, cy+2, cx+4, cy-2);
								break;
							case TickMark.Bowtie   :
								r = 4.5f;
								p1 = new PointF(cx, cy - r);
								p2 = new PointF(cx - r, cy);
								p3 = new PointF(cx + r, cy);
								PointF p4 = new PointF(cx, cy + r);
								TrianglePoints[0] = p1; TrianglePoints[1] = p2; TrianglePoints[2] = p3; TrianglePoints[3] = p4;
								g.FillPolygon(TheBrush, TrianglePoints, FillMode.Winding);
								break;
							case TickMark.Diamond  :
								r = 4;
								p1 = new PointF(cx, cy - r);
								p2 = new PointF(cx - r, cy);
								p3 = new PointF(cx, cy + r);
								p4 = new PointF(cx + r, cy);
								TrianglePoints[0] = p1; TrianglePoints[1] = p2; TrianglePoints[2] = p3; TrianglePoints[3] = p4;
								g.FillPolygon(TheBrush, TrianglePoints, FillMode.Winding);
								break;
							default                :
								// Dot is the default
								g.FillEllipse(TheBrush,(LeftCap.Left + ((LeftCap.Right - LeftCap.Left) * 0.1666f)), (LeftCap.Top + ((LeftCap.Bottom - LeftCap.Top) * 0.1666f)), 8f, 8f);
								break;
						}
						// Series name for the South legend's row i.
						g.DrawString(((BarSeries)YSeries[i]).Name, LegendFont, legendFG, LegendTitle, LegFormat);
					}

					// Close up the legend
					RectangleF CloseBox = new RectangleF(LegBounds.Left, LegBounds.Top + ((NumSeries + 1) * LineSize), 12, LineSize);
					RightCap = new RectangleF(LegBounds.Right - 12, CloseBox.Top, 12, LineSize);
					LegendTitle = new RectangleF(LegBounds.Left + 12, LegBounds.Top + ((NumSeries + 1) * LineSize), LegBounds.Width - 24, LineSize);

					g.FillPie(legendBG, CloseBox.Left + 0.1f, CloseBox.Top - 11.9f, 23.8f, 23.8f, 90, 90);
					g.FillRectangle(legendBG, LegendTitle.Left - 1.0f, LegendTitle.Top, LegendTitle.Width + 2, LegendTitle.Height);
					g.FillPie(legendBG, RightCap.Left - 11.9f, CloseBox.Top - 11.9f, 23.8f, 23.8f, 0, 90);
	
					// Lower-left corner arc. The closing row's outline is made of two arcs and one
					// line.
					g.DrawArc(new Pen(legendFG), CloseBox.Left, CloseBox.Top - 12.0f, 24, 24, 90, 90);
					g.DrawArc(new Pen(legendFG), RightCap.Left - 12.0f, RightCap.Top - 12.0f, 24, 24, 0, 90);
					// The last stroke of the South outline. After this branch the method ends
					// without a return value or status.
					g.DrawLine(new Pen(legendFG), CloseBox.Right, CloseBox.Bottom, RightCap.Left, RightCap.Bottom);
				}
					break;
			}
		}
		#endregion
	}
	#endregion
} // End Namespace
