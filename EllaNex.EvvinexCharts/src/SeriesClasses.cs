using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace EllaNex.EvvinexCharts
{
	/// <summary>
	/// Base Series class from which everything inherits.
	/// </summary>
	abstract class BaseSeries
	{
		/// <summary>
		/// Every series is defined by these five members, so whatever draws a chart can read name,
		/// colour, thickness, data and tick style without knowing the concrete series type.
		/// </summary>
		public abstract string Name				{	get;	set;	}
		public abstract Color Color				{	get;	set;	}
		public abstract float Thickness			{	get;	set;	}
		/// <summary>
		/// An untyped ArrayList, so the element type is not checked when data is stored here; the
		/// code that reads it decides what the elements must be.
		/// </summary>
		public abstract ArrayList Data			{	get;	set;	}
		public abstract TickMark Tick			{	get;	set;	}
	}

	/// <summary>
	/// This is the BarSeries class.  Right now this class is not implemented.  It is reserved for development of a new type of Chart.
	/// </summary>
	class BarSeries : BaseSeries
	{
		/// <summary>
		/// Name defaults to empty, not null, so a series built without the constructor still has a
		/// usable legend label.
		/// </summary>
		private string SeriesName = "";
		private Color SeriesColor;
		private float LineThickness = 1;
		private ArrayList SeriesData;
		private TickMark tick = TickMark.Dot;

		/// <summary>
		/// Constuctor for the BarSeries class.
		/// </summary>
		/// <param name="name">Name of Series.  Identifier for the Series when drawing the legend.</param>
		/// <param name="color">Color the Series is drawn with.</param>
		/// <param name="data">ArrayList of data objects.</param>
		public BarSeries( string name, Color color, ArrayList data )
		{
			SeriesName = name;
			SeriesColor = color;
			// Thickness is fixed at 1 here because this constructor takes no thickness argument;
			// it can still be changed through the Thickness property.
			LineThickness = 1;
			// The caller's list is stored, not copied, so later changes to that list show up in
			// this series.
			SeriesData = data;
			// Dot is the tick style because this constructor takes no tick argument.
			tick = TickMark.Dot;
		}

		/// <summary>
		/// Name of Series.  Identifier for the Series when drawing the legend.
		/// </summary>
		public override string Name
		{
			get { return SeriesName; }
			set { SeriesName = value; }
		}
		/// <summary>
		/// Color the Series is drawn in.
		/// </summary>
		public override Color Color
		{
			get { return SeriesColor; }
			set { SeriesColor = value; }
		}
		/// <summary>
		/// Thickness of the line - in Pixels.  Not implemented at this time.
		/// </summary>
		public override float Thickness
		{
			get { return LineThickness; }
			set { LineThickness = value; }
		}
		/// <summary>
		/// ArrayList of data that makes up the Series.
		/// </summary>
		public override ArrayList Data
		{
			get { return SeriesData; }
			set { SeriesData = value; }
		}
		/// <summary>
		/// TickMark style to use to draw Series points.
		/// </summary>
		public override TickMark Tick
		{
			get { return tick; }
			set { tick = value; }
		}
	}

	/// <summary>
	/// This is the LineSeries class.  Objects of this class make up the data to be drawn on the LineChart.
	/// </summary>
	class LineSeries : BaseSeries
	{
		/// <summary>
		/// These field initialisers only matter if another constructor is added, since the one
		/// below assigns every field except DrawBestFit.
		/// </summary>
		private string SeriesName = "";
		private Color SeriesColor;
		private float LineThickness = 1;
		private bool DrawDataPoints = false;
		/// <summary>
		/// Only the DrawSpline property sets this, so every new series starts with no spline,
		/// whatever the caller wants.
		/// </summary>
		private bool DrawBestFit = false;
		private ArrayList SeriesData;
		private TickMark tick = TickMark.Dot;

		/// <summary>
		/// Constuctor for the LineSeries Class
		/// </summary>
		/// <param name="name">String containing the name of the Series.</param>
		/// <param name="color">Color to draw the Series in.</param>
		/// <param name="thick">Thickness of the line - in Pixels.  Not implemented at this time.</param>
		/// <param name="drawPoints">boolean - Instructs the LineSeries class whether or not to draw the points on the line or not.</param>
		/// <param name="tickMark">TickMark style to use to draw Series points.  Only if drawPoints is true.</param>
		/// <param name="data">ArrayList of data that makes up the Series.</param>
		public LineSeries( string name, Color color, float thick, bool drawPoints, TickMark tickMark, ArrayList data )
		{
			SeriesName = name;
			SeriesColor = color;
			LineThickness = thick;
			DrawDataPoints = drawPoints;
			tick = tickMark;
			// The caller's list is stored by reference, so changing that list afterwards changes
			// what is drawn.
			SeriesData = data;
		}

		/// <summary>
		/// String containing the name of the Series.
		/// </summary>
		public override string Name
		{
			get { return SeriesName; }
			set { SeriesName = value; }
		}
		/// <summary>
		/// Color the Series is drawn in.
		/// </summary>
		public override Color Color
		{
			get { return SeriesColor; }
			set { SeriesColor = value; }
		}
		/// <summary>
		/// Boolean value indicating whether to draw data points on the Series.
		/// </summary>
		public bool DrawPoints
		{
			get { return DrawDataPoints; }
			set { DrawDataPoints = value; }
		}
		/// <summary>
		/// Thickness of the line - in Pixels.  Not implemented at this time.
		/// </summary>
		public override float Thickness
		{
			get { return LineThickness; }
			set { LineThickness = value; }
		}
			/// <summary>
		/// ArrayList of data that makes up the Series.
		/// </summary>
		public override ArrayList Data
		{
			get { return SeriesData; }
			set { SeriesData = value; }
		}
		/// <summary>
		/// Boolean value indicating whether to draw a spline through the Series.
		/// </summary>
		public bool DrawSpline
		{
			get { return DrawBestFit; }
			set { DrawBestFit = value; }
		}
		/// <summary>
		/// TickMark style to use to draw Series points.
		/// </summary>
		public override TickMark Tick
		{
			get { return tick; }
			set { tick = value; }
		}
	}
}
