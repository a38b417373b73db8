using System;
using System.Windows.Forms;

namespace DegreeSlider
{
	public delegate void PropertyChangedEventHandler(object sender, EventArgs e);

	/// <summary>
	/// Slider for the wrist-down angle in whole degrees (0 to 25), kept as text.
	/// </summary>
	public class DegreeSlider : UserControl
	{
		private TrackBar trackBar;
		private Label labelValue;
		private String _value = "0";

		/// <summary>
		/// Raised when the user moves the slider, not when SetValue sets it.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		public DegreeSlider()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.trackBar = new System.Windows.Forms.TrackBar();
			this.labelValue = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.trackBar)).BeginInit();
			this.SuspendLayout();
			// 
			// trackBar
			// 
			this.trackBar.AutoSize = false;
			this.trackBar.Location = new System.Drawing.Point(0, 0);
			this.trackBar.Maximum = 25;
			this.trackBar.Name = "trackBar";
			this.trackBar.Size = new System.Drawing.Size(80, 32);
			this.trackBar.TabIndex = 0;
			this.trackBar.TickFrequency = 5;
			this.trackBar.Scroll += new System.EventHandler(this.trackBar_Scroll);
			// 
			// labelValue
			// 
			this.labelValue.Location = new System.Drawing.Point(80, 8);
			this.labelValue.Name = "labelValue";
			this.labelValue.Size = new System.Drawing.Size(28, 16);
			this.labelValue.TabIndex = 1;
			this.labelValue.Text = "0";
			// 
			// DegreeSlider
			// 
			this.Controls.Add(this.trackBar);
			this.Controls.Add(this.labelValue);
			this.Name = "DegreeSlider";
			this.Size = new System.Drawing.Size(108, 32);
			((System.ComponentModel.ISupportInitialize)(this.trackBar)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Shows the angle text; the slider moves to it when it is a whole number.
		/// </summary>
		public void SetValue(String value)
		{
			_value = value;
			labelValue.Text = value;
			int degrees;
			if (int.TryParse(value, out degrees))
			{
				trackBar.Value = Math.Max(trackBar.Minimum, Math.Min(trackBar.Maximum, degrees));
			}
		}

		public String GetValue()
		{
			return _value;
		}

		private void trackBar_Scroll(object sender, EventArgs e)
		{
			_value = trackBar.Value.ToString();
			labelValue.Text = _value;
			if (PropertyChanged != null)
			{
				PropertyChanged(this, e);
			}
		}
	}
}
