/*
 * Keeps one chart's data, styling and click state, and paints the chart with GDI+: one X list
 * shared by every Y series, a point set through SetCogValues, a legend, and a label for the point
 * nearest a click. Paint gives layout, axes and series drawing to a GraphPainter and stores the
 * plot corners it reports in GraphOrigin and GraphExtent. MouseDown and PaintLegend read those
 * corners afterwards, so both depend on the last Paint. SetXValues and AddSeries fill the lists
 * and refresh the draw ranges that Paint scales by. A click takes three steps: MouseDown picks the
 * nearest point, MouseUp places its label, and the next Paint draws it when DrawClicks is on.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Windows.Forms;

namespace EllaNex.EvvinexCharts {
	/// <summary>
	/// Class LoadDiagramGraph is a helper class for the LoadDiagram class. 
	/// It takes values fed to it via the LoadDiagram object, and actually carries out the 
	/// painting of the graph.
	/// </summary>
	internal class LoadDiagramGraph {
		//Data
		private ArrayList XPoints, YSeries;


		//Limits
		private int XMin, XMax, YMin, YMax;


		//Drawing Points
		private Point GraphOrigin, GraphExtent, AxesOrigin;

		
		//Colors
		private Color BackGround, AxesColor, TitColor, SubTitColor, ClosestColor;


		//Strings and Fonts
		private string GraphTitle, GraphSubTitle, GraphXAxisLabel, GraphYAxisLabel;
		/// <summary>
		/// SubTitFont is set only by the TitleFont setter, which builds it from the title font's
		/// family.
		/// </summary>
		private Font TitFont, SubTitFont;
		/// <summary>
		/// SubTitFormat starts as a copy of TitFormat made in the constructor. Replacing TitFormat
		/// later through TitleFormat leaves it unchanged.
		/// </summary>
		private StringFormat TitFormat, SubTitFormat;
		/// <summary>
		/// Rebuilt on every Paint. The title rectangle's bottom is where the subtitle starts, and
		/// the subtitle rectangle's bottom is where the frame starts.
		/// </summary>
		private RectangleF TitRectangle, SubTitRectangle;


		//Flags
		private double MinXDraw, MaxXDraw, MinYDraw, MaxYDraw;
		/// <summary>
		/// Gates only the X draw range in SetXValues; AddSeries refreshes the Y range whatever this
		/// holds.
		/// </summary>
		private bool AutoScale;
		/// <summary>
		/// Read by Paint, which calls PaintLegend only when this is set.
		/// </summary>
		private bool ShowLegend;
		/// <summary>
		/// Set through DrawClicks. When false, MouseDown returns at once and Paint skips the click
		/// label.
		/// </summary>
		private bool DrawCoords;
		/// <summary>
		/// Set by the first MouseDown that gets past its guards. Nothing in this class clears it,
		/// so the label keeps being drawn on later paints while DrawCoords stays on.
		/// </summary>
		private bool MouseClicked;
		/// <summary>
		/// Passed to the axis drawing in Paint; set through DrawGrid.
		/// </summary>
		private bool Grid;
		/// <summary>
		/// Pixel position of the last picked point. Each MouseDown that gets past its guards
		/// replaces it with a new two-element array; it is null until then.
		/// </summary>
		private double[] Coords;
		/// <summary>
		/// Data values of the last picked point, X at index 0 and Y at index 1. Allocated once in
		/// the constructor and then overwritten in place.
		/// </summary>
		private double[] PointClicked;
		/// <summary>
		/// Index into YSeries of the series that held the picked point at click time. A later
		/// RemoveSeries shifts every series after the removed one down by one.
		/// </summary>
		private int ClosestSeries;
		/// <summary>
		/// Where the mouse was last released. Paint passes it along with the click result, and it
		/// stays at 0,0 until the first MouseUp.
		/// </summary>
		private Point CoordLabelPoint;
		/// <summary>
		/// Chooses which case of PaintLegend places the box; NE by default.
		/// </summary>
		private LegendPosition LP;	//Position of Legend
		/// <summary>
		/// Legend box width in pixels, 100 by default. PaintLegend skips the legend when the width
		/// is under 24 or too wide for the plot.
		/// </summary>
		private float LegSizeX;
		/// <summary>
		/// Used as the alpha of every legend brush, replacing the alpha of the colours involved.
		/// </summary>
		private byte LegAlpha;		//Legend Transparency (0-255)
		/// <summary>
		/// Only the RGB of this colour is used; its alpha gives way to LegAlpha.
		/// </summary>
		private Color LegColor;


		//Cog
		private double cogX, cogY;



		/// <summary>
		/// Sets up what the other members read: empty data lists, the two-value click result,
		/// AutoScale on, and default colours, texts, fonts and formats.
		/// </summary>
		public LoadDiagramGraph() {
			// Both lists start empty, so Paint draws only the frame and axes until SetXValues
			// gives two or more X values and AddSeries adds a series.
			XPoints = new ArrayList();
			YSeries = new ArrayList();
			// Sized to two here because MouseDown writes into it by index rather than replacing
			// it.
			PointClicked = new double[2];
			// With AutoScale on, SetXValues sets the X draw range from the data it receives.
			AutoScale = true;
			BackGround = Color.White;
			AxesColor = TitColor = SubTitColor = Color.Black;
			LegColor = Color.White;
			// 255 makes the legend opaque.
			LegAlpha = 255;
			LegSizeX = 100F;
			// NE places the legend in the top-right corner of the plot.
			LP = LegendPosition.NE;
			// Empty strings rather than null, so every text field holds a string before Paint
			// passes it on.
			GraphTitle = GraphSubTitle = GraphXAxisLabel = GraphYAxisLabel = "";
			// The property is used rather than the field, so its setter also creates SubTitFont,
			// which Paint hands to GraphPainter and uses for the subtitle. The title is 15 pixels
			// and bold. The subtitle gets size 10 in the default unit of that Font constructor,
			// which is points.
			TitleFont = new Font(FontFamily.GenericSansSerif.Name, 15F, FontStyle.Bold, GraphicsUnit.Pixel);
			// NoWrap keeps the title on a single line.
			TitFormat = new StringFormat(StringFormatFlags.NoWrap);
			TitFormat.Alignment = StringAlignment.Center;
			// The copy is made after Alignment is set, so the subtitle is centred too. From here
			// on the two formats are separate objects.
			SubTitFormat = new StringFormat(TitFormat);
		}


		/// <summary>
		/// Draws the diagram into the visible clip bounds: background, title and subtitle, axis
		/// labels, axes through zero with a 5-pixel tick every 20 pixels (grid lines there when
		/// DrawGrid) and a value at every third tick, each series, the CoG as a red dot, the
		/// legend and the label of the clicked point. Data map to pixels as in MouseDown.
		/// </summary>
		public void Paint(Graphics g) {
			// A new painter is made on each call and draws onto g. Every plot measurement below is
			// read from this object.
			GraphPainter p = new GraphPainter(g, BackGround, SubTitFont, AxesColor);
			// The limits are taken from the painter's bounds on every paint, so a resized surface
			// is picked up on the next call.
			XMin = p.Bounds.Left; XMax = p.Bounds.Right; YMin = p.Bounds.Top; YMax = p.Bounds.Bottom;
			// The title starts 5 pixels below the top. Each rectangle returned here becomes the
			// top edge of the next step, so these three calls must stay in this order.
			TitRectangle = p.Title(YMin + 5, GraphTitle, TitFont, TitColor, TitFormat);
			SubTitRectangle = p.Title(TitRectangle.Bottom, GraphSubTitle, SubTitFont, SubTitColor, SubTitFormat);
			p.Frame(SubTitRectangle.Bottom, GraphXAxisLabel, GraphYAxisLabel);
			// Stored so that MouseDown and PaintLegend, which run outside this method, use the
			// plot corners of the last paint. MouseDown maps the data minimum to GraphOrigin and
			// the maximum to GraphExtent, with Y growing downwards.
			GraphOrigin = p.GraphOrigin;
			GraphExtent = p.GraphExtent;

			// Same rule as the guard in MouseDown: at least two X values and at least one series.
			// With less, only the frame and axes are drawn.
			bool data = XPoints.Count > 1 && YSeries.Count > 0;
			// The draw ranges come from SetXValues and AddSeries. The point returned is kept in
			// AxesOrigin.
			AxesOrigin = p.Scale(data, MinXDraw, MaxXDraw, MinYDraw, MaxYDraw);
			p.XYAxes(Grid, data);
			if (data) {
				// The lambda closes over g, so a series the painter reports is flagged on the
				// surface being painted; n is the series name passed back.
				p.Series(XPoints, YSeries, n => ShowSizeMismatch(n, g));
				// Draws an 8-pixel disc centred on the mapped point; the 4-pixel offsets move the
				// bounding box's corner away from the centre. The point stays at 0,0 in data terms
				// until SetCogValues is called.
				g.FillEllipse(Brushes.Red, p.PX(cogX) - 4F, p.PY(cogY) - 4F, 8F, 8F);
			}
			// Drawn after the series so the box covers the lines beneath it.
			if (ShowLegend) PaintLegend(g);
			// Drawn last so the label sits above everything else. Coords is non-null here, because
			// MouseDown sets MouseClicked only after assigning Coords.
			if (DrawCoords && MouseClicked) p.Clicked(ClosestColor, Coords, PointClicked, CoordLabelPoint);
		}


		/// <summary>
		/// The point picked on MouseDown gets its label where the mouse is released.
		/// </summary>
		public void MouseUp(int x, int y) {
			// Nothing is redrawn here; the new spot shows on the next Paint.
			CoordLabelPoint = new Point(x, y);
		}

		/// <summary>
		/// Replaces any earlier X list. The draw range on X is refreshed only when AutoScale is on;
		/// otherwise MinXDraw and MaxXDraw keep their earlier values.
		/// </summary>
		public void SetXValues(double[] xPoints) {
			// Capacity is preset to the input length. A null array throws NullReferenceException
			// from Length here, before the try is entered.
			XPoints = new ArrayList(xPoints.Length);
			try {
				for (int i=0;i<xPoints.Length;i++)
					XPoints.Add(xPoints[i]);
			}
			catch (ArgumentOutOfRangeException e) {
				// On this exception the method returns before the draw range is touched, leaving
				// XPoints with the values added so far.
				MessageBox.Show("Error: " + e.ToString());
				return;
			}
			// With an empty array the scans return their start values, so MaxXDraw becomes
			// double.MinValue and MinXDraw double.MaxValue.
			if (AutoScale) {
				// For the values 2, 8 and 5 this gives MaxXDraw 8 and MinXDraw 2.
				MaxXDraw = FindXMax(XPoints);
				MinXDraw = FindXMin(XPoints);
			}
		}


		/// <summary>
		/// The values are copied into a new ArrayList, so later changes to the caller's array do
		/// not reach the stored series. The Y draw range is recomputed over all series on every
		/// add, whatever AutoScale is.
		/// </summary>
		public void AddSeries(string name, System.Drawing.Color color, float thickness, bool drawPoints, bool spline, 
			TickMark tickMark, double[] data)
		{
			LineSeries ls;
			// Each value is boxed as a double, which the (double) casts in FindYMin, FindYMax and
			// MouseDown rely on.
			ArrayList Data = new ArrayList(data.Length);
			for (int i=0;i<data.Length;i++)
				Data.Add(data[i]);
			ls = new LineSeries(name, color, thickness, drawPoints, tickMark, Data);
			// spline is the only argument not passed to the constructor; it is set on the created
			// object instead.
			ls.DrawSpline = spline;
			// Series keep the order in which they are added. Legend rows and the tie rule in
			// MouseDown follow this order.
			YSeries.Add(ls);
			// For a first series of 1 and 5 and a second of -2 and 3, the ranges become MaxYDraw 5
			// and MinYDraw -2. An empty data array leaves the other series to decide. With only
			// empty series, the start values of the scans come back.
			MaxYDraw = FindYMax(YSeries);
			MinYDraw = FindYMin(YSeries);
		}

		/// <summary>
		/// Removes only the first series whose name matches under String.CompareTo, which is a
		/// culture-aware comparison, and reports whether one was found.
		/// </summary>
		public bool RemoveSeries(string name) {
			// Counts up from index 0, so when names repeat, the earliest-added series is the one
			// removed.
			for (int i=0;i<YSeries.Count;i++) {
				// A null Name on a stored series would throw here before any match is checked.
				if (((LineSeries)YSeries[i]).Name.CompareTo(name) == 0) {
					// Returning straight after RemoveAt keeps the index shift it causes out of the
					// loop. MinYDraw and MaxYDraw are not recomputed here; AddSeries is the only
					// place that assigns them.
					YSeries.RemoveAt(i);
					return true;
				}
			}
			// This is also the result for a null name, since string.CompareTo(null) returns a
			// nonzero value.
			return false;
		}



		//Legend Properties
		public bool DrawLegend {
			// Paint checks this before calling PaintLegend.
			set {ShowLegend = value;}
			get {return ShowLegend;}
		}

		/// <summary>
		/// A value that none of the PaintLegend cases match draws no legend.
		/// </summary>
		public LegendPosition LegPosition {
			get {return LP;}
			set {LP = value;}
		}

		/// <summary>
		/// The box keeps this width in every position; only its height follows the series count.
		/// </summary>
		public float LegendSizeX {
			get {return LegSizeX;}
			set {LegSizeX = value;}
		}

		/// <summary>
		/// 0 makes the legend fully transparent and 255 makes it opaque.
		/// </summary>
		public byte LegendAlpha {
			get {return LegAlpha;}
			set {LegAlpha = value;}
		}

		/// <summary>
		/// Checked by both MouseDown and Paint, so turning it off after a click hides the label
		/// without clearing the stored result.
		/// </summary>
		public bool DrawClicks {
			set {DrawCoords = value;}
			get {return DrawCoords;}
		}

		/// <summary>
		/// Handed to the GraphPainter on each Paint.
		/// </summary>
		public Color BGColor {
			set {BackGround = value;}
			get {return BackGround;}
		}

		/// <summary>
		/// The header shade is 20 lower in each channel only when every channel exceeds 20. For
		/// White, 255 becomes 235.
		/// </summary>
		public Color LegendBG {
			set {LegColor = value;}
			get {return LegColor;}
		}

		/// <summary>
		/// Also colours the legend outline and legend text, with LegAlpha applied.
		/// </summary>
		public Color AxisColor {
			set {AxesColor = value;}
			get {return AxesColor;}
		}

		/// <summary>
		/// Used for the main title only; the subtitle has its own colour.
		/// </summary>
		public Color TitleColor {
			set {TitColor = value;}
			get {return TitColor;}
		}

		public string Title {
			set {GraphTitle = value;}
			get {return GraphTitle;}
		}

		public string SubTitle {
			set {GraphSubTitle = value;}
			get {return GraphSubTitle;}
		}

		public Color SubTitleColor {
			set {SubTitColor = value;}
			get {return SubTitColor;}
		}

		/// <summary>
		/// Passed to the frame drawing in Paint together with the Y label.
		/// </summary>
		public string XLabel {
			set {GraphXAxisLabel = value;}
			get {return GraphXAxisLabel;}
		}

		public string YLabel {
			set {GraphYAxisLabel = value;}
			get {return GraphYAxisLabel;}
		}

		/// <summary>
		/// Setting the title font also replaces the subtitle font with the same family at size 10,
		/// so a subtitle font set any other way is overwritten.
		/// </summary>
		public Font TitleFont {
			set {
				TitFont = value;
				// No unit is given, so the default unit of this Font constructor, points, applies,
				// while the title font made in the constructor is in pixels.
				SubTitFont = new Font(TitFont.FontFamily.Name, 10);
			}
			get {return TitFont;}
		}

		/// <summary>
		/// Replacing the title format leaves SubTitFormat unchanged; it stays the copy made in the
		/// constructor.
		/// </summary>
		public StringFormat TitleFormat {
			set {TitFormat = value;}
			get {return TitFormat;}
		}

		//Grid
		public bool DrawGrid {
			// Paint passes this to the axis drawing along with the data flag.
			set {Grid = value;}
			get {return Grid;}
		}



		//Clicking Methods

		//Get Closest Data Point to where user clicked
		public void MouseDown(int x, int y) {
			//No data; do not allow search to complete.
			if (XPoints == null || !DrawCoords || XPoints.Count < 2)
				return;
			// Mouse coordinates are in the same pixel space as GraphOrigin and GraphExtent.
			double a = (double)x, b = (double)y;
			//Start with a large distance (2^31)
			double Closest = Math.Pow(2,31);
			double dist;
			double[] MinPoint = new double[2];
			// Holds one pixel X per X value, computed once and shared by every series. With MinX
			// 0, MaxX 10, GraphOrigin.X 50 and GraphExtent.X 450, an X of 5 maps to 0.5 * 400 + 50
			// = 250.
			double[] XPixel = new double[XPoints.Count];
			double[] YPixel;
			LineSeries ls;
			//Find the min index and max index of both X and Y data set
			double MinX = FindXMin(XPoints);
			double MaxX = FindXMax(XPoints);
			double MinY = FindYMin(YSeries);
			double MaxY = FindYMax(YSeries);
			//Convert the X Data to pixel locations
			for (int i=0;i<XPoints.Count;i++)
				XPixel[i] = ((double)XPoints[i]-MinX) / (MaxX-MinX) * (GraphExtent.X - GraphOrigin.X) + GraphOrigin.X;
			//Convert the Y data into pixel locations, then find closest distance from all X and Y data sets
			for (int j=0;j<YSeries.Count;j++) {
				// ls supplies the colour below, while PointClicked reads the same series again
				// through YSeries[j].
				ls = (LineSeries)YSeries[j];
				// Sized by the series, not by XPoints. The loop stops at the shorter of the two,
				// so extra values on either side are never picked.
				YPixel = new double[ls.Data.Count];
				for (int i=0;i<ls.Data.Count && i<XPoints.Count;i++) {
					// Screen Y grows downwards, so GraphOrigin.Y is the bottom of the plot and the
					// value is subtracted from it. For MinY 0, MaxY 100, GraphOrigin.Y 400 and
					// GraphExtent.Y 100, a value of 25 lands at 400 - 0.25 * 300 = 325.
					YPixel[i] = GraphOrigin.Y - ((double)ls.Data[i]-MinY)/(MaxY - MinY)  * (GraphOrigin.Y 
						- GraphExtent.Y);
					// Euclidean distance in pixels; Abs does not change the squares. A click at
					// 110,330 against a point at 100,325 gives sqrt(100 + 25), about 11.18.
					dist = Math.Sqrt(Math.Pow(Math.Abs(a-XPixel[i]),2) + Math.Pow(Math.Abs(b-YPixel[i]),2));
					// Strict comparison keeps the first point found on a tie, so an earlier series
					// wins over a later one at the same distance.
					if (dist < Closest) {
						MinPoint[0] = XPixel[i];
						MinPoint[1] = YPixel[i];
						// PointClicked holds data values while MinPoint holds pixel positions;
						// both describe the same point.
						PointClicked[0] = (double)XPoints[i];
						PointClicked[1] = (double)((LineSeries)YSeries[j]).Data[i];
						Closest = dist;
						// Kept so that Paint can draw the label in the colour of the picked
						// series.
						ClosestColor = ls.Color;
						ClosestSeries = j;
					}
				}
			}
			// Coords gets a fresh array on every click, so it never shares storage with an earlier
			// result.
			Coords = MinPoint;
			// With no series, or only empty ones, no point passes the test. Coords is then 0,0 and
			// PointClicked keeps its earlier values, yet MouseClicked is still set.
			MouseClicked = true;
		}

		//Method to Find Minimum for an ArrayList of double
		private double FindXMin(ArrayList x) {
			// Any finite first element replaces this start value. An empty list returns
			// double.MaxValue itself.
			double Min = double.MaxValue;
			for (int i=0;i<x.Count;i++) {
				// The cast unboxes, so each element must be a boxed double, as SetXValues stores
				// them. A NaN element never passes the comparison and is skipped.
				if ((double)x[i] < Min)
					Min = (double)x[i];
			}
			return Min;
		}

		//Method to Find Maximum for an ArrayList of double
		private double FindXMax(ArrayList x) {
			// Mirror of FindXMin: an empty list returns double.MinValue.
			double Max = double.MinValue;
			for (int i=0;i<x.Count;i++) {
				if ((double)x[i] > Max)
					Max = (double)x[i];
			}
			return Max;
		}


		/// <summary>
		/// Scans every value of every series; with no series, or only empty ones, the start value
		/// double.MaxValue is returned.
		/// </summary>
		private double FindYMin(ArrayList x) {
			double Min = double.MaxValue;
			for (int i=0;i<x.Count;i++) {
				// Each element must be a LineSeries, as AddSeries stores them; any other type
				// throws InvalidCastException at this cast.
				LineSeries y = (LineSeries)x[i];
				// z and y.Data name the same list.
				ArrayList z = y.Data;
				for (int j=0; j<y.Data.Count; j++)
					if ((double)z[j] < Min)
						Min = (double)z[j];
			}
			return Min;
		}


		/// <summary>
		/// Scans every value of every series; with no series, or only empty ones, the start value
		/// double.MinValue is returned.
		/// </summary>
		private double FindYMax(ArrayList x) {
			double Max = double.MinValue;
			for (int i=0;i<x.Count;i++) {
				LineSeries y = (LineSeries)x[i];
				ArrayList z = y.Data;
				// Same traversal as FindYMin, using a strict greater-than.
				for (int j=0;j<y.Data.Count;j++)
					if ((double)z[j] > Max)
						Max = (double)z[j];
			}
			return Max;
		}



		//Help Methods

		private void ShowSizeMismatch(string SeriesName, Graphics g) {
			// The message is laid out over the whole visible area. With NoWrap and centre
			// alignment it shows as one line along the top, trimmed with an ellipsis when too
			// long.
			RectangleF r = g.VisibleClipBounds;
			// Size 15 in points, the default unit of this Font constructor, and underlined.
			Font f = new Font(FontFamily.GenericSansSerif.Name, 15, FontStyle.Underline);
			StringFormat s = new StringFormat(StringFormatFlags.NoWrap);
			s.Alignment = StringAlignment.Center;
			s.Trimming = StringTrimming.EllipsisCharacter;
			// Each call draws into the same rectangle, so messages for several series land on top
			// of one another.
			g.DrawString("Data Size Mismatch in Series '" + SeriesName + "'", f, 
				new Pen(Color.Red).Brush, r, s);
		}

			
		//Paint a legend
		private void PaintLegend(Graphics g) {
			// LegAlpha is applied to the outline, text and background brushes alike, so the whole
			// legend shares one transparency.
			SolidBrush sb = new SolidBrush(Color.FromArgb(LegAlpha, AxesColor.R, AxesColor.G, AxesColor.B));
			// Background brush for the corner, row and footer cells.
			SolidBrush lsb = new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R, LegColor.G, LegColor.B));
			// Series brush, rebuilt for each row.
			SolidBrush lsb2;
			// Format for series names: centred both ways in the middle cell, on one line, with an
			// ellipsis when the name is wider than the cell.
			StringFormat b = new StringFormat(StringFormatFlags.NoWrap);
			b.Alignment = StringAlignment.Center;
			b.Trimming = StringTrimming.EllipsisCharacter;
			b.LineAlignment = StringAlignment.Center;
			// Same settings as b; used for the header text.
			StringFormat c = new StringFormat(StringFormatFlags.NoWrap);
			c.Alignment = StringAlignment.Center;
			c.Trimming = StringTrimming.EllipsisCharacter;
			c.LineAlignment = StringAlignment.Center;
			// Each case works out the box position for its spot and then draws the same header,
			// rows and footer. A position that matches no case draws nothing.
			switch (LegPosition) {
				case LegendPosition.North:		//Legend placed at north
				{
					// Width comes from LegendSizeX alone; height comes from the series count.
					float LegSX = LegendSizeX;
					// This first height leaves out the footer row and is grown just below.
					// Positions that centre or bottom-align the box use this smaller height to
					// place it.
					float LegSY = 12F * (YSeries.Count + 1);
					// Centred between the plot's left and right edges. With the plot from 50 to
					// 450 and a width of 100, the left edge is (400 - 100) / 2 + 50 = 200.
					float LegXLoc = (GraphExtent.X - GraphOrigin.X - LegSX) / 2F + GraphOrigin.X;
					// 5 pixels below the top of the plot, since GraphExtent.Y is its upper edge.
					float LegYLoc = GraphExtent.Y + 5F;
					RectangleF R = new RectangleF(LegXLoc, LegYLoc, LegSX, LegSY);
					RectangleF R0, R1, R2, R3, R4;
					// Number of series rows, which also decides where the footer goes.
					int IncNum = YSeries.Count;
					// Font size for series names; the header font is 0.75 smaller and bold.
					float LFS = 10F;
					// Every row and corner cell is 12 pixels square.
					float Inc = 12F;
					// Makes room for header, series rows and footer at 12 pixels each. With 3
					// series the height goes from 48 to 60.
					if (12F * (IncNum + 2) > R.Height) R.Height = 12F * (IncNum + 2);
					// Placed below the top edge, so the box is dropped if its bottom would pass
					// the X axis.
					if (R.Bottom > GraphOrigin.Y) return;
					// Two 12-pixel corner cells need at least 24 pixels of width.
					if (R.Width < (12F * 2)) return;
					// The centred box has no side margin, so only its own width is checked against
					// the plot width.
					if (R.Width > (GraphExtent.X - GraphOrigin.X)) return;
					// Fonts, like the brushes and pens here, are created again on each legend
					// paint.
					Font LTF = new Font(FontFamily.GenericSansSerif.Name, LFS);
					Font LTF2 = new Font(FontFamily.GenericSansSerif.Name, LFS - 0.75F, FontStyle.Bold); 
					// Top-left corner cell. Its fill and outline come from a quarter circle of
					// radius 12 centred on the cell's bottom-right corner, swept from 180 to 270
					// degrees.
					R0 = new RectangleF(R.Left, R.Top, Inc, Inc);
					// The middle cell spans between the two 12-pixel corner cells.
					R2 = new RectangleF(R.Left + 12F, R.Top, R.Width - 12F * 2, Inc);
					// Top-right corner cell. Its circle's bounding box starts 12 pixels to its
					// left, so the centre is the cell's bottom-left corner, and the 270 to 360
					// degree sweep covers the cell.
					R1 = new RectangleF(R.Right - Inc, R.Top, Inc, Inc);



					// The header is drawn 20 darker per channel only when every channel exceeds
					// 20; Color.FromArgb rejects a component below 0, so darker colours use the
					// plain legend brush.
					if (LegColor.R > 20 && LegColor.G > 20 && LegColor.B > 20) {
						g.FillPie(new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R - 20, LegColor.G - 20, LegColor.B - 20)), 
							R0.Left + 0.1F, R0.Top + 0.1F, Inc * 2 - 0.2F, Inc * 2 - 0.2F, 180F, 90F);
						// The middle fill reaches 1 pixel past each side and 1 below, so it
						// overlaps the corner fills and the first row.
						g.FillRectangle(new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R - 20, LegColor.G - 20, LegColor.B - 20)), 
							R2.Left - 1F, R2.Top, R2.Width + 2F, R2.Height + 1F);
						g.FillPie(new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R - 20, LegColor.G - 20, LegColor.B - 20)), 
							R1.Left - Inc + 0.1F, R1.Top + 0.1F, Inc * 2 - 0.2F, Inc * 2 - 0.2F, 270F, 90F);
					}
					else {
						// Plain background colour for the header when any channel is 20 or less.
						g.FillPie(lsb, R0.Left + 0.1F, R0.Top + 0.1F, Inc * 2 - 0.2F, Inc * 2 - 0.2F, 180F, 90F);
						g.FillRectangle(lsb, R2.Left - 1F, R2.Top, R2.Width + 2F, R2.Height + 1F);
						g.FillPie(lsb, R1.Left - Inc + 0.1F, R1.Top + 0.1F, Inc * 2 - 0.2F, Inc * 2 - 0.2F, 270F, 90F);
					}
					// Drawn after the fills so the text lies on top of them.
					g.DrawString("Legend", LTF2, sb, R2, c);
					// Outline arcs use the full 2 * Inc square, so they sit just outside the inset
					// fills.
					g.DrawArc(new Pen(sb), R0.Left, R0.Top, Inc * 2, Inc * 2, 180, 90);
					// Top edge from the top-left of the middle cell to the top-left of the right
					// cell, joining the two corner arcs.
					g.DrawLine(new Pen(sb), R2.Location, R1.Location);
					// Line under the header, across the full box width.
					g.DrawLine(new Pen(sb), R.Left, R2.Bottom, R.Right, R2.Bottom);
					// Outline of the top-right corner, on the same circle as its fill.
					g.DrawArc(new Pen(sb), R1.Left - Inc, R1.Top, Inc * 2, Inc * 2, 270, 90);

					// Rows follow YSeries order, so the first series added is at the top.
					for (int i=0;i<IncNum;i++) {
						float x,y;
						// Series row i sits one row below the header, at R.Top + (i + 1) * 12.
						R3 = new RectangleF(R.Left, R.Top + (i + 1) * Inc, Inc, Inc);
						// R1 and R2 are reused in each row for the right and middle cells.
						R1 = new RectangleF(R.Right - Inc, R3.Top, Inc, Inc);
						R2 = new RectangleF(R.Left + Inc, R.Top + (i + 1) * Inc, R.Width - 2 * Inc, Inc);
						// The series colour keeps its RGB but takes the legend alpha.
						lsb2 = new SolidBrush(Color.FromArgb(LegAlpha, ((LineSeries)YSeries[i]).Color.R, 
							((LineSeries)YSeries[i]).Color.G, ((LineSeries)YSeries[i]).Color.B));
						// Each cell fill is 1 pixel taller than the row, so it overlaps the fill
						// of the next row.
						g.FillRectangle(lsb, R3.Left, R3.Top, R3.Width, R3.Height + 1F);
						g.FillRectangle(lsb, R2.Left - 1F, R2.Top, R2.Width + 2F, R2.Height + 1F);
						g.FillRectangle(lsb, R1.Left, R1.Top, R1.Width, R1.Height + 1F);
						// Only the left and right borders are drawn for a row; the header line and
						// the footer close it above and below.
						g.DrawLine(new Pen(sb), R3.Left, R3.Top, R3.Left, R3.Bottom);
						g.DrawLine(new Pen(sb), R1.Right, R1.Top, R1.Right, R1.Bottom);
						// x, y is the centre of the left cell, 6 pixels in from the box edge and 6
						// down from the row top; the sample line and marker are drawn there.
						x = R3.Left + R3.Width / 2F;
						y = R3.Top + R3.Height / 2F;
						// A 1.65-pixel pen in the series colour, used for the sample line and for
						// the markers made of lines.
						Pen p = new Pen(lsb2, 1.65F);
						// A 9-pixel line in the left cell stands for the series line, with the
						// marker drawn over its middle.
						g.DrawLine(p, x - 4.5F, y, x + 4.5F, y);
						LineSeries ls = (LineSeries)YSeries[i];
						// Markers are only drawn for series that draw their points, matching what
						// the chart shows for each series.
						if (ls.DrawPoints) {
							// Buffers for the three-point and four-point markers; only the chosen
							// case fills one.
							PointF[] TriPoint = new PointF[3];
							PointF[] BtPoint = new PointF[4];
							float s = 0F;
							// Every marker stays within 4 pixels of the centre, inside the
							// 12-pixel cell.
							switch (ls.Tick) {
								case TickMark.Dot:
									// A 5-pixel disc centred on x, y.
									g.FillEllipse(lsb2, x - 2.5F, y - 2.5F, 5F, 5F);
									break;
								case TickMark.Plus:
									// One vertical and one horizontal stroke, each reaching 3
									// pixels from the centre.
									g.DrawLine(p, x, y - 3F, x, y + 3F);
									g.DrawLine(p, x - 3F, y, x + 3F, y);
									break;
								case TickMark.Cross:
									// The two diagonals of a 6-pixel square.
									g.DrawLine(p, x - 3F, y - 3F, x + 3F, y + 3F);
									g.DrawLine(p, x + 3F, y - 3F, x - 3F, y + 3F);
									break;
								case TickMark.Triangle:
									// Apex 3.5 pixels above the centre and base 3.5 below, so the
									// triangle points up and is 7 pixels wide.
									s = 3.5F;
									PointF t1 = new PointF(x, y - s);
									PointF t2 = new PointF(x - s, y + s);
									PointF t3 = new PointF(x + s, y + s);
									TriPoint[0] = t1;
									TriPoint[1] = t2;
									TriPoint[2] = t3;
									g.FillPolygon(lsb2, TriPoint, FillMode.Winding);
									break;
								case TickMark.Square:
									// A 4.5-pixel square centred on x, y.
									g.FillRectangle(lsb2, x - 2.25F, y - 2.25F, 4.5F, 4.5F);
									break;
								case TickMark.Caret:
									// Two strokes meet at the centre with their ends 3 pixels
									// higher, forming a V that points down.
									g.DrawLine(p, x - 3F, y - 3F, x, y);
									g.DrawLine(p, x, y, x + 3F, y - 3F);
									break;
								// Points go top, left, right, bottom, unlike the diamond's top,
								// left, bottom, right, so the outline crosses itself.
								case TickMark.Bowtie:
									s = 4F;
									PointF b1 = new PointF(x, y - s);
									PointF b2 = new PointF(x - s, y);
									PointF b3 = new PointF(x + s, y);
									PointF b4 = new PointF(x, y + s);
									BtPoint[0] = b1;
									BtPoint[1] = b2;
									BtPoint[2] = b3;
									BtPoint[3] = b4;
									g.FillPolygon(lsb2, BtPoint, FillMode.Winding);
									break;
								case TickMark.Diamond:
									// Points run round the centre in order, top, left, bottom,
									// right, which gives a plain diamond 8 pixels across.
									s = 4F;
									PointF d1 = new PointF(x, y - s);
									PointF d2 = new PointF(x - s, y);
									PointF d3 = new PointF(x, y + s);
									PointF d4 = new PointF(x + s, y);
									BtPoint[0] = d1;
									BtPoint[1] = d2;
									BtPoint[2] = d3;
									BtPoint[3] = d4;
									g.FillPolygon(lsb2, BtPoint, FillMode.Winding);
									break;
								default:
									// Any other TickMark value gets the dot.
									g.FillEllipse(lsb2, x - 2.5F, y - 2.5F, 5F, 5F);
									break;
							}
						}
						
						// The name uses sb, the axis colour with legend alpha, not the series
						// colour.
						g.DrawString(((LineSeries)YSeries[i]).Name, LTF, sb, R2, b);
					}
					// Footer row sits after the last series row, at R.Top + (IncNum + 1) * 12.
					R4 = new RectangleF(R.Left, R.Top + (IncNum + 1) * Inc, Inc, Inc);
					// Right corner cell of the footer, in line with R4.
					R1 = new RectangleF(R.Right - Inc, R4.Top, Inc, Inc);
					// Same as R.Width - 2 * Inc: the footer's middle cell.
					R2 = new RectangleF(R.Left  + Inc, R.Top + (IncNum + 1) * Inc, R.Width - 2 * 12F, Inc);
					// Pies are shifted up by one Inc so the lower half of a 2 * Inc circle, from
					// 90 to 180 degrees and from 0 to 90 degrees, rounds the bottom corners inside
					// the footer row.
					g.FillPie(lsb, R4.Left + 0.1F, R4.Top - Inc + 0.1F, Inc * 2 - 0.2F, Inc * 2 - 0.2F, 90F, 90F);
					// No extra pixel of height here, since the footer is the last row.
					g.FillRectangle(lsb, R2.Left - 1F, R2.Top, R2.Width + 2F, R2.Height);
					g.FillPie(lsb, R1.Left - Inc + 0.1F, R4.Top - Inc + 0.1F, Inc * 2 - 0.2F, Inc * 2 - 0.2F, 0F, 90F);
					// Bottom-left outline on the same circle as the fill, swept from 90 to 180
					// degrees.
					g.DrawArc(new Pen(sb), R4.Left, R4.Top - Inc, Inc * 2, Inc * 2, 90, 90);
					g.DrawArc(new Pen(sb), R1.Left - Inc, R1.Top - Inc, Inc * 2, Inc * 2, 0F, 90);
					// Bottom edge from R4's bottom-right to R1's bottom-left, joining the two
					// footer arcs. With 3 series it runs at R.Top + 60, the grown height.
					g.DrawLine(new Pen(sb), R4.Right, R4.Bottom, R1.Left, R1.Bottom);
					
					// Returning ends the legend paint.
					return;
				}
				case LegendPosition.NE:		//Legend placed at northeast
				{
					float LegSX = LegendSizeX;
					// Same layout as the north case; only the horizontal placement and the width
					// check differ.
					float LegSY = 12F * (YSeries.Count + 1);
					// Right-aligned with a 5-pixel gap from the right edge of the plot.
					float LegXLoc = GraphExtent.X - LegSX - 5F;
					float LegYLoc = GraphExtent.Y + 5F;
					// With GraphExtent.X 450 and a width of 100, the box spans 345 to 445 across,
					// ending 5 pixels short of the plot edge.
					RectangleF R = new RectangleF(LegXLoc, LegYLoc, LegSX, LegSY);
					RectangleF R0, R1, R2, R3, R4;
					int IncNum = YSeries.Count;
					float LFS = 10F;
					float Inc = 12F;
					if (12F * (IncNum + 2) > R.Height) R.Height = 12F * (IncNum + 2);
					// Top-anchored like the north case, so the bottom is the edge checked against
					// the X axis.
					if (R.Bottom > GraphOrigin.Y) return;
					if (R.Width < (12F * 2)) return;
					// The 5-pixel gap is counted with the width against the plot width.
					if (R.Width + 5F > (GraphExtent.X - GraphOrigin.X)) return;
					Font LTF = new Font(FontFamily.GenericSansSerif.Name, LFS);
					Font LTF2 = new Font(FontFamily.GenericSansSerif.Name, LFS - 0.75F, FontStyle.Bold); 
					R0 = new RectangleF(R.Left, R.Top, Inc, Inc);
					R2 = new RectangleF(R.Left + 12F, R.Top, R.Width - 12F * 2, Inc);
					R1 = new RectangleF(R.Right - Inc, R.Top, Inc, Inc);

					// From here on the header, rows and footer are drawn exactly as in the north
					// case.
					if (LegColor.R > 20 && LegColor.G > 20 && LegColor.B > 20) {
						g.FillPie(new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R - 20, LegColor.G - 20, LegColor.B - 20)), 
							R0.Left + 0.1F, R0.Top + 0.1F, Inc * 2 - 0.2F, Inc * 2 - 0.2F, 180F, 90F);
						g.FillRectangle(new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R - 20, LegColor.G - 20, LegColor.B - 20)), 
							R2.Left - 1F, R2.Top, R2.Width + 2F, R2.Height + 1F);
						g.FillPie(new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R - 20, LegColor.G - 20, LegColor.B - 20)), 
							R1.Left - Inc + 0.1F, R1.Top + 0.1F, Inc * 2 - 0.2F, Inc * 2 - 0.2F, 270F, 90F);
					}
					else {
						g.FillPie(lsb, R0.Left + 0.1F, R0.Top + 0.1F, Inc * 2 - 0.2F, Inc * 2 - 0.2F, 180F, 90F);
						g.FillRectangle(lsb, R2.Left - 1F, R2.Top, R2.Width + 2F, R2.Height + 1F);
						g.FillPie(lsb, R1.Left - Inc + 0.1F, R1.Top + 0.1F, Inc * 2 - 0.2F, Inc * 2 - 0.2F, 270F, 90F);
					}
					g.DrawString("Legend", LTF2, sb, R2, c);
					g.DrawArc(new Pen(sb), R0.Left, R0.Top, Inc * 2, Inc * 2, 180, 90);
					g.DrawLine(new Pen(sb), R2.Location, R1.Location);
					g.DrawLine(new Pen(sb), R.Left, R2.Bottom, R.Right, R2.Bottom);
					g.DrawArc(new Pen(sb), R1.Left - Inc, R1.Top, Inc * 2, Inc * 2, 270, 90);

					for (int i=0;i<IncNum;i++) {
						float x,y;
						R3 = new RectangleF(R.Left, R.Top + (i + 1) * Inc, Inc, Inc);
						R1 = new RectangleF(R.Right - Inc, R3.Top, Inc, Inc);
						R2 = new RectangleF(R.Left + Inc, R.Top + (i + 1) * Inc, R.Width - 2 * Inc, Inc);
						lsb2 = new SolidBrush(Color.FromArgb(LegAlpha, ((LineSeries)YSeries[i]).Color.R, 
							((LineSeries)YSeries[i]).Color.G, ((LineSeries)YSeries[i]).Color.B));
						g.FillRectangle(lsb, R3.Left, R3.Top, R3.Width, R3.Height + 1F);
						g.FillRectangle(lsb, R2.Left - 1F, R2.Top, R2.Width + 2F, R2.Height + 1F);
						g.FillRectangle(lsb, R1.Left, R1.Top, R1.Width, R1.Height + 1F);
						g.DrawLine(new Pen(sb), R3.Left, R3.Top, R3.Left, R3.Bottom);
						g.DrawLine(new Pen(sb), R1.Right, R1.Top, R1.Right, R1.Bottom);
						x = R3.Left + R3.Width / 2F;
						y = R3.Top + R3.Height / 2F;
						Pen p = new Pen(lsb2, 1.65F);
						g.DrawLine(p, x - 4.5F, y, x + 4.5F, y);
						LineSeries ls = (LineSeries)YSeries[i];
						if (ls.DrawPoints) {
							PointF[] TriPoint = new PointF[3];
							PointF[] BtPoint = new PointF[4];
							float s = 0F;
							switch (ls.Tick) {
								case TickMark.Dot:
									g.FillEllipse(lsb2, x - 2.5F, y - 2.5F, 5F, 5F);
									break;
								case TickMark.Plus:
									g.DrawLine(p, x, y - 3F, x, y + 3F);
									g.DrawLine(p, x - 3F, y, x + 3F, y);
									break;
								case TickMark.Cross:
									g.DrawLine(p, x - 3F, y - 3F, x + 3F, y + 3F);
									g.DrawLine(p, x + 3F, y - 3F, x - 3F, y + 3F);
									break;
								case TickMark.Triangle:
									s = 3.5F;
									PointF t1 = new PointF(x, y - s);
									PointF t2 = new PointF(x - s, y + s);
									PointF t3 = new PointF(x + s, y + s);
									TriPoint[0] = t1;
									TriPoint[1] = t2;
									TriPoint[2] = t3;
									g.FillPolygon(lsb2, TriPoint, FillMode.Winding);
									break;
								case TickMark.Square:
									g.FillRectangle(lsb2, x - 2.25F, y - 2.25F, 4.5F, 4.5F);
									break;
								case TickMark.Caret:
									g.DrawLine(p, x - 3F, y - 3F, x, y);
									g.DrawLine(p, x, y, x + 3F, y - 3F);
									break;
								case TickMark.Bowtie:
									s = 4F;
									PointF b1 = new PointF(x, y - s);
									PointF b2 = new PointF(x - s, y);
									PointF b3 = new PointF(x + s, y);
									PointF b4 = new PointF(x, y + s);
									BtPoint[0] = b1;
									BtPoint[1] = b2;
									BtPoint[2] = b3;
									BtPoint[3] = b4;
									g.FillPolygon(lsb2, BtPoint, FillMode.Winding);
									break;
								case TickMark.Diamond:
									s = 4F;
									PointF d1 = new PointF(x, y - s);
									PointF d2 = new PointF(x - s, y);
									PointF d3 = new PointF(x, y + s);
									PointF d4 = new PointF(x + s, y);
									BtPoint[0] = d1;
									BtPoint[1] = d2;
									BtPoint[2] = d3;
									BtPoint[3] = d4;
									g.FillPolygon(lsb2, BtPoint, FillMode.Winding);
									break;
								default:
									g.FillEllipse(lsb2, x - 2.5F, y - 2.5F, 5F, 5F);
									break;
							}
						}
						
						g.DrawString(((LineSeries)YSeries[i]).Name, LTF, sb, R2, b);
					}
					R4 = new RectangleF(R.Left, R.Top + (IncNum + 1) * Inc, Inc, Inc);
					R1 = new RectangleF(R.Right - Inc, R4.Top, Inc, Inc);
					R2 = new RectangleF(R.Left  + Inc, R.Top + (IncNum + 1) * Inc, R.Width - 2 * 12F, Inc);
					g.FillPie(lsb, R4.Left + 0.1F, R4.Top - Inc + 0.1F, Inc * 2 - 0.2F, Inc * 2 - 0.2F, 90F, 90F);
					g.FillRectangle(lsb, R2.Left - 1F, R2.Top, R2.Width + 2F, R2.Height);
					g.FillPie(lsb, R1.Left - Inc + 0.1F, R4.Top - Inc + 0.1F, Inc * 2 - 0.2F, Inc * 2 - 0.2F, 0F, 90F);
					g.DrawArc(new Pen(sb), R4.Left, R4.Top - Inc, Inc * 2, Inc * 2, 90, 90);
					g.DrawArc(new Pen(sb), R1.Left - Inc, R1.Top - Inc, Inc * 2, Inc * 2, 0F, 90);
					g.DrawLine(new Pen(sb), R4.Right, R4.Bottom, R1.Left, R1.Bottom);

					return;
				}
				case LegendPosition.NW:		//Legend placed at northwest
				{
					float LegSX = LegendSizeX;
					float LegSY = 12F * (YSeries.Count + 1);
					// Left-aligned with a 5-pixel gap from the Y axis.
					float LegXLoc = GraphOrigin.X + 5F;
					float LegYLoc = GraphExtent.Y + 5F;
					// With GraphOrigin.X 50 and a width of 100, the box spans 55 to 155 across.
					RectangleF R = new RectangleF(LegXLoc, LegYLoc, LegSX, LegSY);
					RectangleF R0, R1, R2, R3, R4;
					int IncNum = YSeries.Count;
					float LFS = 10F;
					float Inc = 12F;
					if (12F * (IncNum + 2) > R.Height) R.Height = 12F * (IncNum + 2);
					if (R.Bottom > GraphOrigin.Y) return;
					if (R.Width < (12F * 2)) return;
					// The width plus the 5-pixel margin must fit the plot width; in a 400-pixel
					// plot, widths up to 395 pass.
					if (R.Width + 5F > (GraphExtent.X - GraphOrigin.X)) return;
					Font LTF = new Font(FontFamily.GenericSansSerif.Name, LFS);
					Font LTF2 = new Font(FontFamily.GenericSansSerif.Name, LFS - 0.75F, FontStyle.Bold); 
					R0 = new RectangleF(R.Left, R.Top, Inc, Inc);
					R2 = new RectangleF(R.Left + 12F, R.Top, R.Width - 12F * 2, Inc);
					R1 = new RectangleF(R.Right - Inc, R.Top, Inc, Inc);

					if (LegColor.R > 20 && LegColor.G > 20 && LegColor.B > 20) {
						g.FillPie(new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R - 20, LegColor.G - 20, LegColor.B - 20)), 
							R0.Left + 0.1F, R0.Top + 0.1F, Inc * 2 - 0.2F, Inc * 2 - 0.2F, 180F, 90F);
						g.FillRectangle(new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R - 20, LegColor.G - 20, LegColor.B - 20)), 
							R2.Left - 1F, R2.Top, R2.Width + 2F, R2.Height + 1F);
						g.FillPie(new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R - 20, LegColor.G - 20, LegColor.B - 20)), 
							R1.Left - Inc + 0.1F, R1.Top + 0.1F, Inc * 2 - 0.2F, Inc * 2 - 0.2F, 270F, 90F);
					}
					else {
						g.FillPie(lsb, R0.Left + 0.1F, R0.Top + 0.1F, Inc * 2 - 0.2F, Inc * 2 - 0.2F, 180F, 90F);
						g.FillRectangle(lsb, R2.Left - 1F, R2.Top, R2.Width + 2F, R2.Height + 1F);
						g.FillPie(lsb, R1.Left - Inc + 0.1F, R1.Top + 0.1F, Inc * 2 - 0.2F, Inc * 2 - 0.2F, 270F, 90F);
					}
					g.DrawString("Legend", LTF2, sb, R2, c);
					g.DrawArc(new Pen(sb), R0.Left, R0.Top, Inc * 2, Inc * 2, 180, 90);
					g.DrawLine(new Pen(sb), R2.Location, R1.Location);
					g.DrawLine(new Pen(sb), R.Left, R2.Bottom, R.Right, R2.Bottom);
					g.DrawArc(new Pen(sb), R1.Left - Inc, R1.Top, Inc * 2, Inc * 2, 270, 90);

					for (int i=0;i<IncNum;i++) {
						float x,y;
						R3 = new RectangleF(R.Left, R.Top + (i + 1) * Inc, Inc, Inc);
						R1 = new RectangleF(R.Right - Inc, R3.Top, Inc, Inc);
						R2 = new RectangleF(R.Left + Inc, R.Top + (i + 1) * Inc, R.Width - 2 * Inc, Inc);
						lsb2 = new SolidBrush(Color.FromArgb(LegAlpha, ((LineSeries)YSeries[i]).Color.R, 
							((LineSeries)YSeries[i]).Color.G, ((LineSeries)YSeries[i]).Color.B));
						g.FillRectangle(lsb, R3.Left, R3.Top, R3.Width, R3.Height + 1F);
						g.FillRectangle(lsb, R2.Left - 1F, R2.Top, R2.Width + 2F, R2.Height + 1F);
						g.FillRectangle(lsb, R1.Left, R1.Top, R1.Width, R1.Height + 1F);
						g.DrawLine(new Pen(sb), R3.Left, R3.Top, R3.Left, R3.Bottom);
						g.DrawLine(new Pen(sb), R1.Right, R1.Top, R1.Right, R1.Bottom);
						x = R3.Left + R3.Width / 2F;
						y = R3.Top + R3.Height / 2F;
						Pen p = new Pen(lsb2, 1.65F);
						g.DrawLine(p, x - 4.5F, y, x + 4.5F, y);
						LineSeries ls = (LineSeries)YSeries[i];
						if (ls.DrawPoints) {
							PointF[] TriPoint = new PointF[3];
							PointF[] BtPoint = new PointF[4];
							float s = 0F;
							switch (ls.Tick) {
								case TickMark.Dot:
									g.FillEllipse(lsb2, x - 2.5F, y - 2.5F, 5F, 5F);
									break;
								case TickMark.Plus:
									g.DrawLine(p, x, y - 3F, x, y + 3F);
									g.DrawLine(p, x - 3F, y, x + 3F, y);
									break;
								case TickMark.Cross:
									g.DrawLine(p, x - 3F, y - 3F, x + 3F, y + 3F);
									g.DrawLine(p, x + 3F, y - 3F, x - 3F, y + 3F);
									break;
								case TickMark.Triangle:
									s = 3.5F;
									PointF t1 = new PointF(x, y - s);
									PointF t2 = new PointF(x - s, y + s);
									PointF t3 = new PointF(x + s, y + s);
									TriPoint[0] = t1;
									TriPoint[1] = t2;
									TriPoint[2] = t3;
									g.FillPolygon(lsb2, TriPoint, FillMode.Winding);
									break;
								case TickMark.Square:
									g.FillRectangle(lsb2, x - 2.25F, y - 2.25F, 4.5F, 4.5F);
									break;
								case TickMark.Caret:
									g.DrawLine(p, x - 3F, y - 3F, x, y);
									g.DrawLine(p, x, y, x + 3F, y - 3F);
									break;
								case TickMark.Bowtie:
									s = 4F;
									PointF b1 = new PointF(x, y - s);
									PointF b2 = new PointF(x - s, y);
									PointF b3 = new PointF(x + s, y);
									PointF b4 = new PointF(x, y + s);
									BtPoint[0] = b1;
									BtPoint[1] = b2;
									BtPoint[2] = b3;
									BtPoint[3] = b4;
									g.FillPolygon(lsb2, BtPoint, FillMode.Winding);
									break;
								case TickMark.Diamond:
									s = 4F;
									PointF d1 = new PointF(x, y - s);
									PointF d2 = new PointF(x - s, y);
									PointF d3 = new PointF(x, y + s);
									PointF d4 = new PointF(x + s, y);
									BtPoint[0] = d1;
									BtPoint[1] = d2;
									BtPoint[2] = d3;
									BtPoint[3] = d4;
									g.FillPolygon(lsb2, BtPoint, FillMode.Winding);
									break;
								default:
									g.FillEllipse(lsb2, x - 2.5F, y - 2.5F, 5F, 5F);
									break;
							}
						}
						
						g.DrawString(((LineSeries)YSeries[i]).Name, LTF, sb, R2, b);
					}
					R4 = new RectangleF(R.Left, R.Top + (IncNum + 1) * Inc, Inc, Inc);
					R1 = new RectangleF(R.Right - Inc, R4.Top, Inc, Inc);
					R2 = new RectangleF(R.Left  + Inc, R.Top + (IncNum + 1) * Inc, R.Width - 2 * 12F, Inc);
					g.FillPie(lsb, R4.Left + 0.1F, R4.Top - Inc + 0.1F, Inc * 2 - 0.2F, Inc * 2 - 0.2F, 90F, 90F);
					g.FillRectangle(lsb, R2.Left - 1F, R2.Top, R2.Width + 2F, R2.Height);
					g.FillPie(lsb, R1.Left - Inc + 0.1F, R4.Top - Inc + 0.1F, Inc * 2 - 0.2F, Inc * 2 - 0.2F, 0F, 90F);
					g.DrawArc(new Pen(sb), R4.Left, R4.Top - Inc, Inc * 2, Inc * 2, 90, 90);
					g.DrawArc(new Pen(sb), R1.Left - Inc, R1.Top - Inc, Inc * 2, Inc * 2, 0F, 90);
					g.DrawLine(new Pen(sb), R4.Right, R4.Bottom, R1.Left, R1.Bottom);

					return;
				}
				case LegendPosition.West:		//Legend placed at west side
				{
					float LegSX = LegendSizeX;
					float LegSY = 12F * (YSeries.Count + 1);
					// Left edge 5 pixels right of the Y axis, as in the north-west case.
					float LegXLoc = GraphOrigin.X + 5F;
					// Centred vertically using the height before the footer row is added, so the
					// grown box sits 6 pixels lower than exact centre. For a plot from 100 to 400
					// and 3 series, the top is 100 + 150 - 24 = 226.
					float LegYLoc = GraphExtent.Y + (GraphOrigin.Y - GraphExtent.Y) / 2F - LegSY / 2F;
					RectangleF R = new RectangleF(LegXLoc, LegYLoc, LegSX, LegSY);
					RectangleF R0, R1, R2, R3, R4;
					int IncNum = YSeries.Count;
					float LFS = 10F;
					float Inc = 12F;
					if (12F * (IncNum + 2) > R.Height) R.Height = 12F * (IncNum + 2);
					// The same bottom-edge test as in the top-anchored cases.
					if (R.Bottom > GraphOrigin.Y) return;
					if (R.Width < (12F * 2)) return;
					// Same margin-inclusive width check as the north-west case.
					if (R.Width + 5F > (GraphExtent.X - GraphOrigin.X)) return;
					Font LTF = new Font(FontFamily.GenericSansSerif.Name, LFS);
					Font LTF2 = new Font(FontFamily.GenericSansSerif.Name, LFS - 0.75F, FontStyle.Bold); 
					R0 = new RectangleF(R.Left, R.Top, Inc, Inc);
					R2 = new RectangleF(R.Left + 12F, R.Top, R.Width - 12F * 2, Inc);
					R1 = new RectangleF(R.Right - Inc, R.Top, Inc, Inc);

					if (LegColor.R > 20 && LegColor.G > 20 && LegColor.B > 20) {
						g.FillPie(new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R - 20, LegColor.G - 20, LegColor.B - 20)), 
							R0.Left + 0.1F, R0.Top + 0.1F, Inc * 2 - 0.2F, Inc * 2 - 0.2F, 180F, 90F);
						g.FillRectangle(new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R - 20, LegColor.G - 20, LegColor.B - 20)), 
							R2.Left - 1F, R2.Top, R2.Width + 2F, R2.Height + 1F);
						g.FillPie(new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R - 20, LegColor.G - 20, LegColor.B - 20)), 
							R1.Left - Inc + 0.1F, R1.Top + 0.1F, Inc * 2 - 0.2F, Inc * 2 - 0.2F, 270F, 90F);
					}
					else {
						g.FillPie(lsb, R0.Left + 0.1F, R0.Top + 0.1F, Inc * 2 - 0.2F, Inc * 2 - 0.2F, 180F, 90F);
						g.FillRectangle(lsb, R2.Left - 1F, R2.Top, R2.Width + 2F, R2.Height + 1F);
						g.FillPie(lsb, R1.Left - Inc + 0.1F, R1.Top + 0.1F, Inc * 2 - 0.2F, Inc * 2 - 0.2F, 270F, 90F);
					}
					g.DrawString("Legend", LTF2, sb, R2, c);
					g.DrawArc(new Pen(sb), R0.Left, R0.Top, Inc * 2, Inc * 2, 180, 90);
					g.DrawLine(new Pen(sb), R2.Location, R1.Location);
					g.DrawLine(new Pen(sb), R.Left, R2.Bottom, R.Right, R2.Bottom);
					g.DrawArc(new Pen(sb), R1.Left - Inc, R1.Top, Inc * 2, Inc * 2, 270, 90);

					for (int i=0;i<IncNum;i++) {
						float x,y;
						R3 = new RectangleF(R.Left, R.Top + (i + 1) * Inc, Inc, Inc);
						R1 = new RectangleF(R.Right - Inc, R3.Top, Inc, Inc);
						R2 = new RectangleF(R.Left + Inc, R.Top + (i + 1) * Inc, R.Width - 2 * Inc, Inc);
						lsb2 = new SolidBrush(Color.FromArgb(LegAlpha, ((LineSeries)YSeries[i]).Color.R, 
							((LineSeries)YSeries[i]).Color.G, ((LineSeries)YSeries[i]).Color.B));
						g.FillRectangle(lsb, R3.Left, R3.Top, R3.Width, R3.Height + 1F);
						g.FillRectangle(lsb, R2.Left - 1F, R2.Top, R2.Width + 2F, R2.Height + 1F);
						g.FillRectangle(lsb, R1.Left, R1.Top, R1.Width, R1.Height + 1F);
						g.DrawLine(new Pen(sb), R3.Left, R3.Top, R3.Left, R3.Bottom);
						g.DrawLine(new Pen(sb), R1.Right, R1.Top, R1.Right, R1.Bottom);
						x = R3.Left + R3.Width / 2F;
						y = R3.Top + R3.Height / 2F;
						Pen p = new Pen(lsb2, 1.65F);
						g.DrawLine(p, x - 4.5F, y, x + 4.5F, y);
						LineSeries ls = (LineSeries)YSeries[i];
						if (ls.DrawPoints) {
							PointF[] TriPoint = new PointF[3];
							PointF[] BtPoint = new PointF[4];
							float s = 0F;
							switch (ls.Tick) {
								case TickMark.Dot:
									g.FillEllipse(lsb2, x - 2.5F, y - 2.5F, 5F, 5F);
									break;
								case TickMark.Plus:
									g.DrawLine(p, x, y - 3F, x, y + 3F);
									g.DrawLine(p, x - 3F, y, x + 3F, y);
									break;
								case TickMark.Cross:
									g.DrawLine(p, x - 3F, y - 3F, x + 3F, y + 3F);
									g.DrawLine(p, x + 3F, y - 3F, x - 3F, y + 3F);
									break;
								case TickMark.Triangle:
									s = 3.5F;
									PointF t1 = new PointF(x, y - s);
									PointF t2 = new PointF(x - s, y + s);
									PointF t3 = new PointF(x + s, y + s);
									TriPoint[0] = t1;
									TriPoint[1] = t2;
									TriPoint[2] = t3;
									g.FillPolygon(lsb2, TriPoint, FillMode.Winding);
									break;
								case TickMark.Square:
									g.FillRectangle(lsb2, x - 2.25F, y - 2.25F, 4.5F, 4.5F);
									break;
								case TickMark.Caret:
									g.DrawLine(p, x - 3F, y - 3F, x, y);
									g.DrawLine(p, x, y, x + 3F, y - 3F);
									break;
								case TickMark.Bowtie:
									s = 4F;
									PointF b1 = new PointF(x, y - s);
									PointF b2 = new PointF(x - s, y);
									PointF b3 = new PointF(x + s, y);
									PointF b4 = new PointF(x, y + s);
									BtPoint[0] = b1;
									BtPoint[1] = b2;
									BtPoint[2] = b3;
									BtPoint[3] = b4;
									g.FillPolygon(lsb2, BtPoint, FillMode.Winding);
									break;
								case TickMark.Diamond:
									s = 4F;
									PointF d1 = new PointF(x, y - s);
									PointF d2 = new PointF(x - s, y);
									PointF d3 = new PointF(x, y + s);
									PointF d4 = new PointF(x + s, y);
									BtPoint[0] = d1;
									BtPoint[1] = d2;
									BtPoint[2] = d3;
									BtPoint[3] = d4;
									g.FillPolygon(lsb2, BtPoint, FillMode.Winding);
									break;
								default:
									g.FillEllipse(lsb2, x - 2.5F, y - 2.5F, 5F, 5F);
									break;
							}
						}
						
						g.DrawString(((LineSeries)YSeries[i]).Name, LTF, sb, R2, b);
					}
					R4 = new RectangleF(R.Left, R.Top + (IncNum + 1) * Inc, Inc, Inc);
					R1 = new RectangleF(R.Right - Inc, R4.Top, Inc, Inc);
					R2 = new RectangleF(R.Left  + Inc, R.Top + (IncNum + 1) * Inc, R.Width - 2 * 12F, Inc);
					g.FillPie(lsb, R4.Left + 0.1F, R4.Top - Inc + 0.1F, Inc * 2 - 0.2F, Inc * 2 - 0.2F, 90F, 90F);
					g.FillRectangle(lsb, R2.Left - 1F, R2.Top, R2.Width + 2F, R2.Height);
					g.FillPie(lsb, R1.Left - Inc + 0.1F, R4.Top - Inc + 0.1F, Inc * 2 - 0.2F, Inc * 2 - 0.2F, 0F, 90F);
					g.DrawArc(new Pen(sb), R4.Left, R4.Top - Inc, Inc * 2, Inc * 2, 90, 90);
					g.DrawArc(new Pen(sb), R1.Left - Inc, R1.Top - Inc, Inc * 2, Inc * 2, 0F, 90);
					g.DrawLine(new Pen(sb), R4.Right, R4.Bottom, R1.Left, R1.Bottom);
					// Leaving the switch here has the same effect as the return used in the other
					// cases, since nothing follows it.
					break;
				}
				case LegendPosition.East:		//Legend placed at east side
				{
					float LegSX = LegendSizeX;
					// Starting height before the footer row, used for the vertical centring below.
					float LegSY = 12F * (YSeries.Count + 1);
					// Right-aligned with a 5-pixel gap from the right edge, centred vertically
					// like the west case.
					float LegXLoc = GraphExtent.X - 5F - LegSX;
					float LegYLoc = GraphExtent.Y + (GraphOrigin.Y - GraphExtent.Y) / 2F - LegSY / 2F;
					// For a plot from 50 to 450 across and 100 to 400 down, with 2 series, LegSY
					// is 36. The box starts at 450 - 5 - 100 = 345 across and 100 + 150 - 18 = 232
					// down, then grows to 48 high.
					RectangleF R = new RectangleF(LegXLoc, LegYLoc, LegSX, LegSY);
					RectangleF R0, R1, R2, R3, R4;
					int IncNum = YSeries.Count;
					float LFS = 10F;
					float Inc = 12F;
					if (12F * (IncNum + 2) > R.Height) R.Height = 12F * (IncNum + 2);
					// Bottom-edge test, as in the west case.
					if (R.Bottom > GraphOrigin.Y) return;
					if (R.Width < (12F * 2)) return;
					if (R.Width + 5F > (GraphExtent.X - GraphOrigin.X)) return;
					Font LTF = new Font(FontFamily.GenericSansSerif.Name, LFS);
					Font LTF2 = new Font(FontFamily.GenericSansSerif.Name, LFS - 0.75F, FontStyle.Bold); 
					R0 = new RectangleF(R.Left, R.Top, Inc, Inc);
					R2 = new RectangleF(R.Left + 12F, R.Top, R.Width - 12F * 2, Inc);
					R1 = new RectangleF(R.Right - Inc, R.Top, Inc, Inc);

					if (LegColor.R > 20 && LegColor.G > 20 && LegColor.B > 20) {
						g.FillPie(new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R - 20, LegColor.G - 20, LegColor.B - 20)), 
							R0.Left + 0.1F, R0.Top + 0.1F, Inc * 2 - 0.2F, Inc * 2 - 0.2F, 180F, 90F);
						g.FillRectangle(new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R - 20, LegColor.G - 20, LegColor.B - 20)), 
							R2.Left - 1F, R2.Top, R2.Width + 2F, R2.Height + 1F);
						g.FillPie(new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R - 20, LegColor.G - 20, LegColor.B - 20)), 
							R1.Left - Inc + 0.1F, R1.Top + 0.1F, Inc * 2 - 0.2F, Inc * 2 - 0.2F, 270F, 90F);
					}
					else {
						g.FillPie(lsb, R0.Left + 0.1F, R0.Top + 0.1F, Inc * 2 - 0.2F, Inc * 2 - 0.2F, 180F, 90F);
						g.FillRectangle(lsb, R2.Left - 1F, R2.Top, R2.Width + 2F, R2.Height + 1F);
						g.FillPie(lsb, R1.Left - Inc + 0.1F, R1.Top + 0.1F, Inc * 2 - 0.2F, Inc * 2 - 0.2F, 270F, 90F);
					}
					g.DrawString("Legend", LTF2, sb, R2, c);
					g.DrawArc(new Pen(sb), R0.Left, R0.Top, Inc * 2, Inc * 2, 180, 90);
					g.DrawLine(new Pen(sb), R2.Location, R1.Location);
					g.DrawLine(new Pen(sb), R.Left, R2.Bottom, R.Right, R2.Bottom);
					g.DrawArc(new Pen(sb), R1.Left - Inc, R1.Top, Inc * 2, Inc * 2, 270, 90);

					for (int i=0;i<IncNum;i++) {
						float x,y;
						R3 = new RectangleF(R.Left, R.Top + (i + 1) * Inc, Inc, Inc);
						R1 = new RectangleF(R.Right - Inc, R3.Top, Inc, Inc);
						R2 = new RectangleF(R.Left + Inc, R.Top + (i + 1) * Inc, R.Width - 2 * Inc, Inc);
						lsb2 = new SolidBrush(Color.FromArgb(LegAlpha, ((LineSeries)YSeries[i]).Color.R, 
							((LineSeries)YSeries[i]).Color.G, ((LineSeries)YSeries[i]).Color.B));
						g.FillRectangle(lsb, R3.Left, R3.Top, R3.Width, R3.Height + 1F);
						g.FillRectangle(lsb, R2.Left - 1F, R2.Top, R2.Width + 2F, R2.Height + 1F);
						g.FillRectangle(lsb, R1.Left, R1.Top, R1.Width, R1.Height + 1F);
						g.DrawLine(new Pen(sb), R3.Left, R3.Top, R3.Left, R3.Bottom);
						g.DrawLine(new Pen(sb), R1.Right, R1.Top, R1.Right, R1.Bottom);
						x = R3.Left + R3.Width / 2F;
						y = R3.Top + R3.Height / 2F;
						Pen p = new Pen(lsb2, 1.65F);
						g.DrawLine(p, x - 4.5F, y, x + 4.5F, y);
						LineSeries ls = (LineSeries)YSeries[i];
						if (ls.DrawPoints) {
							PointF[] TriPoint = new PointF[3];
							PointF[] BtPoint = new PointF[4];
							float s = 0F;
							switch (ls.Tick) {
								case TickMark.Dot:
									g.FillEllipse(lsb2, x - 2.5F, y - 2.5F, 5F, 5F);
									break;
								case TickMark.Plus:
									g.DrawLine(p, x, y - 3F, x, y + 3F);
									g.DrawLine(p, x - 3F, y, x + 3F, y);
									break;
								case TickMark.Cross:
									g.DrawLine(p, x - 3F, y - 3F, x + 3F, y + 3F);
									g.DrawLine(p, x + 3F, y - 3F, x - 3F, y + 3F);
									break;
								case TickMark.Triangle:
									s = 3.5F;
									PointF t1 = new PointF(x, y - s);
									PointF t2 = new PointF(x - s, y + s);
									PointF t3 = new PointF(x + s, y + s);
									TriPoint[0] = t1;
									TriPoint[1] = t2;
									TriPoint[2] = t3;
									g.FillPolygon(lsb2, TriPoint, FillMode.Winding);
									break;
								case TickMark.Square:
									g.FillRectangle(lsb2, x - 2.25F, y - 2.25F, 4.5F, 4.5F);
									break;
								case TickMark.Caret:
									g.DrawLine(p, x - 3F, y - 3F, x, y);
									g.DrawLine(p, x, y, x + 3F, y - 3F);
									break;
								case TickMark.Bowtie:
									s = 4F;
									PointF b1 = new PointF(x, y - s);
									PointF b2 = new PointF(x - s, y);
									PointF b3 = new PointF(x + s, y);
									PointF b4 = new PointF(x, y + s);
									BtPoint[0] = b1;
									BtPoint[1] = b2;
									BtPoint[2] = b3;
									BtPoint[3] = b4;
									g.FillPolygon(lsb2, BtPoint, FillMode.Winding);
									break;
								case TickMark.Diamond:
									s = 4F;
									PointF d1 = new PointF(x, y - s);
									PointF d2 = new PointF(x - s, y);
									PointF d3 = new PointF(x, y + s);
									PointF d4 = new PointF(x + s, y);
									BtPoint[0] = d1;
									BtPoint[1] = d2;
									BtPoint[2] = d3;
									BtPoint[3] = d4;
									g.FillPolygon(lsb2, BtPoint, FillMode.Winding);
									break;
								default:
									g.FillEllipse(lsb2, x - 2.5F, y - 2.5F, 5F, 5F);
									break;
							}
						}
						
						g.DrawString(((LineSeries)YSeries[i]).Name, LTF, sb, R2, b);
					}
					R4 = new RectangleF(R.Left, R.Top + (IncNum + 1) * Inc, Inc, Inc);
					R1 = new RectangleF(R.Right - Inc, R4.Top, Inc, Inc);
					R2 = new RectangleF(R.Left  + Inc, R.Top + (IncNum + 1) * Inc, R.Width - 2 * 12F, Inc);
					g.FillPie(lsb, R4.Left + 0.1F, R4.Top - Inc + 0.1F, Inc * 2 - 0.2F, Inc * 2 - 0.2F, 90F, 90F);
					g.FillRectangle(lsb, R2.Left - 1F, R2.Top, R2.Width + 2F, R2.Height);
					g.FillPie(lsb, R1.Left - Inc + 0.1F, R4.Top - Inc + 0.1F, Inc * 2 - 0.2F, Inc * 2 - 0.2F, 0F, 90F);
					g.DrawArc(new Pen(sb), R4.Left, R4.Top - Inc, Inc * 2, Inc * 2, 90, 90);
					g.DrawArc(new Pen(sb), R1.Left - Inc, R1.Top - Inc, Inc * 2, Inc * 2, 0F, 90);
					g.DrawLine(new Pen(sb), R4.Right, R4.Bottom, R1.Left, R1.Bottom);
					// Same effect as the return used in other cases.
					break;
				}
				case LegendPosition.SW:		//Legend placed at southwest
				{
					float LegSX = LegendSizeX;
					float LegSY = 12F * (YSeries.Count + 1);
					float LegXLoc = GraphOrigin.X + 5F;
					// The extra 12 covers the footer row added just below, so the grown box ends
					// 5.5 pixels above the X axis. With 3 series and GraphOrigin.Y 400, the top is
					// 400 - 48 - 17.5 = 334.5 and the bottom 394.5.
					float LegYLoc = GraphOrigin.Y - LegSY - 12F - 5.5F;
					RectangleF R = new RectangleF(LegXLoc, LegYLoc, LegSX, LegSY);
					RectangleF R0, R1, R2, R3, R4;
					int IncNum = YSeries.Count;
					float LFS = 10F;
					float Inc = 12F;
					if (12F * (IncNum + 2) > R.Height) R.Height = 12F * (IncNum + 2);
					// Bottom-aligned, so the box is dropped if its top would pass the top of the
					// plot.
					if (R.Top < GraphExtent.Y) return;
					// Same 24-pixel minimum width for the two corner cells.
					if (R.Width < (12F * 2)) return;
					// Width plus the 5-pixel margin must fit within the plot width.
					if (R.Width + 5F > (GraphExtent.X - GraphOrigin.X)) return;
					Font LTF = new Font(FontFamily.GenericSansSerif.Name, LFS);
					Font LTF2 = new Font(FontFamily.GenericSansSerif.Name, LFS - 0.75F, FontStyle.Bold); 
					R0 = new RectangleF(R.Left, R.Top, Inc, Inc);
					R2 = new RectangleF(R.Left + 12F, R.Top, R.Width - 12F * 2, Inc);
					R1 = new RectangleF(R.Right - Inc, R.Top, Inc, Inc);

					if (LegColor.R > 20 && LegColor.G > 20 && LegColor.B > 20) {
						g.FillPie(new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R - 20, LegColor.G - 20, LegColor.B - 20)), 
							R0.Left + 0.1F, R0.Top + 0.1F, Inc * 2 - 0.2F, Inc * 2 - 0.2F, 180F, 90F);
						g.FillRectangle(new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R - 20, LegColor.G - 20, LegColor.B - 20)), 
							R2.Left - 1F, R2.Top, R2.Width + 2F, R2.Height + 1F);
						g.FillPie(new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R - 20, LegColor.G - 20, LegColor.B - 20)), 
							R1.Left - Inc + 0.1F, R1.Top + 0.1F, Inc * 2 - 0.2F, Inc * 2 - 0.2F, 270F, 90F);
					}
					else {
						g.FillPie(lsb, R0.Left + 0.1F, R0.Top + 0.1F, Inc * 2 - 0.2F, Inc * 2 - 0.2F, 180F, 90F);
						g.FillRectangle(lsb, R2.Left - 1F, R2.Top, R2.Width + 2F, R2.Height + 1F);
						g.FillPie(lsb, R1.Left - Inc + 0.1F, R1.Top + 0.1F, Inc * 2 - 0.2F, Inc * 2 - 0.2F, 270F, 90F);
					}
					g.DrawString("Legend", LTF2, sb, R2, c);
					g.DrawArc(new Pen(sb), R0.Left, R0.Top, Inc * 2, Inc * 2, 180, 90);
					g.DrawLine(new Pen(sb), R2.Location, R1.Location);
					g.DrawLine(new Pen(sb), R.Left, R2.Bottom, R.Right, R2.Bottom);
					g.DrawArc(new Pen(sb), R1.Left - Inc, R1.Top, Inc * 2, Inc * 2, 270, 90);

					for (int i=0;i<IncNum;i++) {
						float x,y;
						R3 = new RectangleF(R.Left, R.Top + (i + 1) * Inc, Inc, Inc);
						R1 = new RectangleF(R.Right - Inc, R3.Top, Inc, Inc);
						R2 = new RectangleF(R.Left + Inc, R.Top + (i + 1) * Inc, R.Width - 2 * Inc, Inc);
						lsb2 = new SolidBrush(Color.FromArgb(LegAlpha, ((LineSeries)YSeries[i]).Color.R, 
							((LineSeries)YSeries[i]).Color.G, ((LineSeries)YSeries[i]).Color.B));
						g.FillRectangle(lsb, R3.Left, R3.Top, R3.Width, R3.Height + 1F);
						g.FillRectangle(lsb, R2.Left - 1F, R2.Top, R2.Width + 2F, R2.Height + 1F);
						g.FillRectangle(lsb, R1.Left, R1.Top, R1.Width, R1.Height + 1F);
						g.DrawLine(new Pen(sb), R3.Left, R3.Top, R3.Left, R3.Bottom);
						g.DrawLine(new Pen(sb), R1.Right, R1.Top, R1.Right, R1.Bottom);
						x = R3.Left + R3.Width / 2F;
						y = R3.Top + R3.Height / 2F;
						Pen p = new Pen(lsb2, 1.65F);
						g.DrawLine(p, x - 4.5F, y, x + 4.5F, y);
						LineSeries ls = (LineSeries)YSeries[i];
						if (ls.DrawPoints) {
							PointF[] TriPoint = new PointF[3];
							PointF[] BtPoint = new PointF[4];
							float s = 0F;
							switch (ls.Tick) {
								case TickMark.Dot:
									g.FillEllipse(lsb2, x - 2.5F, y - 2.5F, 5F, 5F);
									break;
								case TickMark.Plus:
									g.DrawLine(p, x, y - 3F, x, y + 3F);
									g.DrawLine(p, x - 3F, y, x + 3F, y);
									break;
								case TickMark.Cross:
									g.DrawLine(p, x - 3F, y - 3F, x + 3F, y + 3F);
									g.DrawLine(p, x + 3F, y - 3F, x - 3F, y + 3F);
									break;
								case TickMark.Triangle:
									s = 3.5F;
									PointF t1 = new PointF(x, y - s);
									PointF t2 = new PointF(x - s, y + s);
									PointF t3 = new PointF(x + s, y + s);
									TriPoint[0] = t1;
									TriPoint[1] = t2;
									TriPoint[2] = t3;
									g.FillPolygon(lsb2, TriPoint, FillMode.Winding);
									break;
								case TickMark.Square:
									g.FillRectangle(lsb2, x - 2.25F, y - 2.25F, 4.5F, 4.5F);
									break;
								case TickMark.Caret:
									g.DrawLine(p, x - 3F, y - 3F, x, y);
									g.DrawLine(p, x, y, x + 3F, y - 3F);
									break;
								case TickMark.Bowtie:
									s = 4F;
									PointF b1 = new PointF(x, y - s);
									PointF b2 = new PointF(x - s, y);
									PointF b3 = new PointF(x + s, y);
									PointF b4 = new PointF(x, y + s);
									BtPoint[0] = b1;
									BtPoint[1] = b2;
									BtPoint[2] = b3;
									BtPoint[3] = b4;
									g.FillPolygon(lsb2, BtPoint, FillMode.Winding);
									break;
								case TickMark.Diamond:
									s = 4F;
									PointF d1 = new PointF(x, y - s);
									PointF d2 = new PointF(x - s, y);
									PointF d3 = new PointF(x, y + s);
									PointF d4 = new PointF(x + s, y);
									BtPoint[0] = d1;
									BtPoint[1] = d2;
									BtPoint[2] = d3;
									BtPoint[3] = d4;
									g.FillPolygon(lsb2, BtPoint, FillMode.Winding);
									break;
								default:
									g.FillEllipse(lsb2, x - 2.5F, y - 2.5F, 5F, 5F);
									break;
							}
						}
						
						g.DrawString(((LineSeries)YSeries[i]).Name, LTF, sb, R2, b);
					}
					R4 = new RectangleF(R.Left, R.Top + (IncNum + 1) * Inc, Inc, Inc);
					R1 = new RectangleF(R.Right - Inc, R4.Top, Inc, Inc);
					R2 = new RectangleF(R.Left  + Inc, R.Top + (IncNum + 1) * Inc, R.Width - 2 * 12F, Inc);
					g.FillPie(lsb, R4.Left + 0.1F, R4.Top - Inc + 0.1F, Inc * 2 - 0.2F, Inc * 2 - 0.2F, 90F, 90F);
					g.FillRectangle(lsb, R2.Left - 1F, R2.Top, R2.Width + 2F, R2.Height);
					g.FillPie(lsb, R1.Left - Inc + 0.1F, R4.Top - Inc + 0.1F, Inc * 2 - 0.2F, Inc * 2 - 0.2F, 0F, 90F);
					g.DrawArc(new Pen(sb), R4.Left, R4.Top - Inc, Inc * 2, Inc * 2, 90, 90);
					g.DrawArc(new Pen(sb), R1.Left - Inc, R1.Top - Inc, Inc * 2, Inc * 2, 0F, 90);
					g.DrawLine(new Pen(sb), R4.Right, R4.Bottom, R1.Left, R1.Bottom);

					return;
				}
				case LegendPosition.SE:		//Legend placed at southeast
				{
					float LegSX = LegendSizeX;
					float LegSY = 12F * (YSeries.Count + 1);
					// Right-aligned with a 5-pixel gap, bottom-aligned like the south-west case.
					float LegXLoc = GraphExtent.X - 5F - LegSX;
					// Same vertical placement as the south-west case.
					float LegYLoc = GraphOrigin.Y - LegSY - 12F - 5.5F;
					// With GraphOrigin.Y 400 and 1 series, LegSY is 24 and the top is 400 - 24 -
					// 17.5 = 358.5. The grown height of 36 puts the bottom at 394.5.
					RectangleF R = new RectangleF(LegXLoc, LegYLoc, LegSX, LegSY);
					RectangleF R0, R1, R2, R3, R4;
					int IncNum = YSeries.Count;
					float LFS = 10F;
					float Inc = 12F;
					if (12F * (IncNum + 2) > R.Height) R.Height = 12F * (IncNum + 2);
					// Bottom-aligned, so the top is the edge checked against the top of the plot.
					if (R.Top < GraphExtent.Y) return;
					if (R.Width < (12F * 2)) return;
					if (R.Width + 5F > (GraphExtent.X - GraphOrigin.X)) return;
					Font LTF = new Font(FontFamily.GenericSansSerif.Name, LFS);
					Font LTF2 = new Font(FontFamily.GenericSansSerif.Name, LFS - 0.75F, FontStyle.Bold); 
					R0 = new RectangleF(R.Left, R.Top, Inc, Inc);
					R2 = new RectangleF(R.Left + 12F, R.Top, R.Width - 12F * 2, Inc);
					R1 = new RectangleF(R.Right - Inc, R.Top, Inc, Inc);

					if (LegColor.R > 20 && LegColor.G > 20 && LegColor.B > 20) {
						g.FillPie(new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R - 20, LegColor.G - 20, LegColor.B - 20)), 
							R0.Left + 0.1F, R0.Top + 0.1F, Inc * 2 - 0.2F, Inc * 2 - 0.2F, 180F, 90F);
						g.FillRectangle(new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R - 20, LegColor.G - 20, LegColor.B - 20)), 
							R2.Left - 1F, R2.Top, R2.Width + 2F, R2.Height + 1F);
						g.FillPie(new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R - 20, LegColor.G - 20, LegColor.B - 20)), 
							R1.Left - Inc + 0.1F, R1.Top + 0.1F, Inc * 2 - 0.2F, Inc * 2 - 0.2F, 270F, 90F);
					}
					else {
						g.FillPie(lsb, R0.Left + 0.1F, R0.Top + 0.1F, Inc * 2 - 0.2F, Inc * 2 - 0.2F, 180F, 90F);
						g.FillRectangle(lsb, R2.Left - 1F, R2.Top, R2.Width + 2F, R2.Height + 1F);
						g.FillPie(lsb, R1.Left - Inc + 0.1F, R1.Top + 0.1F, Inc * 2 - 0.2F, Inc * 2 - 0.2F, 270F, 90F);
					}
					g.DrawString("Legend", LTF2, sb, R2, c);
					g.DrawArc(new Pen(sb), R0.Left, R0.Top, Inc * 2, Inc * 2, 180, 90);
					g.DrawLine(new Pen(sb), R2.Location, R1.Location);
					g.DrawLine(new Pen(sb), R.Left, R2.Bottom, R.Right, R2.Bottom);
					g.DrawArc(new Pen(sb), R1.Left - Inc, R1.Top, Inc * 2, Inc * 2, 270, 90);

					for (int i=0;i<IncNum;i++) {
						float x,y;
						R3 = new RectangleF(R.Left, R.Top + (i + 1) * Inc, Inc, Inc);
						R1 = new RectangleF(R.Right - Inc, R3.Top, Inc, Inc);
						R2 = new RectangleF(R.Left + Inc, R.Top + (i + 1) * Inc, R.Width - 2 * Inc, Inc);
						lsb2 = new SolidBrush(Color.FromArgb(LegAlpha, ((LineSeries)YSeries[i]).Color.R, 
							((LineSeries)YSeries[i]).Color.G, ((LineSeries)YSeries[i]).Color.B));
						g.FillRectangle(lsb, R3.Left, R3.Top, R3.Width, R3.Height + 1F);
						g.FillRectangle(lsb, R2.Left - 1F, R2.Top, R2.Width + 2F, R2.Height + 1F);
						g.FillRectangle(lsb, R1.Left, R1.Top, R1.Width, R1.Height + 1F);
						g.DrawLine(new Pen(sb), R3.Left, R3.Top, R3.Left, R3.Bottom);
						g.DrawLine(new Pen(sb), R1.Right, R1.Top, R1.Right, R1.Bottom);
						x = R3.Left + R3.Width / 2F;
						y = R3.Top + R3.Height / 2F;
						Pen p = new Pen(lsb2, 1.65F);
						g.DrawLine(p, x - 4.5F, y, x + 4.5F, y);
						LineSeries ls = (LineSeries)YSeries[i];
						if (ls.DrawPoints) {
							PointF[] TriPoint = new PointF[3];
							PointF[] BtPoint = new PointF[4];
							float s = 0F;
							switch (ls.Tick) {
								case TickMark.Dot:
									g.FillEllipse(lsb2, x - 2.5F, y - 2.5F, 5F, 5F);
									break;
								case TickMark.Plus:
									g.DrawLine(p, x, y - 3F, x, y + 3F);
									g.DrawLine(p, x - 3F, y, x + 3F, y);
									break;
								case TickMark.Cross:
									g.DrawLine(p, x - 3F, y - 3F, x + 3F, y + 3F);
									g.DrawLine(p, x + 3F, y - 3F, x - 3F, y + 3F);
									break;
								case TickMark.Triangle:
									s = 3.5F;
									PointF t1 = new PointF(x, y - s);
									PointF t2 = new PointF(x - s, y + s);
									PointF t3 = new PointF(x + s, y + s);
									TriPoint[0] = t1;
									TriPoint[1] = t2;
									TriPoint[2] = t3;
									g.FillPolygon(lsb2, TriPoint, FillMode.Winding);
									break;
								case TickMark.Square:
									g.FillRectangle(lsb2, x - 2.25F, y - 2.25F, 4.5F, 4.5F);
									break;
								case TickMark.Caret:
									g.DrawLine(p, x - 3F, y - 3F, x, y);
									g.DrawLine(p, x, y, x + 3F, y - 3F);
									break;
								case TickMark.Bowtie:
									s = 4F;
									PointF b1 = new PointF(x, y - s);
									PointF b2 = new PointF(x - s, y);
									PointF b3 = new PointF(x + s, y);
									PointF b4 = new PointF(x, y + s);
									BtPoint[0] = b1;
									BtPoint[1] = b2;
									BtPoint[2] = b3;
									BtPoint[3] = b4;
									g.FillPolygon(lsb2, BtPoint, FillMode.Winding);
									break;
								case TickMark.Diamond:
									s = 4F;
									PointF d1 = new PointF(x, y - s);
									PointF d2 = new PointF(x - s, y);
									PointF d3 = new PointF(x, y + s);
									PointF d4 = new PointF(x + s, y);
									BtPoint[0] = d1;
									BtPoint[1] = d2;
									BtPoint[2] = d3;
									BtPoint[3] = d4;
									g.FillPolygon(lsb2, BtPoint, FillMode.Winding);
									break;
								default:
									g.FillEllipse(lsb2, x - 2.5F, y - 2.5F, 5F, 5F);
									break;
							}
						}
						
						g.DrawString(((LineSeries)YSeries[i]).Name, LTF, sb, R2, b);
					}
					R4 = new RectangleF(R.Left, R.Top + (IncNum + 1) * Inc, Inc, Inc);
					R1 = new RectangleF(R.Right - Inc, R4.Top, Inc, Inc);
					R2 = new RectangleF(R.Left  + Inc, R.Top + (IncNum + 1) * Inc, R.Width - 2 * 12F, Inc);
					g.FillPie(lsb, R4.Left + 0.1F, R4.Top - Inc + 0.1F, Inc * 2 - 0.2F, Inc * 2 - 0.2F, 90F, 90F);
					g.FillRectangle(lsb, R2.Left - 1F, R2.Top, R2.Width + 2F, R2.Height);
					g.FillPie(lsb, R1.Left - Inc + 0.1F, R4.Top - Inc + 0.1F, Inc * 2 - 0.2F, Inc * 2 - 0.2F, 0F, 90F);
					g.DrawArc(new Pen(sb), R4.Left, R4.Top - Inc, Inc * 2, Inc * 2, 90, 90);
					g.DrawArc(new Pen(sb), R1.Left - Inc, R1.Top - Inc, Inc * 2, Inc * 2, 0F, 90);
					g.DrawLine(new Pen(sb), R4.Right, R4.Bottom, R1.Left, R1.Bottom);
					break;
				}
				case LegendPosition.South:		//Legend placed at south
				{
					float LegSX = LegendSizeX;
					float LegSY = 12F * (YSeries.Count + 1);
					// Centred horizontally, bottom-aligned like the other south positions. Unlike
					// the north case, the 5-pixel margin is counted in the width check.
					float LegXLoc = (GraphExtent.X - GraphOrigin.X - LegSX) / 2F + GraphOrigin.X;
					// Same vertical placement as the other south positions.
					float LegYLoc = GraphOrigin.Y - LegSY - 12F - 5.5F;
					// For a plot from 50 to 450 and a width of 100, the box spans 200 to 300
					// across.
					RectangleF R = new RectangleF(LegXLoc, LegYLoc, LegSX, LegSY);
					RectangleF R0, R1, R2, R3, R4;
					int IncNum = YSeries.Count;
					float LFS = 10F;
					float Inc = 12F;
					if (12F * (IncNum + 2) > R.Height) R.Height = 12F * (IncNum + 2);
					if (R.Top < GraphExtent.Y) return;
					if (R.Width < (12F * 2)) return;
					// Checked with the margin, so a 400-pixel plot accepts widths up to 395 here,
					// while the north case accepts up to 400.
					if (R.Width + 5F > (GraphExtent.X - GraphOrigin.X)) return;
					Font LTF = new Font(FontFamily.GenericSansSerif.Name, LFS);
					Font LTF2 = new Font(FontFamily.GenericSansSerif.Name, LFS - 0.75F, FontStyle.Bold); 
					R0 = new RectangleF(R.Left, R.Top, Inc, Inc);
					R2 = new RectangleF(R.Left + 12F, R.Top, R.Width - 12F * 2, Inc);
					R1 = new RectangleF(R.Right - Inc, R.Top, Inc, Inc);

					if (LegColor.R > 20 && LegColor.G > 20 && LegColor.B > 20) {
						g.FillPie(new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R - 20, LegColor.G - 20, LegColor.B - 20)), 
							R0.Left + 0.1F, R0.Top + 0.1F, Inc * 2 - 0.2F, Inc * 2 - 0.2F, 180F, 90F);
						g.FillRectangle(new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R - 20, LegColor.G - 20, LegColor.B - 20)), 
							R2.Left - 1F, R2.Top, R2.Width + 2F, R2.Height + 1F);
						g.FillPie(new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R - 20, LegColor.G - 20, LegColor.B - 20)), 
							R1.Left - Inc + 0.1F, R1.Top + 0.1F, Inc * 2 - 0.2F, Inc * 2 - 0.2F, 270F, 90F);
					}
					else {
						g.FillPie(lsb, R0.Left + 0.1F, R0.Top + 0.1F, Inc * 2 - 0.2F, Inc * 2 - 0.2F, 180F, 90F);
						g.FillRectangle(lsb, R2.Left - 1F, R2.Top, R2.Width + 2F, R2.Height + 1F);
						g.FillPie(lsb, R1.Left - Inc + 0.1F, R1.Top + 0.1F, Inc * 2 - 0.2F, Inc * 2 - 0.2F, 270F, 90F);
					}
					g.DrawString("Legend", LTF2, sb, R2, c);
					g.DrawArc(new Pen(sb), R0.Left, R0.Top, Inc * 2, Inc * 2, 180, 90);
					g.DrawLine(new Pen(sb), R2.Location, R1.Location);
					g.DrawLine(new Pen(sb), R.Left, R2.Bottom, R.Right, R2.Bottom);
					g.DrawArc(new Pen(sb), R1.Left - Inc, R1.Top, Inc * 2, Inc * 2, 270, 90);

					for (int i=0;i<IncNum;i++) {
						float x,y;
						R3 = new RectangleF(R.Left, R.Top + (i + 1) * Inc, Inc, Inc);
						R1 = new RectangleF(R.Right - Inc, R3.Top, Inc, Inc);
						R2 = new RectangleF(R.Left + Inc, R.Top + (i + 1) * Inc, R.Width - 2 * Inc, Inc);
						lsb2 = new SolidBrush(Color.FromArgb(LegAlpha, ((LineSeries)YSeries[i]).Color.R, 
							((LineSeries)YSeries[i]).Color.G, ((LineSeries)YSeries[i]).Color.B));
						g.FillRectangle(lsb, R3.Left, R3.Top, R3.Width, R3.Height + 1F);
						g.FillRectangle(lsb, R2.Left - 1F, R2.Top, R2.Width + 2F, R2.Height + 1F);
						g.FillRectangle(lsb, R1.Left, R1.Top, R1.Width, R1.Height + 1F);
						g.DrawLine(new Pen(sb), R3.Left, R3.Top, R3.Left, R3.Bottom);
						g.DrawLine(new Pen(sb), R1.Right, R1.Top, R1.Right, R1.Bottom);
						x = R3.Left + R3.Width / 2F;
						y = R3.Top + R3.Height / 2F;
						Pen p = new Pen(lsb2, 1.65F);
						g.DrawLine(p, x - 4.5F, y, x + 4.5F, y);
						LineSeries ls = (LineSeries)YSeries[i];
						if (ls.DrawPoints) {
							PointF[] TriPoint = new PointF[3];
							PointF[] BtPoint = new PointF[4];
							float s = 0F;
							switch (ls.Tick) {
								case TickMark.Dot:
									g.FillEllipse(lsb2, x - 2.5F, y - 2.5F, 5F, 5F);
									break;
								case TickMark.Plus:
									g.DrawLine(p, x, y - 3F, x, y + 3F);
									g.DrawLine(p, x - 3F, y, x + 3F, y);
									break;
								case TickMark.Cross:
									g.DrawLine(p, x - 3F, y - 3F, x + 3F, y + 3F);
									g.DrawLine(p, x + 3F, y - 3F, x - 3F, y + 3F);
									break;
								case TickMark.Triangle:
									s = 3.5F;
									PointF t1 = new PointF(x, y - s);
									PointF t2 = new PointF(x - s, y + s);
									PointF t3 = new PointF(x + s, y + s);
									TriPoint[0] = t1;
									TriPoint[1] = t2;
									TriPoint[2] = t3;
									g.FillPolygon(lsb2, TriPoint, FillMode.Winding);
									break;
								case TickMark.Square:
									g.FillRectangle(lsb2, x - 2.25F, y - 2.25F, 4.5F, 4.5F);
									break;
								case TickMark.Caret:
									g.DrawLine(p, x - 3F, y - 3F, x, y);
									g.DrawLine(p, x, y, x + 3F, y - 3F);
									break;
								case TickMark.Bowtie:
									s = 4F;
									PointF b1 = new PointF(x, y - s);
									PointF b2 = new PointF(x - s, y);
									PointF b3 = new PointF(x + s, y);
									PointF b4 = new PointF(x, y + s);
									BtPoint[0] = b1;
									BtPoint[1] = b2;
									BtPoint[2] = b3;
									BtPoint[3] = b4;
									g.FillPolygon(lsb2, BtPoint, FillMode.Winding);
									break;
								case TickMark.Diamond:
									s = 4F;
									PointF d1 = new PointF(x, y - s);
									PointF d2 = new PointF(x - s, y);
									PointF d3 = new PointF(x, y + s);
									PointF d4 = new PointF(x + s, y);
									BtPoint[0] = d1;
									BtPoint[1] = d2;
									BtPoint[2] = d3;
									BtPoint[3] = d4;
									g.FillPolygon(lsb2, BtPoint, FillMode.Winding);
									break;
								default:
									g.FillEllipse(lsb2, x - 2.5F, y - 2.5F, 5F, 5F);
									break;
							}
						}
						
						g.DrawString(((LineSeries)YSeries[i]).Name, LTF, sb, R2, b);
					}
					R4 = new RectangleF(R.Left, R.Top + (IncNum + 1) * Inc, Inc, Inc);
					R1 = new RectangleF(R.Right - Inc, R4.Top, Inc, Inc);
					R2 = new RectangleF(R.Left  + Inc, R.Top + (IncNum + 1) * Inc, R.Width - 2 * 12F, Inc);
					g.FillPie(lsb, R4.Left + 0.1F, R4.Top - Inc + 0.1F, Inc * 2 - 0.2F, Inc * 2 - 0.2F, 90F, 90F);
					g.FillRectangle(lsb, R2.Left - 1F, R2.Top, R2.Width + 2F, R2.Height);
					g.FillPie(lsb, R1.Left - Inc + 0.1F, R4.Top - Inc + 0.1F, Inc * 2 - 0.2F, Inc * 2 - 0.2F, 0F, 90F);
					g.DrawArc(new Pen(sb), R4.Left, R4.Top - Inc, Inc * 2, Inc * 2, 90, 90);
					g.DrawArc(new Pen(sb), R1.Left - Inc, R1.Top - Inc, Inc * 2, Inc * 2, 0F, 90);
					g.DrawLine(new Pen(sb), R4.Right, R4.Bottom, R1.Left, R1.Bottom);
					// Last case; the method ends here.
					break;
				}
			} 
		}

		/// <summary>
		/// Only stores the two values.
		/// </summary>
		public void SetCogValues(double xCog, double yCog) {
			// These values are not fed into MinXDraw, MaxXDraw, MinYDraw or MaxYDraw, so the dot
			// is placed within ranges set by the data alone. Paint draws it only when there is
			// data.
			cogX = xCog;
			cogY = yCog;
		}
	}
}
