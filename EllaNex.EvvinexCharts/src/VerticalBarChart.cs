using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace EllaNex.EvvinexCharts
{
	/// <summary>
	/// This is a BarChart Control that plots series data in multiple series formatted as a bar graph.  It is designed to be completely customizable 
	///in terms of appearance, and should be able to plot most needed categorical bar chart graphics.
	/// </summary>
	public class VerticalBarChart : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// All data and styling live in this graph object, and every property below reads and
		/// writes it directly. The control itself keeps no copy of any setting.
		/// </summary>
		private VerticalBarGraph bar;

		/// <summary>
		/// This stays null because the designer code adds no components. Dispose checks for null
		/// before using it.
		/// </summary>
		private System.ComponentModel.Container components = null;

    /// <summary>
		/// Constructor for the BarChart Control.
		/// </summary>
		public VerticalBarChart()
		{
			// This hooks BarChart_Paint, which reads bar. Bar is assigned on the next line, before
			// the constructor returns, so it is set before any paint can run.
			InitializeComponent();
			bar = new VerticalBarGraph();
      
			// DoubleBuffer, UserPaint and AllPaintingInWmPaint are meant to be used together. With
			// all three, every repaint is drawn off-screen in a single WM_PAINT pass with no
			// separate background erase, so the chart does not flicker while it is being redrawn.
			SetStyle(ControlStyles.DoubleBuffer,true);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint,true);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released on the explicit dispose path. When called from
			// the finalizer, only the base class cleanup runs.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Sets the X values of the Chart's data plot.
		/// </summary>
    /// <param name="XPoints">X values of the data points</param>
		public void SetXValues(double[] XPoints)
		{
      // The array is handed to the graph as is. Any rules on its length or ordering compared with
      // the series data belong to the graph.
      bar.SetXValues(XPoints);
		}

    /// <summary>
    /// Adds a series of data to the Chart's data plot.
    /// </summary>
    /// <param name="name">String Name of the Series to be added</param>
    /// <param name="color">Color of the Series</param>
    /// <param name="data">Data Points of the series</param>
		public void AddSeries(string name, Color color, double[] data)
		{
      // The name is passed to the graph unchanged. The graph decides what happens on a duplicate
      // or null name, and RemoveSeries later looks series up by this same name.
      bar.AddSeries(name,color,data);
		}
		
    /// <summary>
    /// Removes the Series with the indicated name from the Chart.
    /// </summary>
    /// <param name="name">String name of the Series to be removed.</param>
    /// <returns>true if successful, false if not</returns>
    public bool RemoveSeries(string name)
		{
			// The result comes straight from the graph, so false covers whatever the graph treats
			// as not found.
			return bar.RemoveSeries(name);
		}

    /// <summary>
    /// User Defined Categories to use as the X-Axis Values
    /// </summary>
    [Category("BarChart Properties")]
    [Description("Set User Defined Category Labels for X (ie. Days of the week, etc.).")]
    public string[] X_Categories
    {
      // The getter returns what the graph holds, not a copy made here.
      get { return bar.XCategories; }

      // Setters here only forward the value to the graph. This method does not call Invalidate
      // itself, so a change shows once the control next repaints.
      set { bar.XCategories = value; }
    }

    /// <summary>
    /// Indicates whether BarChart should draw the legend.
    /// </summary>
    [Category("BarChart Properties")]
    [Description("Tells the BarChart whether to draw the legend or not.")]
    public bool DrawLegend
    {
      get { return bar.DrawLegend; }

      // Legend position, size and alpha below are forwarded the same way, whether or not the
      // legend is drawn.
      set { bar.DrawLegend = value; }
    }

    /// <summary>
    /// Location Indicator for the legend.  Used only if DrawLegend = true.
    /// </summary>
    [Category("BarChart Properties")]
    [Description("Tells the BarChart where you want the Legend to be drawn. (Only if DrawLegend = true)")]
    public LegendPosition LegPosition
    {
      get { return bar.LegPosition; }

      set { bar.LegPosition = value; }
    }

    /// <summary>
    /// X-Size of the legend in pixels.
    /// </summary>
    [Category("BarChart Properties")]
    [Description("Size of the legend in pixels. (X-Direction only.  Y-Direction size is determined by the number of Series.)")]
    public float LegendSizeX
    {
      get { return bar.LegendSizeX; }

      set { bar.LegendSizeX = value; }
    }

    /// <summary>
    /// Alpha Component in the ARGB Color Mask used to draw the legend.  0-255.
    /// </summary>
    [Category("BarChart Properties")]
    [Description("The Alpha component(0-255) of the ARGB Color used to draw the legend.  0=transparent.  255=opaque.")]
    public byte LegendAlpha
    {
      get { return bar.LegendAlpha; }

      // A byte keeps this within 0 to 255, so no range check is needed here.
      set { bar.LegendAlpha = value; }
    }

    /// <summary>
    /// Background color of the chart.
    /// </summary>
    [Category("BarChart Properties")]
    [Description("Background Color for the Chart")]
    public Color BGColor
    {
      get { return bar.BGColor; }

      set { bar.BGColor = value; }
    }

    /// <summary>
    /// Background color of the legend.
    /// </summary>
    [Category("BarChart Properties")]
    [Description("Background Color for the Legend")]
    public Color LegendBG
    {
      get { return bar.LegendBG; }

      set { bar.LegendBG = value; }
    }

    /// <summary>
    /// Color of the Axes.
    /// </summary>
    [Category("BarChart Properties")]
    [Description("Color Used to draw the Axes.")]
    public Color AxisColor
    {
      get { return bar.AxisColor; }

      set { bar.AxisColor = value; }
    }

    /// <summary>
    /// Color of the Title.
    /// </summary>
    [Category("BarChart Properties")]
    [Description("Color Used to draw the Title.")]
    public Color TitleColor
    {
      get{ return bar.TitleColor; }

      set { bar.TitleColor = value; }
    }

    /// <summary>
    /// Title for the BarChart
    /// </summary>
    [Category("BarChart Properties")]
    [Description("Title Text for the BarChart.")]
    public string Title
    {
      get { return bar.Title; }

      set { bar.Title = value; }
    }

    /// <summary>
    /// SubTitle for the BarChart
    /// </summary>
    [Category("BarChart Properties")]
    [Description("SubTitle Text for the BarChart.")]
    public string SubTitle
    {
      get { return bar.SubTitle; }

      set { bar.SubTitle = value; }
    }

    /// <summary>
    /// Color of the SubTitle.
    /// </summary>
    [Category("BarChart Properties")]
    [Description("Color Used to draw the SubTitle.")]
    public Color SubTitleColor
    {
      get { return bar.SubTitleColor; }

      set { bar.SubTitleColor = value; }
    }

    /// <summary>
    /// Label for the X-Axis.
    /// </summary>
    [Category("BarChart Properties")]
    [Description("X-Axis Label Text for the BarChart.")]
    public string XLabel
    {
      get { return bar.XLabel; }

      set { bar.XLabel = value; }
    }

    /// <summary>
    /// Label for the Y-Axis.
    /// </summary>
    [Category("BarChart Properties")]
    [Description("Y-Axis Label Text for the BarChart.")]
    public string YLabel
    {
      get { return bar.YLabel; }

      set{ bar.YLabel = value; }
    }


    /// <summary>
    /// Font used to draw the Title.
    /// </summary>
    [Category("BarChart Properties")]
    [Description("Title Font for the BarChart.")]
    public Font TitleFont
    {
      get{ return bar.TitleFont; }

      set { bar.TitleFont = value; }
    }

    /// <summary>
    /// StringFormat for the Title Text.
    /// </summary>
    [Category("BarChart Properties")]
    [Description("StringFormat used for Title Text for the BarChart.")]
    public StringFormat TitleFormat
    {
      get { return bar.TitleFormat; }

      // The StringFormat object is shared with the graph rather than copied here, so later changes
      // to the same instance can affect the title.
      set { bar.TitleFormat = value; }
    }

    /// <summary>
    /// Indicates whether to draw a grid on the BarChart or not.
    /// </summary>
    [Category("BarChart Properties")]
    [Description("Indicates whether to draw a grid on the BaerChart.")]
    public bool DrawGrid
    {
      get { return bar.DrawGrid; }

      set { bar.DrawGrid = value; }
    }

    /// <summary>
    /// InitializeComponent
    /// </summary>
		private void InitializeComponent()
		{
			// 
			// VerticalBarChart
			// 
			this.Name = "VerticalBarChart";
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.BarChart_Paint);

		}
    
    /// <summary>
    /// Event Handler for the Paint method.
    /// </summary>
    /// <param name="sender">Object sender.</param>
    /// <param name="e">PaintEventArgs e</param>
		private void BarChart_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// All drawing is delegated to the graph using the Graphics object for this paint. The
			// graph draws into the buffered surface, which is shown only after this handler
			// returns.
			bar.Paint(e.Graphics);
      GC.Collect();
		}
	}

  /// <summary>
  /// Location Indicator for the Legend when DrawLegend = true
  /// </summary>
  public enum LegendPosition{ North, NE, East, SE, South, SW, West, NW, RightTop = NE };

  /// <summary>
  /// Indicates the style of tickmark used to mark actual data points.
  /// </summary>
  public enum TickMark {Dot, Plus, Cross, Triangle, Square, Caret, Bowtie, Diamond, none };
}
