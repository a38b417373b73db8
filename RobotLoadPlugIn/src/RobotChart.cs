/*
 * Shows load calculation results in two charts: an XY "Load Diagram" chart above a bar chart of
 * ten ratings in percent. SetReflector subscribes the form to reflector messages. On a calculation
 * message, OnReflectMsg loads the XML into the shared _XmlDocument and calls PlotChart, which
 * reads the result nodes, clears the old series and hands the parsed arrays to ChartData to build
 * the new series and pick the line chart type. The wrist-down angle and the palletizer flag decide
 * the chart type and which of the two pictures is visible. Other messages hide the form, and
 * static flags route result messages to a message box, the console or both.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

using PlugInLib;

using LORVIRO.Drawing.Chart;

namespace RobotLoadPlugIn
{
	public class RobotChart : PlugInLib.PlugIn
    {			
		private System.ComponentModel.Container components;
	   /// <summary>
	   /// Holds the latest result message. OnReflectMsg reloads it on each calculation message, and
	   /// only PlotChart reads it, so PlotChart is only meaningful after LoadXml.
	   /// </summary>
	   private XmlDocument _XmlDocument;

		/// <summary>
		/// Created in the constructor rather than in InitializeComponent. It is added after the
		/// designer controls, so it sits behind them in z-order and the small pictures draw over
		/// it.
		/// </summary>
		private LORVIRO.Drawing.Chart.ChartControl chartControlLine;
        private System.Windows.Forms.TextBox textBoxErrorLogg;
		private System.Windows.Forms.PictureBox pictureBoxVridskiva;

		private System.Windows.Forms.PictureBox pictureBoxVridskivaWrist;
		/// <summary>
		/// Placed at y=327, directly under the 328-high line chart, filling the rest of the
		/// 509-high client area.
		/// </summary>
		private LORVIRO.Drawing.Chart.ChartControl chartControlBar;

        /// <summary>
        /// Static, so one MSGTYPE_CHANGE_MSG_TYPE message changes the setting for every RobotChart
        /// instance.
        /// </summary>
        private static bool _showMessages = true;
        private static bool _showConsole = false;
       
		public RobotChart ()
		{					
			// Must run first because it creates the text box and pictures and sets the client size
			// that the charts below are laid out against.
			InitializeComponent();

            chartControlLine = new LORVIRO.Drawing.Chart.ChartControl();
            chartControlLine.Location = new System.Drawing.Point(0, 0);
	        chartControlLine.Name = "chartControlLine";
            chartControlLine.Size = new System.Drawing.Size(500, 328);
            chartControlLine.ChartOptions.PlotAreaSecondColor = System.Drawing.Color.LightGray;
            chartControlLine.ChartOptions.ChartAreaSecondColor =System.Drawing.Color.LightGray;
            chartControlLine.ChartOptions.ChartTitle = "Load Diagram";

            chartControlLine.ChartOptions.TitleColor = Color.DarkBlue;
            chartControlLine.ChartOptions.GridColor = Color.SlateGray;
            chartControlLine.ChartOptions.GridLineStyle = DashStyle.Dash;
            chartControlLine.ChartOptions.CategoryX = "L [mm]";
            chartControlLine.ChartOptions.CategoryY = "Z [mm]";

            this.Controls.Add(chartControlLine);

		    chartControlBar = new LORVIRO.Drawing.Chart.ChartControl();          
            chartControlBar.Location = new System.Drawing.Point(0, 327);
            chartControlBar.Name = "chartControlBar";
            chartControlBar.Size = new System.Drawing.Size(500, 180);   
            chartControlBar.ChartOptions.PlotAreaSecondColor = System.Drawing.Color.LightGray;
            chartControlBar.ChartOptions.ChartAreaSecondColor = System.Drawing.Color.LightGray;
            chartControlBar.ChartOptions.ChartTitle = "Ratings";
            chartControlBar.ChartOptions.GridFont = new Font("Arial", 8);

            chartControlBar.ChartType.Type = LORVIRO.Drawing.Chart.ChartTypes.BarChart;

            chartControlBar.ChartOptions.TitleColor = Color.DarkBlue;
            chartControlBar.ChartOptions.GridColor = Color.LightSlateGray;
            chartControlBar.ChartOptions.GridLineStyle = DashStyle.Dash;
            chartControlBar.ChartOptions.CategoryX = "";
            chartControlBar.ChartOptions.CategoryY = "%";
            // A top of 110 leaves headroom above the 100 % limit line that ChartData draws, so
            // ratings slightly over the limit stay visible.
            chartControlBar.ChartOptions.YMax = 110;
            chartControlBar.ChartOptions.YTickSize=10;

            // Ten titles, one for each of the ten slots PlotChart fills in serieRating, in the
            // same order.
            chartControlBar.SourceData.xAxisTitles.Values = new string[]{"THW","CoGZ","CoGL","J6","J5","T6","T5","T4","T3","T2"}; 
		    this.Controls.Add(chartControlBar);

            _XmlDocument = new System.Xml.XmlDocument();											
			this.Text = "Load Diagram and Ratings";			
			_Caption = "&Load Diagram and Ratings";					
			_IsVisible = false;
			_IsToolWindow = false;				
        }
		
		protected override void Dispose( bool disposing )
		{			
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// Builds the full-size error text box and the two small pictures, and hooks FormClosing so
		/// that a user close hides the form.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RobotChart));
            this.textBoxErrorLogg = new System.Windows.Forms.TextBox();
            this.pictureBoxVridskiva = new System.Windows.Forms.PictureBox();
            this.pictureBoxVridskivaWrist = new System.Windows.Forms.PictureBox();            
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxVridskiva)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVridskivaWrist)).BeginInit();
			this.SuspendLayout();

            // 
            // textBoxErrorLogg
            // 
            this.textBoxErrorLogg.BackColor = System.Drawing.Color.LightGray;
            this.textBoxErrorLogg.Location = new System.Drawing.Point(0, 0);
            this.textBoxErrorLogg.Multiline = true;
            this.textBoxErrorLogg.Name = "textBoxErrorLogg";
            this.textBoxErrorLogg.Size = new System.Drawing.Size(504, 512);
            this.textBoxErrorLogg.TabIndex = 0;

            // 
            // pictureBoxVridskiva
            // 
            this.pictureBoxVridskiva.BackColor = System.Drawing.Color.White;
            this.pictureBoxVridskiva.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxVridskiva.Image")));
            this.pictureBoxVridskiva.Location = new System.Drawing.Point(0, 280);
            this.pictureBoxVridskiva.Name = "pictureBoxVridskiva";
            this.pictureBoxVridskiva.Size = new System.Drawing.Size(40, 56);
            this.pictureBoxVridskiva.TabIndex = 1;
            this.pictureBoxVridskiva.TabStop = false;

            // 
            // pictureBoxVridskivaWrist
            // 
            this.pictureBoxVridskivaWrist.BackColor = System.Drawing.Color.White;
            this.pictureBoxVridskivaWrist.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxVridskivaWrist.Image")));
            this.pictureBoxVridskivaWrist.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxVridskivaWrist.Name = "pictureBoxVridskivaWrist";
            this.pictureBoxVridskivaWrist.Size = new System.Drawing.Size(38, 56);
            this.pictureBoxVridskivaWrist.TabIndex = 2;
            this.pictureBoxVridskivaWrist.TabStop = false;                     

            // 
            // RobotChart
            // 
            this.ClientSize = new System.Drawing.Size(504, 509);
            this.Controls.Add(this.pictureBoxVridskivaWrist);
            this.Controls.Add(this.pictureBoxVridskiva);
            this.Controls.Add(this.textBoxErrorLogg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Location = new System.Drawing.Point(370, 10);
            this.Name = "RobotChart";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "RobotChart";                        
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RobotChart_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxVridskiva)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVridskivaWrist)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		
		/// <summary>
		/// The object is cast to ReflectorLib.Reflector, so an object of another type throws
		/// InvalidCastException, and null leaves the form unsubscribed. Each subscribed type has a
		/// case in OnReflectMsg.
		/// </summary>
		public override void SetReflector(object oReflector)
		{
			if(oReflector != null)
			{
				_reflector = (ReflectorLib.Reflector)oReflector;				
				_reflector.Subscribe(this,"MSGTYPE_LOADCALCRESULT");
				_reflector.Subscribe(this,"MSGTYPE_LOADCALCERROR");				
				_reflector.Subscribe(this,"MSGTYPE_LOADCALCWARNING");	
				_reflector.Subscribe(this,"MSGTYPE_NEWDATA");
				_reflector.Subscribe(this,"MSGTYPE_CLOSE");
                _reflector.Subscribe(this, "MSGTYPE_CHANGE_MSG_TYPE");
			}
		}
		
		/// <summary>
		/// No node or attribute is null-checked, so a missing element throws NullReferenceException
		/// before any series is cleared. float.Parse uses the current culture's decimal separator.
		/// </summary>
		private void PlotChart()
		{            
            XmlNode resNode = _XmlDocument.SelectSingleNode("res");            
            XmlNode ndCog = resNode.SelectSingleNode("cog");
            // The centre of gravity is stored as {x, y} and later becomes a one-point series.
            float[] cog = new float[2] { float.Parse(ndCog.Attributes["x"].Value), float.Parse(ndCog.Attributes["y"].Value) };

            XmlNode ndJ56 = resNode.SelectSingleNode("j56");
            float j5 = float.Parse(ndJ56.Attributes["j5"].Value);
            float j6 = float.Parse(ndJ56.Attributes["j6"].Value);

            //points
            XmlNode ndSerie = resNode.SelectSingleNode("serie");
            XmlNodeList nlVal = ndSerie.SelectNodes("val");
            // Ten slots to match the ten bar titles set in the constructor.
            float[] serieRating = new float[10];

            XmlNode ndRating = resNode.SelectSingleNode("rating");
            // Ratings arrive as fractions and are scaled to percent. For example, 0.85 becomes 85,
            // which is compared against the limit line at 100.
            serieRating[0] = float.Parse(ndRating.Attributes["THW"].Value) * 100;
            serieRating[1] = float.Parse(ndRating.Attributes["CoGZ"].Value) * 100;
            serieRating[2] = float.Parse(ndRating.Attributes["CoGL"].Value) * 100;
            // Slots 3 and 4 are read from Jz and Jxy and appear under the J6 and J5 bar titles.
            serieRating[3] = float.Parse(ndRating.Attributes["Jz"].Value) * 100;
            serieRating[4] = float.Parse(ndRating.Attributes["Jxy"].Value) * 100;
            serieRating[5] = float.Parse(ndRating.Attributes["T6"].Value) * 100;
            serieRating[6] = float.Parse(ndRating.Attributes["T5"].Value) * 100;
            serieRating[7] = float.Parse(ndRating.Attributes["T4"].Value) * 100;
            serieRating[8] = float.Parse(ndRating.Attributes["T3"].Value) * 100;
            serieRating[9] = float.Parse(ndRating.Attributes["T2"].Value) * 100;         						

            // The arrays are sized by the number of val nodes, so an empty serie gives an empty
            // line series.
            float[] valuesX = new float[nlVal.Count];
            float[] valuesY = new float[nlVal.Count];
						
            for(int i = 0; i < nlVal.Count; i++)
            {
                valuesX[i] = float.Parse(nlVal[i].Attributes["x"].Value);
                valuesY[i] = float.Parse(nlVal[i].Attributes["y"].Value);
            }

            XmlNode ndWristDown = resNode.SelectSingleNode("wristdown");
            // An empty deg string means no wrist-down angle. A non-empty string must parse as an
            // int further down.
            string phi = ndWristDown.Attributes["deg"].Value;
            
            // Old series are cleared before ChartData adds new ones. Without this, each new result
            // would stack more series onto the charts.
            if(chartControlLine.SourceData.Series.Count > 0)
                chartControlLine.SourceData.Series.Clear();

            if(chartControlBar.SourceData.Series.Count > 0)
			    chartControlBar.SourceData.Series.Clear();

            XmlNode ndPalletizer = resNode.SelectSingleNode("palletizer");
            // Convert.ToBoolean accepts "True" or "False" in any case. Any other text throws
            // FormatException.
            bool pz = Convert.ToBoolean(ndPalletizer.Attributes["pz"].Value);            

            // There are three cases. When an angle is given, for example "90", the wrist picture
            // is shown and ChartData gets 90. With no angle and pz true, the wrist picture is
            // shown and ChartData gets -1. With neither, a plain scatter chart is drawn and the
            // other picture is shown.
            if(phi != "")
            {
                ChartData(cog,valuesX, valuesY, serieRating, true, int.Parse(phi),pz);
                pictureBoxVridskiva.Visible = false;
                pictureBoxVridskivaWrist.Visible = true;
            }
            else
            {
                if(pz)
                {
                    ChartData(cog,valuesX, valuesY, serieRating, true, -1,pz);     
                    pictureBoxVridskiva.Visible = false;
                    pictureBoxVridskivaWrist.Visible = true;
                }
                else
                {
                    ChartData(cog,valuesX, valuesY, serieRating, false, -1,pz);                     
                    pictureBoxVridskiva.Visible = true;
                    pictureBoxVridskivaWrist.Visible = false;
                }
            }

            XmlNode ndMessageResult = resNode.SelectSingleNode("message");
            string res = ndMessageResult.Attributes["res"].Value;

            // Only FAILED turns the line chart title red. The bar chart title keeps whatever it
            // had before.
            if (res == "FAILED")
            {
                ShowMessage(ndMessageResult.Attributes["msg"].Value, "Not Approved Calculation", MessageBoxIcon.Warning);
                this.chartControlLine.ChartOptions.ChartTitle = "Not Approved";
                this.chartControlLine.ChartOptions.TitleColor = Color.Red;
            }
            else
            {
                if (res == "WARNING")
                {
                    ShowMessage(ndMessageResult.Attributes["msg"].Value, "Calculation Warning", MessageBoxIcon.Warning);
                }

                // The "Wrist Down" title appears only when an angle was given and the palletizer
                // flag is false.
                if (phi != "" && !pz)
                    this.chartControlLine.ChartOptions.ChartTitle = "Load Diagram Wrist Down";
                else
                    this.chartControlLine.ChartOptions.ChartTitle = "Load Diagram";

                this.chartControlLine.ChartOptions.TitleColor = Color.DarkBlue;
                this.chartControlBar.ChartOptions.ChartTitle = "Ratings";
                this.chartControlBar.ChartOptions.TitleColor = Color.DarkBlue;
            }                     
            
            // ChartData already invalidated the charts, but the titles change after it returns, so
            // the charts are repainted again here.
            chartControlLine.Invalidate();            
            chartControlBar.Invalidate();
        }
        
        /// <summary>
        /// Shows message
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="caption"></param>
        /// <param name="icon"></param>
        private void ShowMessage(string msg, string caption, MessageBoxIcon icon)
        {
            // The two flags are independent: both on gives a dialog and a console line, and both
            // off drops the message silently.
            if (_showMessages)
            {
                MessageBox.Show(msg, caption, MessageBoxButtons.OK, icon);
            }
            if (_showConsole)
            {
                Console.WriteLine(caption + " - " + msg);
            }
        }
		
        /// <summary>
        /// Populate data of line chart and bar chart
        /// </summary>
        /// <param name="wrist">Use wrist down picture</param>
        /// <param name="phi">Wrist down value</param>
        public void ChartData(float[] cog, float[] valuesX, float[] valuesY, float[] rating, bool wrist, int phi, bool pz)
        {
            //Line Chart serie
            if (wrist)
                this.chartControlLine.ChartType.Type = LORVIRO.Drawing.Chart.ChartTypes.XYScatterLine;
            else
            {
                // The wrist and palletizer cases connect the points with lines (XYScatterLine).
                // Only the plain case draws unconnected points.
                if (pz)
                {
                    this.chartControlLine.ChartType.Type = LORVIRO.Drawing.Chart.ChartTypes.XYScatterLine;
                }
                else
                {
                    this.chartControlLine.ChartType.Type = LORVIRO.Drawing.Chart.ChartTypes.XYScatter;
                }
            }
            // The Y values go to the constructor and the X values are assigned separately. Both
            // arrays come from the same val nodes, so they have equal length.
            Serie serieTHW = new Serie(valuesY);
			serieTHW.XValues = valuesX;
            serieTHW.PreferedChartTypes = PreferedChartTypes.Line;
            serieTHW.LineStyle = DashStyle.Solid;
            serieTHW.FillColor = Color.DarkBlue;
            serieTHW.LineWidth = 1;
            serieTHW.Name = "THW";

            // Wraps the single centre-of-gravity point in one-element arrays so it can be drawn as
            // its own point series.
            float[] fCogX = new float[1] { cog[0] };
            float[] fCogY = new float[1] { cog[1] };
            Serie serieCog = new Serie(fCogY);
            serieCog.XValues = fCogX;
            serieCog.FillColor = Color.RosyBrown;
            serieCog.PreferedChartTypes = PreferedChartTypes.Points;
            serieCog.LineStyle = DashStyle.Solid;
            serieCog.LineWidth = 10;
            serieCog.Name = "COG";

            this.chartControlLine.SourceData.Series.Add(serieTHW);
            this.chartControlLine.SourceData.Series.Add(serieCog);

            //Bar Chart serie
            Serie serieLimit = new Serie(new float[] { 100, 100, 100, 100, 100, 100, 100, 100, 100, 100 });
            // A constant 100 % line across all ten bars. It marks the limit that each rating bar
            // is compared with.
            serieLimit.PreferedChartTypes = PreferedChartTypes.Line;
            serieLimit.FillColor = Color.RosyBrown;
            serieLimit.LineStyle = DashStyle.Solid;
            serieLimit.LineWidth = 2;
            serieLimit.Name = "Limit";
            // The rating array must follow the ten-title order set on xAxisTitles.
            Serie serieR = new Serie(rating);
            serieR.PreferedChartTypes = PreferedChartTypes.Bar;
            serieR.FillColor = Color.DarkBlue;
            serieR.Name = "rating";

            // Series are only ever added here. Callers must clear the old series first, as
            // PlotChart does, or they accumulate.
            this.chartControlBar.SourceData.Series.Add(serieR);
            this.chartControlBar.SourceData.Series.Add(serieLimit);

            this.chartControlLine.Invalidate();            
            this.chartControlBar.Invalidate();
        }
		/// <summary>
		/// Reply from Reflector
		/// </summary>
		/// <param name="msgType">Tyep of message</param>
		/// <param name="msg">Message</param>
		public override void OnReflectMsg(string msgType,string msg)
		{
            switch(msgType)
            {							
                // The three calculation outcomes are handled the same way. PlotChart reads the
                // outcome from the message node inside the XML itself.
                case "MSGTYPE_LOADCALCRESULT":	
                case "MSGTYPE_LOADCALCERROR":	
                case "MSGTYPE_LOADCALCWARNING":						
                    // LoadXml replaces the previous document. Malformed XML throws XmlException
                    // before PlotChart runs, so the charts keep their previous content.
                    _XmlDocument.LoadXml(msg);
                    PlotChart();					       	       				
                    if(!this.Visible)
                    {
                        this.Visible = true;
                    }
                    chartControlLine.Visible = true;
                    chartControlBar.Visible = true;
                    // Once results are shown, the error text box, which covers the whole client
                    // area, is hidden so the charts can be seen.
                    textBoxErrorLogg.Visible = false;
                    break;

                case "MSGTYPE_NEWDATA":					
                    this.Hide();
                    break;

                case "MSGTYPE_CLOSE":					
                    this.Hide();
                    break;

                case "MSGTYPE_CHANGE_MSG_TYPE":
                    // The message is split at '='. For example, "CONSOLE=true" gives
                    // ["CONSOLE","true"] and turns console output on. A key with no '=' has no
                    // second element, so message[1] throws IndexOutOfRangeException. Unknown keys
                    // are ignored.
                    string[] message = msg.Split(new char[1] { '=' });
               
                    switch (message[0])
                    {
                        case "MSGBOX":
                            _showMessages = bool.Parse(message[1]);                                    
                            break;
                        case "CONSOLE":
                            _showConsole = bool.Parse(message[1]);
                            break;
                    }                    
                    break;
            }			        	        
		}
		
		/// <summary>
		/// Replaces the text rather than appending to it, and does not change Visible. The box
		/// stays hidden once a result has been shown.
		/// </summary>
		public void WriteErrorMsg(string msg)
		{
			textBoxErrorLogg.Text= msg;
        }

        /// <summary>
        /// A user close only hides the form and cancels the close, so a later result can show it
        /// again. Other close reasons, such as application shutdown, proceed normally.
        /// </summary>
        private void RobotChart_FormClosing(object sender, FormClosingEventArgs e)
        {
            if(e.CloseReason == CloseReason.UserClosing)
            {
	            this.Hide();
                e.Cancel = true;
            }
        }                
    }  
}
