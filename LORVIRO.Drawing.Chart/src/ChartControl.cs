/*
 * Hosts a chart as a Windows Forms user control. It owns the chart type, the options and the
 * source data. On a repaint it passes itself to a ChartEngine, which returns a bitmap that is then
 * stretched over the control's full width and height. Once a different bitmap replaces the
 * previous one, the previous one is disposed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LORVIRO.Drawing.Chart
{
	public class ChartControl : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.Container components;
		
		private Bitmap ChartBitMap;
		
		private ChartType m_ChartType = new ChartType();
		public ChartType ChartType
		{
			get{return m_ChartType;}
			set{m_ChartType = value;}
		}

		private ChartOptions m_ChartOptions = new ChartOptions();
		public ChartOptions ChartOptions
		{
			get{return m_ChartOptions;}
			set{m_ChartOptions = value;}
		}
		
		private SourceData m_SourceData = new SourceData();
		public SourceData SourceData
		{
			get{return m_SourceData;}
			set{m_SourceData = value;}
		}

		/// <summary>
		/// While this is true, every paint rebuilds the bitmap. When it is false, the last cached
		/// bitmap is redrawn as it is.
		/// </summary>
		private bool update = true;
		public System.Drawing.Color NotApprovedColor = System.Drawing.Color.Red;
		public System.Drawing.Color WarningColor = System.Drawing.Color.Yellow;
		public System.Drawing.Color OkColor = System.Drawing.Color.Green;

		public ChartControl()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			ChartEngine ce;
			if(update == true)
			{
				ce = new ChartEngine();
				if(this.Width > 0 || this.Height >0)
				{
					// Keep the old bitmap so it is freed only after its replacement exists. If the
					// engine hands back the same instance, it must not be disposed.
					Bitmap oldBitMap = ChartBitMap;
					ChartBitMap = ce.DrawChart(this.Width, this.Height,this); 
					if(oldBitMap != null && oldBitMap != ChartBitMap)
						oldBitMap.Dispose();
				}
			}
			Graphics w = e.Graphics;
			if(this.Width > 0 || this.Height > 0)
			{
				w.DrawImage(ChartBitMap, 0, 0, this.Width, this.Height);
			}
			base.OnPaint (e);
		}

		private void InitializeComponent()
		{
			this.Name = "ChartControl";
			this.Resize += new System.EventHandler(this.ChartControl_Resize);
		}

		private void ChartControl_Resize(object sender, System.EventArgs e)
		{
		}
	}
}
