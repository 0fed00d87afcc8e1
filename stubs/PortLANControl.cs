// Stand-in for the driver editor's base LAN panel, which is not part of this project.
// It holds the settings and the summary, and the port, timeout, retry and send-wait fields
// that every driver's LAN panel shares.
using System;
using System.Collections;
using System.Windows.Forms;

namespace BradeVel.BaseClasses.EditDriver
{
	public class PortLANControl : UserControl
	{
		public enum enMode { None, Fixed }
		public enum enLanType : byte { UDP, TCP }

		public enMode TcpMode;
		public enMode UdpMode;

		/// <summary>The driver's settings, "[lan],key" to text, handed in by the host.</summary>
		public Hashtable m_api = new Hashtable();
		public bool m_IsSummary;
		/// <summary>The "title: value" lines collected while m_IsSummary is on.</summary>
		public ArrayList m_Summary = new ArrayList();
		protected Hashtable m_TitleTbl = new Hashtable();

		public PortLANControl()
		{
			AddField("udMyPort", "Local port", "myport", 0);
			AddField("udTimeout", "Timeout", "timeout", 1);
			AddField("udRetry", "Retries", "retry", 2);
			AddField("udTxWait", "Send wait", "txwait", 3);
			Button bnDefault = new Button();
			bnDefault.Name = "bnDefault";
			bnDefault.Text = "Default";
			Controls.Add(bnDefault);
		}

		private void AddField(string name, string title, string key, int row)
		{
			Label label = new Label();
			label.Text = title;
			label.Location = new System.Drawing.Point(8, 10 + row * 28);
			NumericUpDown field = new NumericUpDown();
			field.Name = name;
			field.Maximum = 999;
			field.Location = new System.Drawing.Point(120, 8 + row * 28);
			Controls.Add(label);
			Controls.Add(field);
			m_TitleTbl[String.Format("[lan],{0}", key)] = title;
		}

		public Control ControlGet(string name)
		{
			return Controls[name];
		}

		public void DDX_Text(bool bSave, NumericUpDown field, string key)
		{
			if (bSave)
			{
				m_api[key] = field.Text;
			}
			else if (m_api.Contains(key))
			{
				field.Text = m_api[key].ToString();
			}
			if (m_IsSummary)
			{
				AddSummary(key, field.Text);
			}
		}

		public void AddSummary(string key, string text)
		{
			if (m_TitleTbl.Contains(key))
			{
				m_Summary.Add(String.Format("{0}: {1}", m_TitleTbl[key], text));
			}
		}

		public virtual UInt32 DoDataExchange(bool bSave)
		{
			return 0;
		}
	}
}
