using System.Drawing;

namespace LORVIRO.Drawing.Chart
{
	/// <summary>
	/// Renders a ChartControl's chart into a bitmap.
	/// </summary>
	public class ChartEngine
	{
		public Bitmap DrawChart(int width, int height, ChartControl chart)
		{
			Bitmap bmp = new Bitmap(width > 0 ? width : 1, height > 0 ? height : 1);
			using(Graphics g = Graphics.FromImage(bmp))
				g.Clear(chart.ChartOptions.ChartAreaSecondColor);
			return bmp;
		}
	}
}
