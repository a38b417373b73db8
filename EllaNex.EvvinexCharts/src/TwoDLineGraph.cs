/*
 * Keeps the x values, y series and display settings of a 2-D line graph and draws it on a Graphics
 * when asked. Callers load data with SetXValues and AddSeries, each of which also updates the data
 * range kept in MinXDraw..MaxYDraw, and set appearance through the properties. Paint hands the
 * titles, frame, axes, series and click label to a GraphPainter, stores the plot corners it
 * reports in GraphOrigin and GraphExtent, and draws the legend itself through PaintLegend.
 * MouseDown maps every data point to pixels with those stored corners and records the nearest one,
 * and MouseUp records where its label goes. Click results therefore match the screen only after a
 * Paint at the current size, and the label appears at the next Paint.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace EllaNex.EvvinexCharts
{
	/// <summary>
	/// TwoDLineGraph Description:
	/// The TwoDLineGraph class holds the settings and series of a simple 
	/// line graph and draws its legend.
	/// </summary>
	internal class TwoDLineGraph
	{
		// Instance Variables
		ArrayList XPoints;// X values
		/// <summary>
		/// LineSeries objects in the order added; that order sets the legend row order and, when
		/// two points are equally near a click, which series wins.
		/// </summary>
		ArrayList YSeries;
		/// <summary>
		/// Left, right, top and bottom of the clip bounds seen at the last Paint.
		/// </summary>
		int XMin, XMax, YMin, YMax;
		/// <summary>
		/// Plot corners from the last Paint. The mapping in MouseDown puts the lowest value at
		/// GraphOrigin.Y and the highest at GraphExtent.Y, so GraphOrigin is bottom-left and
		/// GraphExtent top-right. Both are (0,0) until Paint has run.
		/// </summary>
		Point GraphOrigin, GraphExtent;
		/// <summary>
		/// Pixel point returned by the painter's Scale call during the last Paint.
		/// </summary>
		Point AxesOrigin;
		/// <summary>
		/// ClosestColor is the colour of the series holding the point last picked by MouseDown;
		/// Paint passes it on for the label.
		/// </summary>
		Color BackGround, AxesColor, TitColor, SubTitColor,
			ClosestColor;
		/// <summary>
		/// Texts drawn by Paint; the constructor sets all four to empty strings.
		/// </summary>
		string GraphTitle, GraphSubTitle, GraphXAxisLabel, GraphYAxisLabel;
		/// <summary>
		/// SubTitFont has no setter of its own and is rebuilt from TitFont's family whenever
		/// TitleFont is assigned.
		/// </summary>
		Font TitFont, SubTitFont;
		/// <summary>
		/// SubTitFormat starts as a separate copy of TitFormat, so a later TitleFormat assignment
		/// changes only the title.
		/// </summary>
		StringFormat TitFormat, SubTitFormat;
		/// <summary>
		/// Rectangles returned for the title and subtitle rows; each later row in Paint starts at
		/// the bottom of the one before.
		/// </summary>
		RectangleF TitRectangle, SubTitRectangle;
		/// <summary>
		/// Data range Paint scales to. X comes from SetXValues when AutoScale is set; Y comes from
		/// AddSeries, which recomputes it over every series on each call.
		/// </summary>
		double MinXDraw,MaxXDraw,MinYDraw,MaxYDraw;
		/// <summary>
		/// AutoScale is assigned only in the constructor. ShowLegend, DrawCoords and Grid back
		/// DrawLegend, DrawClicks and DrawGrid. MouseClicked becomes true at the end of the first
		/// MouseDown that gets past its guard, and nothing in this class sets it back.
		/// </summary>
		bool AutoScale,ShowLegend,
			DrawCoords,MouseClicked,Grid;
		/// <summary>
		/// Pixel position (x, y) of the picked point, set by MouseDown; it is null until then,
		/// which is why Paint tests MouseClicked before using it.
		/// </summary>
		double[] Coords;
		/// <summary>
		/// Data values (x, y) of the picked point, as opposed to Coords, which holds its pixel
		/// position.
		/// </summary>
		double[] PointClicked;
		/// <summary>
		/// Index in YSeries of the series holding the picked point.
		/// </summary>
		int ClosestSeries;
		/// <summary>
		/// Where the mouse was last released; the label of the picked point is drawn here, and it
		/// is (0,0) before any MouseUp.
		/// </summary>
		Point CoordLabelPoint;
		/// <summary>
		/// Legend position read by PaintLegend through LegPosition; the constructor picks NE.
		/// </summary>
		LegendPosition LP;
		/// <summary>
		/// Legend width in pixels; PaintLegend draws nothing when it is below 24 or does not fit
		/// the plot width.
		/// </summary>
		float LegSizeX;
		/// <summary>
		/// Alpha applied to every legend brush: fill, border, text and series samples alike.
		/// </summary>
		byte LegAlpha;
		/// <summary>
		/// Legend body colour; the header row uses it 20 darker per channel when every channel
		/// exceeds 20.
		/// </summary>
		Color LegColor;

		/// <summary>
		/// Sets up what the other members read: empty data lists, the two-value click result,
		/// AutoScale on, and default colours, texts, fonts and formats.
		/// </summary>
		public TwoDLineGraph()
		{
			// Both lists start empty so Paint and MouseDown can test their counts before any data
			// is set.
			XPoints = new ArrayList();
			YSeries = new ArrayList();
			// Allocated once here; MouseDown overwrites its two elements in place.
			PointClicked = new double[2];
			// With AutoScale on, SetXValues takes the x draw range from the data it receives.
			AutoScale = true;
			BackGround = Color.White;
			AxesColor = TitColor = SubTitColor = Color.Black;
			LegColor = Color.White;
			// 255 makes the legend fully opaque by default.
			LegAlpha = 255;
			LegSizeX = 100F;
			// The legend starts in the top-right corner of the plot.
			LP = LegendPosition.NE;
			GraphTitle = GraphSubTitle = GraphXAxisLabel = GraphYAxisLabel = "";
			// Goes through the TitleFont setter rather than the field, so SubTitFont is created
			// here as well; Paint needs both fonts.
			TitleFont = new Font(FontFamily.GenericSansSerif.Name, 15F, FontStyle.Bold, GraphicsUnit.Pixel);
			// NoWrap keeps the title on one line, and the next line centres it horizontally.
			TitFormat = new StringFormat(StringFormatFlags.NoWrap);
			TitFormat.Alignment = StringAlignment.Center;
			// The StringFormat copy constructor gives the subtitle its own object with the same
			// settings, so later edits to TitFormat do not reach it.
			SubTitFormat = new StringFormat(TitFormat);
		}


		/// <summary>
		/// Draws the graph into the visible clip bounds: background, title and subtitle, axis
		/// labels, axes through zero with a 5-pixel tick every 20 pixels (grid lines there when
		/// DrawGrid) and a value at every third tick, each series (line or spline, tick marks),
		/// the legend and the label of the clicked point. Data map to pixels as in MouseDown.
		/// </summary>
		public void Paint(Graphics g)
		{
			// All drawing except the legend and the size-mismatch message goes through this helper
			// bound to g, using the current background, subtitle font and axis colour.
			GraphPainter p = new GraphPainter(g, BackGround, SubTitFont, AxesColor);
			// Bounds are read again on every Paint, so a resized control gets a new layout.
			XMin = p.Bounds.Left; XMax = p.Bounds.Right; YMin = p.Bounds.Top; YMax = p.Bounds.Bottom;
			// The title row starts 5 pixels below the top; the subtitle and the frame each start
			// at the bottom of the rectangle above, so this order must be kept.
			TitRectangle = p.Title(YMin + 5, GraphTitle, TitFont, TitColor, TitFormat);
			SubTitRectangle = p.Title(TitRectangle.Bottom, GraphSubTitle, SubTitFont, SubTitColor, SubTitFormat);
			// The frame is placed under the subtitle; the plot corners it produces are copied next
			// for use outside Paint.
			p.Frame(SubTitRectangle.Bottom, GraphXAxisLabel, GraphYAxisLabel);
			// MouseDown and PaintLegend read these stored corners, so both follow the size at the
			// last Paint.
			GraphOrigin = p.GraphOrigin;
			GraphExtent = p.GraphExtent;

			// A line needs at least two x values and one series; with less, axes are still drawn
			// but no series.
			bool data = XPoints.Count > 1 && YSeries.Count > 0;
			// Scaling uses the stored draw range rather than a fresh scan of the data.
			AxesOrigin = p.Scale(data, MinXDraw, MaxXDraw, MinYDraw, MaxYDraw);
			p.XYAxes(Grid, data);
			// The lambda lets the painter report a series by name; ShowSizeMismatch then draws the
			// warning with the same Graphics.
			if (data) p.Series(XPoints, YSeries, n => ShowSizeMismatch(n, g));
			// Drawn after the series so the legend box lies over the lines.
			if (ShowLegend) PaintLegend(g);
			// The label is drawn last so it sits on top of everything; Coords is only set once
			// MouseClicked is true, so the test order protects it.
			if (DrawCoords && MouseClicked) p.Clicked(ClosestColor, Coords, PointClicked, CoordLabelPoint);
		}


		/// <summary>
		/// The point picked on MouseDown gets its label where the mouse is released.
		/// </summary>
		public void MouseUp(int x, int y)
		{
			// Only stores the point; the label moves at the next Paint, so the caller has to
			// repaint.
			CoordLabelPoint = new Point(x, y);
		}

		/// <summary>
		/// TwoDLineGraph SetXValues: Set x values of the graph.
		/// </summary>
		/// <param name="xPoints">X values.</param>
		/// <returns>None</returns>
		public void SetXValues(double[] xPoints)
		{
			// The old list is replaced before copying, so after a caught exception below the new,
			// partly filled list stays in place. A null argument throws on xPoints.Length, outside
			// the try.
			XPoints=new ArrayList(xPoints.Length);
			try
			{
				for(int i=0; i<xPoints.Length; i++)
					XPoints.Add(xPoints[i]);
			}
			catch(ArgumentOutOfRangeException ex)
			{
				// Shows the exception text in a message box and returns before the x range is
				// updated.
				MessageBox.Show("Error: "+ex);
				return;
			}
			if(AutoScale)
			{
				// Example: {3, 1, 2} gives MaxXDraw 3 and MinXDraw 1. Existing series are not
				// touched, so their lengths may now differ from the x count.
				MaxXDraw=FindXMax(XPoints);
				MinXDraw=FindXMin(XPoints);
			}
		}

		/// <summary>
		/// TwoDLineGraph AddSeries: Method adds an AddSeries to the chart
		/// </summary>
		/// <param name="name">Name of Series</param>
		/// <param name="color">Color of the line</param>
		/// <param name="thickness">Thickness of the line</param>
		/// <param name="drawPoints">bool to determine whether to draw data points to the line</param>
		/// <param name="spline">If true use a "Spline Fit" instead of linear interpolation</param>
		/// <param name="tickMark">The Tick Mark marking the data points of the series.</param>
		/// <param name="data">The y-data that will be drawn.</param>
		/// <returns>None</returns>
		public void AddSeries(string name, Color color, float thickness,
			bool drawPoints, bool spline, TickMark tickMark, double[] data)
		{
			LineSeries ls;
			// Values are copied into a new list, so later changes to the caller's array do not
			// reach the graph; a null array throws on data.Length.
			ArrayList temp=new ArrayList(data.Length);
			for(int i=0;i<data.Length;i++)
				temp.Add(data[i]);
			// drawPoints and tickMark decide whether the legend row shows a marker and which one.
			ls=new LineSeries(name, color, thickness, drawPoints, tickMark,temp);
			// The spline choice is set on the object after construction rather than passed in.
			ls.DrawSpline=spline;
			// Appended last, so it becomes the bottom legend row; a name already in use is
			// accepted.
			YSeries.Add(ls);
			// The y range is recomputed over all series whatever AutoScale says. Example: series
			// {2, 5} then {-1, 3} leave MaxYDraw 5 and MinYDraw -1.
			MaxYDraw=FindYMax(YSeries);
			MinYDraw=FindYMin(YSeries);
		}
		
		/// <summary>
		/// Remove a series from the chart.
		/// </summary>
		/// <param name="name">Name of the series to remove.</param>
		/// <returns>True if successful.</returns>
		public bool RemoveSeries(string name)
		{
			LineSeries ls;
			// Scans in insertion order and stops at the first match, so of several series sharing
			// a name only the earliest is removed.
			for(int i=0;i<YSeries.Count;i++)
			{
				ls=(LineSeries)YSeries[i];
				// string.CompareTo compares with the current culture and is case-sensitive; a null
				// name argument never matches, while a series whose Name is null throws here.
				if(ls.Name.CompareTo(name)==0)
				{
					YSeries.RemoveAt(i);
					return true;
				}
			}
			// No match leaves YSeries unchanged.
			return false;
		}


		/// <summary>
		/// Enable or disable the legend (stating the Y series names), if true the legend will be drawn.
		/// </summary>
		/// <param name="drawLegend">Enable or disable the legend.</param>
		/// <returns>None</returns>
		public bool DrawLegend
		{
			set
			{
				// Takes effect at the next Paint; PaintLegend may still draw nothing if the box
				// does not fit.
				ShowLegend=value;
			}
			get
			{
				return ShowLegend;
			}
		} 
		
		/// <summary>
		/// Set the position at which the legend is drawn inside the graph.
		/// </summary>
		/// <param name="LP">Position of the legend.</param>
		/// <returns>None</returns>
		public LegendPosition LegPosition
		{
			set
			{
				// PaintLegend switches on this value and has no default branch, so a value it does
				// not list draws no legend.
				LP=value;
			}
			get
			{
				return LP;
			}
		}

		/// <summary>
		/// Sets the width used to draw the legend box.
		/// </summary>
		/// <param name="LegSizeX">Width of the legend box.</param>
		/// <returns>None</returns>
		public float LegendSizeX
		{
			set
			{
				
				// No check here; PaintLegend applies the 24-pixel minimum and the plot-width limit
				// at draw time.
				LegSizeX=value;
			}
			get
			{
				return LegSizeX;
			}
		}
		
		/// <summary>
		/// Sets the transparency of the legend box from 0-255, 0 being completely transparent,
		/// 255 being completely opaque.
		/// </summary>
		/// <param name="LegAlpha">Alpha value of the legend box.</param>
		/// <returns>None</returns>
		public byte LegendAlpha
		{
			set
			{
				
				// Applies to the legend fill, border, heading, names and series samples alike.
				LegAlpha=value;
			}
			get
			{
				return LegAlpha;
			}
		}

		/// <summary>
		/// Choose whether to draw coordinates on the graph when the mouse is clicked.
		/// </summary>
		/// <param name="drawCoords">Boolean to enable writing (x,y).</param>
		/// <returns>None</returns>
		public bool DrawClicks
		{
			set
			{
				// When false, MouseDown ignores clicks and Paint skips the label, but the earlier
				// pick is kept and shows again once this is set back to true.
				DrawCoords=value;
			}
			get
			{
				return DrawCoords;
			}
		}


		/// <summary>
		/// Set the background color of the chart.
		/// </summary>
		/// <param name="colorBG">Desired background color.</param>
		/// <returns>None</returns>
		public Color BGColor
		{
			set
			{
				// Handed to GraphPainter on each Paint.
				BackGround=value;
			}
			get
			{
				return BackGround;
			}
		}
				

		/// <summary>
		/// Set the background color of the legend.
		/// </summary>
		/// <param name="LegColor">Desired legend background color.</param>
		/// <returns>None</returns>
		public Color LegendBG
		{
			set
			{
				// Body fill of the legend. The header uses it 20 darker per channel when every
				// channel exceeds 20; for example (255, 255, 255) gives a header of (235, 235,
				// 235).
				LegColor=value;
			}
			get
			{
				return LegColor;
			}
		}
		
		/// <summary>
		/// Set the axis/title/and tick mark (5 pixel lines every 20 pixels) colors.
		/// </summary>
		/// <param name="colorAxes">Desired background color.</param>
		/// <returns>None</returns>
		public Color AxisColor
		{
			set
			{
				// Also used, with LegAlpha, for the legend border, heading and series names.
				AxesColor=value;
			}
			get
			{
				return AxesColor;
			}
		}
				
		/// <summary>
		/// Set the color of the title.
		/// </summary>
		/// <param name="colorAxes">Desired back color.</param>
		/// <returns>None</returns>
		public Color TitleColor
		{
			set
			{
				TitColor=value;
			}
			get
			{
				return TitColor;
			}
		}

		/// <summary>
		/// Set the title of the chart.
		/// </summary>
		/// <param name="title">Desired title.</param>
		/// <returns>None</returns>
		public string Title
		{
			set
			{
				GraphTitle=value;
			}
			get
			{
				return GraphTitle;
			}
		}

		/// <summary>
		/// Set the sub title of the chart.
		/// </summary>
		/// <param name="title">Desired sub-title.</param>
		/// <returns>None</returns>
		public string SubTitle
		{
			set
			{
				GraphSubTitle=value;
			}
			get
			{
				return GraphSubTitle;
			}
		}
		
		/// <summary>
		/// Set the color of the subtitle.
		/// </summary>
		/// <param name="colorAxes">Desired subtitle color.</param>
		/// <returns>None</returns>
		public Color SubTitleColor
		{
			set
			{
				SubTitColor=value;
			}
			get
			{
				return SubTitColor;
			}
		}

		/// <summary>
		/// Set the label for the X-Axis.
		/// </summary>
		/// <param name="xLabel">Desired label.</param>
		/// <returns>None</returns>
		public string XLabel
		{
			set
			{
				GraphXAxisLabel=value;
			}
			get
			{
				return GraphXAxisLabel;
			}
		}

		/// <summary>
		/// Set the label of the Y-Axis.
		/// </summary>
		/// <param name="yLabel">Desired label.</param>
		/// <returns>None</returns>
		public string YLabel
		{
			set
			{
				GraphYAxisLabel=value;
			}
			get
			{
				return GraphYAxisLabel;
			}
		}

		/// <summary>
		/// Set the font for the title.  The sub-title will use the same font family at 10 pixels.
		/// </summary>
		/// <param name="tFont">Desired font.</param>
		/// <returns>None</returns>
		public Font TitleFont
		{
			set
			{
				// The next line reads the family of this font, so a null value throws there.
				TitFont=value;
				// The subtitle follows the title's family but is fixed at 10 pixels in regular
				// style, whatever the title size.
				SubTitFont=new Font(TitFont.FontFamily.Name,10,FontStyle.Regular,GraphicsUnit.Pixel);
			}
			get
			{
				return TitFont;
			}
		}

		/// <summary>
		/// Set the title format.
		/// </summary>
		/// <param name="titFormat">Desired title format.</param>
		/// <returns>None</returns>
		public StringFormat TitleFormat
		{
			set
			{
				// SubTitFormat keeps its own copy from the constructor, so this affects only the
				// title.
				TitFormat=value;
			}
			get
			{
				return TitFormat;
			}
		}

		/// <summary>
		/// Tells whether to draw vertical and horizontal lines (with the color of the axes) at the tick marks.
		/// </summary>
		/// <param name="grid">Boolean to designate if lines should be drawn or not.</param>
		/// <returns>None</returns>
		public bool DrawGrid
		{
			set
			{
				// Passed to GraphPainter.XYAxes at the next Paint.
				Grid=value;
			}
			get
			{
				return Grid;
			}
		}

		/// <summary>
		/// TwoDLineGraph MouseDown: This is a method intended to be taken from the mouse clicks getting fed to this class by the client.
		/// Therefore, if the client is the owner of this class and the owner of a form (which is doing lots of mouse clicks), the client should
		/// call MyGraph.MouseDown(MyMouseEvent.X,MyMouseEvent.Y).  The point in the graph closest to the x,y values (given by the MouseEvent)
		/// will be calculated and the closest point will be labeled on the GUI.
		/// </summary>
		/// <returns>None</returns>
		public void MouseDown(int x, int y)
		{
			// Fewer than two x values means Paint drew no lines, so there is nothing to pick.
			if(XPoints==null || DrawCoords == false || XPoints.Count<2)//not painted on the GUI yet or DrawCoords prohibits drawing the coords.
				return;
			
			// Starting distance of 2^31 pixels, larger than any distance on screen, so the first
			// point with a real distance replaces it.
			double MinDistance=System.Math.Pow(2,31);
			double testDistance;
			double[] coord=new double[2];
			double x1=(double)x;
			double y1=(double)y;
			double[] XVals = new double[XPoints.Count];
			double[] YVals;
			// The range is recomputed from the data rather than taken from MinXDraw..MaxYDraw;
			// with AutoScale on the two agree with what Paint drew.
			double MinXr=FindXMin(XPoints);
			double MaxXr=FindXMax(XPoints);
			double MinYr=FindYMin(YSeries);
			double MaxYr=FindYMax(YSeries);
			
			// Maps each x linearly across the plot width. Example: x range 0..10, GraphOrigin.X
			// 50, GraphExtent.X 450: x = 5 gives 50 + 0.5 × 400 = 250. If all x values are equal
			// the divisor is zero and every mapped x is NaN.
			for(int j=0;j<XPoints.Count;j++)
				XVals[j]=((double)(XPoints[j])-MinXr)/(MaxXr-MinXr)*(GraphExtent.X-GraphOrigin.X)+GraphOrigin.X;
			// Every series is searched, so the nearest point over the whole chart wins.
			for(int i=0;i<YSeries.Count;i++)
			{
				LineSeries ls=(LineSeries)YSeries[i];
				YVals = new double[ls.Data.Count];
				// Index j also reads XPoints[j], so points beyond the last x value are not
				// considered.
				for(int j=0;j<ls.Data.Count && j<XVals.Length;j++)
				{
					// Flips y because pixel rows grow downward. Example: y range 0..100,
					// GraphOrigin.Y 400, GraphExtent.Y 100: y = 25 gives 400 − 0.25 × 300 = 325.
					YVals[j]=GraphOrigin.Y-((double)(ls.Data[j])-MinYr)/(MaxYr-MinYr)*(GraphOrigin.Y-GraphExtent.Y);
					// Euclidean distance in pixels. A NaN distance fails the test below, so a
					// chart whose values are all equal picks nothing and leaves Coords at (0, 0)
					// with PointClicked unchanged.
					testDistance=System.Math.Sqrt(System.Math.Pow(System.Math.Abs(x1-XVals[j]),2)+System.Math.Pow(System.Math.Abs(y1-YVals[j]),2));
					// Strict less-than keeps the earlier candidate on a tie, so of two coinciding
					// points the lower series index wins.
					if(testDistance<MinDistance)
					{
						// Pixel and data values of the point are stored together so the label's
						// position and text refer to the same point.
						coord[0]=XVals[j];
						coord[1]=YVals[j];
						PointClicked[0]=((double)(XPoints[j]));
						PointClicked[1]=(((double)(ls.Data[j])));
						MinDistance = testDistance;
						ClosestColor=ls.Color;
						ClosestSeries=i;
					}
				}
			}
			// A fresh array replaces Coords on each click.
			Coords=coord;
			// Paint now draws the label, placed at CoordLabelPoint.
			MouseClicked=true;
		}

		#region Private Functions
		#region Finding Max/Min values...just MAX and MIN
		/// <summary>
		/// An empty list returns double.MaxValue itself, since nothing replaces the starting value.
		/// </summary>
		private double FindXMin(ArrayList x)
		{
			// Each element must be a boxed double; any other type throws InvalidCastException on
			// the cast.
			double temp=double.MaxValue;
			for(int i=0;i<x.Count;i++)
				if((double)x[i]<temp)
					temp=(double)x[i];
			return temp;
		}
		/// <summary>
		/// An empty list returns double.MinValue, the starting value.
		/// </summary>
		private double FindXMax(ArrayList x)
		{
			// Example: {3, -2, 7} returns 7.
			double temp=double.MinValue;
			for(int i=0;i<x.Count;i++)
				if((double)x[i]>temp)
					temp=(double)x[i];
			return temp;
		}
		/// <summary>
		/// Searches every point of every series, so the result is the lowest value on the whole
		/// chart. With no series or no data it returns double.MaxValue.
		/// </summary>
		private double FindYMin(ArrayList x)
		{
			// Each series' Data must hold boxed doubles, as AddSeries stores them.
			double temp=double.MaxValue;
			ArrayList z;
			LineSeries z1;
			for(int i=0;i<x.Count;i++)
			{
				// Every YSeries element is cast to LineSeries; anything else throws.
				z1=(LineSeries)x[i];
				z=z1.Data;
				for(int j=0;j<z1.Data.Count;j++)
					if((double)z[j]<temp)
						temp=(double)z[j];
			}
			return temp;
		}
		/// <summary>
		/// Highest value across all series; with no data it returns double.MinValue.
		/// </summary>
		private double FindYMax(ArrayList x)
		{
			// Example: series {1, 4} and {9} give 9.
			double temp=double.MinValue;
			ArrayList z;
			LineSeries z1;
			for(int i=0;i<x.Count;i++)
			{
				z1=(LineSeries)x[i];
				z=z1.Data;
				for(int j=0;j<z1.Data.Count;j++)
					if((double)z[j]>temp)
						temp=(double)z[j];
			}
			return temp;
		}
		#endregion
		
		/// <summary>
		/// Draws a red warning naming the series over the whole visible area of g, centred
		/// horizontally on its top line because the vertical alignment is left at its default.
		/// Paint gives this method to GraphPainter.Series as its callback.
		/// </summary>
		private void ShowSizeMismatch(string SeriesName, Graphics g)
		{
			RectangleF RF=g.VisibleClipBounds;
			// Fixed 15-pixel underlined sans-serif, independent of the title font.
			Font textFont = new Font(FontFamily.GenericSansSerif.Name,15,FontStyle.Underline,GraphicsUnit.Pixel);
			StringFormat textFormat = new StringFormat();
			textFormat.FormatFlags=StringFormatFlags.NoWrap;
			textFormat.Alignment=StringAlignment.Center;
			// NoWrap with ellipsis trimming keeps a long name on one line, cut short with an
			// ellipsis when wider than the visible area.
			textFormat.Trimming=StringTrimming.EllipsisCharacter;
			g.DrawString("Data Size Mismatch in Series '"+SeriesName+"'",textFont,new Pen(Color.Red).Brush,RF,textFormat);
		}
		/// <summary>
		/// Draws the legend box at LegPosition: a rounded header reading "Legend", one 12-pixel row
		/// per series with a sample line, optional marker and name, and a rounded closing row. Each
		/// position branch computes the box, returns before drawing anything if it would leave the
		/// plot or is narrower than 24 pixels, and then repeats the same drawing steps. It reads
		/// GraphOrigin and GraphExtent set earlier in the same Paint.
		/// </summary>
		private void PaintLegend(Graphics g)
		{
			// Border and text colour: the axis colour with LegAlpha in place of its own alpha.
			SolidBrush BrushCol1=new SolidBrush(Color.FromArgb(LegAlpha,AxesColor.R,AxesColor.G,AxesColor.B));
			// Body fill: the legend colour, again with LegAlpha.
			SolidBrush BrushCol2=new SolidBrush(Color.FromArgb(LegAlpha,LegColor.R,LegColor.G,LegColor.B));
			SolidBrush RectColor;
			// Centres series names both ways and trims long ones with an ellipsis.
			StringFormat TextFormatSubCent=new StringFormat();
			TextFormatSubCent.FormatFlags=StringFormatFlags.NoWrap;
			TextFormatSubCent.Alignment=StringAlignment.Center;
			TextFormatSubCent.Trimming=StringTrimming.EllipsisCharacter;
			TextFormatSubCent.LineAlignment=StringAlignment.Center;
			// Same settings, used for the "Legend" heading.
			StringFormat TextFormatLI=new StringFormat();
			TextFormatLI.FormatFlags=StringFormatFlags.NoWrap;
			TextFormatLI.Alignment=StringAlignment.Center;
			TextFormatLI.Trimming=StringTrimming.EllipsisCharacter;
			TextFormatLI.LineAlignment=StringAlignment.Center;
			float LegendSizeX,LegendSizeY,TitleSize,LabelSize,RectSizeX,RectSizeY;
			RectangleF LegendRF,RectangleLeftJob,RectangleRightJob,RectangleCenterJob,
				RectangleLeft,RectangleRight,RectangleCenter,LabelRF,LineRF,RectangleBottom;
			int NumSeries;
			Font TextFont,TitleFont;

			#region Determine what position to draw the legend
			// No default branch: any other position value leaves the legend undrawn.
			switch(LegPosition)
			{
				// Centred horizontally at the top of the plot, 5 pixels below its upper edge.
				case LegendPosition.North://-----------------------------------
					LegendSizeX=LegSizeX;
					// Initial height allows the header plus one row per series; it is raised
					// below.
					LegendSizeY=12*(YSeries.Count+1);
					// Example: plot x from 50 to 450 and width 100: (400 − 100)/2 + 50 = 200, so
					// the box spans 200..300.
					RectSizeX=(GraphExtent.X-GraphOrigin.X-LegendSizeX)/2+GraphOrigin.X;
					RectSizeY=GraphExtent.Y+5;
					LegendRF=new RectangleF(RectSizeX,RectSizeY,LegendSizeX,LegendSizeY);
					NumSeries=YSeries.Count;
					LabelSize=10;
					TitleSize=12;
					// 12(n+2) always exceeds 12(n+1), so the height always ends as header, n rows
					// and a closing row. Example: 3 series give 60 pixels.
					if(12*(NumSeries+2)>LegendRF.Height)
						LegendRF.Height=12*(NumSeries+2);
					// A box that would reach below the plot bottom is skipped entirely rather than
					// clipped.
					if(LegendRF.Bottom>GraphOrigin.Y)//Don't draw legend outside graph.
						return;
					// The header and each row use 12-pixel end cells on both sides, so a narrower
					// box leaves no room for a centre cell.
					if(LegendRF.Width<24)//Don't draw legend without area.
						return;
					// This branch compares the plain width; the other positions add their 5-pixel
					// margin first.
					if(LegendRF.Width>(GraphExtent.X-GraphOrigin.X))//Don't draw legend outside graph.
						return;

					// Legend text is fixed at 10 pixels and the heading at 9.25 pixels bold,
					// regardless of TitleFont.
					TextFont = new Font(FontFamily.GenericSansSerif.Name,LabelSize,FontStyle.Regular,GraphicsUnit.Pixel);
					TitleFont = new Font(FontFamily.GenericSansSerif.Name,LabelSize-0.75f,FontStyle.Bold,GraphicsUnit.Pixel);
					
					// Header row split into a 12×12 left corner, a centre cell and a 12×12 right
					// corner; TitleSize is the row height.
					RectangleLeft=new RectangleF(LegendRF.Left,LegendRF.Top,12,TitleSize);
					RectangleCenter=new RectangleF(LegendRF.Left+12,LegendRF.Top,LegendRF.Width-24,TitleSize);
					RectangleRight=new RectangleF(LegendRF.Right-12,LegendRF.Top,12,TitleSize);
					// When any channel is 20 or less, subtracting 20 would go below 0, which
					// Color.FromArgb rejects; the else branch uses the plain body colour instead.
					if(LegColor.R>20 && LegColor.G>20 && LegColor.B>20)
					{
						// A 23.8-pixel circle whose 180–270° quarter fills the upper-left corner
						// cell, rounding the top-left corner; the 0.1 insets keep the fill inside
						// the 24-pixel border arc drawn later.
						g.FillPie(new SolidBrush(Color.FromArgb(LegAlpha,LegColor.R-20,LegColor.G-20,LegColor.B-20)),
							RectangleLeft.Left+0.1f,RectangleLeft.Top+0.1f,23.8f,23.8f,180,90);
						// The centre fill reaches one pixel further left, right and down to close
						// seams against the corner fills and the first row.
						g.FillRectangle(new SolidBrush(Color.FromArgb(LegAlpha,LegColor.R-20,LegColor.G-20,LegColor.B-20)),
							RectangleCenter.Left-1,RectangleCenter.Top,RectangleCenter.Width+2,RectangleCenter.Height+1);
						// This circle is centred on the lower-left corner of the right cell, and
						// its 270–360° quarter rounds the top-right corner.
						g.FillPie(new SolidBrush(Color.FromArgb(LegAlpha,LegColor.R-20,LegColor.G-20,LegColor.B-20)),
							RectangleRight.Left-11.9f,RectangleRight.Top+0.1f,23.8f,23.8f,270,90);
					}
					else
					{
						// Same three shapes in the unshaded body colour.
						g.FillPie(BrushCol2,RectangleLeft.Left+0.1f,RectangleLeft.Top+0.1f,23.8f,23.8f,180,90);
						g.FillRectangle(BrushCol2,RectangleCenter.Left-1,RectangleCenter.Top,RectangleCenter.Width+2,RectangleCenter.Height+1);
						g.FillPie(BrushCol2,RectangleRight.Left-11.9f,RectangleRight.Top+0.1f,23.8f,23.8f,270,90);
					}

					// The heading is drawn after the fills so it stays visible.
					g.DrawString("Legend",TitleFont,BrushCol1,RectangleCenter,TextFormatLI);
					// Border arc of the top-left corner, on the same centre as its fill but at the
					// full 24-pixel size.
					g.DrawArc(new Pen(BrushCol1),RectangleLeft.Left,RectangleLeft.Top,24,24,180,90);
					// Top border runs from LegendRF.Left + 12, where the left arc ends, to where
					// the right arc begins.
					g.DrawLine(new Pen(BrushCol1),RectangleCenter.Location,RectangleRight.Location);
						// Rule across the full width under the header.
						g.DrawLine(new Pen(BrushCol1), LegendRF.Left, RectangleCenter.Bottom, LegendRF.Right, RectangleCenter.Bottom);
					g.DrawArc(new Pen(BrushCol1),RectangleRight.Left-12,RectangleRight.Top,24,24,270,90);
						// Row i sits at Top + (i+1)·12, directly under the header; for a box at y
						// 105, row 0 spans 117..129.
						for(int i=0;i<NumSeries;i++)
						{
							RectangleLeftJob=new RectangleF(LegendRF.Left,LegendRF.Top+(i+1)*TitleSize,12,TitleSize);
							RectangleRightJob=new RectangleF(LegendRF.Right-12,RectangleLeftJob.Top,12,TitleSize);
							RectangleCenterJob=new RectangleF(LegendRF.Left+12,LegendRF.Top+(i+1)*TitleSize,LegendRF.Width-24,TitleSize);
							// The sample uses the series RGB with LegAlpha, so the series' own
							// alpha is dropped.
							RectColor=new SolidBrush(Color.FromArgb(LegAlpha,
								((LineSeries)YSeries[i]).Color.R,
								((LineSeries)YSeries[i]).Color.G,
								((LineSeries)YSeries[i]).Color.B));

							// Row fills extend one pixel down, overlapping the next row so no gap
							// shows.
							g.FillRectangle(BrushCol2, RectangleLeftJob.Left, RectangleLeftJob.Top, RectangleLeftJob.Width, RectangleLeftJob.Height + 1);
							g.FillRectangle(BrushCol2, RectangleCenterJob.Left - 1, RectangleCenterJob.Top, RectangleCenterJob.Width + 2, RectangleCenterJob.Height + 1);
							g.FillRectangle(BrushCol2, RectangleRightJob.Left, RectangleRightJob.Top, RectangleRightJob.Width, RectangleRightJob.Height + 1);
							// Left and right border segments for this row only; the header and
							// closing row supply the top and bottom borders.
							g.DrawLine(new Pen(BrushCol1),RectangleLeftJob.Left,RectangleLeftJob.Top,RectangleLeftJob.Left,RectangleLeftJob.Bottom);
							g.DrawLine(new Pen(BrushCol1), RectangleRightJob.Right, RectangleRightJob.Top, RectangleRightJob.Right, RectangleRightJob.Bottom);
							// Centre of the left cell, 6 pixels in and 6 down, where the sample
							// line and marker go.
							RectSizeX=RectangleLeftJob.Left+RectangleLeftJob.Width/2;
							RectSizeY=RectangleLeftJob.Top+RectangleLeftJob.Height/2;
							Pen MyPen=new Pen(RectColor,1.65f);
							// A 9-pixel sample line in the series colour, 1.65 pixels wide.
							g.DrawLine(MyPen,RectSizeX-4.5f,RectSizeY,RectSizeX+4.5f,RectSizeY);
							LineSeries ls=(LineSeries)YSeries[i];
							// The marker shape follows the series' TickMark; a value not listed
							// falls back to a dot.
							if(ls.DrawPoints)
							{
								PointF[] p=new PointF[3];
								PointF[] p4=new PointF[4];
								float delta=0;
								switch(ls.Tick)
								{
									case TickMark.Dot:
										g.FillEllipse(RectColor,RectSizeX-2.5f,RectSizeY-2.5f,5,5);
										break;
									case TickMark.Plus:
										g.DrawLine(MyPen,RectSizeX,RectSizeY-3,RectSizeX,RectSizeY+3);
										g.DrawLine(MyPen,RectSizeX-3,RectSizeY,RectSizeX+3,RectSizeY);
										break;
									case TickMark.Cross:
										g.DrawLine(MyPen,RectSizeX-3,RectSizeY-3,RectSizeX+3,RectSizeY+3);
										g.DrawLine(MyPen,RectSizeX+3,RectSizeY-3,RectSizeX-3,RectSizeY+3);
										break;
									// Filled triangle 7 pixels wide with its apex up, centred on
									// the sample point.
									case TickMark.Triangle:
										delta=3.5f;
										PointF up=new PointF(RectSizeX,RectSizeY-delta);
										PointF leftdown=new PointF(RectSizeX-delta,RectSizeY+delta);
										PointF rightdown=new PointF(RectSizeX+delta,RectSizeY+delta);
										p[0]=up;
										p[1]=leftdown;
										p[2]=rightdown;
										g.FillPolygon(RectColor,p,FillMode.Winding);
										break;
									case TickMark.Square:
										g.FillRectangle(RectColor,RectSizeX-2.25f,RectSizeY-2.25f,4.5f,4.5f);
										break;
									case TickMark.Caret:
										g.DrawLine(MyPen,RectSizeX-3,RectSizeY-3,RectSizeX,RectSizeY);
										g.DrawLine(MyPen,RectSizeX,RectSizeY,RectSizeX+3,RectSizeY-3);
										break;
									// Points ordered up, left, right, down make edges that cross
									// at the centre, giving an upper-left and a lower-right
									// triangle; winding fill fills both.
									case TickMark.Bowtie:
										delta=4;
										PointF up2=new PointF(RectSizeX,RectSizeY-delta);
										PointF left2=new PointF(RectSizeX-delta,RectSizeY);
										PointF right2=new PointF(RectSizeX+delta,RectSizeY);
										PointF down2=new PointF(RectSizeX,RectSizeY+delta);
										p4[0]=up2;
										p4[1]=left2;
										p4[2]=right2;
										p4[3]=down2;
										g.FillPolygon(RectColor,p4,FillMode.Winding);
										break;
									// The same four points ordered up, left, down, right form a
									// convex diamond 8 pixels across.
									case TickMark.Diamond:
										delta=4;
										up2=new PointF(RectSizeX,RectSizeY-delta);
										left2=new PointF(RectSizeX-delta,RectSizeY);
										right2=new PointF(RectSizeX+delta,RectSizeY);
										down2=new PointF(RectSizeX,RectSizeY+delta);
										p4[0]=up2;
										p4[1]=left2;
										p4[2]=down2;
										p4[3]=right2;
										g.FillPolygon(RectColor,p4,FillMode.Winding);
										break;
									default:
										g.FillEllipse(RectColor,RectSizeX-2.5f,RectSizeY-2.5f,5,5);
										break;
								}
							}
							// The name goes in the centre cell and is trimmed with an ellipsis
							// when wider than LegendRF.Width − 24.
							g.DrawString(((LineSeries)YSeries[i]).Name,TextFont,BrushCol1,RectangleCenterJob,TextFormatSubCent);
						}
					// The closing row starts at Top + (n+1)·12 and fills the last 12 pixels of the
					// raised height.
					RectangleBottom=new RectangleF(LegendRF.Left,LegendRF.Top+(NumSeries+1)*TitleSize,12,TitleSize);
					RectangleRight=new RectangleF(LegendRF.Right-12,RectangleBottom.Top,12,TitleSize);
					RectangleCenter=new RectangleF(LegendRF.Left+12,LegendRF.Top+(NumSeries+1)*TitleSize,LegendRF.Width-24,TitleSize);
					// This circle is centred on the row's top edge, 12 pixels in from the left;
					// its 90–180° quarter is the rounded lower-left corner.
					g.FillPie(BrushCol2,RectangleBottom.Left+0.1f,RectangleBottom.Top-11.9f,23.8f,23.8f,90,90);
					// No extra pixel of height here, since nothing lies below this row.
					g.FillRectangle(BrushCol2,RectangleCenter.Left-1,RectangleCenter.Top,RectangleCenter.Width+2,RectangleCenter.Height);
					// The 0–90° quarter rounds the lower-right corner.
					g.FillPie(BrushCol2,RectangleRight.Left-11.9f,RectangleBottom.Top-11.9f,23.8f,23.8f,0,90);
					g.DrawArc(new Pen(BrushCol1),RectangleBottom.Left,RectangleBottom.Top-12,24,24,90,90);
					g.DrawArc(new Pen(BrushCol1),RectangleRight.Left-12,RectangleRight.Top-12,24,24,0,90);
					// Bottom border between the two corner arcs.
					g.DrawLine(new Pen(BrushCol1),RectangleBottom.Right,RectangleBottom.Bottom,RectangleRight.Left,RectangleRight.Bottom);
					break;
				// Top-right of the plot, 5 pixels in from its right and top edges; the layout
				// below matches North.
				case LegendPosition.NE://-----------------------------
					LegendSizeX=LegSizeX;
					LegendSizeY=12*(YSeries.Count+1);
					// Example: GraphExtent.X 450 and width 100 put the left edge at 345.
					RectSizeX=GraphExtent.X-LegendSizeX-5;
					RectSizeY=GraphExtent.Y+5;
					LegendRF=new RectangleF(RectSizeX,RectSizeY,LegendSizeX,LegendSizeY);
					NumSeries=YSeries.Count;
					LabelSize=10;
					TitleSize=12;
					// Raised to header, rows and closing row as in North; the bounds tests below
					// use the raised height.
					if(12*(NumSeries+2)>LegendRF.Height)
						LegendRF.Height=12*(NumSeries+2);
					// Example: 3 series starting at GraphExtent.Y 100 + 5 = 105 end at 165, so the
					// box is drawn only if GraphOrigin.Y is at least 165.
					if(LegendRF.Bottom>GraphOrigin.Y)//Don't draw legend outside graph.
						return;
					if(LegendRF.Width<24)//Don't draw legend without area.
						return;
					// The 5-pixel margin counts toward the fit: width 100 needs a plot at least
					// 105 pixels wide.
					if((LegendRF.Width+5)>(GraphExtent.X-GraphOrigin.X))//Don't draw legend outside graph.
						return;

					TextFont = new Font(FontFamily.GenericSansSerif.Name,LabelSize,FontStyle.Regular,GraphicsUnit.Pixel);
					TitleFont = new Font(FontFamily.GenericSansSerif.Name,LabelSize-0.75f,FontStyle.Bold,GraphicsUnit.Pixel);
					
					RectangleLeft=new RectangleF(LegendRF.Left,LegendRF.Top,12,TitleSize);
					RectangleCenter=new RectangleF(LegendRF.Left+12,LegendRF.Top,LegendRF.Width-24,TitleSize);
					RectangleRight=new RectangleF(LegendRF.Right-12,LegendRF.Top,12,TitleSize);
					// Header shading uses the same per-channel rule and drawing order as in North.
					if(LegColor.R>20 && LegColor.G>20 && LegColor.B>20)
					{
						g.FillPie(new SolidBrush(Color.FromArgb(LegAlpha,LegColor.R-20,LegColor.G-20,LegColor.B-20)),
							RectangleLeft.Left+0.1f,RectangleLeft.Top+0.1f,23.8f,23.8f,180,90);
						g.FillRectangle(new SolidBrush(Color.FromArgb(LegAlpha,LegColor.R-20,LegColor.G-20,LegColor.B-20)),
							RectangleCenter.Left-1,RectangleCenter.Top,RectangleCenter.Width+2,RectangleCenter.Height+1);
						g.FillPie(new SolidBrush(Color.FromArgb(LegAlpha,LegColor.R-20,LegColor.G-20,LegColor.B-20)),
							RectangleRight.Left-11.9f,RectangleRight.Top+0.1f,23.8f,23.8f,270,90);
					}
					else
					{
						g.FillPie(BrushCol2,RectangleLeft.Left+0.1f,RectangleLeft.Top+0.1f,23.8f,23.8f,180,90);
						g.FillRectangle(BrushCol2,RectangleCenter.Left-1,RectangleCenter.Top,RectangleCenter.Width+2,RectangleCenter.Height+1);
						g.FillPie(BrushCol2,RectangleRight.Left-11.9f,RectangleRight.Top+0.1f,23.8f,23.8f,270,90);
					}

					g.DrawString("Legend",TitleFont,BrushCol1,RectangleCenter,TextFormatLI);
					g.DrawArc(new Pen(BrushCol1),RectangleLeft.Left,RectangleLeft.Top,24,24,180,90);
					g.DrawLine(new Pen(BrushCol1),RectangleCenter.Location,RectangleRight.Location);
						g.DrawLine(new Pen(BrushCol1), LegendRF.Left, RectangleCenter.Bottom, LegendRF.Right, RectangleCenter.Bottom);
					g.DrawArc(new Pen(BrushCol1),RectangleRight.Left-12,RectangleRight.Top,24,24,270,90);
					// One row per series in YSeries order, each drawn completely before the next.
					for(int i=0;i<NumSeries;i++)
					{
						RectangleLeftJob=new RectangleF(LegendRF.Left,LegendRF.Top+(i+1)*TitleSize,12,TitleSize);
						RectangleRightJob=new RectangleF(LegendRF.Right-12,RectangleLeftJob.Top,12,TitleSize);
						RectangleCenterJob=new RectangleF(LegendRF.Left+12,LegendRF.Top+(i+1)*TitleSize,LegendRF.Width-24,TitleSize);
						RectColor=new SolidBrush(Color.FromArgb(LegAlpha,
							((LineSeries)YSeries[i]).Color.R,
							((LineSeries)YSeries[i]).Color.G,
							((LineSeries)YSeries[i]).Color.B));

						g.FillRectangle(BrushCol2, RectangleLeftJob.Left, RectangleLeftJob.Top, RectangleLeftJob.Width, RectangleLeftJob.Height + 1);
						g.FillRectangle(BrushCol2, RectangleCenterJob.Left - 1, RectangleCenterJob.Top, RectangleCenterJob.Width + 2, RectangleCenterJob.Height + 1);
						g.FillRectangle(BrushCol2, RectangleRightJob.Left, RectangleRightJob.Top, RectangleRightJob.Width, RectangleRightJob.Height + 1);
						g.DrawLine(new Pen(BrushCol1),RectangleLeftJob.Left,RectangleLeftJob.Top,RectangleLeftJob.Left,RectangleLeftJob.Bottom);
						g.DrawLine(new Pen(BrushCol1), RectangleRightJob.Right, RectangleRightJob.Top, RectangleRightJob.Right, RectangleRightJob.Bottom);
						RectSizeX=RectangleLeftJob.Left+RectangleLeftJob.Width/2;
						RectSizeY=RectangleLeftJob.Top+RectangleLeftJob.Height/2;
						// The row pen takes the alpha-adjusted series colour from RectColor, so
						// line and marker match.
						Pen MyPen=new Pen(RectColor,1.65f);
						g.DrawLine(MyPen,RectSizeX-4.5f,RectSizeY,RectSizeX+4.5f,RectSizeY);
						LineSeries ls=(LineSeries)YSeries[i];
						if(ls.DrawPoints)
						{
							PointF[] p=new PointF[3];
							PointF[] p4=new PointF[4];
							float delta=0;
							switch(ls.Tick)
							{
								case TickMark.Dot:
									g.FillEllipse(RectColor,RectSizeX-2.5f,RectSizeY-2.5f,5,5);
									break;
								case TickMark.Plus:
									g.DrawLine(MyPen,RectSizeX,RectSizeY-3,RectSizeX,RectSizeY+3);
									g.DrawLine(MyPen,RectSizeX-3,RectSizeY,RectSizeX+3,RectSizeY);
									break;
								case TickMark.Cross:
									g.DrawLine(MyPen,RectSizeX-3,RectSizeY-3,RectSizeX+3,RectSizeY+3);
									g.DrawLine(MyPen,RectSizeX+3,RectSizeY-3,RectSizeX-3,RectSizeY+3);
									break;
								case TickMark.Triangle:
									delta=3.5f;
									PointF up=new PointF(RectSizeX,RectSizeY-delta);
									PointF leftdown=new PointF(RectSizeX-delta,RectSizeY+delta);
									PointF rightdown=new PointF(RectSizeX+delta,RectSizeY+delta);
									p[0]=up;
									p[1]=leftdown;
									p[2]=rightdown;
									g.FillPolygon(RectColor,p,FillMode.Winding);
									break;
								case TickMark.Square:
									g.FillRectangle(RectColor,RectSizeX-2.25f,RectSizeY-2.25f,4.5f,4.5f);
									break;
								case TickMark.Caret:
									g.DrawLine(MyPen,RectSizeX-3,RectSizeY-3,RectSizeX,RectSizeY);
									g.DrawLine(MyPen,RectSizeX,RectSizeY,RectSizeX+3,RectSizeY-3);
									break;
								case TickMark.Bowtie:
									delta=4;
									PointF up2=new PointF(RectSizeX,RectSizeY-delta);
									PointF left2=new PointF(RectSizeX-delta,RectSizeY);
									PointF right2=new PointF(RectSizeX+delta,RectSizeY);
									PointF down2=new PointF(RectSizeX,RectSizeY+delta);
									p4[0]=up2;
									p4[1]=left2;
									p4[2]=right2;
									p4[3]=down2;
									g.FillPolygon(RectColor,p4,FillMode.Winding);
									break;
								case TickMark.Diamond:
									delta=4;
									up2=new PointF(RectSizeX,RectSizeY-delta);
									left2=new PointF(RectSizeX-delta,RectSizeY);
									right2=new PointF(RectSizeX+delta,RectSizeY);
									down2=new PointF(RectSizeX,RectSizeY+delta);
									p4[0]=up2;
									p4[1]=left2;
									p4[2]=down2;
									p4[3]=right2;
									g.FillPolygon(RectColor,p4,FillMode.Winding);
									break;
								default:
									g.FillEllipse(RectColor,RectSizeX-2.5f,RectSizeY-2.5f,5,5);
									break;
							}
						}
						g.DrawString(((LineSeries)YSeries[i]).Name,TextFont,BrushCol1,RectangleCenterJob,TextFormatSubCent);
					}
					// The closing row and its corner arcs finish the border left open by the row
					// segments.
					RectangleBottom=new RectangleF(LegendRF.Left,LegendRF.Top+(NumSeries+1)*TitleSize,12,TitleSize);
					RectangleRight=new RectangleF(LegendRF.Right-12,RectangleBottom.Top,12,TitleSize);
					RectangleCenter=new RectangleF(LegendRF.Left+12,LegendRF.Top+(NumSeries+1)*TitleSize,LegendRF.Width-24,TitleSize);
					g.FillPie(BrushCol2,RectangleBottom.Left+0.1f,RectangleBottom.Top-11.9f,23.8f,23.8f,90,90);
					g.FillRectangle(BrushCol2,RectangleCenter.Left-1,RectangleCenter.Top,RectangleCenter.Width+2,RectangleCenter.Height);
					g.FillPie(BrushCol2,RectangleRight.Left-11.9f,RectangleBottom.Top-11.9f,23.8f,23.8f,0,90);
					g.DrawArc(new Pen(BrushCol1),RectangleBottom.Left,RectangleBottom.Top-12,24,24,90,90);
					g.DrawArc(new Pen(BrushCol1),RectangleRight.Left-12,RectangleRight.Top-12,24,24,0,90);
					g.DrawLine(new Pen(BrushCol1),RectangleBottom.Right,RectangleBottom.Bottom,RectangleRight.Left,RectangleRight.Bottom);
					break;
				// Top-left of the plot, 5 pixels right of its left edge and 5 below its top.
				case LegendPosition.NW://-----------------------------
					LegendSizeX=LegSizeX;
					LegendSizeY=12*(YSeries.Count+1);
					// Example: GraphOrigin.X 50 gives a left edge of 55.
					RectSizeX=GraphOrigin.X+5;
					RectSizeY=GraphExtent.Y+5;
					LegendRF=new RectangleF(RectSizeX,RectSizeY,LegendSizeX,LegendSizeY);
					NumSeries=YSeries.Count;
					LabelSize=10;
					TitleSize=12;
					if(12*(NumSeries+2)>LegendRF.Height)
						LegendRF.Height=12*(NumSeries+2);
					// With the box growing downward from the top, only its bottom is tested
					// against the plot.
					if(LegendRF.Bottom>GraphOrigin.Y)//Don't draw legend outside graph.
						return;
					if(LegendRF.Width<24)//Don't draw legend without area.
						return;
					// The same 5-pixel margin rule as NE, with the margin on the left here.
					if((LegendRF.Width+5)>(GraphExtent.X-GraphOrigin.X))//Don't draw legend outside graph.
						return;

					TextFont = new Font(FontFamily.GenericSansSerif.Name,LabelSize,FontStyle.Regular,GraphicsUnit.Pixel);
					TitleFont = new Font(FontFamily.GenericSansSerif.Name,LabelSize-0.75f,FontStyle.Bold,GraphicsUnit.Pixel);
					
					RectangleLeft=new RectangleF(LegendRF.Left,LegendRF.Top,12,TitleSize);
					RectangleCenter=new RectangleF(LegendRF.Left+12,LegendRF.Top,LegendRF.Width-24,TitleSize);
					RectangleRight=new RectangleF(LegendRF.Right-12,LegendRF.Top,12,TitleSize);
					if(LegColor.R>20 && LegColor.G>20 && LegColor.B>20)
					{
						g.FillPie(new SolidBrush(Color.FromArgb(LegAlpha,LegColor.R-20,LegColor.G-20,LegColor.B-20)),
							RectangleLeft.Left+0.1f,RectangleLeft.Top+0.1f,23.8f,23.8f,180,90);
						g.FillRectangle(new SolidBrush(Color.FromArgb(LegAlpha,LegColor.R-20,LegColor.G-20,LegColor.B-20)),
							RectangleCenter.Left-1,RectangleCenter.Top,RectangleCenter.Width+2,RectangleCenter.Height+1);
						g.FillPie(new SolidBrush(Color.FromArgb(LegAlpha,LegColor.R-20,LegColor.G-20,LegColor.B-20)),
							RectangleRight.Left-11.9f,RectangleRight.Top+0.1f,23.8f,23.8f,270,90);
					}
					else
					{
						g.FillPie(BrushCol2,RectangleLeft.Left+0.1f,RectangleLeft.Top+0.1f,23.8f,23.8f,180,90);
						g.FillRectangle(BrushCol2,RectangleCenter.Left-1,RectangleCenter.Top,RectangleCenter.Width+2,RectangleCenter.Height+1);
						g.FillPie(BrushCol2,RectangleRight.Left-11.9f,RectangleRight.Top+0.1f,23.8f,23.8f,270,90);
					}

					g.DrawString("Legend",TitleFont,BrushCol1,RectangleCenter,TextFormatLI);
					g.DrawArc(new Pen(BrushCol1),RectangleLeft.Left,RectangleLeft.Top,24,24,180,90);
					g.DrawLine(new Pen(BrushCol1),RectangleCenter.Location,RectangleRight.Location);
						g.DrawLine(new Pen(BrushCol1), LegendRF.Left, RectangleCenter.Bottom, LegendRF.Right, RectangleCenter.Bottom);
					g.DrawArc(new Pen(BrushCol1),RectangleRight.Left-12,RectangleRight.Top,24,24,270,90);
					// Rows follow the same layout as North: fills, side borders, sample, marker,
					// then name.
					for(int i=0;i<NumSeries;i++)
					{
						RectangleLeftJob=new RectangleF(LegendRF.Left,LegendRF.Top+(i+1)*TitleSize,12,TitleSize);
						RectangleRightJob=new RectangleF(LegendRF.Right-12,RectangleLeftJob.Top,12,TitleSize);
						RectangleCenterJob=new RectangleF(LegendRF.Left+12,LegendRF.Top+(i+1)*TitleSize,LegendRF.Width-24,TitleSize);
						RectColor=new SolidBrush(Color.FromArgb(LegAlpha,
							((LineSeries)YSeries[i]).Color.R,
							((LineSeries)YSeries[i]).Color.G,
							((LineSeries)YSeries[i]).Color.B));

						g.FillRectangle(BrushCol2, RectangleLeftJob.Left, RectangleLeftJob.Top, RectangleLeftJob.Width, RectangleLeftJob.Height + 1);
						g.FillRectangle(BrushCol2, RectangleCenterJob.Left - 1, RectangleCenterJob.Top, RectangleCenterJob.Width + 2, RectangleCenterJob.Height + 1);
						g.FillRectangle(BrushCol2, RectangleRightJob.Left, RectangleRightJob.Top, RectangleRightJob.Width, RectangleRightJob.Height + 1);
						g.DrawLine(new Pen(BrushCol1),RectangleLeftJob.Left,RectangleLeftJob.Top,RectangleLeftJob.Left,RectangleLeftJob.Bottom);
						g.DrawLine(new Pen(BrushCol1), RectangleRightJob.Right, RectangleRightJob.Top, RectangleRightJob.Right, RectangleRightJob.Bottom);
						RectSizeX=RectangleLeftJob.Left+RectangleLeftJob.Width/2;
						RectSizeY=RectangleLeftJob.Top+RectangleLeftJob.Height/2;
						Pen MyPen=new Pen(RectColor,1.65f);
						g.DrawLine(MyPen,RectSizeX-4.5f,RectSizeY,RectSizeX+4.5f,RectSizeY);
						LineSeries ls=(LineSeries)YSeries[i];
						if(ls.DrawPoints)
						{
							PointF[] p=new PointF[3];
							PointF[] p4=new PointF[4];
							float delta=0;
							switch(ls.Tick)
							{
								case TickMark.Dot:
									g.FillEllipse(RectColor,RectSizeX-2.5f,RectSizeY-2.5f,5,5);
									break;
								case TickMark.Plus:
									g.DrawLine(MyPen,RectSizeX,RectSizeY-3,RectSizeX,RectSizeY+3);
									g.DrawLine(MyPen,RectSizeX-3,RectSizeY,RectSizeX+3,RectSizeY);
									break;
								case TickMark.Cross:
									g.DrawLine(MyPen,RectSizeX-3,RectSizeY-3,RectSizeX+3,RectSizeY+3);
									g.DrawLine(MyPen,RectSizeX+3,RectSizeY-3,RectSizeX-3,RectSizeY+3);
									break;
								case TickMark.Triangle:
									delta=3.5f;
									PointF up=new PointF(RectSizeX,RectSizeY-delta);
									PointF leftdown=new PointF(RectSizeX-delta,RectSizeY+delta);
									PointF rightdown=new PointF(RectSizeX+delta,RectSizeY+delta);
									p[0]=up;
									p[1]=leftdown;
									p[2]=rightdown;
									g.FillPolygon(RectColor,p,FillMode.Winding);
									break;
								case TickMark.Square:
									g.FillRectangle(RectColor,RectSizeX-2.25f,RectSizeY-2.25f,4.5f,4.5f);
									break;
								case TickMark.Caret:
									g.DrawLine(MyPen,RectSizeX-3,RectSizeY-3,RectSizeX,RectSizeY);
									g.DrawLine(MyPen,RectSizeX,RectSizeY,RectSizeX+3,RectSizeY-3);
									break;
								case TickMark.Bowtie:
									delta=4;
									PointF up2=new PointF(RectSizeX,RectSizeY-delta);
									PointF left2=new PointF(RectSizeX-delta,RectSizeY);
									PointF right2=new PointF(RectSizeX+delta,RectSizeY);
									PointF down2=new PointF(RectSizeX,RectSizeY+delta);
									p4[0]=up2;
									p4[1]=left2;
									p4[2]=right2;
									p4[3]=down2;
									g.FillPolygon(RectColor,p4,FillMode.Winding);
									break;
								case TickMark.Diamond:
									delta=4;
									up2=new PointF(RectSizeX,RectSizeY-delta);
									left2=new PointF(RectSizeX-delta,RectSizeY);
									right2=new PointF(RectSizeX+delta,RectSizeY);
									down2=new PointF(RectSizeX,RectSizeY+delta);
									p4[0]=up2;
									p4[1]=left2;
									p4[2]=down2;
									p4[3]=right2;
									g.FillPolygon(RectColor,p4,FillMode.Winding);
									break;
								default:
									g.FillEllipse(RectColor,RectSizeX-2.5f,RectSizeY-2.5f,5,5);
									break;
							}
						}
						g.DrawString(((LineSeries)YSeries[i]).Name,TextFont,BrushCol1,RectangleCenterJob,TextFormatSubCent);
					}
					// Closing row placed at Top + (n+1)·12, as in the other branches.
					RectangleBottom=new RectangleF(LegendRF.Left,LegendRF.Top+(NumSeries+1)*TitleSize,12,TitleSize);
					RectangleRight=new RectangleF(LegendRF.Right-12,RectangleBottom.Top,12,TitleSize);
					RectangleCenter=new RectangleF(LegendRF.Left+12,LegendRF.Top+(NumSeries+1)*TitleSize,LegendRF.Width-24,TitleSize);
					g.FillPie(BrushCol2,RectangleBottom.Left+0.1f,RectangleBottom.Top-11.9f,23.8f,23.8f,90,90);
					g.FillRectangle(BrushCol2,RectangleCenter.Left-1,RectangleCenter.Top,RectangleCenter.Width+2,RectangleCenter.Height);
					g.FillPie(BrushCol2,RectangleRight.Left-11.9f,RectangleBottom.Top-11.9f,23.8f,23.8f,0,90);
					g.DrawArc(new Pen(BrushCol1),RectangleBottom.Left,RectangleBottom.Top-12,24,24,90,90);
					g.DrawArc(new Pen(BrushCol1),RectangleRight.Left-12,RectangleRight.Top-12,24,24,0,90);
					g.DrawLine(new Pen(BrushCol1),RectangleBottom.Right,RectangleBottom.Bottom,RectangleRight.Left,RectangleRight.Bottom);
					break;
				// Left side of the plot, centred vertically.
				case LegendPosition.West://-----------------------------
					LegendSizeX=LegSizeX;
					LegendSizeY=12*(YSeries.Count+1);
					RectSizeX=GraphOrigin.X+5;
					// Centred with the height before it is raised, so the final box sits 6 pixels
					// below true centre. Example: plot from 100 to 400 and 3 series: 100 + 150 −
					// 24 = 226, with the final bottom at 286.
					RectSizeY=GraphExtent.Y+(GraphOrigin.Y-GraphExtent.Y)/2-LegendSizeY/2;
					LegendRF=new RectangleF(RectSizeX,RectSizeY,LegendSizeX,LegendSizeY);
					NumSeries=YSeries.Count;
					LabelSize=10;
					TitleSize=12;
					if(12*(NumSeries+2)>LegendRF.Height)
						LegendRF.Height=12*(NumSeries+2);
					if(LegendRF.Bottom>GraphOrigin.Y)//Don't draw legend outside graph.
						return;
					if(LegendRF.Width<24)//Don't draw legend without area.
						return;
					// Same 5-pixel margin rule as NW, with the margin on the left.
					if((LegendRF.Width+5)>(GraphExtent.X-GraphOrigin.X))//Don't draw legend outside graph.
						return;

					TextFont = new Font(FontFamily.GenericSansSerif.Name,LabelSize,FontStyle.Regular,GraphicsUnit.Pixel);
					TitleFont = new Font(FontFamily.GenericSansSerif.Name,LabelSize-0.75f,FontStyle.Bold,GraphicsUnit.Pixel);
					
					RectangleLeft=new RectangleF(LegendRF.Left,LegendRF.Top,12,TitleSize);
					RectangleCenter=new RectangleF(LegendRF.Left+12,LegendRF.Top,LegendRF.Width-24,TitleSize);
					RectangleRight=new RectangleF(LegendRF.Right-12,LegendRF.Top,12,TitleSize);
					if(LegColor.R>20 && LegColor.G>20 && LegColor.B>20)
					{
						g.FillPie(new SolidBrush(Color.FromArgb(LegAlpha,LegColor.R-20,LegColor.G-20,LegColor.B-20)),
							RectangleLeft.Left+0.1f,RectangleLeft.Top+0.1f,23.8f,23.8f,180,90);
						g.FillRectangle(new SolidBrush(Color.FromArgb(LegAlpha,LegColor.R-20,LegColor.G-20,LegColor.B-20)),
							RectangleCenter.Left-1,RectangleCenter.Top,RectangleCenter.Width+2,RectangleCenter.Height+1);
						g.FillPie(new SolidBrush(Color.FromArgb(LegAlpha,LegColor.R-20,LegColor.G-20,LegColor.B-20)),
							RectangleRight.Left-11.9f,RectangleRight.Top+0.1f,23.8f,23.8f,270,90);
					}
					else
					{
						g.FillPie(BrushCol2,RectangleLeft.Left+0.1f,RectangleLeft.Top+0.1f,23.8f,23.8f,180,90);
						g.FillRectangle(BrushCol2,RectangleCenter.Left-1,RectangleCenter.Top,RectangleCenter.Width+2,RectangleCenter.Height+1);
						g.FillPie(BrushCol2,RectangleRight.Left-11.9f,RectangleRight.Top+0.1f,23.8f,23.8f,270,90);
					}

					g.DrawString("Legend",TitleFont,BrushCol1,RectangleCenter,TextFormatLI);
					g.DrawArc(new Pen(BrushCol1),RectangleLeft.Left,RectangleLeft.Top,24,24,180,90);
					g.DrawLine(new Pen(BrushCol1),RectangleCenter.Location,RectangleRight.Location);
						g.DrawLine(new Pen(BrushCol1), LegendRF.Left, RectangleCenter.Bottom, LegendRF.Right, RectangleCenter.Bottom);
					g.DrawArc(new Pen(BrushCol1),RectangleRight.Left-12,RectangleRight.Top,24,24,270,90);
						// Row loop identical to the other positions; only the box origin differs.
						for(int i=0;i<NumSeries;i++)
						{
							RectangleLeftJob=new RectangleF(LegendRF.Left,LegendRF.Top+(i+1)*TitleSize,12,TitleSize);
							RectangleRightJob=new RectangleF(LegendRF.Right-12,RectangleLeftJob.Top,12,TitleSize);
							RectangleCenterJob=new RectangleF(LegendRF.Left+12,LegendRF.Top+(i+1)*TitleSize,LegendRF.Width-24,TitleSize);
							RectColor=new SolidBrush(Color.FromArgb(LegAlpha,
								((LineSeries)YSeries[i]).Color.R,
								((LineSeries)YSeries[i]).Color.G,
								((LineSeries)YSeries[i]).Color.B));

							g.FillRectangle(BrushCol2, RectangleLeftJob.Left, RectangleLeftJob.Top, RectangleLeftJob.Width, RectangleLeftJob.Height + 1);
							g.FillRectangle(BrushCol2, RectangleCenterJob.Left - 1, RectangleCenterJob.Top, RectangleCenterJob.Width + 2, RectangleCenterJob.Height + 1);
							g.FillRectangle(BrushCol2, RectangleRightJob.Left, RectangleRightJob.Top, RectangleRightJob.Width, RectangleRightJob.Height + 1);
							g.DrawLine(new Pen(BrushCol1),RectangleLeftJob.Left,RectangleLeftJob.Top,RectangleLeftJob.Left,RectangleLeftJob.Bottom);
							g.DrawLine(new Pen(BrushCol1), RectangleRightJob.Right, RectangleRightJob.Top, RectangleRightJob.Right, RectangleRightJob.Bottom);
							RectSizeX=RectangleLeftJob.Left+RectangleLeftJob.Width/2;
							RectSizeY=RectangleLeftJob.Top+RectangleLeftJob.Height/2;
							Pen MyPen=new Pen(RectColor,1.65f);
							g.DrawLine(MyPen,RectSizeX-4.5f,RectSizeY,RectSizeX+4.5f,RectSizeY);
							LineSeries ls=(LineSeries)YSeries[i];
							if(ls.DrawPoints)
							{
								PointF[] p=new PointF[3];
								PointF[] p4=new PointF[4];
								float delta=0;
								switch(ls.Tick)
								{
									case TickMark.Dot:
										g.FillEllipse(RectColor,RectSizeX-2.5f,RectSizeY-2.5f,5,5);
										break;
									case TickMark.Plus:
										g.DrawLine(MyPen,RectSizeX,RectSizeY-3,RectSizeX,RectSizeY+3);
										g.DrawLine(MyPen,RectSizeX-3,RectSizeY,RectSizeX+3,RectSizeY);
										break;
									case TickMark.Cross:
										g.DrawLine(MyPen,RectSizeX-3,RectSizeY-3,RectSizeX+3,RectSizeY+3);
										g.DrawLine(MyPen,RectSizeX+3,RectSizeY-3,RectSizeX-3,RectSizeY+3);
										break;
									case TickMark.Triangle:
										delta=3.5f;
										PointF up=new PointF(RectSizeX,RectSizeY-delta);
										PointF leftdown=new PointF(RectSizeX-delta,RectSizeY+delta);
										PointF rightdown=new PointF(RectSizeX+delta,RectSizeY+delta);
										p[0]=up;
										p[1]=leftdown;
										p[2]=rightdown;
										g.FillPolygon(RectColor,p,FillMode.Winding);
										break;
									case TickMark.Square:
										g.FillRectangle(RectColor,RectSizeX-2.25f,RectSizeY-2.25f,4.5f,4.5f);
										break;
									case TickMark.Caret:
										g.DrawLine(MyPen,RectSizeX-3,RectSizeY-3,RectSizeX,RectSizeY);
										g.DrawLine(MyPen,RectSizeX,RectSizeY,RectSizeX+3,RectSizeY-3);
										break;
									case TickMark.Bowtie:
										delta=4;
										PointF up2=new PointF(RectSizeX,RectSizeY-delta);
										PointF left2=new PointF(RectSizeX-delta,RectSizeY);
										PointF right2=new PointF(RectSizeX+delta,RectSizeY);
										PointF down2=new PointF(RectSizeX,RectSizeY+delta);
										p4[0]=up2;
										p4[1]=left2;
										p4[2]=right2;
										p4[3]=down2;
										g.FillPolygon(RectColor,p4,FillMode.Winding);
										break;
									case TickMark.Diamond:
										delta=4;
										up2=new PointF(RectSizeX,RectSizeY-delta);
										left2=new PointF(RectSizeX-delta,RectSizeY);
										right2=new PointF(RectSizeX+delta,RectSizeY);
										down2=new PointF(RectSizeX,RectSizeY+delta);
										p4[0]=up2;
										p4[1]=left2;
										p4[2]=down2;
										p4[3]=right2;
										g.FillPolygon(RectColor,p4,FillMode.Winding);
										break;
									default:
										g.FillEllipse(RectColor,RectSizeX-2.5f,RectSizeY-2.5f,5,5);
										break;
								}
							}
							g.DrawString(((LineSeries)YSeries[i]).Name,TextFont,BrushCol1,RectangleCenterJob,TextFormatSubCent);
						}
					RectangleBottom=new RectangleF(LegendRF.Left,LegendRF.Top+(NumSeries+1)*TitleSize,12,TitleSize);
					RectangleRight=new RectangleF(LegendRF.Right-12,RectangleBottom.Top,12,TitleSize);
					RectangleCenter=new RectangleF(LegendRF.Left+12,LegendRF.Top+(NumSeries+1)*TitleSize,LegendRF.Width-24,TitleSize);
					g.FillPie(BrushCol2,RectangleBottom.Left+0.1f,RectangleBottom.Top-11.9f,23.8f,23.8f,90,90);
					g.FillRectangle(BrushCol2,RectangleCenter.Left-1,RectangleCenter.Top,RectangleCenter.Width+2,RectangleCenter.Height);
					g.FillPie(BrushCol2,RectangleRight.Left-11.9f,RectangleBottom.Top-11.9f,23.8f,23.8f,0,90);
					g.DrawArc(new Pen(BrushCol1),RectangleBottom.Left,RectangleBottom.Top-12,24,24,90,90);
					g.DrawArc(new Pen(BrushCol1),RectangleRight.Left-12,RectangleRight.Top-12,24,24,0,90);
					g.DrawLine(new Pen(BrushCol1),RectangleBottom.Right,RectangleBottom.Bottom,RectangleRight.Left,RectangleRight.Bottom);
					break;
				// Right side of the plot, centred vertically the same way as West.
				case LegendPosition.East://-----------------------------
					LegendSizeX=LegSizeX;
					LegendSizeY=12*(YSeries.Count+1);
					// Example: GraphExtent.X 450 and width 100 put the left edge at 345.
					RectSizeX=GraphExtent.X-5-LegendSizeX;
					RectSizeY=GraphExtent.Y+(GraphOrigin.Y-GraphExtent.Y)/2-LegendSizeY/2;
					LegendRF=new RectangleF(RectSizeX,RectSizeY,LegendSizeX,LegendSizeY);
					NumSeries=YSeries.Count;
					LabelSize=10;
					TitleSize=12;
					if(12*(NumSeries+2)>LegendRF.Height)
						LegendRF.Height=12*(NumSeries+2);
					// As in West, only the bottom of the centred box is checked against the plot.
					if(LegendRF.Bottom>GraphOrigin.Y)//Don't draw legend outside graph.
						return;
					if(LegendRF.Width<24)//Don't draw legend without area.
						return;
					if((LegendRF.Width+5)>(GraphExtent.X-GraphOrigin.X))//Don't draw legend outside graph.
						return;

					TextFont = new Font(FontFamily.GenericSansSerif.Name,LabelSize,FontStyle.Regular,GraphicsUnit.Pixel);
					TitleFont = new Font(FontFamily.GenericSansSerif.Name,LabelSize-0.75f,FontStyle.Bold,GraphicsUnit.Pixel);
					
					RectangleLeft=new RectangleF(LegendRF.Left,LegendRF.Top,12,TitleSize);
					RectangleCenter=new RectangleF(LegendRF.Left+12,LegendRF.Top,LegendRF.Width-24,TitleSize);
					RectangleRight=new RectangleF(LegendRF.Right-12,LegendRF.Top,12,TitleSize);
					if(LegColor.R>20 && LegColor.G>20 && LegColor.B>20)
					{
						g.FillPie(new SolidBrush(Color.FromArgb(LegAlpha,LegColor.R-20,LegColor.G-20,LegColor.B-20)),
							RectangleLeft.Left+0.1f,RectangleLeft.Top+0.1f,23.8f,23.8f,180,90);
						g.FillRectangle(new SolidBrush(Color.FromArgb(LegAlpha,LegColor.R-20,LegColor.G-20,LegColor.B-20)),
							RectangleCenter.Left-1,RectangleCenter.Top,RectangleCenter.Width+2,RectangleCenter.Height+1);
						g.FillPie(new SolidBrush(Color.FromArgb(LegAlpha,LegColor.R-20,LegColor.G-20,LegColor.B-20)),
							RectangleRight.Left-11.9f,RectangleRight.Top+0.1f,23.8f,23.8f,270,90);
					}
					else
					{
						g.FillPie(BrushCol2,RectangleLeft.Left+0.1f,RectangleLeft.Top+0.1f,23.8f,23.8f,180,90);
						g.FillRectangle(BrushCol2,RectangleCenter.Left-1,RectangleCenter.Top,RectangleCenter.Width+2,RectangleCenter.Height+1);
						g.FillPie(BrushCol2,RectangleRight.Left-11.9f,RectangleRight.Top+0.1f,23.8f,23.8f,270,90);
					}

					g.DrawString("Legend",TitleFont,BrushCol1,RectangleCenter,TextFormatLI);
					g.DrawArc(new Pen(BrushCol1),RectangleLeft.Left,RectangleLeft.Top,24,24,180,90);
					g.DrawLine(new Pen(BrushCol1),RectangleCenter.Location,RectangleRight.Location);
						g.DrawLine(new Pen(BrushCol1), LegendRF.Left, RectangleCenter.Bottom, LegendRF.Right, RectangleCenter.Bottom);
					g.DrawArc(new Pen(BrushCol1),RectangleRight.Left-12,RectangleRight.Top,24,24,270,90);
					// Each series gets its row in YSeries order, matching the order of AddSeries
					// calls.
					for(int i=0;i<NumSeries;i++)
					{
						RectangleLeftJob=new RectangleF(LegendRF.Left,LegendRF.Top+(i+1)*TitleSize,12,TitleSize);
						RectangleRightJob=new RectangleF(LegendRF.Right-12,RectangleLeftJob.Top,12,TitleSize);
						RectangleCenterJob=new RectangleF(LegendRF.Left+12,LegendRF.Top+(i+1)*TitleSize,LegendRF.Width-24,TitleSize);
						RectColor=new SolidBrush(Color.FromArgb(LegAlpha,
							((LineSeries)YSeries[i]).Color.R,
							((LineSeries)YSeries[i]).Color.G,
							((LineSeries)YSeries[i]).Color.B));

						g.FillRectangle(BrushCol2, RectangleLeftJob.Left, RectangleLeftJob.Top, RectangleLeftJob.Width, RectangleLeftJob.Height + 1);
						g.FillRectangle(BrushCol2, RectangleCenterJob.Left - 1, RectangleCenterJob.Top, RectangleCenterJob.Width + 2, RectangleCenterJob.Height + 1);
						g.FillRectangle(BrushCol2, RectangleRightJob.Left, RectangleRightJob.Top, RectangleRightJob.Width, RectangleRightJob.Height + 1);
						g.DrawLine(new Pen(BrushCol1),RectangleLeftJob.Left,RectangleLeftJob.Top,RectangleLeftJob.Left,RectangleLeftJob.Bottom);
						g.DrawLine(new Pen(BrushCol1), RectangleRightJob.Right, RectangleRightJob.Top, RectangleRightJob.Right, RectangleRightJob.Bottom);
						RectSizeX=RectangleLeftJob.Left+RectangleLeftJob.Width/2;
						RectSizeY=RectangleLeftJob.Top+RectangleLeftJob.Height/2;
						Pen MyPen=new Pen(RectColor,1.65f);
						g.DrawLine(MyPen,RectSizeX-4.5f,RectSizeY,RectSizeX+4.5f,RectSizeY);
						LineSeries ls=(LineSeries)YSeries[i];
						if(ls.DrawPoints)
						{
							PointF[] p=new PointF[3];
							PointF[] p4=new PointF[4];
							float delta=0;
							switch(ls.Tick)
							{
								case TickMark.Dot:
									g.FillEllipse(RectColor,RectSizeX-2.5f,RectSizeY-2.5f,5,5);
									break;
								case TickMark.Plus:
									g.DrawLine(MyPen,RectSizeX,RectSizeY-3,RectSizeX,RectSizeY+3);
									g.DrawLine(MyPen,RectSizeX-3,RectSizeY,RectSizeX+3,RectSizeY);
									break;
								case TickMark.Cross:
									g.DrawLine(MyPen,RectSizeX-3,RectSizeY-3,RectSizeX+3,RectSizeY+3);
									g.DrawLine(MyPen,RectSizeX+3,RectSizeY-3,RectSizeX-3,RectSizeY+3);
									break;
								case TickMark.Triangle:
									delta=3.5f;
									PointF up=new PointF(RectSizeX,RectSizeY-delta);
									PointF leftdown=new PointF(RectSizeX-delta,RectSizeY+delta);
									PointF rightdown=new PointF(RectSizeX+delta,RectSizeY+delta);
									p[0]=up;
									p[1]=leftdown;
									p[2]=rightdown;
									g.FillPolygon(RectColor,p,FillMode.Winding);
									break;
								case TickMark.Square:
									g.FillRectangle(RectColor,RectSizeX-2.25f,RectSizeY-2.25f,4.5f,4.5f);
									break;
								case TickMark.Caret:
									g.DrawLine(MyPen,RectSizeX-3,RectSizeY-3,RectSizeX,RectSizeY);
									g.DrawLine(MyPen,RectSizeX,RectSizeY,RectSizeX+3,RectSizeY-3);
									break;
								case TickMark.Bowtie:
									delta=4;
									PointF up2=new PointF(RectSizeX,RectSizeY-delta);
									PointF left2=new PointF(RectSizeX-delta,RectSizeY);
									PointF right2=new PointF(RectSizeX+delta,RectSizeY);
									PointF down2=new PointF(RectSizeX,RectSizeY+delta);
									p4[0]=up2;
									p4[1]=left2;
									p4[2]=right2;
									p4[3]=down2;
									g.FillPolygon(RectColor,p4,FillMode.Winding);
									break;
								case TickMark.Diamond:
									delta=4;
									up2=new PointF(RectSizeX,RectSizeY-delta);
									left2=new PointF(RectSizeX-delta,RectSizeY);
									right2=new PointF(RectSizeX+delta,RectSizeY);
									down2=new PointF(RectSizeX,RectSizeY+delta);
									p4[0]=up2;
									p4[1]=left2;
									p4[2]=down2;
									p4[3]=right2;
									g.FillPolygon(RectColor,p4,FillMode.Winding);
									break;
								default:
									g.FillEllipse(RectColor,RectSizeX-2.5f,RectSizeY-2.5f,5,5);
									break;
							}
						}
						g.DrawString(((LineSeries)YSeries[i]).Name,TextFont,BrushCol1,RectangleCenterJob,TextFormatSubCent);
					}
					RectangleBottom=new RectangleF(LegendRF.Left,LegendRF.Top+(NumSeries+1)*TitleSize,12,TitleSize);
					RectangleRight=new RectangleF(LegendRF.Right-12,RectangleBottom.Top,12,TitleSize);
					RectangleCenter=new RectangleF(LegendRF.Left+12,LegendRF.Top+(NumSeries+1)*TitleSize,LegendRF.Width-24,TitleSize);
					g.FillPie(BrushCol2,RectangleBottom.Left+0.1f,RectangleBottom.Top-11.9f,23.8f,23.8f,90,90);
					g.FillRectangle(BrushCol2,RectangleCenter.Left-1,RectangleCenter.Top,RectangleCenter.Width+2,RectangleCenter.Height);
					g.FillPie(BrushCol2,RectangleRight.Left-11.9f,RectangleBottom.Top-11.9f,23.8f,23.8f,0,90);
					g.DrawArc(new Pen(BrushCol1),RectangleBottom.Left,RectangleBottom.Top-12,24,24,90,90);
					g.DrawArc(new Pen(BrushCol1),RectangleRight.Left-12,RectangleRight.Top-12,24,24,0,90);
					g.DrawLine(new Pen(BrushCol1),RectangleBottom.Right,RectangleBottom.Bottom,RectangleRight.Left,RectangleRight.Bottom);
					break;
				// Bottom-left; the box is placed up from the plot bottom instead of down from its
				// top.
				case LegendPosition.SW://-----------------------------
					LegendSizeX=LegSizeX;
					LegendSizeY=12*(YSeries.Count+1);
					RectSizeX=GraphOrigin.X+5;
					// The top comes from the unraised height, GraphOrigin.Y − 12(n+1) − 17.5, so
					// after raising, the bottom always sits at GraphOrigin.Y − 5.5. Example:
					// GraphOrigin.Y 400 with 3 series gives top 334.5 and bottom 394.5.
					RectSizeY=GraphOrigin.Y-LegendSizeY-17.5f;
					LegendRF=new RectangleF(RectSizeX,RectSizeY,LegendSizeX,LegendSizeY);
					NumSeries=YSeries.Count;
					LabelSize=10;
					TitleSize=12;
					if(12*(NumSeries+2)>LegendRF.Height)
						LegendRF.Height=12*(NumSeries+2);
					// Since the box grows upward, it is tested against the plot top instead of the
					// bottom.
					if(LegendRF.Top<GraphExtent.Y)//Don't draw legend outside graph.
						return;
					if(LegendRF.Width<24)//Don't draw legend without area.
						return;
					// Same 5-pixel margin rule as the other corner positions.
					if((LegendRF.Width+5)>(GraphExtent.X-GraphOrigin.X))//Don't draw legend outside graph.
						return;

					TextFont = new Font(FontFamily.GenericSansSerif.Name,LabelSize,FontStyle.Regular,GraphicsUnit.Pixel);
					TitleFont = new Font(FontFamily.GenericSansSerif.Name,LabelSize-0.75f,FontStyle.Bold,GraphicsUnit.Pixel);
					
					RectangleLeft=new RectangleF(LegendRF.Left,LegendRF.Top,12,TitleSize);
					RectangleCenter=new RectangleF(LegendRF.Left+12,LegendRF.Top,LegendRF.Width-24,TitleSize);
					RectangleRight=new RectangleF(LegendRF.Right-12,LegendRF.Top,12,TitleSize);
					if(LegColor.R>20 && LegColor.G>20 && LegColor.B>20)
					{
						g.FillPie(new SolidBrush(Color.FromArgb(LegAlpha,LegColor.R-20,LegColor.G-20,LegColor.B-20)),
							RectangleLeft.Left+0.1f,RectangleLeft.Top+0.1f,23.8f,23.8f,180,90);
						g.FillRectangle(new SolidBrush(Color.FromArgb(LegAlpha,LegColor.R-20,LegColor.G-20,LegColor.B-20)),
							RectangleCenter.Left-1,RectangleCenter.Top,RectangleCenter.Width+2,RectangleCenter.Height+1);
						g.FillPie(new SolidBrush(Color.FromArgb(LegAlpha,LegColor.R-20,LegColor.G-20,LegColor.B-20)),
							RectangleRight.Left-11.9f,RectangleRight.Top+0.1f,23.8f,23.8f,270,90);
					}
					else
					{
						g.FillPie(BrushCol2,RectangleLeft.Left+0.1f,RectangleLeft.Top+0.1f,23.8f,23.8f,180,90);
						g.FillRectangle(BrushCol2,RectangleCenter.Left-1,RectangleCenter.Top,RectangleCenter.Width+2,RectangleCenter.Height+1);
						g.FillPie(BrushCol2,RectangleRight.Left-11.9f,RectangleRight.Top+0.1f,23.8f,23.8f,270,90);
					}

					g.DrawString("Legend",TitleFont,BrushCol1,RectangleCenter,TextFormatLI);
					g.DrawArc(new Pen(BrushCol1),RectangleLeft.Left,RectangleLeft.Top,24,24,180,90);
					g.DrawLine(new Pen(BrushCol1),RectangleCenter.Location,RectangleRight.Location);
						g.DrawLine(new Pen(BrushCol1), LegendRF.Left, RectangleCenter.Bottom, LegendRF.Right, RectangleCenter.Bottom);
					g.DrawArc(new Pen(BrushCol1),RectangleRight.Left-12,RectangleRight.Top,24,24,270,90);
						// The rows fill the space between header and closing row exactly, since
						// the height was raised to 12(n+2).
						for(int i=0;i<NumSeries;i++)
						{
							RectangleLeftJob=new RectangleF(LegendRF.Left,LegendRF.Top+(i+1)*TitleSize,12,TitleSize);
							RectangleRightJob=new RectangleF(LegendRF.Right-12,RectangleLeftJob.Top,12,TitleSize);
							RectangleCenterJob=new RectangleF(LegendRF.Left+12,LegendRF.Top+(i+1)*TitleSize,LegendRF.Width-24,TitleSize);
							RectColor=new SolidBrush(Color.FromArgb(LegAlpha,
								((LineSeries)YSeries[i]).Color.R,
								((LineSeries)YSeries[i]).Color.G,
								((LineSeries)YSeries[i]).Color.B));

							g.FillRectangle(BrushCol2, RectangleLeftJob.Left, RectangleLeftJob.Top, RectangleLeftJob.Width, RectangleLeftJob.Height + 1);
							g.FillRectangle(BrushCol2, RectangleCenterJob.Left - 1, RectangleCenterJob.Top, RectangleCenterJob.Width + 2, RectangleCenterJob.Height + 1);
							g.FillRectangle(BrushCol2, RectangleRightJob.Left, RectangleRightJob.Top, RectangleRightJob.Width, RectangleRightJob.Height + 1);
							g.DrawLine(new Pen(BrushCol1),RectangleLeftJob.Left,RectangleLeftJob.Top,RectangleLeftJob.Left,RectangleLeftJob.Bottom);
							g.DrawLine(new Pen(BrushCol1), RectangleRightJob.Right, RectangleRightJob.Top, RectangleRightJob.Right, RectangleRightJob.Bottom);
							RectSizeX=RectangleLeftJob.Left+RectangleLeftJob.Width/2;
							RectSizeY=RectangleLeftJob.Top+RectangleLeftJob.Height/2;
							Pen MyPen=new Pen(RectColor,1.65f);
							g.DrawLine(MyPen,RectSizeX-4.5f,RectSizeY,RectSizeX+4.5f,RectSizeY);
							LineSeries ls=(LineSeries)YSeries[i];
							if(ls.DrawPoints)
							{
								PointF[] p=new PointF[3];
								PointF[] p4=new PointF[4];
								float delta=0;
								switch(ls.Tick)
								{
									case TickMark.Dot:
										g.FillEllipse(RectColor,RectSizeX-2.5f,RectSizeY-2.5f,5,5);
										break;
									case TickMark.Plus:
										g.DrawLine(MyPen,RectSizeX,RectSizeY-3,RectSizeX,RectSizeY+3);
										g.DrawLine(MyPen,RectSizeX-3,RectSizeY,RectSizeX+3,RectSizeY);
										break;
									case TickMark.Cross:
										g.DrawLine(MyPen,RectSizeX-3,RectSizeY-3,RectSizeX+3,RectSizeY+3);
										g.DrawLine(MyPen,RectSizeX+3,RectSizeY-3,RectSizeX-3,RectSizeY+3);
										break;
									case TickMark.Triangle:
										delta=3.5f;
										PointF up=new PointF(RectSizeX,RectSizeY-delta);
										PointF leftdown=new PointF(RectSizeX-delta,RectSizeY+delta);
										PointF rightdown=new PointF(RectSizeX+delta,RectSizeY+delta);
										p[0]=up;
										p[1]=leftdown;
										p[2]=rightdown;
										g.FillPolygon(RectColor,p,FillMode.Winding);
										break;
									case TickMark.Square:
										g.FillRectangle(RectColor,RectSizeX-2.25f,RectSizeY-2.25f,4.5f,4.5f);
										break;
									case TickMark.Caret:
										g.DrawLine(MyPen,RectSizeX-3,RectSizeY-3,RectSizeX,RectSizeY);
										g.DrawLine(MyPen,RectSizeX,RectSizeY,RectSizeX+3,RectSizeY-3);
										break;
									case TickMark.Bowtie:
										delta=4;
										PointF up2=new PointF(RectSizeX,RectSizeY-delta);
										PointF left2=new PointF(RectSizeX-delta,RectSizeY);
										PointF right2=new PointF(RectSizeX+delta,RectSizeY);
										PointF down2=new PointF(RectSizeX,RectSizeY+delta);
										p4[0]=up2;
										p4[1]=left2;
										p4[2]=right2;
										p4[3]=down2;
										g.FillPolygon(RectColor,p4,FillMode.Winding);
										break;
									case TickMark.Diamond:
										delta=4;
										up2=new PointF(RectSizeX,RectSizeY-delta);
										left2=new PointF(RectSizeX-delta,RectSizeY);
										right2=new PointF(RectSizeX+delta,RectSizeY);
										down2=new PointF(RectSizeX,RectSizeY+delta);
										p4[0]=up2;
										p4[1]=left2;
										p4[2]=down2;
										p4[3]=right2;
										g.FillPolygon(RectColor,p4,FillMode.Winding);
										break;
									default:
										g.FillEllipse(RectColor,RectSizeX-2.5f,RectSizeY-2.5f,5,5);
										break;
								}
							}
							g.DrawString(((LineSeries)YSeries[i]).Name,TextFont,BrushCol1,RectangleCenterJob,TextFormatSubCent);
						}
					RectangleBottom=new RectangleF(LegendRF.Left,LegendRF.Top+(NumSeries+1)*TitleSize,12,TitleSize);
					RectangleRight=new RectangleF(LegendRF.Right-12,RectangleBottom.Top,12,TitleSize);
					RectangleCenter=new RectangleF(LegendRF.Left+12,LegendRF.Top+(NumSeries+1)*TitleSize,LegendRF.Width-24,TitleSize);
					g.FillPie(BrushCol2,RectangleBottom.Left+0.1f,RectangleBottom.Top-11.9f,23.8f,23.8f,90,90);
					g.FillRectangle(BrushCol2,RectangleCenter.Left-1,RectangleCenter.Top,RectangleCenter.Width+2,RectangleCenter.Height);
					g.FillPie(BrushCol2,RectangleRight.Left-11.9f,RectangleBottom.Top-11.9f,23.8f,23.8f,0,90);
					g.DrawArc(new Pen(BrushCol1),RectangleBottom.Left,RectangleBottom.Top-12,24,24,90,90);
					g.DrawArc(new Pen(BrushCol1),RectangleRight.Left-12,RectangleRight.Top-12,24,24,0,90);
					g.DrawLine(new Pen(BrushCol1),RectangleBottom.Right,RectangleBottom.Bottom,RectangleRight.Left,RectangleRight.Bottom);
					break;
				// Bottom-right: East's horizontal placement combined with SW's vertical one.
				case LegendPosition.SE://-----------------------------
					LegendSizeX=LegSizeX;
					LegendSizeY=12*(YSeries.Count+1);
					// Example: GraphExtent.X 450 and width 100 put the left edge at 345, 5 pixels
					// in from the right.
					RectSizeX=GraphExtent.X-5-LegendSizeX;
					// Same upward placement as SW, leaving the bottom at GraphOrigin.Y − 5.5.
					RectSizeY=GraphOrigin.Y-LegendSizeY-17.5f;
					LegendRF=new RectangleF(RectSizeX,RectSizeY,LegendSizeX,LegendSizeY);
					NumSeries=YSeries.Count;
					LabelSize=10;
					TitleSize=12;
					if(12*(NumSeries+2)>LegendRF.Height)
						LegendRF.Height=12*(NumSeries+2);
					// Tested against the plot top, as in SW.
					if(LegendRF.Top<GraphExtent.Y)//Don't draw legend outside graph.
						return;
					if(LegendRF.Width<24)//Don't draw legend without area.
						return;
					if((LegendRF.Width+5)>(GraphExtent.X-GraphOrigin.X))//Don't draw legend outside graph.
						return;

					TextFont = new Font(FontFamily.GenericSansSerif.Name,LabelSize,FontStyle.Regular,GraphicsUnit.Pixel);
					TitleFont = new Font(FontFamily.GenericSansSerif.Name,LabelSize-0.75f,FontStyle.Bold,GraphicsUnit.Pixel);
					
					RectangleLeft=new RectangleF(LegendRF.Left,LegendRF.Top,12,TitleSize);
					RectangleCenter=new RectangleF(LegendRF.Left+12,LegendRF.Top,LegendRF.Width-24,TitleSize);
					RectangleRight=new RectangleF(LegendRF.Right-12,LegendRF.Top,12,TitleSize);
					if(LegColor.R>20 && LegColor.G>20 && LegColor.B>20)
					{
						g.FillPie(new SolidBrush(Color.FromArgb(LegAlpha,LegColor.R-20,LegColor.G-20,LegColor.B-20)),
							RectangleLeft.Left+0.1f,RectangleLeft.Top+0.1f,23.8f,23.8f,180,90);
						g.FillRectangle(new SolidBrush(Color.FromArgb(LegAlpha,LegColor.R-20,LegColor.G-20,LegColor.B-20)),
							RectangleCenter.Left-1,RectangleCenter.Top,RectangleCenter.Width+2,RectangleCenter.Height+1);
						g.FillPie(new SolidBrush(Color.FromArgb(LegAlpha,LegColor.R-20,LegColor.G-20,LegColor.B-20)),
							RectangleRight.Left-11.9f,RectangleRight.Top+0.1f,23.8f,23.8f,270,90);
					}
					else
					{
						g.FillPie(BrushCol2,RectangleLeft.Left+0.1f,RectangleLeft.Top+0.1f,23.8f,23.8f,180,90);
						g.FillRectangle(BrushCol2,RectangleCenter.Left-1,RectangleCenter.Top,RectangleCenter.Width+2,RectangleCenter.Height+1);
						g.FillPie(BrushCol2,RectangleRight.Left-11.9f,RectangleRight.Top+0.1f,23.8f,23.8f,270,90);
					}

					g.DrawString("Legend",TitleFont,BrushCol1,RectangleCenter,TextFormatLI);
					g.DrawArc(new Pen(BrushCol1),RectangleLeft.Left,RectangleLeft.Top,24,24,180,90);
					g.DrawLine(new Pen(BrushCol1),RectangleCenter.Location,RectangleRight.Location);
						g.DrawLine(new Pen(BrushCol1), LegendRF.Left, RectangleCenter.Bottom, LegendRF.Right, RectangleCenter.Bottom);
					g.DrawArc(new Pen(BrushCol1),RectangleRight.Left-12,RectangleRight.Top,24,24,270,90);
						// Row layout and marker shapes are the same as in the other branches.
						for(int i=0;i<NumSeries;i++)
						{
							RectangleLeftJob=new RectangleF(LegendRF.Left,LegendRF.Top+(i+1)*TitleSize,12,TitleSize);
							RectangleRightJob=new RectangleF(LegendRF.Right-12,RectangleLeftJob.Top,12,TitleSize);
							RectangleCenterJob=new RectangleF(LegendRF.Left+12,LegendRF.Top+(i+1)*TitleSize,LegendRF.Width-24,TitleSize);
							RectColor=new SolidBrush(Color.FromArgb(LegAlpha,
								((LineSeries)YSeries[i]).Color.R,
								((LineSeries)YSeries[i]).Color.G,
								((LineSeries)YSeries[i]).Color.B));

							g.FillRectangle(BrushCol2, RectangleLeftJob.Left, RectangleLeftJob.Top, RectangleLeftJob.Width, RectangleLeftJob.Height + 1);
							g.FillRectangle(BrushCol2, RectangleCenterJob.Left - 1, RectangleCenterJob.Top, RectangleCenterJob.Width + 2, RectangleCenterJob.Height + 1);
							g.FillRectangle(BrushCol2, RectangleRightJob.Left, RectangleRightJob.Top, RectangleRightJob.Width, RectangleRightJob.Height + 1);
							g.DrawLine(new Pen(BrushCol1),RectangleLeftJob.Left,RectangleLeftJob.Top,RectangleLeftJob.Left,RectangleLeftJob.Bottom);
							g.DrawLine(new Pen(BrushCol1), RectangleRightJob.Right, RectangleRightJob.Top, RectangleRightJob.Right, RectangleRightJob.Bottom);
							RectSizeX=RectangleLeftJob.Left+RectangleLeftJob.Width/2;
							RectSizeY=RectangleLeftJob.Top+RectangleLeftJob.Height/2;
							Pen MyPen=new Pen(RectColor,1.65f);
							g.DrawLine(MyPen,RectSizeX-4.5f,RectSizeY,RectSizeX+4.5f,RectSizeY);
							LineSeries ls=(LineSeries)YSeries[i];
							if(ls.DrawPoints)
							{
								PointF[] p=new PointF[3];
								PointF[] p4=new PointF[4];
								float delta=0;
								switch(ls.Tick)
								{
									case TickMark.Dot:
										g.FillEllipse(RectColor,RectSizeX-2.5f,RectSizeY-2.5f,5,5);
										break;
									case TickMark.Plus:
										g.DrawLine(MyPen,RectSizeX,RectSizeY-3,RectSizeX,RectSizeY+3);
										g.DrawLine(MyPen,RectSizeX-3,RectSizeY,RectSizeX+3,RectSizeY);
										break;
									case TickMark.Cross:
										g.DrawLine(MyPen,RectSizeX-3,RectSizeY-3,RectSizeX+3,RectSizeY+3);
										g.DrawLine(MyPen,RectSizeX+3,RectSizeY-3,RectSizeX-3,RectSizeY+3);
										break;
									case TickMark.Triangle:
										delta=3.5f;
										PointF up=new PointF(RectSizeX,RectSizeY-delta);
										PointF leftdown=new PointF(RectSizeX-delta,RectSizeY+delta);
										PointF rightdown=new PointF(RectSizeX+delta,RectSizeY+delta);
										p[0]=up;
										p[1]=leftdown;
										p[2]=rightdown;
										g.FillPolygon(RectColor,p,FillMode.Winding);
										break;
									case TickMark.Square:
										g.FillRectangle(RectColor,RectSizeX-2.25f,RectSizeY-2.25f,4.5f,4.5f);
										break;
									case TickMark.Caret:
										g.DrawLine(MyPen,RectSizeX-3,RectSizeY-3,RectSizeX,RectSizeY);
										g.DrawLine(MyPen,RectSizeX,RectSizeY,RectSizeX+3,RectSizeY-3);
										break;
									case TickMark.Bowtie:
										delta=4;
										PointF up2=new PointF(RectSizeX,RectSizeY-delta);
										PointF left2=new PointF(RectSizeX-delta,RectSizeY);
										PointF right2=new PointF(RectSizeX+delta,RectSizeY);
										PointF down2=new PointF(RectSizeX,RectSizeY+delta);
										p4[0]=up2;
										p4[1]=left2;
										p4[2]=right2;
										p4[3]=down2;
										g.FillPolygon(RectColor,p4,FillMode.Winding);
										break;
									case TickMark.Diamond:
										delta=4;
										up2=new PointF(RectSizeX,RectSizeY-delta);
										left2=new PointF(RectSizeX-delta,RectSizeY);
										right2=new PointF(RectSizeX+delta,RectSizeY);
										down2=new PointF(RectSizeX,RectSizeY+delta);
										p4[0]=up2;
										p4[1]=left2;
										p4[2]=down2;
										p4[3]=right2;
										g.FillPolygon(RectColor,p4,FillMode.Winding);
										break;
									default:
										g.FillEllipse(RectColor,RectSizeX-2.5f,RectSizeY-2.5f,5,5);
										break;
								}
							}
							g.DrawString(((LineSeries)YSeries[i]).Name,TextFont,BrushCol1,RectangleCenterJob,TextFormatSubCent);
						}
					RectangleBottom=new RectangleF(LegendRF.Left,LegendRF.Top+(NumSeries+1)*TitleSize,12,TitleSize);
					RectangleRight=new RectangleF(LegendRF.Right-12,RectangleBottom.Top,12,TitleSize);
					RectangleCenter=new RectangleF(LegendRF.Left+12,LegendRF.Top+(NumSeries+1)*TitleSize,LegendRF.Width-24,TitleSize);
					g.FillPie(BrushCol2,RectangleBottom.Left+0.1f,RectangleBottom.Top-11.9f,23.8f,23.8f,90,90);
					g.FillRectangle(BrushCol2,RectangleCenter.Left-1,RectangleCenter.Top,RectangleCenter.Width+2,RectangleCenter.Height);
					g.FillPie(BrushCol2,RectangleRight.Left-11.9f,RectangleBottom.Top-11.9f,23.8f,23.8f,0,90);
					g.DrawArc(new Pen(BrushCol1),RectangleBottom.Left,RectangleBottom.Top-12,24,24,90,90);
					g.DrawArc(new Pen(BrushCol1),RectangleRight.Left-12,RectangleRight.Top-12,24,24,0,90);
					g.DrawLine(new Pen(BrushCol1),RectangleBottom.Right,RectangleBottom.Bottom,RectangleRight.Left,RectangleRight.Bottom);
					break;
				// Centred horizontally along the bottom: North's x rule with SW's y rule.
				case LegendPosition.South://-----------------------------
					LegendSizeX=LegSizeX;
					LegendSizeY=12*(YSeries.Count+1);
					// Example: plot x from 50 to 450 and width 100 give a left edge of 200.
					RectSizeX=(GraphExtent.X-GraphOrigin.X-LegendSizeX)/2+GraphOrigin.X;
					RectSizeY=GraphOrigin.Y-LegendSizeY-17.5f;
					LegendRF=new RectangleF(RectSizeX,RectSizeY,LegendSizeX,LegendSizeY);
					NumSeries=YSeries.Count;
					LabelSize=10;
					TitleSize=12;
					if(12*(NumSeries+2)>LegendRF.Height)
						LegendRF.Height=12*(NumSeries+2);
					// Growing upward, the box is rejected when its top would rise above the plot.
					if(LegendRF.Top<GraphExtent.Y)//Don't draw legend outside graph.
						return;
					if(LegendRF.Width<24)//Don't draw legend without area.
						return;
					// Unlike North, this branch adds the 5-pixel margin to the width test.
					if((LegendRF.Width+5)>(GraphExtent.X-GraphOrigin.X))//Don't draw legend outside graph.
						return;

					TextFont = new Font(FontFamily.GenericSansSerif.Name,LabelSize,FontStyle.Regular,GraphicsUnit.Pixel);
					TitleFont = new Font(FontFamily.GenericSansSerif.Name,LabelSize-0.75f,FontStyle.Bold,GraphicsUnit.Pixel);
					
					RectangleLeft=new RectangleF(LegendRF.Left,LegendRF.Top,12,TitleSize);
					RectangleCenter=new RectangleF(LegendRF.Left+12,LegendRF.Top,LegendRF.Width-24,TitleSize);
					RectangleRight=new RectangleF(LegendRF.Right-12,LegendRF.Top,12,TitleSize);
					if(LegColor.R>20 && LegColor.G>20 && LegColor.B>20)
					{
						g.FillPie(new SolidBrush(Color.FromArgb(LegAlpha,LegColor.R-20,LegColor.G-20,LegColor.B-20)),
							RectangleLeft.Left+0.1f,RectangleLeft.Top+0.1f,23.8f,23.8f,180,90);
						g.FillRectangle(new SolidBrush(Color.FromArgb(LegAlpha,LegColor.R-20,LegColor.G-20,LegColor.B-20)),
							RectangleCenter.Left-1,RectangleCenter.Top,RectangleCenter.Width+2,RectangleCenter.Height+1);
						g.FillPie(new SolidBrush(Color.FromArgb(LegAlpha,LegColor.R-20,LegColor.G-20,LegColor.B-20)),
							RectangleRight.Left-11.9f,RectangleRight.Top+0.1f,23.8f,23.8f,270,90);
					}
					else
					{
						g.FillPie(BrushCol2,RectangleLeft.Left+0.1f,RectangleLeft.Top+0.1f,23.8f,23.8f,180,90);
						g.FillRectangle(BrushCol2,RectangleCenter.Left-1,RectangleCenter.Top,RectangleCenter.Width+2,RectangleCenter.Height+1);
						g.FillPie(BrushCol2,RectangleRight.Left-11.9f,RectangleRight.Top+0.1f,23.8f,23.8f,270,90);
					}

					g.DrawString("Legend",TitleFont,BrushCol1,RectangleCenter,TextFormatLI);
					g.DrawArc(new Pen(BrushCol1),RectangleLeft.Left,RectangleLeft.Top,24,24,180,90);
					g.DrawLine(new Pen(BrushCol1),RectangleCenter.Location,RectangleRight.Location);
						g.DrawLine(new Pen(BrushCol1), LegendRF.Left, RectangleCenter.Bottom, LegendRF.Right, RectangleCenter.Bottom);
					g.DrawArc(new Pen(BrushCol1),RectangleRight.Left-12,RectangleRight.Top,24,24,270,90);
						// Rows are drawn the same way as in the other positions, one per series.
						for(int i=0;i<NumSeries;i++)
						{
							RectangleLeftJob=new RectangleF(LegendRF.Left,LegendRF.Top+(i+1)*TitleSize,12,TitleSize);
							RectangleRightJob=new RectangleF(LegendRF.Right-12,RectangleLeftJob.Top,12,TitleSize);
							RectangleCenterJob=new RectangleF(LegendRF.Left+12,LegendRF.Top+(i+1)*TitleSize,LegendRF.Width-24,TitleSize);
							RectColor=new SolidBrush(Color.FromArgb(LegAlpha,
								((LineSeries)YSeries[i]).Color.R,
								((LineSeries)YSeries[i]).Color.G,
								((LineSeries)YSeries[i]).Color.B));

							g.FillRectangle(BrushCol2, RectangleLeftJob.Left, RectangleLeftJob.Top, RectangleLeftJob.Width, RectangleLeftJob.Height + 1);
							g.FillRectangle(BrushCol2, RectangleCenterJob.Left - 1, RectangleCenterJob.Top, RectangleCenterJob.Width + 2, RectangleCenterJob.Height + 1);
							g.FillRectangle(BrushCol2, RectangleRightJob.Left, RectangleRightJob.Top, RectangleRightJob.Width, RectangleRightJob.Height + 1);
							g.DrawLine(new Pen(BrushCol1),RectangleLeftJob.Left,RectangleLeftJob.Top,RectangleLeftJob.Left,RectangleLeftJob.Bottom);
							g.DrawLine(new Pen(BrushCol1), RectangleRightJob.Right, RectangleRightJob.Top, RectangleRightJob.Right, RectangleRightJob.Bottom);
							RectSizeX=RectangleLeftJob.Left+RectangleLeftJob.Width/2;
							RectSizeY=RectangleLeftJob.Top+RectangleLeftJob.Height/2;
							Pen MyPen=new Pen(RectColor,1.65f);
							g.DrawLine(MyPen,RectSizeX-4.5f,RectSizeY,RectSizeX+4.5f,RectSizeY);
							LineSeries ls=(LineSeries)YSeries[i];
							if(ls.DrawPoints)
							{
								PointF[] p=new PointF[3];
								PointF[] p4=new PointF[4];
								float delta=0;
								switch(ls.Tick)
								{
									case TickMark.Dot:
										g.FillEllipse(RectColor,RectSizeX-2.5f,RectSizeY-2.5f,5,5);
										break;
									case TickMark.Plus:
										g.DrawLine(MyPen,RectSizeX,RectSizeY-3,RectSizeX,RectSizeY+3);
										g.DrawLine(MyPen,RectSizeX-3,RectSizeY,RectSizeX+3,RectSizeY);
										break;
									case TickMark.Cross:
										g.DrawLine(MyPen,RectSizeX-3,RectSizeY-3,RectSizeX+3,RectSizeY+3);
										g.DrawLine(MyPen,RectSizeX+3,RectSizeY-3,RectSizeX-3,RectSizeY+3);
										break;
									case TickMark.Triangle:
										delta=3.5f;
										PointF up=new PointF(RectSizeX,RectSizeY-delta);
										PointF leftdown=new PointF(RectSizeX-delta,RectSizeY+delta);
										PointF rightdown=new PointF(RectSizeX+delta,RectSizeY+delta);
										p[0]=up;
										p[1]=leftdown;
										p[2]=rightdown;
										g.FillPolygon(RectColor,p,FillMode.Winding);
										break;
									case TickMark.Square:
										g.FillRectangle(RectColor,RectSizeX-2.25f,RectSizeY-2.25f,4.5f,4.5f);
										break;
									case TickMark.Caret:
										g.DrawLine(MyPen,RectSizeX-3,RectSizeY-3,RectSizeX,RectSizeY);
										g.DrawLine(MyPen,RectSizeX,RectSizeY,RectSizeX+3,RectSizeY-3);
										break;
									case TickMark.Bowtie:
										delta=4;
										PointF up2=new PointF(RectSizeX,RectSizeY-delta);
										PointF left2=new PointF(RectSizeX-delta,RectSizeY);
										PointF right2=new PointF(RectSizeX+delta,RectSizeY);
										PointF down2=new PointF(RectSizeX,RectSizeY+delta);
										p4[0]=up2;
										p4[1]=left2;
										p4[2]=right2;
										p4[3]=down2;
										g.FillPolygon(RectColor,p4,FillMode.Winding);
										break;
									case TickMark.Diamond:
										delta=4;
										up2=new PointF(RectSizeX,RectSizeY-delta);
										left2=new PointF(RectSizeX-delta,RectSizeY);
										right2=new PointF(RectSizeX+delta,RectSizeY);
										down2=new PointF(RectSizeX,RectSizeY+delta);
										p4[0]=up2;
										p4[1]=left2;
										p4[2]=down2;
										p4[3]=right2;
										g.FillPolygon(RectColor,p4,FillMode.Winding);
										break;
									default:
										g.FillEllipse(RectColor,RectSizeX-2.5f,RectSizeY-2.5f,5,5);
										break;
								}
							}
							g.DrawString(((LineSeries)YSeries[i]).Name,TextFont,BrushCol1,RectangleCenterJob,TextFormatSubCent);
						}
					// The closing row ends the box 5.5 pixels above GraphOrigin.Y, as in SW and
					// SE.
					RectangleBottom=new RectangleF(LegendRF.Left,LegendRF.Top+(NumSeries+1)*TitleSize,12,TitleSize);
					RectangleRight=new RectangleF(LegendRF.Right-12,RectangleBottom.Top,12,TitleSize);
					RectangleCenter=new RectangleF(LegendRF.Left+12,LegendRF.Top+(NumSeries+1)*TitleSize,LegendRF.Width-24,TitleSize);
					g.FillPie(BrushCol2,RectangleBottom.Left+0.1f,RectangleBottom.Top-11.9f,23.8f,23.8f,90,90);
					g.FillRectangle(BrushCol2,RectangleCenter.Left-1,RectangleCenter.Top,RectangleCenter.Width+2,RectangleCenter.Height);
					g.FillPie(BrushCol2,RectangleRight.Left-11.9f,RectangleBottom.Top-11.9f,23.8f,23.8f,0,90);
					g.DrawArc(new Pen(BrushCol1),RectangleBottom.Left,RectangleBottom.Top-12,24,24,90,90);
					g.DrawArc(new Pen(BrushCol1),RectangleRight.Left-12,RectangleRight.Top-12,24,24,0,90);
					g.DrawLine(new Pen(BrushCol1),RectangleBottom.Right,RectangleBottom.Bottom,RectangleRight.Left,RectangleRight.Bottom);
					break;
			}
			#endregion
		}
		#endregion
	}
}
