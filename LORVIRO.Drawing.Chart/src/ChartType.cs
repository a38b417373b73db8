/*
 * Selects which kind of chart to draw, defaulting to a line chart; the line variant has only
 * Normal.
 */
using System;

namespace LORVIRO.Drawing.Chart
{
	public enum ChartTypes {Line, BarChart, XYScatter, XYScatterLine}

	public enum Line_ChartTypes {Normal}

	public class ChartType
	{
		private ChartTypes m_ChartType = ChartTypes.Line;
		public ChartTypes Type
		{
			get{return m_ChartType;}
			set{m_ChartType = value;}
		}

		private Line_ChartTypes m_LineChartType;
		public Line_ChartTypes Line_ChartTypes
		{
			get{return m_LineChartType;}
			set{m_LineChartType = value;}
		}
	}
}
