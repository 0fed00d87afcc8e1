// Example host: does the driver editor's part for the LAN settings panel. It hands the panel the
// settings given as key=value arguments, loads and shows them, and on OK saves them and prints
// the settings and the summary.
using System;
using System.Collections;
using System.Windows.Forms;

namespace BradeVel.Drivers.OMR_FINE.Example
{
	public class Program
	{
		private static PortLANControl panel;
		private static Form form;

		[STAThread]
		public static void Main(string[] args)
		{
			panel = new PortLANControl();
			foreach (string arg in args)
			{
				int iEqual = arg.IndexOf('=');
				panel.m_api[String.Format("[lan],{0}", arg.Substring(0, iEqual))] = arg.Substring(iEqual + 1);
			}
			panel.DoDataExchange(false);
			
			Button bnOk = new Button();
			bnOk.Text = "OK";
			bnOk.Location = new System.Drawing.Point(panel.Width - bnOk.Width, panel.Height + 8);
			bnOk.Click += new EventHandler(OnOk);
			form = new Form();
			form.Text = "LAN settings";
			form.Controls.Add(panel);
			form.Controls.Add(bnOk);
			form.AcceptButton = bnOk;
			form.ClientSize = new System.Drawing.Size(panel.Width, bnOk.Bottom + 8);
			Application.Run(form);
		}

		private static void OnOk(object sender, EventArgs e)
		{
			panel.DoDataExchange(true);
			ArrayList keys = new ArrayList(panel.m_api.Keys);
			keys.Sort();
			foreach (string key in keys)
			{
				Console.WriteLine("{0}={1}", key.Substring("[lan],".Length), panel.m_api[key]);
			}
			panel.m_IsSummary = true;
			panel.DoDataExchange(false);
			foreach (string line in panel.m_Summary)
			{
				Console.WriteLine(line);
			}
			form.Close();
		}
	}
}
