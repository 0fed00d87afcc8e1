/*
 * Provides a WinForms page for editing LAN communication settings, extending a base port control
 * with spinners for source network, source node and source unit. The constructor fixes the TCP and
 * UDP modes, limits the local port spinner to 1024–65535 and registers label text for the summary.
 * DoDataExchange runs one helper per setting. Each helper reverts the spinner to its last accepted
 * value when the text is too long or not a number, or when it is out of range on save. It then
 * calls DDX_Text with a "[lan],key" key and stores the resulting spinner value as the new last
 * accepted value. The local port is exchanged only when the stored "[lan],lantype" value is not
 * the TCP one; in TCP mode it only adds a summary line.
 */
using System;
using System.Windows.Forms;
using System.Text;

namespace BradeVel.Drivers.OMR_FINE
{
	public class PortLANControl : BradeVel.BaseClasses.EditDriver.PortLANControl
	{
		/// <summary>
		/// Last accepted value for each spinner, used to revert bad input; each helper overwrites
		/// its field after DDX_Text. decTxWaitOldVal and decSourceNetworkOldVal start at 0.
		/// </summary>
		private decimal decTimeoutOldVal = 10;
		private decimal decRetryOldVal = 2;
		private decimal decMyPortOldVal = 1024;
		private decimal decTxWaitOldVal;
		private decimal decSourceNetworkOldVal;
		private decimal decSourceNodeOldVal = 1;
		
		private System.Windows.Forms.NumericUpDown udSourceNode;
		private System.Windows.Forms.Label lbSourceNode;
		private System.Windows.Forms.NumericUpDown udSourceNetwork;
		private System.Windows.Forms.Label lbSourceNetwork;
		private System.Windows.Forms.NumericUpDown udSourceUnit;
		private System.Windows.Forms.Label lbSourceUnit;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.ComponentModel.IContainer components = null;
		
		#region Public Methods
		
		public PortLANControl()
			: base()
		{
			this.InitializeComponent();
			
			TcpMode = BradeVel.BaseClasses.EditDriver.PortLANControl.enMode.Fixed;
			UdpMode = BradeVel.BaseClasses.EditDriver.PortLANControl.enMode.None;
			
			// My Port
			NumericUpDown udMyPort = ((NumericUpDown)(this.ControlGet("udMyPort")));
			udMyPort.Minimum = 1024;
			udMyPort.Maximum = 65535;
			// The designer sets udSourceUnit's Maximum to 0, equal to the default Minimum of 0, so
			// widening it to 100 lets DDX_Text load values up to 100 into this read-only field.
			if (udSourceUnit.Maximum == udSourceUnit.Minimum)
			{
				udSourceUnit.Maximum = 100;
			}
			
			Button bnDefault = ((Button)(this.ControlGet("bnDefault")));
			// Uses the size loaded from resources in InitializeComponent to place the default
			// button flush in the bottom-right corner.
			bnDefault.Location = new System.Drawing.Point(this.Size.Width - bnDefault.Size.Width, this.Size.Height - bnDefault.Size.Height);
			
			// サマリ作成用データを登録
			// ネットワーク番号、ノード番号
			m_TitleTbl[String.Format("[lan],{0}", "srcnetwk")] = lbSourceNetwork.Text;
			// These keys match the ones SetSourceNetwork and SetSourceNode pass to DDX_Text, tying
			// each stored value to its label text.
			m_TitleTbl[String.Format("[lan],{0}", "srcnode")] = lbSourceNode.Text;
		}
		
		/// <summary>
		/// bSave selects direction: true writes control values to the store, false loads them.
		/// Returns 0 even when helpers reverted input.
		/// </summary>
		public override UInt32 DoDataExchange(bool bSave)
		{
			// ---------------------------------------------------
			// 送受信タブ
			// ---------------------------------------------------
			// ローカルポート番号
			SetMyPortNo(bSave);
			
			// タイムアウト時間
			SetTimeout(bSave);
			
			// リトライ回数
			SetRetry(bSave);
			
			// 送信ウエイト
			SetTxWait(bSave);
			
			// 送信元ネットワーク番号
			SetSourceNetwork(bSave);
			
			// 送信元ノード番号
			SetSourceNode(bSave);
			
			// 送信元ユニット番号
			DDX_Text(bSave, udSourceUnit, String.Format("[lan],{0}", "srcunit"));
			return 0;
		}
		#endregion

		#region Component Designer generated code
		
		/// <summary>
		/// Disposes the designer's component container, if one was created, before the base
		/// cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Most control properties are read from the resource file by "control.Property" keys. Each
		/// SetChildIndex(…, 0) brings a control to the front, so lbSourceUnit, set last, ends on
		/// top.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PortLANControl));
			this.udSourceNode = new System.Windows.Forms.NumericUpDown();
			this.lbSourceNode = new System.Windows.Forms.Label();
			this.udSourceNetwork = new System.Windows.Forms.NumericUpDown();
			this.lbSourceNetwork = new System.Windows.Forms.Label();
			this.udSourceUnit = new System.Windows.Forms.NumericUpDown();
			this.lbSourceUnit = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			((System.ComponentModel.ISupportInitialize)(this.udSourceNode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udSourceNetwork)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udSourceUnit)).BeginInit();
			this.SuspendLayout();
			// 
			// udSourceNode
			// 
			this.udSourceNode.AccessibleDescription = resources.GetString("udSourceNode.AccessibleDescription");
			this.udSourceNode.AccessibleName = resources.GetString("udSourceNode.AccessibleName");
			this.udSourceNode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udSourceNode.Anchor")));
			this.udSourceNode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udSourceNode.Dock")));
			this.udSourceNode.Enabled = ((bool)(resources.GetObject("udSourceNode.Enabled")));
			this.udSourceNode.Font = ((System.Drawing.Font)(resources.GetObject("udSourceNode.Font")));
			this.udSourceNode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udSourceNode.ImeMode")));
			this.udSourceNode.Location = ((System.Drawing.Point)(resources.GetObject("udSourceNode.Location")));
			this.udSourceNode.Maximum = new decimal(new int[] {254, 0, 0, 0});
			this.udSourceNode.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.udSourceNode.Name = "udSourceNode";
			this.udSourceNode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udSourceNode.RightToLeft")));
			this.udSourceNode.Size = ((System.Drawing.Size)(resources.GetObject("udSourceNode.Size")));
			this.udSourceNode.TabIndex = ((int)(resources.GetObject("udSourceNode.TabIndex")));
			this.udSourceNode.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udSourceNode.TextAlign")));
			this.udSourceNode.ThousandsSeparator = ((bool)(resources.GetObject("udSourceNode.ThousandsSeparator")));
			this.udSourceNode.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udSourceNode.UpDownAlign")));
			this.udSourceNode.Value = new decimal(new int[] {1, 0, 0, 0});
			this.udSourceNode.Visible = ((bool)(resources.GetObject("udSourceNode.Visible")));
			// 
			// lbSourceNode
			// 
			this.lbSourceNode.AccessibleDescription = resources.GetString("lbSourceNode.AccessibleDescription");
			this.lbSourceNode.AccessibleName = resources.GetString("lbSourceNode.AccessibleName");
			this.lbSourceNode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbSourceNode.Anchor")));
			this.lbSourceNode.AutoSize = ((bool)(resources.GetObject("lbSourceNode.AutoSize")));
			this.lbSourceNode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbSourceNode.Dock")));
			this.lbSourceNode.Enabled = ((bool)(resources.GetObject("lbSourceNode.Enabled")));
			this.lbSourceNode.Font = ((System.Drawing.Font)(resources.GetObject("lbSourceNode.Font")));
			this.lbSourceNode.Image = ((System.Drawing.Image)(resources.GetObject("lbSourceNode.Image")));
			this.lbSourceNode.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSourceNode.ImageAlign")));
			this.lbSourceNode.ImageIndex = ((int)(resources.GetObject("lbSourceNode.ImageIndex")));
			this.lbSourceNode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbSourceNode.ImeMode")));
			this.lbSourceNode.Location = ((System.Drawing.Point)(resources.GetObject("lbSourceNode.Location")));
			this.lbSourceNode.Name = "lbSourceNode";
			this.lbSourceNode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbSourceNode.RightToLeft")));
			this.lbSourceNode.Size = ((System.Drawing.Size)(resources.GetObject("lbSourceNode.Size")));
			this.lbSourceNode.TabIndex = ((int)(resources.GetObject("lbSourceNode.TabIndex")));
			this.lbSourceNode.Text = resources.GetString("lbSourceNode.Text");
			this.lbSourceNode.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSourceNode.TextAlign")));
			this.lbSourceNode.Visible = ((bool)(resources.GetObject("lbSourceNode.Visible")));
			// 
			// udSourceNetwork
			// 
			this.udSourceNetwork.AccessibleDescription = resources.GetString("udSourceNetwork.AccessibleDescription");
			this.udSourceNetwork.AccessibleName = resources.GetString("udSourceNetwork.AccessibleName");
			this.udSourceNetwork.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udSourceNetwork.Anchor")));
			this.udSourceNetwork.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udSourceNetwork.Dock")));
			this.udSourceNetwork.Enabled = ((bool)(resources.GetObject("udSourceNetwork.Enabled")));
			this.udSourceNetwork.Font = ((System.Drawing.Font)(resources.GetObject("udSourceNetwork.Font")));
			this.udSourceNetwork.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udSourceNetwork.ImeMode")));
			this.udSourceNetwork.Location = ((System.Drawing.Point)(resources.GetObject("udSourceNetwork.Location")));
			this.udSourceNetwork.Maximum = new decimal(new int[] {127, 0, 0, 0});
			this.udSourceNetwork.Name = "udSourceNetwork";
			this.udSourceNetwork.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udSourceNetwork.RightToLeft")));
			this.udSourceNetwork.Size = ((System.Drawing.Size)(resources.GetObject("udSourceNetwork.Size")));
			this.udSourceNetwork.TabIndex = ((int)(resources.GetObject("udSourceNetwork.TabIndex")));
			this.udSourceNetwork.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udSourceNetwork.TextAlign")));
			this.udSourceNetwork.ThousandsSeparator = ((bool)(resources.GetObject("udSourceNetwork.ThousandsSeparator")));
			this.udSourceNetwork.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udSourceNetwork.UpDownAlign")));
			this.udSourceNetwork.Visible = ((bool)(resources.GetObject("udSourceNetwork.Visible")));
			// 
			// lbSourceNetwork
			// 
			this.lbSourceNetwork.AccessibleDescription = resources.GetString("lbSourceNetwork.AccessibleDescription");
			this.lbSourceNetwork.AccessibleName = resources.GetString("lbSourceNetwork.AccessibleName");
			this.lbSourceNetwork.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbSourceNetwork.Anchor")));
			this.lbSourceNetwork.AutoSize = ((bool)(resources.GetObject("lbSourceNetwork.AutoSize")));
			this.lbSourceNetwork.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbSourceNetwork.Dock")));
			this.lbSourceNetwork.Enabled = ((bool)(resources.GetObject("lbSourceNetwork.Enabled")));
			this.lbSourceNetwork.Font = ((System.Drawing.Font)(resources.GetObject("lbSourceNetwork.Font")));
			this.lbSourceNetwork.Image = ((System.Drawing.Image)(resources.GetObject("lbSourceNetwork.Image")));
			this.lbSourceNetwork.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSourceNetwork.ImageAlign")));
			this.lbSourceNetwork.ImageIndex = ((int)(resources.GetObject("lbSourceNetwork.ImageIndex")));
			this.lbSourceNetwork.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbSourceNetwork.ImeMode")));
			this.lbSourceNetwork.Location = ((System.Drawing.Point)(resources.GetObject("lbSourceNetwork.Location")));
			this.lbSourceNetwork.Name = "lbSourceNetwork";
			this.lbSourceNetwork.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbSourceNetwork.RightToLeft")));
			this.lbSourceNetwork.Size = ((System.Drawing.Size)(resources.GetObject("lbSourceNetwork.Size")));
			this.lbSourceNetwork.TabIndex = ((int)(resources.GetObject("lbSourceNetwork.TabIndex")));
			this.lbSourceNetwork.Text = resources.GetString("lbSourceNetwork.Text");
			this.lbSourceNetwork.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSourceNetwork.TextAlign")));
			this.lbSourceNetwork.Visible = ((bool)(resources.GetObject("lbSourceNetwork.Visible")));
			// 
			// udSourceUnit
			// 
			this.udSourceUnit.AccessibleDescription = resources.GetString("udSourceUnit.AccessibleDescription");
			this.udSourceUnit.AccessibleName = resources.GetString("udSourceUnit.AccessibleName");
			this.udSourceUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udSourceUnit.Anchor")));
			this.udSourceUnit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udSourceUnit.Dock")));
			this.udSourceUnit.Enabled = ((bool)(resources.GetObject("udSourceUnit.Enabled")));
			this.udSourceUnit.Font = ((System.Drawing.Font)(resources.GetObject("udSourceUnit.Font")));
			this.udSourceUnit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udSourceUnit.ImeMode")));
			this.udSourceUnit.Increment = new decimal(new int[] {0, 0, 0, 0});
			this.udSourceUnit.Location = ((System.Drawing.Point)(resources.GetObject("udSourceUnit.Location")));
			this.udSourceUnit.Maximum = new decimal(new int[] {0, 0, 0, 0});
			this.udSourceUnit.Name = "udSourceUnit";
			this.udSourceUnit.ReadOnly = true;
			this.udSourceUnit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udSourceUnit.RightToLeft")));
			this.udSourceUnit.Size = ((System.Drawing.Size)(resources.GetObject("udSourceUnit.Size")));
			this.udSourceUnit.TabIndex = ((int)(resources.GetObject("udSourceUnit.TabIndex")));
			this.udSourceUnit.TabStop = false;
			this.udSourceUnit.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udSourceUnit.TextAlign")));
			this.udSourceUnit.ThousandsSeparator = ((bool)(resources.GetObject("udSourceUnit.ThousandsSeparator")));
			this.udSourceUnit.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udSourceUnit.UpDownAlign")));
			this.udSourceUnit.Visible = ((bool)(resources.GetObject("udSourceUnit.Visible")));
			// 
			// lbSourceUnit
			// 
			this.lbSourceUnit.AccessibleDescription = resources.GetString("lbSourceUnit.AccessibleDescription");
			this.lbSourceUnit.AccessibleName = resources.GetString("lbSourceUnit.AccessibleName");
			this.lbSourceUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbSourceUnit.Anchor")));
			this.lbSourceUnit.AutoSize = ((bool)(resources.GetObject("lbSourceUnit.AutoSize")));
			this.lbSourceUnit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbSourceUnit.Dock")));
			this.lbSourceUnit.Enabled = ((bool)(resources.GetObject("lbSourceUnit.Enabled")));
			this.lbSourceUnit.Font = ((System.Drawing.Font)(resources.GetObject("lbSourceUnit.Font")));
			this.lbSourceUnit.Image = ((System.Drawing.Image)(resources.GetObject("lbSourceUnit.Image")));
			this.lbSourceUnit.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSourceUnit.ImageAlign")));
			this.lbSourceUnit.ImageIndex = ((int)(resources.GetObject("lbSourceUnit.ImageIndex")));
			this.lbSourceUnit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbSourceUnit.ImeMode")));
			this.lbSourceUnit.Location = ((System.Drawing.Point)(resources.GetObject("lbSourceUnit.Location")));
			this.lbSourceUnit.Name = "lbSourceUnit";
			this.lbSourceUnit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbSourceUnit.RightToLeft")));
			this.lbSourceUnit.Size = ((System.Drawing.Size)(resources.GetObject("lbSourceUnit.Size")));
			this.lbSourceUnit.TabIndex = ((int)(resources.GetObject("lbSourceUnit.TabIndex")));
			this.lbSourceUnit.Text = resources.GetString("lbSourceUnit.Text");
			this.lbSourceUnit.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSourceUnit.TextAlign")));
			this.lbSourceUnit.Visible = ((bool)(resources.GetObject("lbSourceUnit.Visible")));
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
			this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
			this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
			this.groupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox1.Dock")));
			this.groupBox1.Enabled = ((bool)(resources.GetObject("groupBox1.Enabled")));
			this.groupBox1.Font = ((System.Drawing.Font)(resources.GetObject("groupBox1.Font")));
			this.groupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox1.ImeMode")));
			this.groupBox1.Location = ((System.Drawing.Point)(resources.GetObject("groupBox1.Location")));
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox1.RightToLeft")));
			this.groupBox1.Size = ((System.Drawing.Size)(resources.GetObject("groupBox1.Size")));
			this.groupBox1.TabIndex = ((int)(resources.GetObject("groupBox1.TabIndex")));
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = resources.GetString("groupBox1.Text");
			this.groupBox1.Visible = ((bool)(resources.GetObject("groupBox1.Visible")));
			// 
			// PortLANControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.lbSourceUnit);
			this.Controls.Add(this.udSourceUnit);
			this.Controls.Add(this.udSourceNode);
			this.Controls.Add(this.lbSourceNode);
			this.Controls.Add(this.udSourceNetwork);
			this.Controls.Add(this.lbSourceNetwork);
			this.Controls.Add(this.groupBox1);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "PortLANControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.lbSourceNetwork, 0);
			this.Controls.SetChildIndex(this.udSourceNetwork, 0);
			this.Controls.SetChildIndex(this.lbSourceNode, 0);
			this.Controls.SetChildIndex(this.udSourceNode, 0);
			this.Controls.SetChildIndex(this.udSourceUnit, 0);
			this.Controls.SetChildIndex(this.lbSourceUnit, 0);
			((System.ComponentModel.ISupportInitialize)(this.udSourceNode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udSourceNetwork)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udSourceUnit)).EndInit();
			this.ResumeLayout(false);
		}
		
		#endregion

		#region Private Methods
		
		/// <summary>
		/// 通信モードがTCPかどうか
		/// </summary>
		private bool IsTcp()
		{
			// The enum is cast to Byte before ToString, so the stored text is compared with its
			// numeric form, not its name.
			string str = m_api[String.Format("[lan],{0}", "lantype")].ToString();
			if (str != ((Byte)(BradeVel.BaseClasses.EditDriver.PortLANControl.enLanType.TCP)).ToString())
			{
				return false;
			}
			return true;
		}
		
		
		/// <summary>
		/// ローカルポート番号設定・取得
		/// </summary>
		private void SetMyPortNo(Boolean bSave)
		{
			// GUI部品取得
			NumericUpDown udMyPort = ((NumericUpDown)(this.ControlGet("udMyPort")));
			
			if (IsTcp())
			{
				if(m_IsSummary)
				{
					// The summary text is the "TcpPortNo" string from the "<namespace>.String"
					// resource in this assembly; decMyPortOldVal is not updated on this path.
					string strClassName = String.Format("{0}.String", GetType().Namespace);
					System.Resources.ResourceManager stringResources = new System.Resources.ResourceManager(strClassName, System.Reflection.Assembly.GetExecutingAssembly());
					AddSummary(String.Format("[lan],{0}", "myport"), stringResources.GetString("TcpPortNo"));
				}
			}
			else
			{
				// Up to 5 characters parse into UInt64 without overflow. Longer, empty or non-numeric
				// text reverts at once, on load as well as on save.
				UInt64 iNum;
				if (udMyPort.Text.Length <= 5 && UInt64.TryParse(udMyPort.Text, out iNum))
				{
					if (bSave)
					{
						// 保存時
						if (iNum < 1024 || iNum > 65535)
						{
							// Only save checks the range: "80" parses but is below 1024, so text
							// and value return to decMyPortOldVal (1024 at first).
							udMyPort.Text = decMyPortOldVal.ToString();
							udMyPort.Value = decMyPortOldVal;
						}
					}
				}
				else
				{
					udMyPort.Text = decMyPortOldVal.ToString();
					udMyPort.Value = decMyPortOldVal; 
				}
				DDX_Text(bSave, udMyPort, String.Format("[lan],{0}", "myport"));
				// Recording the value after the exchange makes the next bad entry revert to it.
				decMyPortOldVal = udMyPort.Value;
			}
		}
		
		/// <summary>
		/// タイムアウト時間設定・取得
		/// </summary>
		private void SetTimeout(Boolean bSave)
		{
			// GUI部品取得
			NumericUpDown udTimeout = ((NumericUpDown)(this.ControlGet("udTimeout")));
			
			UInt32 iNum;
			// "1000" is four characters and reverts at once, even on load; "200" parses and
			// reverts only on save, being above 127.
			if (udTimeout.Text.Length <= 3 && UInt32.TryParse(udTimeout.Text, out iNum))
			{
				if (bSave)
				{
					// 保存時
					if (iNum < 1 || iNum > 127)
					{
						udTimeout.Text = decTimeoutOldVal.ToString();
						udTimeout.Value = decTimeoutOldVal;
					}
				}
			}
			else
			{
				udTimeout.Text = decTimeoutOldVal.ToString();
				udTimeout.Value = decTimeoutOldVal; 
			}
			DDX_Text(bSave, udTimeout, String.Format("[lan],{0}", "timeout"));
			decTimeoutOldVal = udTimeout.Value;
		}
		
		/// <summary>
		/// リトライ回数設定・取得
		/// </summary>
		private void SetRetry(Boolean bSave)
		{
			// GUI部品取得
			NumericUpDown udRetry = ((NumericUpDown)(this.ControlGet("udRetry")));
			
			UInt32 iNum;
			if (udRetry.Text.Length <= 3 && UInt32.TryParse(udRetry.Text, out iNum))
			{
				if (bSave)
				{
					// 保存時
					if (iNum < 0 || iNum > 255)
					{
						// Since iNum is unsigned, only values above 255 revert; "300" returns to
						// decRetryOldVal (2 at first).
						udRetry.Text = decRetryOldVal.ToString();
						udRetry.Value = decRetryOldVal;
					}
				}
			}
			else
			{
				udRetry.Text = decRetryOldVal.ToString();
				udRetry.Value = decRetryOldVal; 
			}
			DDX_Text(bSave, udRetry, String.Format("[lan],{0}", "retry"));
			decRetryOldVal = udRetry.Value;
		}
		
		/// <summary>
		/// 送信ウエイト設定・取得
		/// </summary>
		private void SetTxWait(Boolean bSave)
		{
			// GUI部品取得
			NumericUpDown udTxWait = ((NumericUpDown)(this.ControlGet("udTxWait")));
			
			UInt32 iNum;
			if (udTxWait.Text.Length <= 3 && UInt32.TryParse(udTxWait.Text, out iNum))
			{
				if (bSave)
				{
					// 保存時
					if (iNum < 0 || iNum > 255)
					{
						// As with retry, only values above 255 revert here, to decTxWaitOldVal (0
						// at first).
						udTxWait.Text = decTxWaitOldVal.ToString();
						udTxWait.Value = decTxWaitOldVal;
					}
				}
			}
			else
			{
				udTxWait.Text = decTxWaitOldVal.ToString();
				udTxWait.Value = decTxWaitOldVal; 
			}
			DDX_Text(bSave, udTxWait, String.Format("[lan],{0}", "txwait"));
			decTxWaitOldVal = udTxWait.Value;
		}
		
		/// <summary>
		/// 送信元ネットワーク番号設定・取得
		/// </summary>
		private void SetSourceNetwork(Boolean bSave)
		{
			UInt32 iNum;
			if (udSourceNetwork.Text.Length <= 3 && UInt32.TryParse(udSourceNetwork.Text, out iNum))
			{
				if (bSave)
				{
					// 保存時
					if (iNum < 0 || iNum > 127)
					{
						// The range 0–127 matches the designer's Maximum; "128" reverts on save to
						// decSourceNetworkOldVal.
						udSourceNetwork.Text = decSourceNetworkOldVal.ToString();
						udSourceNetwork.Value = decSourceNetworkOldVal;
					}
				}
			}
			else
			{
				udSourceNetwork.Text = decSourceNetworkOldVal.ToString();
				udSourceNetwork.Value = decSourceNetworkOldVal; 
			}
			DDX_Text(bSave, udSourceNetwork, String.Format("[lan],{0}", "srcnetwk"));
			decSourceNetworkOldVal = udSourceNetwork.Value;
		}
		
		/// <summary>
		/// 送信元ノード番号設定・取得
		/// </summary>
		private void SetSourceNode(Boolean bSave)
		{
			UInt32 iNum;
			if (udSourceNode.Text.Length <= 3 && UInt32.TryParse(udSourceNode.Text, out iNum))
			{
				if (bSave)
				{
					// 保存時
					if (iNum < 1 || iNum > 254)
					{
						// The range 1–254 matches the designer's Minimum and Maximum; "0" or "255"
						// revert on save to decSourceNodeOldVal (1 at first).
						udSourceNode.Text = decSourceNodeOldVal.ToString();
						udSourceNode.Value = decSourceNodeOldVal;
					}
				}
			}
			else
			{
				udSourceNode.Text = decSourceNodeOldVal.ToString();
				udSourceNode.Value = decSourceNodeOldVal; 
			}
			DDX_Text(bSave, udSourceNode, String.Format("[lan],{0}", "srcnode"));
			decSourceNodeOldVal = udSourceNode.Value;
		}
		
		#endregion
	}
}
