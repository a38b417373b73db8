/*
 * Collects the settings a chart is drawn with: title and axis captions, axis ranges, tick sizes,
 * grid, axis and legend visibility, colors and fonts. Most properties simply store what they are
 * given. Setting YMax or a tick size also clears a matching auto flag, so the flag reports whether
 * the caller has fixed that value. The tick-size setters ignore values of zero or less.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace LORVIRO.Drawing.Chart
{
	public class ChartOptions : System.Windows.Forms.UserControl
	{
		private string m_ChartTitle = "Title";
		public string ChartTitle
		{
			set{m_ChartTitle = value;}
			get{return m_ChartTitle;}
		}
		private string  m_CategoryX = "X";
		public string  CategoryX
		{
			set{m_CategoryX = value;}
			get{return m_CategoryX;}
		}

		private float m_xMax;
		public float XMax
		{
			set{m_xMax = value;}
			get{return m_xMax;}
		}
		
		private float m_yMax;
		public float YMax
		{
			// Assigning any value, even zero, marks the Y maximum as fixed. Nothing shown sets the
			// flag back to true.
			set{m_yMax = value; m_YmaxAuto = false;}
			get{return m_yMax;}
		}
		bool m_YmaxAuto = true;
		public bool XMaxAuto
		{
			get{return m_YmaxAuto;}
		}
		public bool YMaxAuto
		{
			get{return m_YmaxAuto;}
		}
		private float m_xMin;
		public float XMin
		{
			set{m_xMin = value;}
			get{return m_xMin;}
		}
		private float m_yMin;
		public float YMin
		{
			set{m_yMin = value;}
			get{return m_yMin;}
		}

		private string m_CategoryY = "Y";
		public string CategoryY
		{
			set{m_CategoryY = value;}
			get{return m_CategoryY;}
		}
		/// <summary>
		/// Defaults to 1 until a positive size is set. For example, YTickSize = 0 or -2 leaves 1
		/// and the auto flag still true, while 0.5 stores 0.5 and clears the flag.
		/// </summary>
		private float m_yTickSize = 1;
		public float YTickSize
		{
			set{if(value > 0){m_yTickSize = value; m_yTickSizeAuto =false;}}
			get{return m_yTickSize;}
		}
		private float m_xTickSize = 1;
		bool m_xTickSizeAuto = true;
		bool m_yTickSizeAuto = true;
		public bool XTickSizeAuto
		{
			get{return m_xTickSizeAuto;}
		}
		public bool YTickSizeAuto
		{
			get{return m_yTickSizeAuto;}
		}
		public float XTickSize
		{
			set{if(value > 0){m_xTickSize = value; m_xTickSizeAuto = false;}}
			get{return m_xTickSize;}
		}

		private Color m_GridColor = Color.Blue;
		public Color GridColor
		{
			set{m_GridColor = value;}
			get{return m_GridColor;}
		}

		private Color _chartAreaSecondColor = Color.SlateGray;
		public Color ChartAreaSecondColor
		{
			set { _chartAreaSecondColor = value; }
			get { return _chartAreaSecondColor; }
		}

		private Color _plotAreaSecondColor = Color.SteelBlue;
		public Color PlotAreaSecondColor
		{
			set { _plotAreaSecondColor = value; }
			get { return _plotAreaSecondColor; }
		}

		private bool m_ShowHGridLines = true;
		public bool ShowHGridLines
		{
			set{m_ShowHGridLines = value;}
			get{return m_ShowHGridLines;}
		}
		private bool m_ShowVGridLines = true;
		public bool ShowVGridLines
		{
			set{m_ShowVGridLines = value;}
			get{return m_ShowVGridLines;}
		}

		/// <summary>
		/// Until it is set, this is DashStyle.Solid, the enum's zero value.
		/// </summary>
		private DashStyle m_GridLineStyle;
		public DashStyle GridLineStyle
		{
			get{return m_GridLineStyle;}
			set{m_GridLineStyle = value;}
		}
		private bool m_ShowYAxis = true;
		public bool ShowYAxis
		{
			set{m_ShowYAxis = value;}
			get{return m_ShowYAxis;}
		}
		
		private bool m_ShowXAxis = true;
		public bool ShowXAxis
		{
			set{m_ShowXAxis = value;}
			get{return m_ShowXAxis;}
		}
		/// <summary>
		/// ShowTime reads and writes this public field, so changing either one changes both.
		/// </summary>
		public bool m_dateGenerated;
		public bool ShowTime
		{
			set{m_dateGenerated=value;}
			get{return m_dateGenerated;}
		}

		private bool m_ShowLegends = true;
		public bool ShowLegends
		{
			set{m_ShowLegends = value;}
			get{return m_ShowLegends;}
		}

		private Color m_TitleColor = Color.DarkCyan;
		public Color TitleColor
		{
			set{m_TitleColor = value;}
			get{return m_TitleColor;}
		}
		/// <summary>
		/// Each ChartOptions instance creates its own fonts. The setters do not dispose a font they
		/// replace.
		/// </summary>
		private Font m_GridFont = new Font("Arial", 10);
		public Font GridFont
		{
			set{m_GridFont = value;}
			get{return m_GridFont;}
		}

		private Font m_TitleFont = new Font("Arial", 15);
		public Font TitleFont
		{
			set{m_TitleFont = value;}
			get{return m_TitleFont;}
		}
		
	
	}
}
