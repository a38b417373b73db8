/*
 * Describes one data series: its Y values, optional X values, name, symbol, colors, line style and
 * preferred drawing style. Assigning Values or XValues, through the constructor or the setters,
 * scans the array and widens a running minimum and maximum. The Min and Max properties then report
 * those bounds.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace LORVIRO.Drawing.Chart
{
	public enum PreferedChartTypes {Line, Points, Bar}

	public class Serie
	{
		private float[] m_Values;
		private float[] m_XValues;
		private string m_Name;
		private string m_Symbol;
		private PreferedChartTypes m_pCharType = PreferedChartTypes.Line;
		private Color m_Color = Color.Green;
		private Color m_FillColor = Color.Green;
		private Color m_BorderColor = Color.Black;
		private float m_LineWidth;

		private DashStyle m_LineStyle;
		public DashStyle LineStyle
		{
			get{return m_LineStyle;}
			set{m_LineStyle = value;}
		}
		/// <summary>
		/// The bounds start at zero, so MaxValue is never below 0 and MinValue is never above 0.
		/// For example, the values {3, 5, 4} give a max of 5 and a min of 0.
		/// </summary>
		private float m_Max = 0;
		private float m_Min = 0;
		private float m_XMax = 0;
		private float m_XMin = 0;
		public Serie()
		{
		}
		public Serie(float[] Values)
		{
			m_Values = Values;
			CheckValuesMinMax(Values);
		}
		/// <summary>
		/// The bounds only widen and are never reset, so assigning a second array keeps the
		/// extremes of the first. A null array throws when the loop iterates it.
		/// </summary>
		void CheckValuesMinMax(float[] Values)
		{
			float oa;
			foreach (var oi in Values)
			{
				oa = (float)(oi);
				// Since max ≥ 0 ≥ min holds throughout, no single value can need to raise the max
				// and lower the min at once.
				if(oa > m_Max)
				{
					m_Max = oa;
				}
				else if (oa < m_Min)
				{
					m_Min = oa;
				}
			}
		}
		private void CheckXValuesMinMax(float[] Values)
		{
			float oa;
			foreach (var oi in Values)
			{
				oa = (float)oi;
				if (oa > m_XMax)
				{
					m_XMax = (float) oa;
				}
				else if (oa < m_XMin)
				{
					m_XMin = (float)oa;
				}
			}
		}
		public string Name
		{
			set{m_Name = value;}
			get{return m_Name;}
		}
		public string Symbol
		{
			set{m_Symbol = value;}
			get{return m_Symbol;}
		}
		
		public Color FillColor
		{
			set{m_FillColor = value;}
			get{return m_FillColor;}
		}
		public Color BorderColor
		{
			set{m_BorderColor = value;}
			get{return m_BorderColor;}
		}
		public PreferedChartTypes PreferedChartTypes
		{
			set{m_pCharType = value;}
			get{return m_pCharType;}
		}
		public float[] Values
		{
			set{m_Values = value;	CheckValuesMinMax(value);}
			get{return m_Values;}
		}

		public float[] XValues
		{
			set{m_XValues = value; CheckXValuesMinMax(value);}
			get{return m_XValues;}
		}

		public float LineWidth
		{
			set{m_LineWidth = value;}
			get{return m_LineWidth;}
		}

		public float MaxValue
		{
			get{return m_Max;}	
		}
		public float MinValue
		{
			get{return m_Min;}
		}

		public float MaxXValue
		{
			get{return m_XMax;}	
		}
		public float MinXValue
		{
			get{return m_XMin;}
		}
	}
}
