/*
 * Holds X values and named Y series for a scatter plot, draws them through a GraphPainter, and
 * finds the plotted point nearest a mouse click. Callers load data with SetXValues and AddSeries,
 * which also keep the X and Y drawing ranges. Paint then lays out the title, subtitle and frame,
 * copies the resulting plot rectangle into GraphOrigin and GraphExtent, and draws the axes, the
 * series, and when enabled the legend and the click label. MouseDown maps every series point to
 * pixels against that stored rectangle and records the nearest one, MouseUp sets where its label
 * goes, and the next Paint shows it. MouseDown and PaintLegend both work from the rectangle of the
 * last Paint, so Paint must have run at the current size for their pixel positions to match the
 * screen.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Windows.Forms;

namespace EllaNex.EvvinexCharts {
	/// <summary>
	/// Displays two dimensional data as a scatter plot, in which
	/// each data point is represented by a shape or a small tic mark
	/// at the appropriate coordinate.
	/// </summary>
	internal class TwoDScatterPlot {

		#region TwoDScatterPlot Class Data Members

		/// <summary>
		/// X values as boxed doubles, shared by every series. Index i here pairs with index i of
		/// each series' Data list, both when drawing and when picking a point.
		/// </summary>
		private ArrayList			XPoints;
		/// <summary>
		/// ScatterSeries objects in the order they were added. Legend rows follow this order, and
		/// when two points are equally near a click, MouseDown keeps the one from the earlier
		/// series.
		/// </summary>
		private ArrayList			YSeries;
		/// <summary>
		/// XMin to YMax are the painter's clip bounds from the last Paint, in pixels; Paint
		/// overwrites all four on every call.
		/// </summary>
		private int				XMin;
		private int				XMax;
		private int				YMin;
		private int				YMax;

		/// <summary>
		/// Pixel corners of the plot area from the last Paint. MouseDown maps the smallest X to
		/// GraphOrigin.X and the smallest Y to GraphOrigin.Y, and the largest values to
		/// GraphExtent.X and GraphExtent.Y, so GraphOrigin.Y is the bottom edge and GraphExtent.Y
		/// the top edge.
		/// </summary>
		private Point			GraphOrigin;
		private Point			GraphExtent;
		/// <summary>
		/// Pixel point returned by the painter's Scale call during Paint.
		/// </summary>
		private Point			AxesOrigin;

		/// <summary>
		/// Background colour handed to the painter, which fills the drawing area with it before
		/// anything else is drawn.
		/// </summary>
		private Color			BackGround;
		private Color			AxesColor;
		private Color			TitColor;
		private Color			SubTitColor;
		/// <summary>
		/// Colour of the series that owned the point chosen by MouseDown; Paint passes it to the
		/// painter's Clicked call for the label.
		/// </summary>
		private Color			ClosestColor;

		/// <summary>
		/// Texts for the title, subtitle and axis labels. The constructor sets all four to empty
		/// strings, so Paint never hands the painter a null text.
		/// </summary>
		private string			GraphTitle;
		private string			GraphSubTitle;
		private string			GraphXAxisLabel;
		private string			GraphYAxisLabel;

		/// <summary>
		/// TitFont is the title's font; SubTitFont is rebuilt from its family whenever TitleFont is
		/// set.
		/// </summary>
		private Font			TitFont;
		private Font			SubTitFont;

		/// <summary>
		/// Layout formats for the title and subtitle. The constructor builds SubTitFormat as a
		/// separate copy of TitFormat, so they can differ later.
		/// </summary>
		private System.Drawing.StringFormat	TitFormat;
		private System.Drawing.StringFormat	SubTitFormat;

		/// <summary>
		/// Areas the painter used for the title and subtitle on the last Paint. Their Bottom values
		/// chain the layout downwards: the subtitle starts at the title's bottom and the frame
		/// starts at the subtitle's bottom.
		/// </summary>
		private RectangleF		TitRectangle;
		private RectangleF		SubTitRectangle;

		/// <summary>
		/// Data ranges passed to Scale. SetXValues sets the X pair only while AutoScale is true;
		/// AddSeries sets the Y pair on every call.
		/// </summary>
		private double			MinXDraw;
		private double			MaxXDraw;
		private double			MinYDraw;
		private double			MaxYDraw;

		/// <summary>
		/// Set true in the constructor; it controls whether SetXValues refreshes MinXDraw and
		/// MaxXDraw.
		/// </summary>
		private bool			AutoScale;
		private bool			ShowLegend;
		/// <summary>
		/// Gates both MouseDown, which returns at once when it is false, and the click label in
		/// Paint.
		/// </summary>
		private bool			DrawCoords;
		/// <summary>
		/// Set by MouseDown once a point has been picked; in this class it is never set back to
		/// false, so the label stays until DrawCoords is turned off.
		/// </summary>
		private bool			MouseClicked;
		/// <summary>
		/// Handed to the painter's XYAxes call to choose whether grid lines are drawn.
		/// </summary>
		private bool			Grid;

		/// <summary>
		/// Coords is the pixel position of the picked point; PointClicked holds its data X and Y.
		/// PointClicked is allocated once and overwritten in place on each pick.
		/// </summary>
		private double[]			Coords;
		private double[]			PointClicked;
		/// <summary>
		/// Index in YSeries of the series the picked point came from, as it was at the moment of
		/// the click.
		/// </summary>
		private int				ClosestSeries;
		/// <summary>
		/// Where the mouse was released; Paint passes it to the painter as the label position.
		/// </summary>
		private Point			CoordLabelPoint;

		/// <summary>
		/// Which of the eight legend placements PaintLegend uses; NE by default.
		/// </summary>
		private LegendPosition	LP;

		/// <summary>
		/// Legend width in pixels. The legend's height comes from the series count instead, 12
		/// pixels per row.
		/// </summary>
		private float			LegSizeX;

		/// <summary>
		/// Alpha applied to the legend fill, its outline and text, and its tick symbols; 255 is
		/// fully opaque.
		/// </summary>
		private byte			LegAlpha;
		/// <summary>
		/// Fill colour of the legend rows. It also decides whether the heading row gets a darker
		/// shade.
		/// </summary>
		private Color			LegColor;

		#endregion





		/// <summary>
		/// Sets up what the other members read: empty data lists, the two-value click result,
		/// AutoScale on, and default colours, texts, fonts and formats.
		/// </summary>
		public TwoDScatterPlot() {
			// Both lists start empty, so Paint's data check fails and only the frame and axes are
			// drawn until SetXValues and AddSeries supply values.
			XPoints = new ArrayList();
			YSeries = new ArrayList();
			// Two slots, data X then data Y, that MouseDown overwrites for every closer point it
			// finds.
			PointClicked = new double[2];
			AutoScale = true;
			BackGround = Color.White;
			// Chained assignment: the axes, the title and the subtitle all start black.
			AxesColor = TitColor = SubTitColor = Color.Black;
			LegColor = Color.White;
			// 255 makes the legend opaque until LegendAlpha is changed.
			LegAlpha = 255;
			// A 100-pixel legend leaves 76 pixels for names once the two 12-pixel side cells are
			// taken.
			LegSizeX = 100F;
			LP = LegendPosition.NE;
			GraphTitle = GraphSubTitle = GraphXAxisLabel = GraphYAxisLabel = "";
			// Assigns through the TitleFont property instead of the field, so the setter also
			// builds SubTitFont. Here that gives a 15-pixel bold title and a 10-pixel regular
			// subtitle in the generic sans-serif family.
			TitleFont = new Font(FontFamily.GenericSansSerif.Name, 15F, FontStyle.Bold, GraphicsUnit.Pixel);
			// NoWrap keeps the title on one line; centre alignment places it in the middle of the
			// area the painter gives it.
			TitFormat = new StringFormat(StringFormatFlags.NoWrap);
			TitFormat.Alignment = StringAlignment.Center;
			// The StringFormat copy constructor gives the subtitle its own object, so changing
			// properties on the object returned by TitleFormat later does not change the subtitle.
			SubTitFormat = new StringFormat(TitFormat);
		}


		/// <summary>
		/// Draws the plot into the visible clip bounds: background, title and subtitle, axis
		/// labels, axes through zero with a 5-pixel tick every 20 pixels (grid lines there when
		/// DrawGrid) and a value at every third tick, each series' points as tick marks (the
		/// thickness is the pen width), the legend and the label of the clicked point. Data map
		/// to pixels as in MouseDown.
		/// </summary>
		public void Paint(Graphics g) {
			// The painter receives the background, the subtitle font and the axes colour;
			// everything else it needs is passed call by call below.
			GraphPainter p = new GraphPainter(g, BackGround, SubTitFont, AxesColor);
			// Caches the pixel bounds of the area being drawn, read from the painter.
			XMin = p.Bounds.Left; XMax = p.Bounds.Right; YMin = p.Bounds.Top; YMax = p.Bounds.Bottom;
			// The title starts 5 pixels below the top edge, and the returned rectangle tells the
			// next step where the title ended.
			TitRectangle = p.Title(YMin + 5, GraphTitle, TitFont, TitColor, TitFormat);
			// The subtitle is placed at the title's bottom, so a larger title font pushes the
			// subtitle, the frame and the plot area down.
			SubTitRectangle = p.Title(TitRectangle.Bottom, GraphSubTitle, SubTitFont, SubTitColor, SubTitFormat);
			// The frame begins below the subtitle and takes both axis labels; the plot rectangle
			// exists only after this call.
			p.Frame(SubTitRectangle.Bottom, GraphXAxisLabel, GraphYAxisLabel);
			// Copied into fields because MouseDown and PaintLegend compute pixel positions against
			// the plot rectangle of this paint.
			GraphOrigin = p.GraphOrigin;
			GraphExtent = p.GraphExtent;

			// At least two X values and at least one series are needed. With a single X value, or
			// with X values but no series, only the frame and axes are drawn.
			bool data = XPoints.Count > 1 && YSeries.Count > 0;
			// Scale gets the stored ranges from SetXValues and AddSeries as they are, without
			// recomputing them from the data.
			AxesOrigin = p.Scale(data, MinXDraw, MaxXDraw, MinYDraw, MaxYDraw);
			p.XYAxes(Grid, data);
			// The lambda hands a series name back to ShowSizeMismatch together with this Graphics,
			// so the warning lands on the same surface.
			if (data) p.Series(XPoints, YSeries, n => ShowSizeMismatch(n, g));
			// The legend is drawn after the series, so it covers any points beneath it.
			if (ShowLegend) PaintLegend(g);
			// The label needs both DrawClicks and a pick made by MouseDown; its position is the
			// one MouseUp stored.
			if (DrawCoords && MouseClicked) p.Clicked(ClosestColor, Coords, PointClicked, CoordLabelPoint);
		}


		/// <summary>
		/// The point picked on MouseDown gets its label where the mouse is released.
		/// </summary>
		public void MouseUp(int x, int y) {
			// Only stores the position; nothing is drawn until the next Paint.
			CoordLabelPoint = new Point(x, y);
		}

		#region Simple Data Member Accessors

		/// <summary>
		/// Sets only the X points of the plot. This enables faster update of charts when
		/// you are adding many Y Series to a plot but the X values are fixed.
		/// </summary>
		public void SetXValues(double[] xPoints) {

			// The previous list is replaced rather than cleared, so the new X values fully take
			// its place.
			XPoints = new ArrayList (xPoints.Length);

			try {
				// Each double is boxed into the list; the finders and MouseDown later cast the
				// entries back with (double).
				for (int i=0;i<xPoints.Length;i++)	XPoints.Add(xPoints[i]);
			}
			catch (ArgumentOutOfRangeException ex) {
				// On this path the method returns before the ranges are updated, so MinXDraw and
				// MaxXDraw keep their earlier values.
				MessageBox.Show("Error: "+ex.ToString());
				return;
			}

			// With AutoScale off, the X range stays as it was. Example with AutoScale on: values
			// {2, 8, 5} give MinXDraw 2 and MaxXDraw 8.
			if (AutoScale) {
				MaxXDraw = FindXMax(XPoints);
				MinXDraw = FindXMin(XPoints);
			}

		}

		/// <summary>
		/// Adds a Y Series of Points to the plot
		/// </summary>
		public void AddSeries (string name, Color color, float thickness, TickMark tickMark, double[] data) {

			// Holds the new series until it is appended to YSeries.
			ScatterSeries 	s;

			// The values are copied into a new list of boxed doubles, so changing the caller's
			// array afterwards does not change the plot.
			ArrayList TempArrayList = new ArrayList (data.Length);

			for (int i=0;i<data.Length;i++)	TempArrayList.Add(data[i]);

			// The name given here is what RemoveSeries compares against and what the legend shows.
			s = new ScatterSeries (name, color, thickness, tickMark, TempArrayList);

			// Appended last, so the new series gets the bottom legend row.
			YSeries.Add (s);

			// The Y range is refreshed across all series on every add, whatever AutoScale is.
			// Example: series {1, 4} and then {-2, 3} give MaxYDraw 4 and MinYDraw -2.
			MaxYDraw = FindYMax(YSeries);
			MinYDraw = FindYMin(YSeries);

		}

		/// <summary>
		/// Removes an existing Y Series of Points from the plot
		/// </summary>
		public bool RemoveSeries (string name) {

			// Walks the series in the order they were added.
			for (int i=0;i<YSeries.Count;i++)
				if (((ScatterSeries)YSeries[i]).Name.CompareTo(name) == 0) {
					// Only the first series with a matching name is removed, because the method
					// returns straight afterwards; later series with the same name stay.
					YSeries.RemoveAt (i);
					// MinYDraw and MaxYDraw are left as they were; only AddSeries recomputes them.
					return true;
				}

			// Reached when no series has that name; nothing changes.
			return false;

		}

		/// <summary>
		/// Accesses / sets the Boolean that determines whether or not to show the legend
		/// </summary>
		public bool DrawLegend {
			get {
				return ShowLegend;
			}
			set {
				// Read only by Paint, which calls PaintLegend when it is true.
				ShowLegend = value;
			}
		}

		/// <summary>
		/// Accesses / sets the legend's position
		/// </summary>
		public LegendPosition LegPosition {
			get {
				return LP;
			}
			set {
				// Picks which branch of PaintLegend's switch lays out the legend.
				LP = value;
			}
		}

		/// <summary>
		/// Accesses / sets the X size of the legend - describes width
		/// </summary>
		public float LegendSizeX {
			get {
				return LegSizeX;
			}
			set {
				// PaintLegend draws nothing when this width is under 24, or when it does not fit
				// inside the plot width (5 pixels of margin included for every position but
				// North).
				LegSizeX = value;
			}
		}

		/// <summary>
		/// Accesses / sets the alpha value of the legend
		/// </summary>
		public byte LegendAlpha {
			get {
				return LegAlpha;
			}
			set {
				// Applied through Color.FromArgb to every legend brush, including the series
				// symbols and the outline.
				LegAlpha = value;
			}
		}


		/// <summary>
		/// Accesses / sets the Boolean that denotes whether or not to allow
		/// the user to click the graph and view the numerical coordinates
		/// of the clicked point.
		/// </summary>
		public bool DrawClicks {
			get {
				return DrawCoords;
			}
			set {
				// When false, MouseDown ignores clicks and Paint draws no label, even if a point
				// was picked earlier.
				DrawCoords = value;
			}
		}

		/// <summary>
		/// Accesses / sets the color used to represent the background
		/// of the graph
		/// </summary>
		public Color BGColor {
			get {
				return BackGround;
			}
			set {
				// Read by Paint when it creates the painter, so a change shows on the next paint.
				BackGround  = value;
			}
		}

		/// <summary>
		/// Accesses / sets the color used to represent the interior of the legend,
		/// not the outline of it.
		/// </summary>
		public Color LegendBG {
			get {
				return LegColor;
			}
			set {
				// Besides the row fill, each of its channels above 20 gets the heading row a shade
				// 20 darker.
				LegColor  = value;
			}
		}

		/// <summary>
		/// Accesses / sets the color used in drawing the plot axes
		/// </summary>
		public Color AxisColor {
			get {
				return AxesColor;
			}
			set {
				// Also the colour of the legend outline, its heading and the series names, at the
				// legend's alpha.
				AxesColor = value;
			}
		}

		/// <summary>
		/// Accesses / sets the color used in drawing the plot title
		/// </summary>
		public Color TitleColor {
			get {
				return TitColor;
			}
			set {
				// Used only for the main title; the subtitle has its own colour.
				TitColor  = value;
			}
		}

		/// <summary>
		/// Accesses / sets the title of the graph (above the graph, centered)
		/// </summary>
		public string Title {
			get {
				return GraphTitle;
			}
			set {
				// The painter draws it 5 pixels below the top of the drawing area.
				GraphTitle  = value;
			}
		}

		/// <summary>
		/// Accesses / sets the subtitle of the graph (below the main title, smaller)
		/// </summary>
		public string SubTitle {
			get {
				return GraphSubTitle;
			}
			set {
				// Placed directly under the title's rectangle.
				GraphSubTitle  = value;
			}
		}

		/// <summary>
		/// Accesses / sets the color of the subtitle
		/// </summary>
		public Color SubTitleColor {
			get {
				return SubTitColor;
			}
			set {
				SubTitColor  = value;
			}
		}

		/// <summary>
		/// Accesses / sets the X axis label (below the x axis at the center of it)
		/// </summary>
		public string XLabel {
			get {
				return GraphXAxisLabel;
			}
			set {
				// Passed to the painter's Frame call along with YLabel.
				GraphXAxisLabel  = value;
			}
		}

		/// <summary>
		/// Accesses / sets the Y axis label (left of the Y axis - rotated)
		/// </summary>
		public string YLabel {
			get {
				return GraphYAxisLabel;
			}
			set {
				GraphYAxisLabel  = value;
			}
		}

		/// <summary>
		/// Accesses / sets the graph title's font - the subtitle's font is
		/// automatically assigned
		/// </summary>
		public Font TitleFont {
			get {
				return TitFont;
			}
			set {
				TitFont = value;
				// The subtitle font is replaced on every set: 10 pixels, regular, in the title's
				// family. Example: a 20-pixel bold title gives a 10-pixel regular subtitle. A null
				// value fails at TitFont.FontFamily with a NullReferenceException after TitFont
				// has already been assigned.
				SubTitFont = new Font (TitFont.FontFamily.Name, (float)10, FontStyle.Regular, GraphicsUnit.Pixel);
			}
		}

		/// <summary>
		/// Accesses / sets the graph title's format
		/// </summary>
		public StringFormat TitleFormat {
			get {
				return TitFormat;
			}
			set {
				// Replaces only the title's format; SubTitFormat keeps its own earlier copy.
				TitFormat = value;
			}
		}

		/// <summary>
		/// Accesses / sets the Boolean that determines whether or not to show a grid
		/// on the graph
		/// </summary>
		public bool DrawGrid {
			get {
				return Grid;
			}
			set {
				// Passed to the painter's XYAxes call on the next Paint.
				Grid = value;
			}
		}

		#endregion










		#region TwoDScatterPlot Class Functions

		/// <summary>
		/// Event handler for a left mouse button click while the mouse pointer is
		/// within the TwoDScatterPlot object's Source Control / Width / Height values.
		/// Used to find the value of the graph where the point is clicked.
		/// </summary>
		public void MouseDown (int x, int y) {

			// Check for valid mouse click
			if ((XPoints == null) || (!DrawCoords) || (XPoints.Count < 2))
				return;

			// Save the coords
			double posX = x, posY = y;

			// Find eucledian distances based on pixel distance
			double TempDist, Closest = Math.Pow(2,31);

			// Create a position pair to mark the selected point
			double[] CoordPoint = new double[2];

			// Set up X and Y pixel arrays to mark the current position of each
			// series, X and Y point, displayed point
			double[] pixelPointsX = new double[XPoints.Count];
			// Built per series because series can have different lengths. X pixels follow (x -
			// MinX) / (MaxX - MinX) * (Extent.X - Origin.X) + Origin.X; example: X from 0 to 10 on
			// a plot spanning pixels 50 to 450 puts x = 5 at pixel 250. With AutoScale on,
			// SetXValues sets MinXDraw and MaxXDraw from this same list, so this range matches the
			// one Paint scaled with.
			double[] pixelPointsY;
			// Cast from YSeries for each series in turn.
			ScatterSeries TempSeries;

			// Set up various RealWorld values - used to map data
			// points to pixel locations
			double MinX = FindXMin(XPoints),
				   MaxX = FindXMax(XPoints),
				   MinY = FindYMin(YSeries),
				   MaxY = FindYMax(YSeries);

			// Convert RealWorld X points to pixel X points
			for (int i=0; i<XPoints.Count; i++)
				pixelPointsX[i] = (((double)XPoints[i]-MinX)
									/(MaxX-MinX)
									*((double)GraphExtent.X-GraphOrigin.X)
									+GraphOrigin.X);

			// For each series, convert to pixel data points
			for (int j=0; j<YSeries.Count; j++) {

				// Assign the set to a temporary series, set up the pixel Y array
				TempSeries = (ScatterSeries)YSeries[j];
				// Y pixels run upward from GraphOrigin.Y: Origin.Y - (y - MinY) / (MaxY - MinY) *
				// (Origin.Y - Extent.Y). Example: Y from 0 to 100 with Origin.Y 400 and Extent.Y
				// 100 puts y = 25 at pixel 400 - 0.25 * 300 = 325.
				pixelPointsY =  new double[TempSeries.Data.Count];

				// Convert the real world Y points to pixel units
				for (int i=0;i<TempSeries.Data.Count; i++)
					pixelPointsY[i] = ((double)GraphOrigin.Y-((double)TempSeries.Data[i]-MinY)
										/(MaxY-MinY)
										*(double)(GraphOrigin.Y-GraphExtent.Y));

				// For each position on the series, find the Euclidean distance
				// by doing a sqrt of the someof the squares of the deltaX and
				// deltaY in pixels
				for (int i=0;i<TempSeries.Data.Count && i<XPoints.Count; i++) {
					// The distance is measured in pixels, not data units, so the nearest point is
					// the one nearest on screen however the axes are scaled. Series points beyond
					// the number of X values are skipped.
					TempDist = Math.Sqrt (	Math.Pow(Math.Abs(posX-pixelPointsX[i]),2) +
									Math.Pow(Math.Abs(posY-pixelPointsY[i]),2));

					// Check if closer to point than previous points, save in variables
					if (TempDist < Closest) {
						// The pixel position is kept so the painter can mark the chosen point on
						// screen.
						CoordPoint[0] = pixelPointsX[i];
						CoordPoint[1] = pixelPointsY[i];
						// The data values are kept for the label text, read back from the lists
						// instead of from the pixels.
						PointClicked[0] = (double)XPoints[i];
						PointClicked[1] = (double)TempSeries.Data[i];
						// Starting from 2^31 means the first point tested always wins; after that
						// a later point must be strictly closer, so a tie keeps the earlier point.
						Closest = TempDist;
						// Colour and series index are updated together with the position, so they
						// always describe the same point.
						ClosestColor = TempSeries.Color;
						// Index j of the series in YSeries at this moment.
						ClosestSeries = j;
					}
				}
			}

			// Save the closest point
			Coords = CoordPoint;

			// With no series the loop body never runs, so Coords becomes {0, 0} and PointClicked
			// keeps the values from the last pick.
			MouseClicked = true;

		}

		/// <summary>
		/// Finds the minimum value within an ArrayList of doubles
		/// </summary>
		private double FindXMin(ArrayList x) {

			// Starts at double.MaxValue, which is what an empty list returns.
			double minX = double.MaxValue;

			// Each entry must be a boxed double for the (double) cast to succeed; SetXValues only
			// stores doubles. Example: {3.0, -1.5, 7.0} gives -1.5.
			for (int i=0;i<x.Count;i++)
				if ((double)x[i] < minX)
					minX = (double)x[i];

			// Returns the smallest entry; the method is also used for MinXDraw in SetXValues.
			return minX;

		}

		/// <summary>
		/// Finds the maximum value within an ArrayList of doubles
		/// </summary>
		private double FindXMax(ArrayList x) {

			// Starts at double.MinValue, which is what an empty list returns.
			double maxX = double.MinValue;

			// Same walk as FindXMin with the comparison reversed; {3.0, -1.5, 7.0} gives 7.0.
			for (int i=0;i<x.Count;i++)
				if ((double)x[i] > maxX)
					maxX = (double)x[i];

			// Feeds MaxXDraw and the X mapping in MouseDown.
			return maxX;

		}

		/// <summary>
		/// Finds the minimum value within an ArrayList of ScatterSeries objects
		/// </summary>
		private double FindYMin(ArrayList x) {

			// This is the minimum over every point in every series, not per series. It uses the
			// same double.MaxValue start as FindXMin.
			double minY = double.MaxValue;

			// Each YSeries entry is cast to ScatterSeries to reach its Data list.
			ScatterSeries TempSeries;

			for (int i=0;i<x.Count;i++) {
				// Every entry must be a ScatterSeries; AddSeries is the only shown method that
				// adds to YSeries.
				TempSeries = (ScatterSeries)x[i];

				ArrayList TempData = TempSeries.Data;

				// Example: series {1, 4} and {-2, 3} give -2.
				for (int j=0;j<TempSeries.Data.Count;j++)
					if ((double)TempData[j] < minY)
						minY = (double)TempData[j];

			}

			// Used by AddSeries for MinYDraw and by MouseDown for the Y mapping.
			return minY;

		}

		/// <summary>
		/// Finds the maximum value within an ArrayList of ScatterSeries objects
		/// </summary>
		private double FindYMax(ArrayList x) {

			// This is the maximum over all series together, starting from double.MinValue.
			double maxY = double.MinValue;

			// Same structure as FindYMin, keeping the largest value instead.
			ScatterSeries TempSeries;

			for (int i=0;i<x.Count;i++) {
				TempSeries = (ScatterSeries)x[i];

				ArrayList TempData = TempSeries.Data;

				// Example: series {1, 4} and {-2, 3} give 4.
				for (int j=0;j<TempSeries.Data.Count;j++)
					if ((double)TempData[j] > maxY)
						maxY = (double)TempData[j];

			}

			// When no series exists, this returns double.MinValue while FindYMin returns double.MaxValue.
			return maxY;

		}

		/// <summary>
		/// Displays the error that a size mismatch has been found - only possible
		/// if not using auto-scale - when series' data length doesn't match the
		/// number of x points.
		/// </summary>
		private void ShowSizeMismatch(string SeriesName, Graphics g) {

			// Obtain the rectangle
			RectangleF Rect = g.VisibleClipBounds;

			// Set up the text font and format
			Font SizeMismatchPrintFont = new Font(FontFamily.GenericSansSerif.Name,(float)15,FontStyle.Underline,GraphicsUnit.Pixel);
			// NoWrap keeps the warning on one line across the whole visible area.
			StringFormat SizeMismatchStringFormat = new StringFormat(StringFormatFlags.NoWrap);
			// Centred horizontally; no LineAlignment is set, so the text sits at the top of the
			// rectangle.
			SizeMismatchStringFormat.Alignment = StringAlignment.Center;
			// A long series name is cut with an ellipsis instead of running off the edge.
			SizeMismatchStringFormat.Trimming = StringTrimming.EllipsisCharacter;

			// Output the text
			g.DrawString ("Data Size Mismatch in Series '"+SeriesName+"'", SizeMismatchPrintFont, new Pen(Color.Red).Brush, Rect, SizeMismatchStringFormat);

		}

		/// <summary>
		/// Draws the legend if desired / possible
		/// </summary>
		private void PaintLegend (Graphics g) {

			// Set up the foreground / background brushes using the legend alpha
			SolidBrush AxesBrush = new SolidBrush (Color.FromArgb(LegAlpha, AxesColor.R, AxesColor.G, AxesColor.B)),
					   LegBrush = new SolidBrush (Color.FromArgb(LegAlpha, LegColor.R, LegColor.G, LegColor.B));

			// Legend content formats
			StringFormat ContentFormat = new StringFormat (StringFormatFlags.NoWrap);
			// Series names are centred both ways in the middle cell of their row.
			ContentFormat.Alignment = StringAlignment.Center;
			// Names wider than the middle cell end in an ellipsis.
			ContentFormat.Trimming = StringTrimming.EllipsisCharacter;
			ContentFormat.LineAlignment = StringAlignment.Center;

			// Legend title format
			StringFormat TitleFormat = new StringFormat (StringFormatFlags.NoWrap);
			// Settings for the "Legend" heading. Inside this method TitleFormat and TitleFont are
			// locals that hide the class properties of the same names, so the graph title's format
			// and font play no part in the legend.
			TitleFormat.Alignment = StringAlignment.Center;
			TitleFormat.Trimming = StringTrimming.EllipsisCharacter;
			TitleFormat.LineAlignment = StringAlignment.Center;

			// Handy variables for all positions
			float LegW, LegH, StartLegX, StartLegY, FontS, RowH;

			// Rectangle for all drawing objects - boxes, text, plot tics, etc
			RectangleF CurrRect, RectRight, RectRowRight, RectRowLeft;
			// Every branch lays the legend out as three columns: a 12-pixel cell on each side and
			// a name cell between them. It also has three kinds of rows: one heading row, one row
			// per series, and one closing row.
			RectangleF RectBottomLeft, RectBottomRight, RectBottom;

			// Number of series / names to display
			int Num;

			// Fonts for inner drawing objects
			Font ContentFont, TitleFont;

			// Position to draw a tick in a cell on the legend
			int i;
			// Centre of the symbol cell in the current row; every symbol is drawn around it.
			float CenterX, CenterY;
			// Recreated for each row at 2 pixels wide in the series colour, for the symbols made
			// of lines.
			Pen TickMarkPen;
			// The series colour with the legend alpha; used to fill the solid symbols and to build
			// the pen.
			SolidBrush SeriesBrush;

			// The branches differ only in where the legend starts and in the fit checks; the
			// drawing steps after them are the same.
			switch (LegPosition) {

				// North centres the legend across the plot width, 5 pixels below the plot's top
				// edge.
				case LegendPosition.North:
					LegW = LegSizeX;
					// One row per series plus one; the height is raised below to make room for the
					// closing row as well.
					LegH = (float)(12*(YSeries.Count+1));
					// Example: plot from 50 to 450 and a width of 100 give (400 - 100) / 2 + 50 =
					// 200, so the legend spans 200 to 300.
					StartLegX = ((GraphExtent.X-GraphOrigin.X-LegW)/2)+GraphOrigin.X;
					// Y grows downward and GraphExtent.Y is the plot's top edge, so adding 5
					// places the legend just inside the plot.
					StartLegY = GraphExtent.Y+5;

					CurrRect = new RectangleF (StartLegX, StartLegY, LegW, LegH);

					// The number of series rows drawn by the loop below.
					Num = YSeries.Count;

					// The series names use 10 pixels; the heading uses 0.75 pixels less.
					FontS = 10;
					// RowH is also the size of the corner cells, which the fixed 12, 23.8 and 24
					// values below assume, so the corner curves no longer meet the rows if RowH
					// changes on its own.
					RowH = 12;

					// 12 * (Num + 2) is always larger than LegH = 12 * (Num + 1), so the height
					// becomes heading + Num rows + closing row. Example: 3 series give 48, raised
					// to 60.
					if ((RowH*(Num+2)) > CurrRect.Height)
						CurrRect.Height = (RowH*(Num+2));

					// The whole legend is skipped, not clipped, when it would reach below the
					// plot's bottom edge. Many series therefore make it disappear.
					if (CurrRect.Bottom > GraphOrigin.Y)
						return;

					// Two 12-pixel side cells need at least 24 pixels; any narrower and the name
					// cell would get a negative width.
					if (CurrRect.Width < 24)
						return;

					// North compares the plain width with the plot width, without the 5-pixel
					// margin the other positions add.
					if (CurrRect.Width > (GraphExtent.X-GraphOrigin.X))
						return;

					// The int cast makes the 10 an integer size; it passes through unchanged.
					ContentFont = new Font (FontFamily.GenericSansSerif.Name, (int)FontS,
										FontStyle.Regular, GraphicsUnit.Pixel);

					// 9.25-pixel bold for the heading.
					TitleFont = new Font (FontFamily.GenericSansSerif.Name, FontS-0.75f,
										FontStyle.Bold, GraphicsUnit.Pixel);

					// Cells of the heading row: the left corner cell, the name-width middle cell
					// and the right corner cell, all 12 pixels high.
					RectBottomLeft = new RectangleF (CurrRect.Left, CurrRect.Top,
									12, RowH);

					// The middle cell is the width less both corners. Example: width 100 gives 76.
					RectBottom = new RectangleF ((CurrRect.Left+12), CurrRect.Top,
									(CurrRect.Width-24), RowH);

					RectBottomRight = new RectangleF ((CurrRect.Right-12), CurrRect.Top,
									12, RowH);


					// The heading row gets a shade 20 darker only when every channel is above 20.
					// This keeps each channel at 1 or more, inside the 0–255 range Color.FromArgb
					// accepts. Example: white (255, 255, 255) becomes (235, 235, 235).
					if ((LegColor.R>20) && (LegColor.G>20) && (LegColor.B>20)) {
						// The 23.8-pixel square, set 0.1 pixels in, sweeps 180° to 270°. That is
						// the upper-left quarter of a circle whose centre lies 11.9 pixels right
						// of and below the corner, so it fills the corner cell with a rounded
						// outer corner.
						g.FillPie (new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R-20, LegColor.G-20, LegColor.B-20)),
									RectBottomLeft.Left+(float)0.1, RectBottomLeft.Top+(float)0.1, (float)23.8, (float)23.8, 180, 90);

						// The middle fill is widened by one pixel on each side and one pixel down
						// so no gaps show between it and the corners.
						g.FillRectangle (new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R-20, LegColor.G-20, LegColor.B-20)),
									RectBottom.Left-1, RectBottom.Top, RectBottom.Width+2, RectBottom.Height+1);

						// This square starts 11.9 pixels left of the right cell, which puts the
						// circle's centre on that cell's left edge; the 270° to 360° sweep rounds
						// the top-right corner.
						g.FillPie (new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R-20, LegColor.G-20, LegColor.B-20)),
									RectBottomRight.Left-(float)11.9, RectBottomRight.Top+(float)0.1, (float)23.8, (float)23.8, 270, 90);

					} else {
						// A dark legend colour such as (10, 200, 200) takes this path and fills
						// the heading with the plain legend brush.
						g.FillPie (LegBrush,
									RectBottomLeft.Left+(float)0.1, RectBottomLeft.Top+(float)0.1, (float)23.8, (float)23.8, 180, 90);

						g.FillRectangle (LegBrush,
									RectBottom.Left-1, RectBottom.Top, RectBottom.Width+2, RectBottom.Height+1);

						g.FillPie (LegBrush,
									RectBottomRight.Left-(float)11.9, RectBottomRight.Top+(float)0.1, (float)23.8, (float)23.8, 270, 90);
					}

					// The heading is centred in the middle cell of the top row.
					g.DrawString ("Legend", TitleFont, AxesBrush, RectBottom, TitleFormat);
					// The outline arc has a 12-pixel radius, just outside the 11.9 of the fill, so
					// the fill does not cover it.
					g.DrawArc (new Pen(AxesBrush), RectBottomLeft.Left, RectBottomLeft.Top, 24, 24, 180, 90);
					// The top edge runs from the middle cell's top-left corner to the right cell's
					// top-left corner, joining the two corner arcs.
					g.DrawLine (new Pen(AxesBrush), RectBottom.Location, RectBottomRight.Location);
					// A rule across the full width separates the heading from the series rows.
					g.DrawLine (new Pen(AxesBrush), CurrRect.Left, RectBottom.Bottom, CurrRect.Right, RectBottom.Bottom);
					g.DrawArc (new Pen(AxesBrush), RectBottomRight.Left-12, RectBottomRight.Top, 24, 24, 270, 90);

					// One row per series, top to bottom in YSeries order.
					for (i=0; i < Num;i++) {

						// Despite its name, RectRight is the left 12-pixel cell that holds the
						// symbol; row i sits (i + 1) * 12 pixels below the top, under the heading.
						RectRight = new RectangleF (CurrRect.Left, CurrRect.Top+((i+1)*RowH),
										12, RowH);

						// The right 12-pixel cell holds only fill and the outer edge line.
						RectRowRight = new RectangleF (CurrRect.Right-12, RectRight.Top,
										12, RowH);

						// Despite its name, RectRowLeft is the middle cell that holds the series
						// name.
						RectRowLeft = new RectangleF ((CurrRect.Left+12), CurrRect.Top+((i+1)*RowH),
										CurrRect.Width-24, RowH);

						// Brush in the series' color at the legend's alpha
						SeriesBrush = new SolidBrush(Color.FromArgb(LegAlpha, ((ScatterSeries)YSeries[i]).Color.R, ((ScatterSeries)YSeries[i]).Color.G, ((ScatterSeries)YSeries[i]).Color.B));

						// Fill the 3 cells of the row
						g.FillRectangle (LegBrush, RectRight.Left, RectRight.Top,
										RectRight.Width, RectRight.Height+1);

						// The extra pixel of height overlaps the next row so the fills meet
						// without a gap.
						g.FillRectangle (LegBrush, RectRowLeft.Left-1, RectRowLeft.Top,
										RectRowLeft.Width+2, RectRowLeft.Height+1);

						g.FillRectangle (LegBrush, RectRowRight.Left, RectRowRight.Top,
										RectRowRight.Width, RectRowRight.Height+1);

						// draw the side lines
						g.DrawLine (new Pen(AxesBrush), RectRight.Left, RectRight.Top,
										RectRight.Left, RectRight.Bottom);

						// The outer right edge of the row; together with the line on the left it
						// continues the sides down from the heading arcs.
						g.DrawLine (new Pen(AxesBrush), RectRowRight.Right, RectRowRight.Top,
										RectRowRight.Right, RectRowRight.Bottom);

						// Example: a legend left edge at 200 and a top at 105 give row 0 a centre
						// of (206, 123), because the row starts at 117 and is 12 pixels high.
						CenterX = RectRight.Left + (RectRight.Width/2);
						CenterY = RectRight.Top + (RectRight.Height/2);

						// The 2-pixel width applies only to the line symbols: Plus, Cross and
						// Caret.
						TickMarkPen = new Pen (SeriesBrush, (float)2);

						// Four vertices for the Bowtie and Diamond shapes, refilled in each case.
						PointF[] CurrPts = new PointF[4];

						// The symbol is chosen from the series' Tick value.
						switch (((ScatterSeries)YSeries[i]).Tick) {
							case TickMark.Dot:
								// 12 * 0.1666 is about 2, so the 8-pixel circle is centred in the
								// 12-pixel cell with about 2 pixels on each side.
								g.FillEllipse (SeriesBrush,
												RectRight.Left+((RectRight.Right-RectRight.Left)*(float)0.1666),
												RectRight.Top+((RectRight.Bottom-RectRight.Top)*(float)0.1666),
												8,8);
								break;

							case TickMark.Plus:
								// Vertical then horizontal stroke, each 8 pixels long, crossing at
								// the centre.
								g.DrawLine (TickMarkPen, CenterX, CenterY-4, CenterX, CenterY+4);
								g.DrawLine (TickMarkPen, CenterX-4, CenterY, CenterX+4, CenterY);
								break;

							case TickMark.Cross:
								// Two 8-by-8 diagonals crossing at the centre.
								g.DrawLine (TickMarkPen, CenterX-4, CenterY-4, CenterX+4, CenterY+4);
								g.DrawLine (TickMarkPen, CenterX+4, CenterY-4, CenterX-4, CenterY+4);
								break;

							case TickMark.Triangle:
								// Half-size 4: the apex sits 4 pixels above the centre and the
								// 8-pixel base 4 pixels below it.
								float DOT_SIZE = 4;

								PointF C1 = new PointF (CenterX, CenterY-DOT_SIZE),
										C2 = new PointF (CenterX-DOT_SIZE, CenterY+DOT_SIZE),
										C3 = new PointF (CenterX+DOT_SIZE, CenterY+DOT_SIZE);

								// Draw it using the 3 points
								PointF[] DotP1 = {C1,C2,C3};

								g.FillPolygon (SeriesBrush, DotP1,
													FillMode.Winding);

								break;

							case TickMark.Square:
								// An 8-by-8 square centred in the cell.
								g.FillRectangle (SeriesBrush,
													CenterX-4, CenterY-4, 8, 8);
								break;

							case TickMark.Caret:
								// A V 8 pixels wide and 4 high, pointing down, with its tip 2
								// pixels below the centre.
								g.DrawLine (TickMarkPen, CenterX-4, CenterY-2, CenterX, CenterY+2);
								g.DrawLine (TickMarkPen, CenterX, CenterY+2, CenterX+4, CenterY-2);
								break;

							case TickMark.Bowtie:
								// Bowtie uses a half-size of 4.5, half a pixel larger than the
								// other shapes.
								DOT_SIZE = 4.5F;

								C1 = new PointF (CenterX, CenterY-DOT_SIZE);
								C2 = new PointF (CenterX-DOT_SIZE, CenterY);
								C3 = new PointF (CenterX+DOT_SIZE, CenterY);
								PointF C4 = new PointF (CenterX, CenterY+DOT_SIZE);

								// Draw the lines, then make it a polygon
								CurrPts[0] = C1;
								// The order top, left, right, bottom makes the outline cross
								// itself: the left-to-right edge cuts through the centre.
								CurrPts[1] = C2;
								CurrPts[2] = C3;
								CurrPts[3] = C4;

								// The Winding fill mode decides which parts of that self-crossing
								// outline are filled.
								g.FillPolygon (SeriesBrush, CurrPts,
													FillMode.Winding);

								break;

							case TickMark.Diamond:
								// Diamond uses half-size 4.
								DOT_SIZE = 4;

								C1 = new PointF (CenterX, CenterY-DOT_SIZE);
								C2 = new PointF (CenterX-DOT_SIZE, CenterY);
								C3 = new PointF (CenterX, CenterY+DOT_SIZE);
								C4 = new PointF (CenterX+DOT_SIZE, CenterY);

								// Draw it, then fill it using the 4 points
								CurrPts[0] = C1;
								CurrPts[1] = C2;
								CurrPts[2] = C3;
								CurrPts[3] = C4;

								// The order top, left, bottom, right traces a plain rhombus with
								// no crossing edges.
								g.FillPolygon (SeriesBrush, CurrPts,
													FillMode.Winding);

								break;

							default:
								// Any other Tick value falls through to the same circle as Dot.
								g.FillEllipse (SeriesBrush,
												RectRight.Left+((RectRight.Right-RectRight.Left)*(float)0.1666),
												RectRight.Top+((RectRight.Bottom-RectRight.Top)*(float)0.1666),
												8,8);
								break;
						}

						// The name is drawn in the axes colour, centred and trimmed to the middle
						// cell.
						g.DrawString (((ScatterSeries)YSeries[i]).Name, ContentFont,
									AxesBrush, RectRowLeft, ContentFormat);
					}

					// The closing row sits at (Num + 1) * 12, the row that the raised height made
					// room for.
					RectRight = new RectangleF (CurrRect.Left, CurrRect.Top+((Num+1)*RowH), 12, RowH);
					RectRowRight = new RectangleF (CurrRect.Right-12, RectRight.Top, 12, RowH);
					RectRowLeft = new RectangleF ((CurrRect.Left+12), CurrRect.Top+((Num+1)*RowH), CurrRect.Width-24, RowH);

					// This square is raised 11.9 pixels, so the circle's centre lies on the row's
					// top edge. The 90° to 180° sweep fills the lower-left quarter and rounds the
					// bottom-left corner.
					g.FillPie (LegBrush, RectRight.Left+(float)0.1, RectRight.Top-(float)11.9, (float)23.8, (float)23.8, 90, 90);
					// No extra pixel here, so nothing extends below the legend's bottom.
					g.FillRectangle (LegBrush, RectRowLeft.Left-1, RectRowLeft.Top, RectRowLeft.Width+2, RectRowLeft.Height);
					// The 0° to 90° sweep rounds the bottom-right corner the same way. The closing
					// row always uses the plain legend brush, even when the heading is darker.
					g.FillPie (LegBrush, RectRowRight.Left-(float)11.9, RectRight.Top-(float)11.9, (float)23.8, (float)23.8, 0, 90);

					// Outline arcs for the two bottom corners, again at radius 12.
					g.DrawArc (new Pen(AxesBrush), RectRight.Left, RectRight.Top-12, 24, 24, 90, 90);
					g.DrawArc (new Pen(AxesBrush), RectRowRight.Left-12, RectRowRight.Top-12, 24, 24, 0, 90);
					// The bottom edge runs between the two bottom arcs.
					g.DrawLine (new Pen(AxesBrush), RectRight.Right, RectRight.Bottom, RectRowRight.Left, RectRowRight.Bottom);

					break;

				// NE sits against the plot's right edge and top edge.
				case LegendPosition.NE:

					LegW = LegSizeX;
					LegH = (float)(12*(YSeries.Count+1));
					// A 5-pixel margin from the right edge. Example: GraphExtent.X 450 and width
					// 100 give 345, so the legend spans 345 to 445.
					StartLegX = (GraphExtent.X-LegW-5);
					// 5 pixels below the plot's top edge, like North.
					StartLegY = GraphExtent.Y+5;

					CurrRect = new RectangleF (StartLegX, StartLegY, LegW, LegH);

					// Rows follow the current YSeries count, which RemoveSeries and AddSeries
					// change.
					Num = YSeries.Count;

					FontS = 10;
					RowH = 12;

					// The same raise as in every position: the box gets one heading row, Num
					// series rows and one closing row.
					if ((RowH*(Num+2)) > CurrRect.Height)
						CurrRect.Height = (RowH*(Num+2));

					// Make sure not too big for the graph to fit
					if (CurrRect.Bottom > GraphOrigin.Y)
						return;

					if (CurrRect.Width < 24)
						return;

					// The +5 counts the right margin. Example: a 400-pixel plot width rejects a
					// legend wider than 395.
					if ((CurrRect.Width+5) > (GraphExtent.X-GraphOrigin.X))
						return;

					// Fonts are built on every paint, so they always follow the FontS value above.
					ContentFont = new Font (FontFamily.GenericSansSerif.Name, (int)FontS,
										FontStyle.Regular, GraphicsUnit.Pixel);

					TitleFont = new Font (FontFamily.GenericSansSerif.Name, FontS-0.75f,
										FontStyle.Bold, GraphicsUnit.Pixel);

					RectBottomLeft = new RectangleF (CurrRect.Left, CurrRect.Top,
									12, RowH);

					RectBottom = new RectangleF ((CurrRect.Left+12), CurrRect.Top,
									(CurrRect.Width-24), RowH);

					RectBottomRight = new RectangleF ((CurrRect.Right-12), CurrRect.Top,
									12, RowH);

					// Example: a legend colour of (30, 30, 30) passes and the heading becomes (10,
					// 10, 10); (20, 30, 30) fails on red and stays plain.
					if ((LegColor.R>20) && (LegColor.G>20) && (LegColor.B>20)) {
						g.FillPie (new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R-20, LegColor.G-20, LegColor.B-20)),
									RectBottomLeft.Left+(float)0.1, RectBottomLeft.Top+(float)0.1, (float)23.8, (float)23.8, 180, 90);

						g.FillRectangle (new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R-20, LegColor.G-20, LegColor.B-20)),
									RectBottom.Left-1, RectBottom.Top, RectBottom.Width+2, RectBottom.Height+1);

						g.FillPie (new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R-20, LegColor.G-20, LegColor.B-20)),
									RectBottomRight.Left-(float)11.9, RectBottomRight.Top+(float)0.1, (float)23.8, (float)23.8, 270, 90);

					} else {
						g.FillPie (LegBrush,
									RectBottomLeft.Left+(float)0.1, RectBottomLeft.Top+(float)0.1, (float)23.8, (float)23.8, 180, 90);

						g.FillRectangle (LegBrush,
									RectBottom.Left-1, RectBottom.Top, RectBottom.Width+2, RectBottom.Height+1);

						g.FillPie (LegBrush,
									RectBottomRight.Left-(float)11.9, RectBottomRight.Top+(float)0.1, (float)23.8, (float)23.8, 270, 90);
					}

					// The same heading, drawn with the legend-alpha axes brush, so a low alpha
					// fades the text along with the fill.
					g.DrawString ("Legend", TitleFont, AxesBrush, RectBottom, TitleFormat);
					g.DrawArc (new Pen(AxesBrush), RectBottomLeft.Left, RectBottomLeft.Top, 24, 24, 180, 90);
					g.DrawLine (new Pen(AxesBrush), RectBottom.Location, RectBottomRight.Location);
					g.DrawLine (new Pen(AxesBrush), CurrRect.Left, RectBottom.Bottom, CurrRect.Right, RectBottom.Bottom);
					g.DrawArc (new Pen(AxesBrush), RectBottomRight.Left-12, RectBottomRight.Top, 24, 24, 270, 90);

					// Row i uses series i, so the legend order matches the order of AddSeries
					// calls.
					for (i=0; i < Num;i++) {

						// The symbol cell of row i; its top is CurrRect.Top + (i + 1) * RowH.
						RectRight = new RectangleF (CurrRect.Left, CurrRect.Top+((i+1)*RowH),
										12, RowH);

						RectRowRight = new RectangleF (CurrRect.Right-12, RectRight.Top,
										12, RowH);

						RectRowLeft = new RectangleF ((CurrRect.Left+12), CurrRect.Top+((i+1)*RowH),
										CurrRect.Width-24, RowH);

						// Brush in the series' color at the legend's alpha
						SeriesBrush = new SolidBrush(Color.FromArgb(LegAlpha, ((ScatterSeries)YSeries[i]).Color.R, ((ScatterSeries)YSeries[i]).Color.G, ((ScatterSeries)YSeries[i]).Color.B));

						// Fill the 3 cells of the row
						g.FillRectangle (LegBrush, RectRight.Left, RectRight.Top,
										RectRight.Width, RectRight.Height+1);

						// The name cell is widened one pixel on each side to cover the joins with
						// both side cells.
						g.FillRectangle (LegBrush, RectRowLeft.Left-1, RectRowLeft.Top,
										RectRowLeft.Width+2, RectRowLeft.Height+1);

						g.FillRectangle (LegBrush, RectRowRight.Left, RectRowRight.Top,
										RectRowRight.Width, RectRowRight.Height+1);

						// draw the side lines
						g.DrawLine (new Pen(AxesBrush), RectRight.Left, RectRight.Top,
										RectRight.Left, RectRight.Bottom);

						g.DrawLine (new Pen(AxesBrush), RectRowRight.Right, RectRowRight.Top,
										RectRowRight.Right, RectRowRight.Bottom);

						// The symbol centre is 6 pixels in from the legend's left edge and 6
						// pixels down from the row's top.
						CenterX = RectRight.Left + (RectRight.Width/2);
						CenterY = RectRight.Top + (RectRight.Height/2);

						// A fresh pen each row because each series has its own colour.
						TickMarkPen = new Pen (SeriesBrush, (float)2);

						PointF[] CurrPts = new PointF[4];

						// The same eight-case switch as every position; a new shape must be added
						// to all eight copies to look the same everywhere.
						switch (((ScatterSeries)YSeries[i]).Tick) {
							case TickMark.Dot:
								// The Dot offset is proportional to the cell size rather than
								// fixed, so it stays near centre only while the cell is 12 pixels.
								g.FillEllipse (SeriesBrush,
												RectRight.Left+((RectRight.Right-RectRight.Left)*(float)0.1666),
												RectRight.Top+((RectRight.Bottom-RectRight.Top)*(float)0.1666),
												8,8);
								break;

							case TickMark.Plus:
								// Plus arms reach 4 pixels out from the centre.
								g.DrawLine (TickMarkPen, CenterX, CenterY-4, CenterX, CenterY+4);
								g.DrawLine (TickMarkPen, CenterX-4, CenterY, CenterX+4, CenterY);
								break;

							case TickMark.Cross:
								g.DrawLine (TickMarkPen, CenterX-4, CenterY-4, CenterX+4, CenterY+4);
								g.DrawLine (TickMarkPen, CenterX+4, CenterY-4, CenterX-4, CenterY+4);
								break;

							case TickMark.Triangle:
								// Triangle vertices: (cx, cy - 4), (cx - 4, cy + 4) and (cx + 4,
								// cy + 4).
								float DOT_SIZE = 4;

								PointF C1 = new PointF (CenterX, CenterY-DOT_SIZE),
										C2 = new PointF (CenterX-DOT_SIZE, CenterY+DOT_SIZE),
										C3 = new PointF (CenterX+DOT_SIZE, CenterY+DOT_SIZE);

								// Draw it using the 3 points
								PointF[] DotP1 = {C1,C2,C3};

								g.FillPolygon (SeriesBrush, DotP1,
													FillMode.Winding);

								break;

							case TickMark.Square:
								g.FillRectangle (SeriesBrush,
													CenterX-4, CenterY-4, 8, 8);
								break;

							// Two strokes meeting at (cx, cy + 2).
							case TickMark.Caret:
								g.DrawLine (TickMarkPen, CenterX-4, CenterY-2, CenterX, CenterY+2);
								g.DrawLine (TickMarkPen, CenterX, CenterY+2, CenterX+4, CenterY-2);
								break;

							case TickMark.Bowtie:
								// Bowtie points lie 4.5 pixels from the centre along each axis.
								DOT_SIZE = 4.5F;

								C1 = new PointF (CenterX, CenterY-DOT_SIZE);
								C2 = new PointF (CenterX-DOT_SIZE, CenterY);
								C3 = new PointF (CenterX+DOT_SIZE, CenterY);
								PointF C4 = new PointF (CenterX, CenterY+DOT_SIZE);

								// Draw the lines, then make it a polygon
								CurrPts[0] = C1;
								CurrPts[1] = C2;
								CurrPts[2] = C3;
								CurrPts[3] = C4;

								g.FillPolygon (SeriesBrush, CurrPts,
													FillMode.Winding);

								break;

							case TickMark.Diamond:
								// Diamond points lie 4 pixels from the centre along each axis.
								DOT_SIZE = 4;

								C1 = new PointF (CenterX, CenterY-DOT_SIZE);
								C2 = new PointF (CenterX-DOT_SIZE, CenterY);
								C3 = new PointF (CenterX, CenterY+DOT_SIZE);
								C4 = new PointF (CenterX+DOT_SIZE, CenterY);

								// Draw it, then fill it using the 4 points
								CurrPts[0] = C1;
								CurrPts[1] = C2;
								CurrPts[2] = C3;
								CurrPts[3] = C4;

								g.FillPolygon (SeriesBrush, CurrPts,
													FillMode.Winding);

								break;

							default:
								// Unlisted Tick values look like Dot in the legend.
								g.FillEllipse (SeriesBrush,
												RectRight.Left+((RectRight.Right-RectRight.Left)*(float)0.1666),
												RectRight.Top+((RectRight.Bottom-RectRight.Top)*(float)0.1666),
												8,8);
								break;

						}

						// Each name is clipped to its own middle cell, so long names do not spill
						// into the side cells.
						g.DrawString (((ScatterSeries)YSeries[i]).Name, ContentFont,
									AxesBrush, RectRowLeft, ContentFormat);

					}

					// The closing row is built the same way in every position.
					RectRight = new RectangleF (CurrRect.Left, CurrRect.Top+((Num+1)*RowH), 12, RowH);
					RectRowRight = new RectangleF (CurrRect.Right-12, RectRight.Top, 12, RowH);
					RectRowLeft = new RectangleF ((CurrRect.Left+12), CurrRect.Top+((Num+1)*RowH), CurrRect.Width-24, RowH);

					// The closing-row corners mirror the heading: the circle centres sit on the
					// row's top edge.
					g.FillPie (LegBrush, RectRight.Left+(float)0.1, RectRight.Top-(float)11.9, (float)23.8, (float)23.8, 90, 90);
					g.FillRectangle (LegBrush, RectRowLeft.Left-1, RectRowLeft.Top, RectRowLeft.Width+2, RectRowLeft.Height);
					g.FillPie (LegBrush, RectRowRight.Left-(float)11.9, RectRight.Top-(float)11.9, (float)23.8, (float)23.8, 0, 90);

					// The two arcs outline the corners just filled.
					g.DrawArc (new Pen(AxesBrush), RectRight.Left, RectRight.Top-12, 24, 24, 90, 90);
					g.DrawArc (new Pen(AxesBrush), RectRowRight.Left-12, RectRowRight.Top-12, 24, 24, 0, 90);
					g.DrawLine (new Pen(AxesBrush), RectRight.Right, RectRight.Bottom, RectRowRight.Left, RectRowRight.Bottom);

					// End of NE; the other positions repeat these steps with different start
					// points.
					break;

				// NW sits against the plot's left edge and top edge.
				case LegendPosition.NW:
					LegW = LegSizeX;
					LegH = (float)(12*(YSeries.Count+1));
					// Example: GraphOrigin.X 50 and width 100 give 55, so the legend spans 55 to
					// 155.
					StartLegX = GraphOrigin.X+5;
					// The same top offset as North and NE.
					StartLegY = GraphExtent.Y+5;

					CurrRect = new RectangleF (StartLegX, StartLegY, LegW, LegH);

					Num = YSeries.Count;

					FontS = 10;
					// Row height 12, so with 4 series the box becomes 12 * 6 = 72 pixels high.
					RowH = 12;

					// If the rect. needs to be higher, make it
					if ((RowH*(Num+2)) > CurrRect.Height)
						CurrRect.Height = (RowH*(Num+2));

					// Make sure it is not too large to fit so far
					if (CurrRect.Bottom > GraphOrigin.Y)
						return;

					// Width below 24 leaves no room for the two corner cells, so nothing is drawn.
					if (CurrRect.Width < 24)
						return;

					// The same width test as NE, with the 5-pixel margin included.
					if ((CurrRect.Width+5) > (GraphExtent.X-GraphOrigin.X))
						return;

					ContentFont = new Font (FontFamily.GenericSansSerif.Name, (int)FontS,
										FontStyle.Regular, GraphicsUnit.Pixel);

					TitleFont = new Font (FontFamily.GenericSansSerif.Name, FontS-0.75f,
										FontStyle.Bold, GraphicsUnit.Pixel);

					RectBottomLeft = new RectangleF (CurrRect.Left, CurrRect.Top,
									12, RowH);

					RectBottom = new RectangleF ((CurrRect.Left+12), CurrRect.Top,
									(CurrRect.Width-24), RowH);

					RectBottomRight = new RectangleF ((CurrRect.Right-12), CurrRect.Top,
									12, RowH);

					// The darker heading uses the same alpha as the rest of the legend.
					if ((LegColor.R>20) && (LegColor.G>20) && (LegColor.B>20)) {
						g.FillPie (new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R-20, LegColor.G-20, LegColor.B-20)),
									RectBottomLeft.Left+(float)0.1, RectBottomLeft.Top+(float)0.1, (float)23.8, (float)23.8, 180, 90);

						g.FillRectangle (new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R-20, LegColor.G-20, LegColor.B-20)),
									RectBottom.Left-1, RectBottom.Top, RectBottom.Width+2, RectBottom.Height+1);

						g.FillPie (new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R-20, LegColor.G-20, LegColor.B-20)),
									RectBottomRight.Left-(float)11.9, RectBottomRight.Top+(float)0.1, (float)23.8, (float)23.8, 270, 90);

					} else {
						g.FillPie (LegBrush,
									RectBottomLeft.Left+(float)0.1, RectBottomLeft.Top+(float)0.1, (float)23.8, (float)23.8, 180, 90);

						g.FillRectangle (LegBrush,
									RectBottom.Left-1, RectBottom.Top, RectBottom.Width+2, RectBottom.Height+1);

						g.FillPie (LegBrush,
									RectBottomRight.Left-(float)11.9, RectBottomRight.Top+(float)0.1, (float)23.8, (float)23.8, 270, 90);
					}

					// With an empty YSeries, Num is 0 and the legend is just the heading and the
					// closing row, 24 pixels high.
					g.DrawString ("Legend", TitleFont, AxesBrush, RectBottom, TitleFormat);
					g.DrawArc (new Pen(AxesBrush), RectBottomLeft.Left, RectBottomLeft.Top, 24, 24, 180, 90);
					g.DrawLine (new Pen(AxesBrush), RectBottom.Location, RectBottomRight.Location);
					g.DrawLine (new Pen(AxesBrush), CurrRect.Left, RectBottom.Bottom, CurrRect.Right, RectBottom.Bottom);
					g.DrawArc (new Pen(AxesBrush), RectBottomRight.Left-12, RectBottomRight.Top, 24, 24, 270, 90);

					// No rows are drawn when no series exists.
					for (i=0; i < Num;i++) {

						RectRight = new RectangleF (CurrRect.Left, CurrRect.Top+((i+1)*RowH),
										12, RowH);

						RectRowRight = new RectangleF (CurrRect.Right-12, RectRight.Top,
										12, RowH);

						RectRowLeft = new RectangleF ((CurrRect.Left+12), CurrRect.Top+((i+1)*RowH),
										CurrRect.Width-24, RowH);

						// Brush in the series' color at the legend's alpha
						SeriesBrush = new SolidBrush(Color.FromArgb(LegAlpha, ((ScatterSeries)YSeries[i]).Color.R, ((ScatterSeries)YSeries[i]).Color.G, ((ScatterSeries)YSeries[i]).Color.B));

						// Fill the 3 cells of the row
						g.FillRectangle (LegBrush, RectRight.Left, RectRight.Top,
										RectRight.Width, RectRight.Height+1);

						g.FillRectangle (LegBrush, RectRowLeft.Left-1, RectRowLeft.Top,
										RectRowLeft.Width+2, RectRowLeft.Height+1);

						g.FillRectangle (LegBrush, RectRowRight.Left, RectRowRight.Top,
										RectRowRight.Width, RectRowRight.Height+1);

						// draw the side lines
						g.DrawLine (new Pen(AxesBrush), RectRight.Left, RectRight.Top,
										RectRight.Left, RectRight.Bottom);

						g.DrawLine (new Pen(AxesBrush), RectRowRight.Right, RectRowRight.Top,
										RectRowRight.Right, RectRowRight.Bottom);

						// Computed from the cell, so a different RowH would move every symbol with
						// it.
						CenterX = RectRight.Left + (RectRight.Width/2);
						CenterY = RectRight.Top + (RectRight.Height/2);

						TickMarkPen = new Pen (SeriesBrush, (float)2);

						PointF[] CurrPts = new PointF[4];

						switch (((ScatterSeries)YSeries[i]).Tick) {
							case TickMark.Dot:
								g.FillEllipse (SeriesBrush,
												RectRight.Left+((RectRight.Right-RectRight.Left)*(float)0.1666),
												RectRight.Top+((RectRight.Bottom-RectRight.Top)*(float)0.1666),
												8,8);
								break;

							case TickMark.Plus:
								g.DrawLine (TickMarkPen, CenterX, CenterY-4, CenterX, CenterY+4);
								g.DrawLine (TickMarkPen, CenterX-4, CenterY, CenterX+4, CenterY);
								break;

							case TickMark.Cross:
								g.DrawLine (TickMarkPen, CenterX-4, CenterY-4, CenterX+4, CenterY+4);
								g.DrawLine (TickMarkPen, CenterX+4, CenterY-4, CenterX-4, CenterY+4);
								break;

							case TickMark.Triangle:
								// The triangle's height is twice DOT_SIZE, 8 pixels.
								float DOT_SIZE = 4;

								PointF C1 = new PointF (CenterX, CenterY-DOT_SIZE),
										C2 = new PointF (CenterX-DOT_SIZE, CenterY+DOT_SIZE),
										C3 = new PointF (CenterX+DOT_SIZE, CenterY+DOT_SIZE);

								// Draw it using the 3 points
								PointF[] DotP1 = {C1,C2,C3};

								g.FillPolygon (SeriesBrush, DotP1,
													FillMode.Winding);

								break;

							case TickMark.Square:
								g.FillRectangle (SeriesBrush,
													CenterX-4, CenterY-4, 8, 8);
								break;

							case TickMark.Caret:
								g.DrawLine (TickMarkPen, CenterX-4, CenterY-2, CenterX, CenterY+2);
								g.DrawLine (TickMarkPen, CenterX, CenterY+2, CenterX+4, CenterY-2);
								break;

							case TickMark.Bowtie:
								// Each case that uses DOT_SIZE sets it first, because the variable
								// is shared by every case of the switch.
								DOT_SIZE = 4.5F;

								C1 = new PointF (CenterX, CenterY-DOT_SIZE);
								C2 = new PointF (CenterX-DOT_SIZE, CenterY);
								C3 = new PointF (CenterX+DOT_SIZE, CenterY);
								PointF C4 = new PointF (CenterX, CenterY+DOT_SIZE);

								// Draw the lines, then make it a polygon
								CurrPts[0] = C1;
								CurrPts[1] = C2;
								CurrPts[2] = C3;
								CurrPts[3] = C4;

								g.FillPolygon (SeriesBrush, CurrPts,
													FillMode.Winding);

								break;

							case TickMark.Diamond:
								DOT_SIZE = 4;

								C1 = new PointF (CenterX, CenterY-DOT_SIZE);
								C2 = new PointF (CenterX-DOT_SIZE, CenterY);
								C3 = new PointF (CenterX, CenterY+DOT_SIZE);
								C4 = new PointF (CenterX+DOT_SIZE, CenterY);

								// Draw it, then fill it using the 4 points
								CurrPts[0] = C1;
								CurrPts[1] = C2;
								CurrPts[2] = C3;
								CurrPts[3] = C4;

								g.FillPolygon (SeriesBrush, CurrPts,
													FillMode.Winding);

								break;

							default:
								g.FillEllipse (SeriesBrush,
												RectRight.Left+((RectRight.Right-RectRight.Left)*(float)0.1666),
												RectRight.Top+((RectRight.Bottom-RectRight.Top)*(float)0.1666),
												8,8);
								break;

						}

						// The content font is 10-pixel regular sans-serif, independent of the
						// graph title font.
						g.DrawString (((ScatterSeries)YSeries[i]).Name, ContentFont,
									AxesBrush, RectRowLeft, ContentFormat);
					}

					// Vertical position of the closing row: Top + (Num + 1) * 12.
					RectRight = new RectangleF (CurrRect.Left, CurrRect.Top+((Num+1)*RowH), 12, RowH);
					RectRowRight = new RectangleF (CurrRect.Right-12, RectRight.Top, 12, RowH);
					RectRowLeft = new RectangleF ((CurrRect.Left+12), CurrRect.Top+((Num+1)*RowH), CurrRect.Width-24, RowH);

					g.FillPie (LegBrush, RectRight.Left+(float)0.1, RectRight.Top-(float)11.9, (float)23.8, (float)23.8, 90, 90);
					g.FillRectangle (LegBrush, RectRowLeft.Left-1, RectRowLeft.Top, RectRowLeft.Width+2, RectRowLeft.Height);
					g.FillPie (LegBrush, RectRowRight.Left-(float)11.9, RectRight.Top-(float)11.9, (float)23.8, (float)23.8, 0, 90);

					g.DrawArc (new Pen(AxesBrush), RectRight.Left, RectRight.Top-12, 24, 24, 90, 90);
					g.DrawArc (new Pen(AxesBrush), RectRowRight.Left-12, RectRowRight.Top-12, 24, 24, 0, 90);
					g.DrawLine (new Pen(AxesBrush), RectRight.Right, RectRight.Bottom, RectRowRight.Left, RectRowRight.Bottom);

					break;

				// West sits against the plot's left edge, centred vertically on the plot.
				case LegendPosition.West:
					LegW = LegSizeX;
					LegH = (float)(12*(YSeries.Count+1));
					StartLegX = GraphOrigin.X+5;
					// Centred using LegH before the height is raised, so the finished box reaches
					// 6 pixels lower than a truly centred one. Example: plot from 100 to 400 and 2
					// series give LegH 36, start 250 - 18 = 232, and a final box from 232 to 280.
					StartLegY = (GraphExtent.Y+(GraphOrigin.Y-GraphExtent.Y)/2f)-(LegH/2);

					CurrRect = new RectangleF (StartLegX, StartLegY, LegW, LegH);

					// Num is read after the start point, which used YSeries.Count directly; both
					// give the same count.
					Num = YSeries.Count;

					FontS = 10;
					RowH = 12;

					// If the rect. needs to be higher, make it
					if ((RowH*(Num+2)) > CurrRect.Height)
						CurrRect.Height = (RowH*(Num+2));

					// Make sure it is not too large to fit so far
					if (CurrRect.Bottom > GraphOrigin.Y)
						return;

					if (CurrRect.Width < 24)
						return;

					// Same width test as NW; the left margin is the 5 pixels of StartLegX.
					if ((CurrRect.Width+5) > (GraphExtent.X-GraphOrigin.X))
						return;

					ContentFont = new Font (FontFamily.GenericSansSerif.Name, (int)FontS,
										FontStyle.Regular, GraphicsUnit.Pixel);

					TitleFont = new Font (FontFamily.GenericSansSerif.Name, FontS-0.75f,
										FontStyle.Bold, GraphicsUnit.Pixel);

					RectBottomLeft = new RectangleF (CurrRect.Left, CurrRect.Top,
									12, RowH);

					RectBottom = new RectangleF ((CurrRect.Left+12), CurrRect.Top,
									(CurrRect.Width-24), RowH);

					RectBottomRight = new RectangleF ((CurrRect.Right-12), CurrRect.Top,
									12, RowH);

					// The same threshold of 20 on each channel as every other position.
					if ((LegColor.R>20) && (LegColor.G>20) && (LegColor.B>20)) {
						g.FillPie (new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R-20, LegColor.G-20, LegColor.B-20)),
									RectBottomLeft.Left+(float)0.1, RectBottomLeft.Top+(float)0.1, (float)23.8, (float)23.8, 180, 90);

						g.FillRectangle (new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R-20, LegColor.G-20, LegColor.B-20)),
									RectBottom.Left-1, RectBottom.Top, RectBottom.Width+2, RectBottom.Height+1);

						g.FillPie (new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R-20, LegColor.G-20, LegColor.B-20)),
									RectBottomRight.Left-(float)11.9, RectBottomRight.Top+(float)0.1, (float)23.8, (float)23.8, 270, 90);

					} else {
						g.FillPie (LegBrush,
									RectBottomLeft.Left+(float)0.1, RectBottomLeft.Top+(float)0.1, (float)23.8, (float)23.8, 180, 90);

						g.FillRectangle (LegBrush,
									RectBottom.Left-1, RectBottom.Top, RectBottom.Width+2, RectBottom.Height+1);

						g.FillPie (LegBrush,
									RectBottomRight.Left-(float)11.9, RectBottomRight.Top+(float)0.1, (float)23.8, (float)23.8, 270, 90);
					}

					// The heading is trimmed with an ellipsis when the middle cell is narrower
					// than the word.
					g.DrawString ("Legend", TitleFont, AxesBrush, RectBottom, TitleFormat);
					g.DrawArc (new Pen(AxesBrush), RectBottomLeft.Left, RectBottomLeft.Top, 24, 24, 180, 90);
					g.DrawLine (new Pen(AxesBrush), RectBottom.Location, RectBottomRight.Location);
					g.DrawLine (new Pen(AxesBrush), CurrRect.Left, RectBottom.Bottom, CurrRect.Right, RectBottom.Bottom);
					g.DrawArc (new Pen(AxesBrush), RectBottomRight.Left-12, RectBottomRight.Top, 24, 24, 270, 90);

					// Rows stack downward from the centred top.
					for (i=0; i < Num;i++) {

						RectRight = new RectangleF (CurrRect.Left, CurrRect.Top+((i+1)*RowH),
										12, RowH);

						RectRowRight = new RectangleF (CurrRect.Right-12, RectRight.Top,
										12, RowH);

						RectRowLeft = new RectangleF ((CurrRect.Left+12), CurrRect.Top+((i+1)*RowH),
										CurrRect.Width-24, RowH);

						// Brush in the series' color at the legend's alpha
						SeriesBrush = new SolidBrush(Color.FromArgb(LegAlpha, ((ScatterSeries)YSeries[i]).Color.R, ((ScatterSeries)YSeries[i]).Color.G, ((ScatterSeries)YSeries[i]).Color.B));

						// Fill the 3 cells of the row
						g.FillRectangle (LegBrush, RectRight.Left, RectRight.Top,
										RectRight.Width, RectRight.Height+1);

						g.FillRectangle (LegBrush, RectRowLeft.Left-1, RectRowLeft.Top,
										RectRowLeft.Width+2, RectRowLeft.Height+1);

						g.FillRectangle (LegBrush, RectRowRight.Left, RectRowRight.Top,
										RectRowRight.Width, RectRowRight.Height+1);

						// draw the side lines
						g.DrawLine (new Pen(AxesBrush), RectRight.Left, RectRight.Top,
										RectRight.Left, RectRight.Bottom);

						g.DrawLine (new Pen(AxesBrush), RectRowRight.Right, RectRowRight.Top,
										RectRowRight.Right, RectRowRight.Bottom);

						// Example: legend left at 55 and a row top of 244 give a centre of (61,
						// 250).
						CenterX = RectRight.Left + (RectRight.Width/2);
						CenterY = RectRight.Top + (RectRight.Height/2);

						TickMarkPen = new Pen (SeriesBrush, (float)2);

						PointF[] CurrPts = new PointF[4];

						switch (((ScatterSeries)YSeries[i]).Tick) {
							case TickMark.Dot:
								g.FillEllipse (SeriesBrush,
												RectRight.Left+((RectRight.Right-RectRight.Left)*(float)0.1666),
												RectRight.Top+((RectRight.Bottom-RectRight.Top)*(float)0.1666),
												8,8);
								break;

							case TickMark.Plus:
								g.DrawLine (TickMarkPen, CenterX, CenterY-4, CenterX, CenterY+4);
								g.DrawLine (TickMarkPen, CenterX-4, CenterY, CenterX+4, CenterY);
								break;

							case TickMark.Cross:
								g.DrawLine (TickMarkPen, CenterX-4, CenterY-4, CenterX+4, CenterY+4);
								g.DrawLine (TickMarkPen, CenterX+4, CenterY-4, CenterX-4, CenterY+4);
								break;

							case TickMark.Triangle:
								// Triangle apex up, half-size 4.
								float DOT_SIZE = 4;

								PointF C1 = new PointF (CenterX, CenterY-DOT_SIZE),
										C2 = new PointF (CenterX-DOT_SIZE, CenterY+DOT_SIZE),
										C3 = new PointF (CenterX+DOT_SIZE, CenterY+DOT_SIZE);

								// Draw it using the 3 points
								PointF[] DotP1 = {C1,C2,C3};

								g.FillPolygon (SeriesBrush, DotP1,
													FillMode.Winding);

								break;

							case TickMark.Square:
								g.FillRectangle (SeriesBrush,
													CenterX-4, CenterY-4, 8, 8);
								break;

							case TickMark.Caret:
								g.DrawLine (TickMarkPen, CenterX-4, CenterY-2, CenterX, CenterY+2);
								g.DrawLine (TickMarkPen, CenterX, CenterY+2, CenterX+4, CenterY-2);
								break;

							case TickMark.Bowtie:
								// Bowtie at 4.5, drawn with the Winding fill mode like the other
								// polygons.
								DOT_SIZE = 4.5F;

								C1 = new PointF (CenterX, CenterY-DOT_SIZE);
								C2 = new PointF (CenterX-DOT_SIZE, CenterY);
								C3 = new PointF (CenterX+DOT_SIZE, CenterY);
								PointF C4 = new PointF (CenterX, CenterY+DOT_SIZE);

								// Draw the lines, then make it a polygon
								CurrPts[0] = C1;
								CurrPts[1] = C2;
								CurrPts[2] = C3;
								CurrPts[3] = C4;

								g.FillPolygon (SeriesBrush, CurrPts,
													FillMode.Winding);

								break;

							case TickMark.Diamond:
								DOT_SIZE = 4;

								C1 = new PointF (CenterX, CenterY-DOT_SIZE);
								C2 = new PointF (CenterX-DOT_SIZE, CenterY);
								C3 = new PointF (CenterX, CenterY+DOT_SIZE);
								C4 = new PointF (CenterX+DOT_SIZE, CenterY);

								// Draw it, then fill it using the 4 points
								CurrPts[0] = C1;
								CurrPts[1] = C2;
								CurrPts[2] = C3;
								CurrPts[3] = C4;

								g.FillPolygon (SeriesBrush, CurrPts,
													FillMode.Winding);

								break;

							default:
								g.FillEllipse (SeriesBrush,
												RectRight.Left+((RectRight.Right-RectRight.Left)*(float)0.1666),
												RectRight.Top+((RectRight.Bottom-RectRight.Top)*(float)0.1666),
												8,8);
								break;

						}

						// Names use the axes brush, so a low LegendAlpha fades them along with the
						// fill.
						g.DrawString (((ScatterSeries)YSeries[i]).Name, ContentFont,
									AxesBrush, RectRowLeft, ContentFormat);
					}

					RectRight = new RectangleF (CurrRect.Left, CurrRect.Top+((Num+1)*RowH), 12, RowH);
					RectRowRight = new RectangleF (CurrRect.Right-12, RectRight.Top, 12, RowH);
					RectRowLeft = new RectangleF ((CurrRect.Left+12), CurrRect.Top+((Num+1)*RowH), CurrRect.Width-24, RowH);

					// The lower-left corner of the closing row.
					g.FillPie (LegBrush, RectRight.Left+(float)0.1, RectRight.Top-(float)11.9, (float)23.8, (float)23.8, 90, 90);
					g.FillRectangle (LegBrush, RectRowLeft.Left-1, RectRowLeft.Top, RectRowLeft.Width+2, RectRowLeft.Height);
					g.FillPie (LegBrush, RectRowRight.Left-(float)11.9, RectRight.Top-(float)11.9, (float)23.8, (float)23.8, 0, 90);

					g.DrawArc (new Pen(AxesBrush), RectRight.Left, RectRight.Top-12, 24, 24, 90, 90);
					g.DrawArc (new Pen(AxesBrush), RectRowRight.Left-12, RectRowRight.Top-12, 24, 24, 0, 90);
					g.DrawLine (new Pen(AxesBrush), RectRight.Right, RectRight.Bottom, RectRowRight.Left, RectRowRight.Bottom);

					break;

				// East sits against the plot's right edge, centred vertically.
				case LegendPosition.East:
					LegW = LegSizeX;
					LegH = (float)(12*(YSeries.Count+1));
					// Same horizontal start as NE: GraphExtent.X - 5 - LegSizeX.
					StartLegX = (GraphExtent.X-5-LegW);
					// Same vertical centring as West, on LegH before the raise.
					StartLegY = (GraphExtent.Y+(GraphOrigin.Y-GraphExtent.Y)/2f)-(LegH/2);

					CurrRect = new RectangleF (StartLegX, StartLegY, LegW, LegH);

					Num = YSeries.Count;

					FontS = 10;
					RowH = 12;

					// If the rect. needs to be higher, make it
					if ((RowH*(Num+2)) > CurrRect.Height)
						CurrRect.Height = (RowH*(Num+2));

					// Make sure it is not too large to fit so far
					if (CurrRect.Bottom > GraphOrigin.Y)
						return;

					if (CurrRect.Width < 24)
						return;

					// The +5 keeps the right margin inside the plot width.
					if ((CurrRect.Width+5) > (GraphExtent.X-GraphOrigin.X))
						return;

					ContentFont = new Font (FontFamily.GenericSansSerif.Name, (int)FontS,
										FontStyle.Regular, GraphicsUnit.Pixel);

					TitleFont = new Font (FontFamily.GenericSansSerif.Name, FontS-0.75f,
										FontStyle.Bold, GraphicsUnit.Pixel);

					RectBottomLeft = new RectangleF (CurrRect.Left, CurrRect.Top,
									12, RowH);

					RectBottom = new RectangleF ((CurrRect.Left+12), CurrRect.Top,
									(CurrRect.Width-24), RowH);

					RectBottomRight = new RectangleF ((CurrRect.Right-12), CurrRect.Top,
									12, RowH);

					// The heading shade depends only on LegColor, not on the series colours.
					if ((LegColor.R>20) && (LegColor.G>20) && (LegColor.B>20)) {
						g.FillPie (new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R-20, LegColor.G-20, LegColor.B-20)),
									RectBottomLeft.Left+(float)0.1, RectBottomLeft.Top+(float)0.1, (float)23.8, (float)23.8, 180, 90);

						g.FillRectangle (new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R-20, LegColor.G-20, LegColor.B-20)),
									RectBottom.Left-1, RectBottom.Top, RectBottom.Width+2, RectBottom.Height+1);

						g.FillPie (new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R-20, LegColor.G-20, LegColor.B-20)),
									RectBottomRight.Left-(float)11.9, RectBottomRight.Top+(float)0.1, (float)23.8, (float)23.8, 270, 90);

					} else {
						g.FillPie (LegBrush,
									RectBottomLeft.Left+(float)0.1, RectBottomLeft.Top+(float)0.1, (float)23.8, (float)23.8, 180, 90);

						g.FillRectangle (LegBrush,
									RectBottom.Left-1, RectBottom.Top, RectBottom.Width+2, RectBottom.Height+1);

						g.FillPie (LegBrush,
									RectBottomRight.Left-(float)11.9, RectBottomRight.Top+(float)0.1, (float)23.8, (float)23.8, 270, 90);
					}

					g.DrawString ("Legend", TitleFont, AxesBrush, RectBottom, TitleFormat);
					g.DrawArc (new Pen(AxesBrush), RectBottomLeft.Left, RectBottomLeft.Top, 24, 24, 180, 90);
					g.DrawLine (new Pen(AxesBrush), RectBottom.Location, RectBottomRight.Location);
					g.DrawLine (new Pen(AxesBrush), CurrRect.Left, RectBottom.Bottom, CurrRect.Right, RectBottom.Bottom);
					g.DrawArc (new Pen(AxesBrush), RectBottomRight.Left-12, RectBottomRight.Top, 24, 24, 270, 90);

					// Each row reads Name, Color and Tick from its ScatterSeries.
					for (i=0; i < Num;i++) {

						RectRight = new RectangleF (CurrRect.Left, CurrRect.Top+((i+1)*RowH),
										12, RowH);

						RectRowRight = new RectangleF (CurrRect.Right-12, RectRight.Top,
										12, RowH);

						RectRowLeft = new RectangleF ((CurrRect.Left+12), CurrRect.Top+((i+1)*RowH),
										CurrRect.Width-24, RowH);

						// Brush in the series' color at the legend's alpha
						SeriesBrush = new SolidBrush(Color.FromArgb(LegAlpha, ((ScatterSeries)YSeries[i]).Color.R, ((ScatterSeries)YSeries[i]).Color.G, ((ScatterSeries)YSeries[i]).Color.B));

						// Fill the 3 cells of the row
						g.FillRectangle (LegBrush, RectRight.Left, RectRight.Top,
										RectRight.Width, RectRight.Height+1);

						g.FillRectangle (LegBrush, RectRowLeft.Left-1, RectRowLeft.Top,
										RectRowLeft.Width+2, RectRowLeft.Height+1);

						g.FillRectangle (LegBrush, RectRowRight.Left, RectRowRight.Top,
										RectRowRight.Width, RectRowRight.Height+1);

						// draw the side lines
						g.DrawLine (new Pen(AxesBrush), RectRight.Left, RectRight.Top,
										RectRight.Left, RectRight.Bottom);

						g.DrawLine (new Pen(AxesBrush), RectRowRight.Right, RectRowRight.Top,
										RectRowRight.Right, RectRowRight.Bottom);

						// The symbol centre is (Left + 6, row Top + 6).
						CenterX = RectRight.Left + (RectRight.Width/2);
						CenterY = RectRight.Top + (RectRight.Height/2);

						TickMarkPen = new Pen (SeriesBrush, (float)2);

						PointF[] CurrPts = new PointF[4];

						switch (((ScatterSeries)YSeries[i]).Tick) {
							case TickMark.Dot:
								g.FillEllipse (SeriesBrush,
												RectRight.Left+((RectRight.Right-RectRight.Left)*(float)0.1666),
												RectRight.Top+((RectRight.Bottom-RectRight.Top)*(float)0.1666),
												8,8);
								break;

							case TickMark.Plus:
								g.DrawLine (TickMarkPen, CenterX, CenterY-4, CenterX, CenterY+4);
								g.DrawLine (TickMarkPen, CenterX-4, CenterY, CenterX+4, CenterY);
								break;

							case TickMark.Cross:
								g.DrawLine (TickMarkPen, CenterX-4, CenterY-4, CenterX+4, CenterY+4);
								g.DrawLine (TickMarkPen, CenterX+4, CenterY-4, CenterX-4, CenterY+4);
								break;

							case TickMark.Triangle:
								// A half-size of 4 keeps the triangle inside the 12-pixel cell
								// with 2 pixels to spare.
								float DOT_SIZE = 4;

								PointF C1 = new PointF (CenterX, CenterY-DOT_SIZE),
										C2 = new PointF (CenterX-DOT_SIZE, CenterY+DOT_SIZE),
										C3 = new PointF (CenterX+DOT_SIZE, CenterY+DOT_SIZE);

								// Draw it using the 3 points
								PointF[] DotP1 = {C1,C2,C3};

								g.FillPolygon (SeriesBrush, DotP1,
													FillMode.Winding);

								break;

							case TickMark.Square:
								g.FillRectangle (SeriesBrush,
													CenterX-4, CenterY-4, 8, 8);
								break;

							case TickMark.Caret:
								g.DrawLine (TickMarkPen, CenterX-4, CenterY-2, CenterX, CenterY+2);
								g.DrawLine (TickMarkPen, CenterX, CenterY+2, CenterX+4, CenterY-2);
								break;

							case TickMark.Bowtie:
								// At 4.5 the Bowtie reaches within 1.5 pixels of the cell edges.
								DOT_SIZE = 4.5F;

								C1 = new PointF (CenterX, CenterY-DOT_SIZE);
								C2 = new PointF (CenterX-DOT_SIZE, CenterY);
								C3 = new PointF (CenterX+DOT_SIZE, CenterY);
								PointF C4 = new PointF (CenterX, CenterY+DOT_SIZE);

								// Draw the lines, then make it a polygon
								CurrPts[0] = C1;
								CurrPts[1] = C2;
								CurrPts[2] = C3;
								CurrPts[3] = C4;

								g.FillPolygon (SeriesBrush, CurrPts,
													FillMode.Winding);

								break;

							case TickMark.Diamond:
								DOT_SIZE = 4;

								C1 = new PointF (CenterX, CenterY-DOT_SIZE);
								C2 = new PointF (CenterX-DOT_SIZE, CenterY);
								C3 = new PointF (CenterX, CenterY+DOT_SIZE);
								C4 = new PointF (CenterX+DOT_SIZE, CenterY);

								// Draw it, then fill it using the 4 points
								CurrPts[0] = C1;
								CurrPts[1] = C2;
								CurrPts[2] = C3;
								CurrPts[3] = C4;

								g.FillPolygon (SeriesBrush, CurrPts,
													FillMode.Winding);

								break;

							default:
								g.FillEllipse (SeriesBrush,
												RectRight.Left+((RectRight.Right-RectRight.Left)*(float)0.1666),
												RectRight.Top+((RectRight.Bottom-RectRight.Top)*(float)0.1666),
												8,8);
								break;

						}

						// The name is centred vertically in its 12-pixel row by the LineAlignment
						// setting.
						g.DrawString (((ScatterSeries)YSeries[i]).Name, ContentFont,
									AxesBrush, RectRowLeft, ContentFormat);
					}

					RectRight = new RectangleF (CurrRect.Left, CurrRect.Top+((Num+1)*RowH), 12, RowH);
					RectRowRight = new RectangleF (CurrRect.Right-12, RectRight.Top, 12, RowH);
					RectRowLeft = new RectangleF ((CurrRect.Left+12), CurrRect.Top+((Num+1)*RowH), CurrRect.Width-24, RowH);

					// The 0.1-pixel inset keeps the fill inside the 12-pixel outline arc.
					g.FillPie (LegBrush, RectRight.Left+(float)0.1, RectRight.Top-(float)11.9, (float)23.8, (float)23.8, 90, 90);
					g.FillRectangle (LegBrush, RectRowLeft.Left-1, RectRowLeft.Top, RectRowLeft.Width+2, RectRowLeft.Height);
					g.FillPie (LegBrush, RectRowRight.Left-(float)11.9, RectRight.Top-(float)11.9, (float)23.8, (float)23.8, 0, 90);

					g.DrawArc (new Pen(AxesBrush), RectRight.Left, RectRight.Top-12, 24, 24, 90, 90);
					g.DrawArc (new Pen(AxesBrush), RectRowRight.Left-12, RectRowRight.Top-12, 24, 24, 0, 90);
					g.DrawLine (new Pen(AxesBrush), RectRight.Right, RectRight.Bottom, RectRowRight.Left, RectRowRight.Bottom);

					break;

				// SW sits against the plot's left edge, near its bottom.
				case LegendPosition.SW:
					LegW = LegSizeX;
					LegH = (float)(12*(YSeries.Count+1));
					StartLegX = GraphOrigin.X+5;
					// Measured up from the plot's bottom edge. After the height is raised by 12,
					// the bottom lands 5.5 pixels above GraphOrigin.Y. Example: GraphOrigin.Y 400
					// and 2 series give LegH 36, a start of 346.5 and a bottom of 394.5.
					StartLegY = GraphOrigin.Y-LegH-17.5f;

					CurrRect = new RectangleF (StartLegX, StartLegY, LegW, LegH);

					Num = YSeries.Count;

					FontS = 10;
					// 12-pixel rows, as in every position.
					RowH = 12;

					// If the rect. needs to be higher, make it
					if ((RowH*(Num+2)) > CurrRect.Height)
						CurrRect.Height = (RowH*(Num+2));

					// Make sure it is not too large to fit so far
					if (CurrRect.Top < GraphExtent.Y)
						return;

					if (CurrRect.Width < 24)
						return;

					// The same width test as the other left and right placements.
					if ((CurrRect.Width+5) > (GraphExtent.X-GraphOrigin.X))
						return;

					ContentFont = new Font (FontFamily.GenericSansSerif.Name, (int)FontS,
										FontStyle.Regular, GraphicsUnit.Pixel);

					TitleFont = new Font (FontFamily.GenericSansSerif.Name, FontS-0.75f,
										FontStyle.Bold, GraphicsUnit.Pixel);

					RectBottomLeft = new RectangleF (CurrRect.Left, CurrRect.Top,
									12, RowH);

					RectBottom = new RectangleF ((CurrRect.Left+12), CurrRect.Top,
									(CurrRect.Width-24), RowH);

					RectBottomRight = new RectangleF ((CurrRect.Right-12), CurrRect.Top,
									12, RowH);

					// Channels at exactly 20 fail the test, so the heading stays plain.
					if ((LegColor.R>20) && (LegColor.G>20) && (LegColor.B>20)) {
						g.FillPie (new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R-20, LegColor.G-20, LegColor.B-20)),
									RectBottomLeft.Left+(float)0.1, RectBottomLeft.Top+(float)0.1, (float)23.8, (float)23.8, 180, 90);

						g.FillRectangle (new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R-20, LegColor.G-20, LegColor.B-20)),
									RectBottom.Left-1, RectBottom.Top, RectBottom.Width+2, RectBottom.Height+1);

						g.FillPie (new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R-20, LegColor.G-20, LegColor.B-20)),
									RectBottomRight.Left-(float)11.9, RectBottomRight.Top+(float)0.1, (float)23.8, (float)23.8, 270, 90);

					} else {
						g.FillPie (LegBrush,
									RectBottomLeft.Left+(float)0.1, RectBottomLeft.Top+(float)0.1, (float)23.8, (float)23.8, 180, 90);

						g.FillRectangle (LegBrush,
									RectBottom.Left-1, RectBottom.Top, RectBottom.Width+2, RectBottom.Height+1);

						g.FillPie (LegBrush,
									RectBottomRight.Left-(float)11.9, RectBottomRight.Top+(float)0.1, (float)23.8, (float)23.8, 270, 90);
					}

					// The heading uses the 9.25-pixel bold legend font.
					g.DrawString ("Legend", TitleFont, AxesBrush, RectBottom, TitleFormat);
					g.DrawArc (new Pen(AxesBrush), RectBottomLeft.Left, RectBottomLeft.Top, 24, 24, 180, 90);
					g.DrawLine (new Pen(AxesBrush), RectBottom.Location, RectBottomRight.Location);
					g.DrawLine (new Pen(AxesBrush), CurrRect.Left, RectBottom.Bottom, CurrRect.Right, RectBottom.Bottom);
					g.DrawArc (new Pen(AxesBrush), RectBottomRight.Left-12, RectBottomRight.Top, 24, 24, 270, 90);

					// Rows run downward from the raised top toward the plot bottom.
					for (i=0; i < Num;i++) {

						RectRight = new RectangleF (CurrRect.Left, CurrRect.Top+((i+1)*RowH),
										12, RowH);

						RectRowRight = new RectangleF (CurrRect.Right-12, RectRight.Top,
										12, RowH);

						RectRowLeft = new RectangleF ((CurrRect.Left+12), CurrRect.Top+((i+1)*RowH),
										CurrRect.Width-24, RowH);

						// Brush in the series' color at the legend's alpha
						SeriesBrush = new SolidBrush(Color.FromArgb(LegAlpha, ((ScatterSeries)YSeries[i]).Color.R, ((ScatterSeries)YSeries[i]).Color.G, ((ScatterSeries)YSeries[i]).Color.B));

						// Fill the 3 cells of the row
						g.FillRectangle (LegBrush, RectRight.Left, RectRight.Top,
										RectRight.Width, RectRight.Height+1);

						g.FillRectangle (LegBrush, RectRowLeft.Left-1, RectRowLeft.Top,
										RectRowLeft.Width+2, RectRowLeft.Height+1);

						g.FillRectangle (LegBrush, RectRowRight.Left, RectRowRight.Top,
										RectRowRight.Width, RectRowRight.Height+1);

						// draw the side lines
						g.DrawLine (new Pen(AxesBrush), RectRight.Left, RectRight.Top,
										RectRight.Left, RectRight.Bottom);

						g.DrawLine (new Pen(AxesBrush), RectRowRight.Right, RectRowRight.Top,
										RectRowRight.Right, RectRowRight.Bottom);

						// Symbol cell centre, 6 pixels from both of its edges.
						CenterX = RectRight.Left + (RectRight.Width/2);
						CenterY = RectRight.Top + (RectRight.Height/2);

						TickMarkPen = new Pen (SeriesBrush, (float)2);

						PointF[] CurrPts = new PointF[4];

						switch (((ScatterSeries)YSeries[i]).Tick) {
							case TickMark.Dot:
								g.FillEllipse (SeriesBrush,
												RectRight.Left+((RectRight.Right-RectRight.Left)*(float)0.1666),
												RectRight.Top+((RectRight.Bottom-RectRight.Top)*(float)0.1666),
												8,8);
								break;

							case TickMark.Plus:
								g.DrawLine (TickMarkPen, CenterX, CenterY-4, CenterX, CenterY+4);
								g.DrawLine (TickMarkPen, CenterX-4, CenterY, CenterX+4, CenterY);
								break;

							case TickMark.Cross:
								g.DrawLine (TickMarkPen, CenterX-4, CenterY-4, CenterX+4, CenterY+4);
								g.DrawLine (TickMarkPen, CenterX+4, CenterY-4, CenterX-4, CenterY+4);
								break;

							case TickMark.Triangle:
								// Triangle half-size 4.
								float DOT_SIZE = 4;

								PointF C1 = new PointF (CenterX, CenterY-DOT_SIZE),
										C2 = new PointF (CenterX-DOT_SIZE, CenterY+DOT_SIZE),
										C3 = new PointF (CenterX+DOT_SIZE, CenterY+DOT_SIZE);

								// Draw it using the 3 points
								PointF[] DotP1 = {C1,C2,C3};

								g.FillPolygon (SeriesBrush, DotP1,
													FillMode.Winding);

								break;

							case TickMark.Square:
								g.FillRectangle (SeriesBrush,
													CenterX-4, CenterY-4, 8, 8);
								break;

							case TickMark.Caret:
								g.DrawLine (TickMarkPen, CenterX-4, CenterY-2, CenterX, CenterY+2);
								g.DrawLine (TickMarkPen, CenterX, CenterY+2, CenterX+4, CenterY-2);
								break;

							case TickMark.Bowtie:
								// Bowtie half-size 4.5.
								DOT_SIZE = 4.5F;

								C1 = new PointF (CenterX, CenterY-DOT_SIZE);
								C2 = new PointF (CenterX-DOT_SIZE, CenterY);
								C3 = new PointF (CenterX+DOT_SIZE, CenterY);
								PointF C4 = new PointF (CenterX, CenterY+DOT_SIZE);

								// Draw the lines, then make it a polygon
								CurrPts[0] = C1;
								CurrPts[1] = C2;
								CurrPts[2] = C3;
								CurrPts[3] = C4;

								g.FillPolygon (SeriesBrush, CurrPts,
													FillMode.Winding);

								break;

							case TickMark.Diamond:
								DOT_SIZE = 4;

								C1 = new PointF (CenterX, CenterY-DOT_SIZE);
								C2 = new PointF (CenterX-DOT_SIZE, CenterY);
								C3 = new PointF (CenterX, CenterY+DOT_SIZE);
								C4 = new PointF (CenterX+DOT_SIZE, CenterY);

								// Draw it, then fill it using the 4 points
								CurrPts[0] = C1;
								CurrPts[1] = C2;
								CurrPts[2] = C3;
								CurrPts[3] = C4;

								g.FillPolygon (SeriesBrush, CurrPts,
													FillMode.Winding);

								break;

							default:
								g.FillEllipse (SeriesBrush,
												RectRight.Left+((RectRight.Right-RectRight.Left)*(float)0.1666),
												RectRight.Top+((RectRight.Bottom-RectRight.Top)*(float)0.1666),
												8,8);
								break;

						}

						// Names are drawn after the symbol, in the middle cell.
						g.DrawString (((ScatterSeries)YSeries[i]).Name, ContentFont,
									AxesBrush, RectRowLeft, ContentFormat);
					}

					RectRight = new RectangleF (CurrRect.Left, CurrRect.Top+((Num+1)*RowH), 12, RowH);
					RectRowRight = new RectangleF (CurrRect.Right-12, RectRight.Top, 12, RowH);
					RectRowLeft = new RectangleF ((CurrRect.Left+12), CurrRect.Top+((Num+1)*RowH), CurrRect.Width-24, RowH);

					// The closing row's corners use the plain legend brush.
					g.FillPie (LegBrush, RectRight.Left+(float)0.1, RectRight.Top-(float)11.9, (float)23.8, (float)23.8, 90, 90);
					g.FillRectangle (LegBrush, RectRowLeft.Left-1, RectRowLeft.Top, RectRowLeft.Width+2, RectRowLeft.Height);
					g.FillPie (LegBrush, RectRowRight.Left-(float)11.9, RectRight.Top-(float)11.9, (float)23.8, (float)23.8, 0, 90);

					g.DrawArc (new Pen(AxesBrush), RectRight.Left, RectRight.Top-12, 24, 24, 90, 90);
					g.DrawArc (new Pen(AxesBrush), RectRowRight.Left-12, RectRowRight.Top-12, 24, 24, 0, 90);
					g.DrawLine (new Pen(AxesBrush), RectRight.Right, RectRight.Bottom, RectRowRight.Left, RectRowRight.Bottom);

					break;

				// SE sits against the plot's right edge, near its bottom.
				case LegendPosition.SE:
					LegW = LegSizeX;
					LegH = (float)(12*(YSeries.Count+1));
					// Same horizontal start as NE and East.
					StartLegX = (GraphExtent.X-5-LegW);
					// Same vertical start as SW: the finished box ends 5.5 pixels above the plot's
					// bottom edge.
					StartLegY = GraphOrigin.Y-LegH-17.5f;

					CurrRect = new RectangleF (StartLegX, StartLegY, LegW, LegH);

					Num = YSeries.Count;

					FontS = 10;
					RowH = 12;

					// If the rect. needs to be higher, make it
					if ((RowH*(Num+2)) > CurrRect.Height)
						CurrRect.Height = (RowH*(Num+2));

					// Make sure it is not too large to fit so far
					if (CurrRect.Top < GraphExtent.Y)
						return;

					if (CurrRect.Width < 24)
						return;

					// The width must fit inside the plot with the 5-pixel margin included.
					if ((CurrRect.Width+5) > (GraphExtent.X-GraphOrigin.X))
						return;

					ContentFont = new Font (FontFamily.GenericSansSerif.Name, (int)FontS,
										FontStyle.Regular, GraphicsUnit.Pixel);

					TitleFont = new Font (FontFamily.GenericSansSerif.Name, FontS-0.75f,
										FontStyle.Bold, GraphicsUnit.Pixel);

					RectBottomLeft = new RectangleF (CurrRect.Left, CurrRect.Top,
									12, RowH);

					RectBottom = new RectangleF ((CurrRect.Left+12), CurrRect.Top,
									(CurrRect.Width-24), RowH);

					RectBottomRight = new RectangleF ((CurrRect.Right-12), CurrRect.Top,
									12, RowH);

					// Example: LegColor (200, 220, 240) gives a heading of (180, 200, 220).
					if ((LegColor.R>20) && (LegColor.G>20) && (LegColor.B>20)) {
						g.FillPie (new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R-20, LegColor.G-20, LegColor.B-20)),
									RectBottomLeft.Left+(float)0.1, RectBottomLeft.Top+(float)0.1, (float)23.8, (float)23.8, 180, 90);

						g.FillRectangle (new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R-20, LegColor.G-20, LegColor.B-20)),
									RectBottom.Left-1, RectBottom.Top, RectBottom.Width+2, RectBottom.Height+1);

						g.FillPie (new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R-20, LegColor.G-20, LegColor.B-20)),
									RectBottomRight.Left-(float)11.9, RectBottomRight.Top+(float)0.1, (float)23.8, (float)23.8, 270, 90);

					} else {
						g.FillPie (LegBrush,
									RectBottomLeft.Left+(float)0.1, RectBottomLeft.Top+(float)0.1, (float)23.8, (float)23.8, 180, 90);

						g.FillRectangle (LegBrush,
									RectBottom.Left-1, RectBottom.Top, RectBottom.Width+2, RectBottom.Height+1);

						g.FillPie (LegBrush,
									RectBottomRight.Left-(float)11.9, RectBottomRight.Top+(float)0.1, (float)23.8, (float)23.8, 270, 90);
					}

					// The heading text, then the outline arcs and edges around it.
					g.DrawString ("Legend", TitleFont, AxesBrush, RectBottom, TitleFormat);
					g.DrawArc (new Pen(AxesBrush), RectBottomLeft.Left, RectBottomLeft.Top, 24, 24, 180, 90);
					g.DrawLine (new Pen(AxesBrush), RectBottom.Location, RectBottomRight.Location);
					g.DrawLine (new Pen(AxesBrush), CurrRect.Left, RectBottom.Bottom, CurrRect.Right, RectBottom.Bottom);
					g.DrawArc (new Pen(AxesBrush), RectBottomRight.Left-12, RectBottomRight.Top, 24, 24, 270, 90);

					// One row per series.
					for (i=0; i < Num;i++) {

						RectRight = new RectangleF (CurrRect.Left, CurrRect.Top+((i+1)*RowH),
										12, RowH);

						RectRowRight = new RectangleF (CurrRect.Right-12, RectRight.Top,
										12, RowH);

						RectRowLeft = new RectangleF ((CurrRect.Left+12), CurrRect.Top+((i+1)*RowH),
										CurrRect.Width-24, RowH);

						// Brush in the series' color at the legend's alpha
						SeriesBrush = new SolidBrush(Color.FromArgb(LegAlpha, ((ScatterSeries)YSeries[i]).Color.R, ((ScatterSeries)YSeries[i]).Color.G, ((ScatterSeries)YSeries[i]).Color.B));

						// Fill the 3 cells of the row
						g.FillRectangle (LegBrush, RectRight.Left, RectRight.Top,
										RectRight.Width, RectRight.Height+1);

						g.FillRectangle (LegBrush, RectRowLeft.Left-1, RectRowLeft.Top,
										RectRowLeft.Width+2, RectRowLeft.Height+1);

						g.FillRectangle (LegBrush, RectRowRight.Left, RectRowRight.Top,
										RectRowRight.Width, RectRowRight.Height+1);

						// draw the side lines
						g.DrawLine (new Pen(AxesBrush), RectRight.Left, RectRight.Top,
										RectRight.Left, RectRight.Bottom);

						g.DrawLine (new Pen(AxesBrush), RectRowRight.Right, RectRowRight.Top,
										RectRowRight.Right, RectRowRight.Bottom);

						// Example: legend left at 345 and a row top of 370.5 give a centre of
						// (351, 376.5).
						CenterX = RectRight.Left + (RectRight.Width/2);
						CenterY = RectRight.Top + (RectRight.Height/2);

						TickMarkPen = new Pen (SeriesBrush, (float)2);

						PointF[] CurrPts = new PointF[4];

						switch (((ScatterSeries)YSeries[i]).Tick) {
							case TickMark.Dot:
								g.FillEllipse (SeriesBrush,
												RectRight.Left+((RectRight.Right-RectRight.Left)*(float)0.1666),
												RectRight.Top+((RectRight.Bottom-RectRight.Top)*(float)0.1666),
												8,8);
								break;

							case TickMark.Plus:
								g.DrawLine (TickMarkPen, CenterX, CenterY-4, CenterX, CenterY+4);
								g.DrawLine (TickMarkPen, CenterX-4, CenterY, CenterX+4, CenterY);
								break;

							case TickMark.Cross:
								g.DrawLine (TickMarkPen, CenterX-4, CenterY-4, CenterX+4, CenterY+4);
								g.DrawLine (TickMarkPen, CenterX+4, CenterY-4, CenterX-4, CenterY+4);
								break;

							case TickMark.Triangle:
								// Apex at the top, base at the bottom.
								float DOT_SIZE = 4;

								PointF C1 = new PointF (CenterX, CenterY-DOT_SIZE),
										C2 = new PointF (CenterX-DOT_SIZE, CenterY+DOT_SIZE),
										C3 = new PointF (CenterX+DOT_SIZE, CenterY+DOT_SIZE);

								// Draw it using the 3 points
								PointF[] DotP1 = {C1,C2,C3};

								g.FillPolygon (SeriesBrush, DotP1,
													FillMode.Winding);

								break;

							case TickMark.Square:
								g.FillRectangle (SeriesBrush,
													CenterX-4, CenterY-4, 8, 8);
								break;

							case TickMark.Caret:
								g.DrawLine (TickMarkPen, CenterX-4, CenterY-2, CenterX, CenterY+2);
								g.DrawLine (TickMarkPen, CenterX, CenterY+2, CenterX+4, CenterY-2);
								break;

							case TickMark.Bowtie:
								// Bowtie points 4.5 pixels out.
								DOT_SIZE = 4.5F;

								C1 = new PointF (CenterX, CenterY-DOT_SIZE);
								C2 = new PointF (CenterX-DOT_SIZE, CenterY);
								C3 = new PointF (CenterX+DOT_SIZE, CenterY);
								PointF C4 = new PointF (CenterX, CenterY+DOT_SIZE);

								// Draw the lines, then make it a polygon
								CurrPts[0] = C1;
								CurrPts[1] = C2;
								CurrPts[2] = C3;
								CurrPts[3] = C4;

								g.FillPolygon (SeriesBrush, CurrPts,
													FillMode.Winding);

								break;

							case TickMark.Diamond:
								DOT_SIZE = 4;

								C1 = new PointF (CenterX, CenterY-DOT_SIZE);
								C2 = new PointF (CenterX-DOT_SIZE, CenterY);
								C3 = new PointF (CenterX, CenterY+DOT_SIZE);
								C4 = new PointF (CenterX+DOT_SIZE, CenterY);

								// Draw it, then fill it using the 4 points
								CurrPts[0] = C1;
								CurrPts[1] = C2;
								CurrPts[2] = C3;
								CurrPts[3] = C4;

								g.FillPolygon (SeriesBrush, CurrPts,
													FillMode.Winding);

								break;

							default:
								g.FillEllipse (SeriesBrush,
												RectRight.Left+((RectRight.Right-RectRight.Left)*(float)0.1666),
												RectRight.Top+((RectRight.Bottom-RectRight.Top)*(float)0.1666),
												8,8);
								break;

						}

						// Names are trimmed with an ellipsis when they are too wide.
						g.DrawString (((ScatterSeries)YSeries[i]).Name, ContentFont,
									AxesBrush, RectRowLeft, ContentFormat);
					}

					RectRight = new RectangleF (CurrRect.Left, CurrRect.Top+((Num+1)*RowH), 12, RowH);
					RectRowRight = new RectangleF (CurrRect.Right-12, RectRight.Top, 12, RowH);
					RectRowLeft = new RectangleF ((CurrRect.Left+12), CurrRect.Top+((Num+1)*RowH), CurrRect.Width-24, RowH);

					// Bottom-left corner of the closing row.
					g.FillPie (LegBrush, RectRight.Left+(float)0.1, RectRight.Top-(float)11.9, (float)23.8, (float)23.8, 90, 90);
					g.FillRectangle (LegBrush, RectRowLeft.Left-1, RectRowLeft.Top, RectRowLeft.Width+2, RectRowLeft.Height);
					g.FillPie (LegBrush, RectRowRight.Left-(float)11.9, RectRight.Top-(float)11.9, (float)23.8, (float)23.8, 0, 90);

					g.DrawArc (new Pen(AxesBrush), RectRight.Left, RectRight.Top-12, 24, 24, 90, 90);
					g.DrawArc (new Pen(AxesBrush), RectRowRight.Left-12, RectRowRight.Top-12, 24, 24, 0, 90);
					g.DrawLine (new Pen(AxesBrush), RectRight.Right, RectRight.Bottom, RectRowRight.Left, RectRowRight.Bottom);

					break;

				// South centres the legend across the plot width, near its bottom.
				case LegendPosition.South:
					LegW = LegSizeX;
					LegH = (float)(12*(YSeries.Count+1));
					// The same horizontal centring as North. Example: plot 50 to 450 and width 100
					// span 200 to 300.
					StartLegX = ((GraphExtent.X-GraphOrigin.X-LegW)/2)+GraphOrigin.X;
					// The same bottom offset as SW and SE.
					StartLegY = GraphOrigin.Y-LegH-17.5f;

					CurrRect = new RectangleF (StartLegX, StartLegY, LegW, LegH);

					Num = YSeries.Count;

					FontS = 10;
					RowH = 12;

					// If the rect. needs to be higher, make it
					if ((RowH*(Num+2)) > CurrRect.Height)
						CurrRect.Height = (RowH*(Num+2));

					// Make sure it is not too large to fit so far
					if (CurrRect.Top < GraphExtent.Y)
						return;

					if (CurrRect.Width < 24)
						return;

					// South keeps the 5-pixel margin in its width test, unlike North.
					if ((CurrRect.Width+5) > (GraphExtent.X-GraphOrigin.X))
						return;

					ContentFont = new Font (FontFamily.GenericSansSerif.Name, (int)FontS,
										FontStyle.Regular, GraphicsUnit.Pixel);

					TitleFont = new Font (FontFamily.GenericSansSerif.Name, FontS-0.75f,
										FontStyle.Bold, GraphicsUnit.Pixel);

					RectBottomLeft = new RectangleF (CurrRect.Left, CurrRect.Top,
									12, RowH);

					RectBottom = new RectangleF ((CurrRect.Left+12), CurrRect.Top,
									(CurrRect.Width-24), RowH);

					RectBottomRight = new RectangleF ((CurrRect.Right-12), CurrRect.Top,
									12, RowH);

					// The heading is darkened only when all three channels exceed 20.
					if ((LegColor.R>20) && (LegColor.G>20) && (LegColor.B>20)) {
						g.FillPie (new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R-20, LegColor.G-20, LegColor.B-20)),
									RectBottomLeft.Left+(float)0.1, RectBottomLeft.Top+(float)0.1, (float)23.8, (float)23.8, 180, 90);

						g.FillRectangle (new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R-20, LegColor.G-20, LegColor.B-20)),
									RectBottom.Left-1, RectBottom.Top, RectBottom.Width+2, RectBottom.Height+1);

						g.FillPie (new SolidBrush(Color.FromArgb(LegAlpha, LegColor.R-20, LegColor.G-20, LegColor.B-20)),
									RectBottomRight.Left-(float)11.9, RectBottomRight.Top+(float)0.1, (float)23.8, (float)23.8, 270, 90);

					} else {
						g.FillPie (LegBrush,
									RectBottomLeft.Left+(float)0.1, RectBottomLeft.Top+(float)0.1, (float)23.8, (float)23.8, 180, 90);

						g.FillRectangle (LegBrush,
									RectBottom.Left-1, RectBottom.Top, RectBottom.Width+2, RectBottom.Height+1);

						g.FillPie (LegBrush,
									RectBottomRight.Left-(float)11.9, RectBottomRight.Top+(float)0.1, (float)23.8, (float)23.8, 270, 90);
					}

					// The heading text is centred in the middle cell.
					g.DrawString ("Legend", TitleFont, AxesBrush, RectBottom, TitleFormat);
					g.DrawArc (new Pen(AxesBrush), RectBottomLeft.Left, RectBottomLeft.Top, 24, 24, 180, 90);
					g.DrawLine (new Pen(AxesBrush), RectBottom.Location, RectBottomRight.Location);
					g.DrawLine (new Pen(AxesBrush), CurrRect.Left, RectBottom.Bottom, CurrRect.Right, RectBottom.Bottom);
					g.DrawArc (new Pen(AxesBrush), RectBottomRight.Left-12, RectBottomRight.Top, 24, 24, 270, 90);

					// One row per series in YSeries order.
					for (i=0; i < Num;i++) {

						RectRight = new RectangleF (CurrRect.Left, CurrRect.Top+((i+1)*RowH),
										12, RowH);

						RectRowRight = new RectangleF (CurrRect.Right-12, RectRight.Top,
										12, RowH);

						RectRowLeft = new RectangleF ((CurrRect.Left+12), CurrRect.Top+((i+1)*RowH),
										CurrRect.Width-24, RowH);

						// Brush in the series' color at the legend's alpha
						SeriesBrush = new SolidBrush(Color.FromArgb(LegAlpha, ((ScatterSeries)YSeries[i]).Color.R, ((ScatterSeries)YSeries[i]).Color.G, ((ScatterSeries)YSeries[i]).Color.B));

						// Fill the 3 cells of the row
						g.FillRectangle (LegBrush, RectRight.Left, RectRight.Top,
										RectRight.Width, RectRight.Height+1);

						g.FillRectangle (LegBrush, RectRowLeft.Left-1, RectRowLeft.Top,
										RectRowLeft.Width+2, RectRowLeft.Height+1);

						g.FillRectangle (LegBrush, RectRowRight.Left, RectRowRight.Top,
										RectRowRight.Width, RectRowRight.Height+1);

						// draw the side lines
						g.DrawLine (new Pen(AxesBrush), RectRight.Left, RectRight.Top,
										RectRight.Left, RectRight.Bottom);

						g.DrawLine (new Pen(AxesBrush), RectRowRight.Right, RectRowRight.Top,
										RectRowRight.Right, RectRowRight.Bottom);

						// Centre of the symbol cell in this row.
						CenterX = RectRight.Left + (RectRight.Width/2);
						CenterY = RectRight.Top + (RectRight.Height/2);

						TickMarkPen = new Pen (SeriesBrush, (float)2);

						PointF[] CurrPts = new PointF[4];

						switch (((ScatterSeries)YSeries[i]).Tick) {
							case TickMark.Dot:
								g.FillEllipse (SeriesBrush,
												RectRight.Left+((RectRight.Right-RectRight.Left)*(float)0.1666),
												RectRight.Top+((RectRight.Bottom-RectRight.Top)*(float)0.1666),
												8,8);
								break;

							case TickMark.Plus:
								g.DrawLine (TickMarkPen, CenterX, CenterY-4, CenterX, CenterY+4);
								g.DrawLine (TickMarkPen, CenterX-4, CenterY, CenterX+4, CenterY);
								break;

							case TickMark.Cross:
								g.DrawLine (TickMarkPen, CenterX-4, CenterY-4, CenterX+4, CenterY+4);
								g.DrawLine (TickMarkPen, CenterX+4, CenterY-4, CenterX-4, CenterY+4);
								break;

							case TickMark.Triangle:
								// Half-size 4 for the triangle.
								float DOT_SIZE = 4;

								PointF C1 = new PointF (CenterX, CenterY-DOT_SIZE),
										C2 = new PointF (CenterX-DOT_SIZE, CenterY+DOT_SIZE),
										C3 = new PointF (CenterX+DOT_SIZE, CenterY+DOT_SIZE);

								// Draw it using the 3 points
								PointF[] DotP1 = {C1,C2,C3};

								g.FillPolygon (SeriesBrush, DotP1,
													FillMode.Winding);

								break;

							case TickMark.Square:
								g.FillRectangle (SeriesBrush,
													CenterX-4, CenterY-4, 8, 8);
								break;

							case TickMark.Caret:
								g.DrawLine (TickMarkPen, CenterX-4, CenterY-2, CenterX, CenterY+2);
								g.DrawLine (TickMarkPen, CenterX, CenterY+2, CenterX+4, CenterY-2);
								break;

							case TickMark.Bowtie:
								// Half-size 4.5 for the Bowtie.
								DOT_SIZE = 4.5F;

								C1 = new PointF (CenterX, CenterY-DOT_SIZE);
								C2 = new PointF (CenterX-DOT_SIZE, CenterY);
								C3 = new PointF (CenterX+DOT_SIZE, CenterY);
								PointF C4 = new PointF (CenterX, CenterY+DOT_SIZE);

								// Draw the lines, then make it a polygon
								CurrPts[0] = C1;
								CurrPts[1] = C2;
								CurrPts[2] = C3;
								CurrPts[3] = C4;

								g.FillPolygon (SeriesBrush, CurrPts,
													FillMode.Winding);

								break;

							case TickMark.Diamond:
								DOT_SIZE = 4;

								C1 = new PointF (CenterX, CenterY-DOT_SIZE);
								C2 = new PointF (CenterX-DOT_SIZE, CenterY);
								C3 = new PointF (CenterX, CenterY+DOT_SIZE);
								C4 = new PointF (CenterX+DOT_SIZE, CenterY);

								// Draw it, then fill it using the 4 points
								CurrPts[0] = C1;
								CurrPts[1] = C2;
								CurrPts[2] = C3;
								CurrPts[3] = C4;

								g.FillPolygon (SeriesBrush, CurrPts,
													FillMode.Winding);

								break;

							default:
								g.FillEllipse (SeriesBrush,
												RectRight.Left+((RectRight.Right-RectRight.Left)*(float)0.1666),
												RectRight.Top+((RectRight.Bottom-RectRight.Top)*(float)0.1666),
												8,8);
								break;

						}

						// The series name is drawn in the middle cell.
						g.DrawString (((ScatterSeries)YSeries[i]).Name, ContentFont,
									AxesBrush, RectRowLeft, ContentFormat);
					}

					RectRight = new RectangleF (CurrRect.Left, CurrRect.Top+((Num+1)*RowH), 12, RowH);
					RectRowRight = new RectangleF (CurrRect.Right-12, RectRight.Top, 12, RowH);
					RectRowLeft = new RectangleF ((CurrRect.Left+12), CurrRect.Top+((Num+1)*RowH), CurrRect.Width-24, RowH);

					// Closing-row corners, drawn with the plain legend brush.
					g.FillPie (LegBrush, RectRight.Left+(float)0.1, RectRight.Top-(float)11.9, (float)23.8, (float)23.8, 90, 90);
					g.FillRectangle (LegBrush, RectRowLeft.Left-1, RectRowLeft.Top, RectRowLeft.Width+2, RectRowLeft.Height);
					g.FillPie (LegBrush, RectRowRight.Left-(float)11.9, RectRight.Top-(float)11.9, (float)23.8, (float)23.8, 0, 90);

					g.DrawArc (new Pen(AxesBrush), RectRight.Left, RectRight.Top-12, 24, 24, 90, 90);
					g.DrawArc (new Pen(AxesBrush), RectRowRight.Left-12, RectRowRight.Top-12, 24, 24, 0, 90);
					// The bottom edge between the two lower arcs finishes the outline.
					g.DrawLine (new Pen(AxesBrush), RectRight.Right, RectRight.Bottom, RectRowRight.Left, RectRowRight.Bottom);

					break;

			}
		}

		#endregion
	}
}
