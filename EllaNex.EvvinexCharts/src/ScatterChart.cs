using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace EllaNex.EvvinexCharts
{ 
	/// <summary>
	/// A scatter plot control drawing one or more data series against a shared set of x-values.
	/// </summary>
	public class ScatterChart : System.Windows.Forms.UserControl 
	{
		/// <summary>
		/// Every public member of the control forwards to this one instance, so all chart state
		/// lives here and not in the control.
		/// </summary>
		TwoDScatterPlot scatter; //the workhorse for the ScatterChart

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
	
		/// <summary>
		/// Constructor for the Chart.  Sets up the paint and background style.
		/// </summary>
		public ScatterChart()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// This is created after InitializeComponent, which only wires up the event handlers,
			// so no handler can run before the instance exists.
			scatter = new TwoDScatterPlot();

			//this is necessary for a fluid, flickerless plot
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			// Double buffering together with AllPaintingInWmPaint makes the control paint into an
			// off-screen buffer in a single pass, so a redraw after every click does not flicker.
			// Dropping either flag brings the flicker back.
			SetStyle(ControlStyles.DoubleBuffer, true);
			// UserPaint means the control paints itself instead of leaving it to the operating
			// system, so the Paint handler below does all of the drawing.
			SetStyle(ControlStyles.UserPaint, true);

		}//public ScatterChart()



	
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the managed components are disposed, and only when disposing is true. The
			// TwoDScatterPlot instance is not disposed here.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}//protected override void Dispose( bool disposing )

		/// <summary>
		/// Sets up the X-Points for the chart.  This MUST be called before ANY AddSeries calls are made!!
		/// </summary>
		/// <param name="XPoints">Double Array of all x-values to be plotted.</param>
		public void SetXValues(double[] XPoints)
		{
			// This must come before any AddSeries call, as the XML comment above says. Each series
			// is plotted against these shared x-values.
			scatter.SetXValues(XPoints);
		}//public void SetXValues(double[] XPoints)

		/// <summary>
		/// Adds a series to the scatterplot.
		/// </summary>
		/// <param name="name">String name of the series.  If DrawLegend = true, this is the name that will appear in the legend.</param>
		/// <param name="color">Color the series should be drawn in.  NOTE: Do not use anything other than opaque colors.</param>
		/// <param name="thickness">Thickness in pixels of the data tick to be drawn.</param>
		/// <param name="tickMark">TickMark describing the shape of the tick to be drawn.</param>
		/// <param name="data">Array of type double containing the set of data to be drawn.</param>
		public void AddSeries(string name, Color color, float thickness, TickMark tickMark, double[] data)
		{
			// The color should be opaque, as the parameter note says. Whether the data array is
			// copied or kept as given is up to TwoDScatterPlot.AddSeries.
			scatter.AddSeries(name, color, thickness, tickMark, data);
		}//AddSeries(string name, Color color, float thickness, TickMark tickMark, double[] data)

		/// <summary>
		/// Removes a specific series from the ScatterChart.
		/// </summary>
		/// <param name="name">Name of the series to be removed.</param>
		/// <returns>bool whether the removal was successful.</returns>
		public bool RemoveSeries(string name)
		{
			// The result is passed straight back from TwoDScatterPlot, so a false return is
			// whatever that class reports for a name it cannot remove.
			return scatter.RemoveSeries(name);
		}//public bool RemoveSeries(string name)
	


	

		//---------------------------------------------------------------------------------
		//--------------Public Properties--------------------------------------------------
		//---------------------------------------------------------------------------------
		#region ScatterChart Properties

		[
			Category("ScatterChart Properties"),
			Description("Tells the ScatterChart whether to draw the legend or not.")
		]
		public bool DrawLegend
		{
			get{ return scatter.DrawLegend; }
			set{ scatter.DrawLegend = value; }
		}//DrawLegend


		[
			Category("ScatterChart Properties"),
			Description("Tells the Scatterchart where you want the Legend to be drawn. (Only if DrawLegend = true)")
		]
		public LegendPosition LegPosition
		{
			get{ return scatter.LegPosition;}
			set{ scatter.LegPosition = value;}
		}//public LegendPosition LegPosition


		/// <summary>
		/// Only the width is set here, because the legend height follows from the number of series.
		/// </summary>
		[
			Category("ScatterChart Properties"),
			Description("Size of the legend in pixels. (X-Direction only.  Y-Direction size is determined by the number of Series.)")
		]
		public float LegendSizeX
		{
			get{return scatter.LegendSizeX;}
			set{scatter.LegendSizeX = value;}
		}//LegendSizeX


		/// <summary>
		/// The value is a byte, so it is limited to 0 to 255 by its type; 0 draws the legend fully
		/// transparent and 255 fully opaque.
		/// </summary>
		[
			Category("ScatterChart Properties"), 
			Description("The Alpha component(0-255) of the ARGB Color used to draw the legend.  0=transparent.  255=opaque.")
		]
		public byte LegendAlpha
		{
			get{return scatter.LegendAlpha;}
			set{scatter.LegendAlpha = value;}
		}//LegendAlpha


		
		[
			Category("ScatterChart Properties"), 
			Description("Tells the ScatterChart that you intend to process mouse clicks on the Chart.  If you set this to true, " +
				 "the Chart will draw the coordinates of the data point closest to the point clicked.  Note that the MouseDown "+
				 "click finds the nearest data point, and the MouseUp click determines where the Label is drawn.")
		]
		public bool DrawClicks
		{
			get{return scatter.DrawClicks;}
			set{scatter.DrawClicks = value;}
		}//DrawClicks


		[
			Category("ScatterChart Properties"), 
			Description("Background Color for the Chart")
		]
		public Color BGColor
		{
			get{ return scatter.BGColor; }
			set{ scatter.BGColor = value; }
		}//BGColor

		[
			Category("ScatterChart Properties"), 
			Description("Background Color for the Legend")
		]
		public Color LegendBG
		{
			get{ return scatter.LegendBG; }
			set{ scatter.LegendBG = value; }
		}//LegendBG


		[
			Category("ScatterChart Properties"), 
			Description("Color Used to draw the Axes.")
		]
		public Color AxisColor
		{
			get{ return scatter.AxisColor; }
			set{ scatter.AxisColor = value; }
		}//AxisColor


		[
			Category("ScatterChart Properties"), 
			Description("Color Used to draw the Title.")
		]
		public Color TitleColor
		{
			get{ return scatter.TitleColor; }
			set{ scatter.TitleColor = value; }
		}//public Color TitleColor


		[
			Category("ScatterChart Properties"), 
			Description("Title Text for the ScatterChart.")
		]
		public string Title
		{
			get{ return scatter.Title; }
			set{ scatter.Title = value; }
		}//public string Title


		[
			Category("ScatterChart Properties"), 
			Description("SubTitle Text for the ScatterChart.")
		]
		public string SubTitle
		{
			get{ return scatter.SubTitle; }
			set{ scatter.SubTitle = value; }
		}//public string SubTitle


		[
			Category("ScatterChart Properties"), 
			Description("Color Used to draw the SubTitle.")
		]
		public Color SubTitleColor
		{
			get{ return scatter.SubTitleColor; }
			set{ scatter.SubTitleColor = value; }
		}//SubTitleColor


		[
			Category("ScatterChart Properties"), 
			Description("X-Axis Label Text for the ScatterChart.")
		]
		public string XLabel
		{
			get{ return scatter.XLabel; }
			set{ scatter.XLabel = value; }
		}//public string XLabel


		[
			Category("ScatterChart Properties"), 
			Description("Y-Axis Label Text for the ScatterChart.")
		]
		public string YLabel
		{
			get{ return scatter.YLabel; }
			set{ scatter.YLabel = value; }
		}//public string YLabel


		[
			Category("ScatterChart Properties"), 
			Description("Title Font for the ScatterChart.")
		]
		public Font TitleFont
		{
			get{ return scatter.TitleFont; }
			set{ scatter.TitleFont = value; }
		}//public Font TitleFont


		[
			Category("ScatterChart Properties"), 
			Description("StringFormat used for Title Text for the ScatterChart.")
		]
		public StringFormat TitleFormat
		{
			get{ return scatter.TitleFormat; }
			set{ scatter.TitleFormat = value; }
		}//public StringFormat TitleFormat



		[
			Category("ScatterChart Properties"), 
			Description("Indicates whether to draw a grid on the ScatterChart.")
		]
		public bool DrawGrid
		{
			get{ return scatter.DrawGrid; }
			set{ scatter.DrawGrid = value;} 
		}//public bool DrawGrid
		#endregion



		#region ScatterChart Events and Associated Methods

		/// <summary>
		/// The handlers are attached here only once, so each mouse or paint event reaches the chart
		/// a single time.
		/// </summary>
		private void InitializeComponent()
		{
			this.Name = "ScatterChart";
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ScatterChart_MouseUp);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.ScatterChart_Paint);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ScatterChart_MouseDown);

		}//private void InitializeComponent()


		/// <summary>
		/// Default Paint Method for the ScatterChart.  Gets called everytime the form() to which this control is attached gets Paint called on it.
		/// </summary>
		/// <param name="sender">Object sender</param>
		/// <param name="e">PaintEventArgs e</param>
		private void ScatterChart_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			scatter.Paint(e.Graphics);		
			// This forces a full garbage collection on every repaint, and repaints come from
			// resizes, overlapping windows and each click-label update. Moving or removing it only
			// changes memory timing, not what gets drawn.
			GC.Collect();
		}//private void ScatterChart_Paint(object sender, System.Windows.Forms.PaintEventArgs e)

		/// <summary>
		/// MouseDown is used to find the nearest data point to the location of the click.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ScatterChart_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Clicks are passed on only while DrawClicks is true. If DrawClicks is switched off
			// between a press and its release, the MouseUp below is ignored and no label is drawn.
			if(scatter.DrawClicks)
				scatter.MouseDown(e.X, e.Y);
			else{}
		}

		private void ScatterChart_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(scatter.DrawClicks)
			{
				// The nearest data point was already chosen on MouseDown. MouseUp only sets where
				// its label is placed, so a press and a release at different spots put the label
				// away from the point.
				scatter.MouseUp(e.X, e.Y);
				// The label only shows up after a repaint, so the control has to be invalidated
				// once the MouseUp position is recorded.
				Invalidate();
			}
			else{}
		}

		#endregion


		}//public class ScatterChart : System.Windows.Forms.UserControl 





	//*****************************************
	//-------------ScatterSeries--------------- a data series for the ScatterChart
	//*****************************************
	internal class ScatterSeries : BaseSeries 
	{
		private Color SeriesColor; //color to draw this series
		private ArrayList SeriesData; //raw input data
		/// <summary>
		/// This starts as an empty string and is replaced by the name given to the constructor.
		/// </summary>
		private string SeriesName = "";
		private float LineThickness = 1.0f;
		private TickMark tick = TickMark.Dot;

		//Constructor
		public ScatterSeries(string name, Color color, float thick, TickMark tickMark, ArrayList data)
		{
			SeriesName = name;
			SeriesColor = color;
			LineThickness = thick;
			// This stores the list that was passed in, not a copy, so later changes to that list
			// are also seen by this series.
			SeriesData = data;
			tick = tickMark;
		}//ScatterSeries(string name, Color color, float thick, TickMark tickMark, ArrayList data)

		public override string Name
		{
			get{return SeriesName;}
			set{SeriesName = value;}
		}//string Name

		public override Color Color
		{
			get{return SeriesColor;}
			set{SeriesColor = value;}
		}//Color Color
		
		public override float Thickness
		{
			get{return LineThickness;}
			set{LineThickness = value;}
		}//thickness of line to be drawn
		
		public override ArrayList Data
		{
			get{return SeriesData;}
			set{SeriesData = value;}
		}//data series

		public override TickMark Tick
		{
			get{return tick;}
			set{tick = value;}
		}//tick

	}//internal class ScatterSeries

}
