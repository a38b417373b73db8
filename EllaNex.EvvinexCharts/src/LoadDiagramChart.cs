using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;

namespace EllaNex.EvvinexCharts
{
	/// <summary>
	/// Same wrapper design as LineChart, but over LoadDiagramGraph, plus SetCogValues for the
	/// centre-of-gravity marker. The property categories and descriptions still say LineChart.
	/// </summary>
	public class LoadDiagramChart : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.Container components = null;
		private LoadDiagramGraph line;

		public LoadDiagramChart()
		{
			InitializeComponent();
			// Created after InitializeComponent has attached the handlers, so the handlers must
			// not run before the constructor ends.
			line = new LoadDiagramGraph();
			// Double buffering with all painting in the Paint handler stops flicker when the
			// diagram is redrawn.
			SetStyle( ControlStyles.DoubleBuffer, true );
			SetStyle( ControlStyles.UserPaint, true );
			SetStyle( ControlStyles.AllPaintingInWmPaint, true );
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Routine to call to set the X-Axis Values - the display will be shown starting at element 0, and will draw each element down the length of the axis.
		/// </summary>
		public void SetXValues( double[] XPoints )
		{
			// Forwarded unchanged, so how null or empty arrays are handled depends on
			// LoadDiagramGraph.
			line.SetXValues( XPoints );
		}
		/// <summary>
		/// The routine call to add series to the Chart.
		/// </summary>
		/// <param name="name">String containing the name of the Series.</param>
		/// <param name="color">Color to draw the Series in.</param>
		/// <param name="thickness">Thickness of the line - in Pixels.  Not implemented at this time.</param>
		/// <param name="drawPoints">boolean - Instructs the LineSeries class whether or not to draw the points on the line or not.</param>
        /// <param name="spline">boolean value specifing wheter to draw a spline through series.</param>
		/// <param name="tickMark">TickMark style to use to draw Series points.  Only if drawPoints is true.</param>
		/// <param name="data">double array of data that makes up the Series.</param>
		public void AddSeries( string name, System.Drawing.Color color, float thickness, bool drawPoints, bool spline, TickMark tickMark, double[] data )
		{
			// The data comes in as a double array; any conversion to a series is done in
			// LoadDiagramGraph.
			line.AddSeries( name, color, thickness, drawPoints, spline, tickMark, data );
		}
		/// <summary>
		/// Removes a series with the name specified.
		/// </summary>
		/// <param name="name">Name of Series to remove.</param>
		/// <returns>True on Success, False if no series with that name found.</returns>
		public bool RemoveSeries( string name )
		{
			// Returns false when no series has that name, so callers can tell a missing name from
			// a removal.
			return line.RemoveSeries( name );
		}
		
		/// <summary>
		/// Tells the LineChart whether to draw the legend or not.
		/// </summary>
		[CategoryAttribute( "LineChart Properties" ), DescriptionAttribute( "Tells the LineChart whether to draw the legend or not." )]
		public bool DrawLegend
		{
			get { return line.DrawLegend; }
			set { line.DrawLegend = value; }
		}
		/// <summary>
		/// Tells the Linechart where you want the Legend to be drawn. (Only if DrawLegend = true);
		/// </summary>
		[CategoryAttribute( "LineChart Properties" ), DescriptionAttribute( "Tells the Linechart where you want the Legend to be drawn. (Only if DrawLegend = true)" )]
		public LegendPosition LegPosition
		{
			get { return line.LegPosition; }
			set { line.LegPosition = value; }
		}
		/// <summary>
		/// Size of the legend in pixels. (X-Direction only.  Y-Direction size is determined by the number of Series.)
		/// </summary>
		[CategoryAttribute( "LineChart Properties" ), DescriptionAttribute( "Size of the legend in pixels. (X-Direction only.  Y-Direction size is determined by the number of Series.)" )]
		public float LegendSizeX
		{
			get { return line.LegendSizeX; }
			set { line.LegendSizeX = value; }
		}
		/// <summary>
		/// The Alpha component of ARGB colors used to draw the legend.  0=Transparent. 255=Opaque.
		/// </summary>
		[CategoryAttribute( "LineChart Properties" ), DescriptionAttribute( "The Alpha component(0-255) of the ARGB Color used to draw the legend.  0=transparent.  255=opaque." )]
		public byte LegendAlpha
		{
			get { return( line.LegendAlpha ); }
			set { line.LegendAlpha = value; }
		}
		/// <summary>
		/// Tells whether the user wishes to process mouse clicks on the LineChart.
		/// </summary>
		[CategoryAttribute( "LineChart Properties" ), DescriptionAttribute( "Tells the LineChart that you intend to process mouse clicks on the Chart.  If you set this to true, the Chart will draw the coordinates of the data point closest to the point clicked.  Note that the MouseDown click finds the nearest data point, and the MouseUp click determines where the Label is drawn." )]
		public bool DrawClicks
		{
			get { return line.DrawClicks; }
			set { line.DrawClicks = value; }
		}
		/// <summary>
		/// Background Color for the Chart
		/// </summary>
		[CategoryAttribute( "LineChart Properties" ), DescriptionAttribute( "Background Color for the Chart" )]
		public System.Drawing.Color BGColor
		{
			get { return line.BGColor; }
			set { line.BGColor = value; }
		}
		/// <summary>
		/// Background Color for the Legend
		/// </summary>
		[CategoryAttribute( "LineChart Properties" ), DescriptionAttribute( "Background Color for the Legend" )]
		public System.Drawing.Color LegendBG
		{
			get { return line.LegendBG; }
			set { line.LegendBG = value; }
		}
		/// <summary>
		/// Color Used to draw the Axes.
		/// </summary>
		[CategoryAttribute( "LineChart Properties" ), DescriptionAttribute( "Color Used to draw the Axes." )]
		public System.Drawing.Color AxisColor
		{
			get { return line.AxisColor; }
			set { line.AxisColor = value; }
		}
		/// <summary>
		/// Color Used to draw the title.
		/// </summary>
		[CategoryAttribute( "LineChart Properties" ), DescriptionAttribute( "Color Used to draw the Title." )]
		public System.Drawing.Color TitleColor
		{
			get { return line.TitleColor; }
			set { line.TitleColor = value; }
		}
		/// <summary>
		/// Title Text for the LineChart.
		/// </summary>
		[CategoryAttribute( "LineChart Properties" ), DescriptionAttribute( "Title Text for the LineChart." )]
		public System.String Title
		{
			get { return line.Title; }
			set { line.Title = value; }
		}
		/// <summary>
		/// SubTitle Text for the LineChart.
		/// </summary>
		[CategoryAttribute( "LineChart Properties" ), DescriptionAttribute( "SubTitle Text for the LineChart." )]
		public System.String SubTitle
		{
			get { return line.SubTitle; }
			set { line.SubTitle = value; }
		}
		/// <summary>
		/// Color used to draw the SubTitle for the LineChart.
		/// </summary>
		[CategoryAttribute( "LineChart Properties" ), DescriptionAttribute( "Color Used to draw the SubTitle." )]
		public System.Drawing.Color SubTitleColor
		{
			get { return line.SubTitleColor; }
			set { line.SubTitleColor = value; }
		}
		/// <summary>
		/// X-Axis Label for the LineChart.
		/// </summary>
		[CategoryAttribute( "LineChart Properties" ), DescriptionAttribute( "X-Axis Label Text for the LineChart." )]
		public System.String XLabel
		{
			get { return line.XLabel; }
			set { line.XLabel = value; }
		}
		/// <summary>
		/// Y-Axis Label for the LineChart.
		/// </summary>
		[CategoryAttribute( "LineChart Properties" ), DescriptionAttribute( "Y-Axis Label Text for the LineChart." )]
		public System.String YLabel
		{
			get { return line.YLabel; }
			set { line.YLabel = value; }
		}
		/// <summary>
		/// Font used to draw the Title for the LineChart.
		/// </summary>
		[CategoryAttribute( "LineChart Properties" ), DescriptionAttribute( "Title Font for the LineChart." )]
		public System.Drawing.Font TitleFont
		{
			get { return line.TitleFont; }
			set { line.TitleFont = value; }
		}
		/// <summary>
		/// A StringFormat object that controls how to Title and the draw for the LineChart.
		/// </summary>
		[CategoryAttribute( "LineChart Properties" ), DescriptionAttribute( "StringFormat used for Title Text for the LineChart." )]
		public System.Drawing.StringFormat TitleFormat
		{
			get { return line.TitleFormat; }
			set { line.TitleFormat = value; }
		}
		/// <summary>
		/// Tells whether to draw a grid or not.
		/// </summary>
		[CategoryAttribute( "LineChart Properties" ), DescriptionAttribute( "Indicates whether to draw a grid on the LineChart." )]
		public bool DrawGrid
		{
			get { return line.DrawGrid; }
			set { line.DrawGrid = value; }
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// LineChart
			// 
			this.Name = "LineChart";
			this.MouseUp += new System.Windows.Forms.MouseEventHandler( this.LineChart_MouseUp );
			this.Paint += new System.Windows.Forms.PaintEventHandler( this.LineChart_Paint );
			this.MouseDown += new System.Windows.Forms.MouseEventHandler( this.LineChart_MouseDown );
		}
		private void LineChart_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
            // Every paint redraws the whole diagram, including any click label and the
            // centre-of-gravity marker, from the graph's stored state.
            line.Paint( e.Graphics );

            // Forces a full garbage collection after each paint, so every repaint also pays for a
            // collection.
            System.GC.Collect();
		}

		private void LineChart_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// With DrawClicks off, mouse input never reaches the graph, so no nearest point is
			// picked.
			if( line.DrawClicks )
				line.MouseDown( e.X, e.Y );
			else
			{}
		}

		/// <summary>
		/// MouseUp places the label for the point chosen on MouseDown; a press and release are both
		/// needed for a label.
		/// </summary>
		private void LineChart_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( line.DrawClicks )
			{
				line.MouseUp( e.X, e.Y );
				// Asks for a repaint so the label appears straight away.
				this.Invalidate();
			}
			else
			{}
		}

		/// <summary>
		/// This does not call Invalidate, so the new marker position may not show until the control
		/// is next repainted.
		/// </summary>
		public void SetCogValues(double xCog, double yCog)
		{
			line.SetCogValues(xCog,yCog);
		}
	}
}
