using System;
using System.Linq;
using System.Windows.Forms;

namespace RobotLoad.Tests
{
	static class Dialogs
	{
		// Answers the modal message box or file dialog that the run shows with the first button
		// whose text is one of the given ones (OK, Save or Open when none are given).
		public static void Answering(Action run, params string[] buttons)
		{
			if (buttons.Length == 0)
				buttons = new[] { "OK", "Save", "Open" };
			var timer = new Timer { Interval = 200 };
			timer.Tick += (s, e) =>
			{
				Button ok = null;
				foreach (Form f in Application.OpenForms)
					if (f.Modal)
						foreach (Control c in f.Controls)
							if (c is Button && buttons.Contains(c.Text))
								ok = (Button)c;
				ok?.PerformClick();
			};
			timer.Start();
			try { run(); }
			finally { timer.Dispose(); }
		}
	}
}
