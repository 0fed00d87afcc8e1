/*
 * Tests the driver's LAN panel against the host's contract: layout after showing, loading settings
 * into fields, saving fields back, the summary lines, TCP mode's handling of the local port, and
 * reverting bad entries on save. NewPanel fills m_api under "[lan]," keys as the host does, and
 * Field finds a named NumericUpDown. Each test loads with DoDataExchange(false) or saves with
 * DoDataExchange(true). Summary lines are collected only when m_IsSummary is set before the
 * exchange.
 */
using System;
using System.Windows.Forms;
using NUnit.Framework;

namespace BradeVel.Drivers.OMR_FINE.Tests
{
	[TestFixture]
	public class PortLANControlTest
	{
		/// <summary>
		/// A panel as the host hands it its settings ("key=value ..."), before any exchange.
		/// </summary>
		private static PortLANControl NewPanel(string settings)
		{
			PortLANControl panel = new PortLANControl();
			// Pairs are split on single spaces and then on '='. For example, "myport=5000" becomes
			// key "[lan],myport" with value "5000". A pair without '=' throws at keyValue[1].
			foreach (string pair in settings.Split(' '))
			{
				string[] keyValue = pair.Split('=');
				panel.m_api[String.Format("[lan],{0}", keyValue[0])] = keyValue[1];
			}
			return panel;
		}

		private static NumericUpDown Field(PortLANControl panel, string name)
		{
			// ControlGet looks up a child control by name. The cast makes a control of another
			// type fail the test at once.
			return ((NumericUpDown)(panel.ControlGet(name)));
		}

		[Test]
		public void ShowLaysOutThePanel()
		{
			Form form = new Form();
			PortLANControl panel = new PortLANControl();
			form.Controls.Add(panel);
			// The form is shown before the checks so that the panel has been laid out. The default
			// button is then expected at the panel's bottom-right corner.
			form.Show();
			Assert.AreEqual(1024, Field(panel, "udMyPort").Minimum);
			Assert.AreEqual(65535, Field(panel, "udMyPort").Maximum);
			Assert.AreEqual(100, Field(panel, "udSourceUnit").Maximum);
			Button bnDefault = ((Button)(panel.ControlGet("bnDefault")));
			Assert.AreEqual(panel.Width, bnDefault.Right);
			Assert.AreEqual(panel.Height, bnDefault.Bottom);
			Assert.AreEqual("Source", panel.Controls["groupBox1"].Text);
			form.Close();
		}

		[Test]
		public void LoadPutsTheSettingsIntoTheFields()
		{
			PortLANControl panel = NewPanel("lantype=0 myport=5000 timeout=20 retry=3 txwait=5 srcnetwk=1 srcnode=10 srcunit=7");
			panel.DoDataExchange(false);
			Assert.AreEqual("5000", Field(panel, "udMyPort").Text);
			Assert.AreEqual("20", Field(panel, "udTimeout").Text);
			Assert.AreEqual("3", Field(panel, "udRetry").Text);
			Assert.AreEqual("5", Field(panel, "udTxWait").Text);
			Assert.AreEqual("1", Field(panel, "udSourceNetwork").Text);
			Assert.AreEqual("10", Field(panel, "udSourceNode").Text);
			Assert.AreEqual("7", Field(panel, "udSourceUnit").Text);
		}

		[Test]
		public void SaveWritesTheFieldsToTheSettings()
		{
			PortLANControl panel = NewPanel("lantype=0");
			Field(panel, "udMyPort").Value = 5000;
			Field(panel, "udTimeout").Value = 20;
			Field(panel, "udRetry").Value = 3;
			Field(panel, "udTxWait").Value = 5;
			Field(panel, "udSourceNetwork").Value = 1;
			Field(panel, "udSourceNode").Value = 10;
			panel.DoDataExchange(true);
			Assert.AreEqual("5000", panel.m_api["[lan],myport"]);
			Assert.AreEqual("20", panel.m_api["[lan],timeout"]);
			Assert.AreEqual("3", panel.m_api["[lan],retry"]);
			Assert.AreEqual("5", panel.m_api["[lan],txwait"]);
			Assert.AreEqual("1", panel.m_api["[lan],srcnetwk"]);
			Assert.AreEqual("10", panel.m_api["[lan],srcnode"]);
			// srcunit was never set here, so the save is expected to write the field's untouched
			// value, 0.
			Assert.AreEqual("0", panel.m_api["[lan],srcunit"]);
		}

		[Test]
		public void SummaryListsEachTitledSetting()
		{
			PortLANControl panel = NewPanel("lantype=0 myport=5000 timeout=20 retry=3 txwait=5 srcnetwk=1 srcnode=10 srcunit=7");
			panel.m_IsSummary = true;
			panel.DoDataExchange(false);
			// Six lines are expected, in field order. No line is expected for the source unit,
			// even though its value is 7.
			CollectionAssert.AreEqual(new string[] {"Local port: 5000", "Timeout: 20", "Retries: 3", "Send wait: 5", "Source network: 1", "Source node: 10"}, panel.m_Summary);
		}

		[Test]
		public void TcpModeLeavesTheLocalPortOut()
		{
			PortLANControl panel = NewPanel("lantype=1 myport=5000");
			panel.DoDataExchange(false);
			// With lantype=1 the load is expected to leave the port at 1024, its minimum. The save
			// after it still keeps the stored 5000 rather than writing 1024.
			Assert.AreEqual("1024", Field(panel, "udMyPort").Text);
			panel.DoDataExchange(true);
			Assert.AreEqual("5000", panel.m_api["[lan],myport"]);
			panel.m_IsSummary = true;
			panel.DoDataExchange(false);
			Assert.AreEqual("Local port: Assigned automatically (TCP)", panel.m_Summary[0]);
		}

		[Test]
		public void SaveRevertsEntriesTooLongOrOutOfRange()
		{
			PortLANControl panel = NewPanel("lantype=0");
			// Before any exchange: the first fallbacks.
			Field(panel, "udTimeout").Text = "500";
			Field(panel, "udRetry").Text = "1000";
			panel.DoDataExchange(true);
			Assert.AreEqual("10", panel.m_api["[lan],timeout"]);
			Assert.AreEqual("2", panel.m_api["[lan],retry"]);
			// After an accepted value: that value.
			Field(panel, "udTimeout").Value = 20;
			panel.DoDataExchange(true);
			Field(panel, "udTimeout").Text = "500";
			panel.DoDataExchange(true);
			Assert.AreEqual("20", panel.m_api["[lan],timeout"]);
			// A cleared field or a minus sign, typed into the field's text box: reverted as well.
			Field(panel, "udMyPort").Controls[1].Text = "";
			Field(panel, "udRetry").Controls[1].Text = "-1";
			panel.DoDataExchange(true);
			// The cleared port falls back to 1024. The negative retry gets the same fallback of 2
			// seen above.
			Assert.AreEqual("1024", panel.m_api["[lan],myport"]);
			Assert.AreEqual("2", panel.m_api["[lan],retry"]);
		}
	}
}
