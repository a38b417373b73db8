/*
 * Keeps a hidden tool-window form whose multi-line text box collects event records. Each AddEvent
 * call appends time, class, method and message lines plus a blank separator, and ClearLog empties
 * the box. The constructor builds the controls before it hides the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

namespace RobotCalcPST
{
	public class EventLog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox textBox;

		public EventLog()
		{
			// The text box is created here, so this call has to come before any AddEvent or
			// ClearLog call.
			EventLogGUI();
			this.Hide();
		}

		public void AddEvent(string Txt)
		{
			string newline = "\r\n";
			textBox.Text += "time:    " + System.DateTime.Now.ToLongTimeString() + newline;
			// Frame 0 is AddEvent itself, so frame 2 gives the type of the method that called
			// AddEvent's caller, while frame 1 on the next line is the direct caller.
			textBox.Text += "class:   " + new StackTrace().GetFrame(2).GetMethod().ReflectedType.FullName + newline;
			textBox.Text += "method: " + new StackTrace().GetFrame(1).GetMethod().ToString() + newline;
			textBox.Text += "text:    " + Txt + newline;
			textBox.Text += newline;
		}

		public void ClearLog()
		{
			textBox.Text = "";
		}

		private void EventLogGUI()	
		{
			this.textBox = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// textBox
			// 
			this.textBox.AcceptsReturn = true;
			this.textBox.Location = new System.Drawing.Point(0, 0);
			this.textBox.Multiline = true;
			this.textBox.Name = "textBox";
			this.textBox.Size = new System.Drawing.Size(1000, 300);
			this.textBox.TabIndex = 0;
			this.textBox.Text = "";
			this.textBox.WordWrap = false;
			// 
			// EventForm
			// 
            this.ClientSize = new System.Drawing.Size(1000, 300);
			this.Controls.Add(this.textBox);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.Name = "EventForm";
			this.Text = "Event Log";
			this.ResumeLayout(false);
		}

	}
}
