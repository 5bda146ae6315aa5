/*
 * A borderless settings window with two modes, chosen by constructor. With a ShowMessage callback
 * it shows panel1's sliders, each 70 to 200, and button1 sends their values and the type through
 * that callback. With a saveFormSetting callback panel1 is hidden, and the radio buttons write the
 * unit or close choice to Settings.Default and pass both to that callback at once.
 * settingForm_Load copies the constructor values into the controls of the active mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using USBHandleKeyBoard_14.Properties;

namespace USBHandleKeyBoard_14
{
	public class settingForm : Form
	{
		private ShowMessage sm;

		private saveFormSetting saveSetting;

		private int value;

		private int sen2;

		private int sen3;

		/// <summary>
		/// Slider mode reads 1 or 3; radio mode treats 0 as one unit and anything else as the
		/// other.
		/// </summary>
		private int type = 1;

		private IContainer components;

		private Panel panel1;

		private Label label1;

		private PictureBox pictureBox1;

		private Label label2;

		private TrackBar trackBar1;

		private Button button1;

		private ToolTip toolTip1;

		private Label label4;

		private Label label3;

		private Label label8;

		private TrackBar trackBar3;

		private Label label7;

		private Label label6;

		private TrackBar trackBar2;

		private Label label5;

		private Panel panel2;

		private GroupBox groupBox2;

		private GroupBox groupBox1;

		private RadioButton huashiduRdiobtn;

		private RadioButton sheshiduRdiobtn;

		private RadioButton minRdiobtn;

		private RadioButton closeRdiobtn;

		private Panel panel27;

		private Label label42;

		private global::System.Windows.Forms.Timer timer1;

		public settingForm(ShowMessage _sm, int _value, int _sen2, int _sen3, int _type)
		{
			this.InitializeComponent();
			this.panel1.Visible = true;
			this.sm = _sm;
			this.value = _value;
			this.sen2 = _sen2;
			this.sen3 = _sen3;
			this.type = _type;
		}

		/// <summary>
		/// Here value holds the close choice and sen2 and sen3 stay 0; Load never puts them in the
		/// sliders since panel1 is hidden.
		/// </summary>
		public settingForm(saveFormSetting _saveSetting, int _unit, int _isClose)
		{
			this.InitializeComponent();
			this.panel1.Visible = false;
			this.saveSetting = _saveSetting;
			this.type = _unit;
			this.value = _isClose;
		}

		private void settingForm_Load(object sender, EventArgs e)
		{
			if (this.panel1.Visible)
			{
				this.button1.Visible = true;
				// Type 1 shows only the second slider and its labels, type 3 shows all three, and
				// other types change no visibility.
				if (this.type == 1)
				{
					this.label5.Visible = true;
					this.label5.Text = "Key灵敏度";
					this.trackBar2.Visible = true;
					this.label6.Visible = true;
				}
				else
				{
					if (this.type == 3)
					{
						this.label2.Visible = true;
						this.trackBar1.Visible = true;
						this.label4.Visible = true;
						this.label5.Visible = true;
						this.trackBar2.Visible = true;
						this.label6.Visible = true;
						this.label7.Visible = true;
						this.trackBar3.Visible = true;
						this.label8.Visible = true;
					}
				}
				// TrackBar.Value throws outside 70 to 200, so all three passed values must be in
				// range, even for sliders type 1 hides.
				this.trackBar1.Value = this.value;
				this.label4.Text = this.value.ToString();
				this.trackBar2.Value = this.sen2;
				this.label6.Text = this.sen2.ToString();
				this.trackBar3.Value = this.sen3;
				this.label8.Text = this.sen3.ToString();
			}
			else
			{
				if (this.type == 0)
				{
					this.sheshiduRdiobtn.Checked = true;
				}
				else
				{
					this.huashiduRdiobtn.Checked = true;
				}
				// 0 and 1 check close, anything else minimise; the handlers store 1 and 2, so 0
				// also shows as close.
				if (this.value == 0 || this.value == 1)
				{
					this.closeRdiobtn.Checked = true;
				}
				else
				{
					this.minRdiobtn.Checked = true;
				}
			}
		}

		private void pictureBox1_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Shows the new value in both a tooltip and label4; the other two scroll handlers do the
		/// same for label6 and label8.
		/// </summary>
		private void trackBar1_Scroll(object sender, EventArgs e)
		{
			global::System.Windows.Forms.TrackBar trackBar = (global::System.Windows.Forms.TrackBar)sender;
			string text = trackBar.Value.ToString();
			this.toolTip1.SetToolTip(trackBar, text);
			this.label4.Text = text;
		}

		/// <summary>
		/// Sends all three slider values, hidden ones included, as Load set or the user left them.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			this.sm(this.trackBar1.Value, this.trackBar2.Value, this.trackBar3.Value, this.type);
		}

		private void trackBar2_Scroll(object sender, EventArgs e)
		{
			global::System.Windows.Forms.TrackBar trackBar = (global::System.Windows.Forms.TrackBar)sender;
			string text = trackBar.Value.ToString();
			this.toolTip1.SetToolTip(trackBar, text);
			this.label6.Text = text;
		}

		private void trackBar3_Scroll(object sender, EventArgs e)
		{
			global::System.Windows.Forms.TrackBar trackBar = (global::System.Windows.Forms.TrackBar)sender;
			string text = trackBar.Value.ToString();
			this.toolTip1.SetToolTip(trackBar, text);
			this.label8.Text = text;
		}

		private void button2_Click(object sender, EventArgs e)
		{
		}

		private void sheshiduRdiobtn_Click(object sender, EventArgs e)
		{
		}

		private void huashiduRdiobtn_Click(object sender, EventArgs e)
		{
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			this.panel27.Visible = false;
			this.timer1.Stop();
		}

		/// <summary>
		/// Hands the unit and close choice to saveSetting and shows the panel27 notice. timer1 hides
		/// it after 1300 ms and stops, so each call shows it once.
		/// </summary>
		private void showTip()
		{
			this.saveSetting(Settings.Default.unit, Settings.Default.IsClose);
			this.panel27.Visible = true;
			this.timer1.Start();
		}

		/// <summary>
		/// This MouseEventArgs overload is the one wired to MouseClick; the unit is stored before
		/// showTip so saveSetting receives it.
		/// </summary>
		private void sheshiduRdiobtn_Click(object sender, MouseEventArgs e)
		{
			Settings.Default.unit = 0;
			this.showTip();
		}

		private void huashiduRdiobtn_Click(object sender, MouseEventArgs e)
		{
			Settings.Default.unit = 1;
			this.showTip();
		}

		private void minRdiobtn_MouseClick(object sender, MouseEventArgs e)
		{
			Settings.Default.IsClose = 2;
			this.showTip();
		}

		private void closeRdiobtn_MouseClick(object sender, MouseEventArgs e)
		{
			Settings.Default.IsClose = 1;
			this.showTip();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The sliders start at 70, timer1 ticks every 1300 ms, and closeRdiobtn and
		/// sheshiduRdiobtn start checked until Load applies the passed choice.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new global::System.ComponentModel.Container();
			global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(settingForm));
			this.panel1 = new global::System.Windows.Forms.Panel();
			this.label8 = new global::System.Windows.Forms.Label();
			this.trackBar3 = new global::System.Windows.Forms.TrackBar();
			this.label7 = new global::System.Windows.Forms.Label();
			this.label6 = new global::System.Windows.Forms.Label();
			this.trackBar2 = new global::System.Windows.Forms.TrackBar();
			this.label5 = new global::System.Windows.Forms.Label();
			this.label4 = new global::System.Windows.Forms.Label();
			this.label3 = new global::System.Windows.Forms.Label();
			this.button1 = new global::System.Windows.Forms.Button();
			this.label2 = new global::System.Windows.Forms.Label();
			this.trackBar1 = new global::System.Windows.Forms.TrackBar();
			this.label1 = new global::System.Windows.Forms.Label();
			this.toolTip1 = new global::System.Windows.Forms.ToolTip(this.components);
			this.panel2 = new global::System.Windows.Forms.Panel();
			this.panel27 = new global::System.Windows.Forms.Panel();
			this.label42 = new global::System.Windows.Forms.Label();
			this.groupBox2 = new global::System.Windows.Forms.GroupBox();
			this.closeRdiobtn = new global::System.Windows.Forms.RadioButton();
			this.minRdiobtn = new global::System.Windows.Forms.RadioButton();
			this.groupBox1 = new global::System.Windows.Forms.GroupBox();
			this.huashiduRdiobtn = new global::System.Windows.Forms.RadioButton();
			this.sheshiduRdiobtn = new global::System.Windows.Forms.RadioButton();
			this.pictureBox1 = new global::System.Windows.Forms.PictureBox();
			this.timer1 = new global::System.Windows.Forms.Timer(this.components);
			this.panel1.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.trackBar3).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.trackBar2).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.trackBar1).BeginInit();
			this.panel2.SuspendLayout();
			this.panel27.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
			base.SuspendLayout();
			componentResourceManager.ApplyResources(this.panel1, "panel1");
			this.panel1.BackColor = Color.FromArgb(242, 240, 241);
			this.panel1.Controls.Add(this.label8);
			this.panel1.Controls.Add(this.trackBar3);
			this.panel1.Controls.Add(this.label7);
			this.panel1.Controls.Add(this.label6);
			this.panel1.Controls.Add(this.trackBar2);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.button1);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.trackBar1);
			this.panel1.Name = "panel1";
			this.toolTip1.SetToolTip(this.panel1, componentResourceManager.GetString("panel1.ToolTip"));
			componentResourceManager.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			this.toolTip1.SetToolTip(this.label8, componentResourceManager.GetString("label8.ToolTip"));
			componentResourceManager.ApplyResources(this.trackBar3, "trackBar3");
			this.trackBar3.Cursor = Cursors.Hand;
			this.trackBar3.Maximum = 200;
			this.trackBar3.Minimum = 70;
			this.trackBar3.Name = "trackBar3";
			this.trackBar3.TickStyle = TickStyle.None;
			this.toolTip1.SetToolTip(this.trackBar3, componentResourceManager.GetString("trackBar3.ToolTip"));
			this.trackBar3.Value = 70;
			this.trackBar3.Scroll += new EventHandler(this.trackBar3_Scroll);
			componentResourceManager.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			this.toolTip1.SetToolTip(this.label7, componentResourceManager.GetString("label7.ToolTip"));
			componentResourceManager.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			this.toolTip1.SetToolTip(this.label6, componentResourceManager.GetString("label6.ToolTip"));
			componentResourceManager.ApplyResources(this.trackBar2, "trackBar2");
			this.trackBar2.Cursor = Cursors.Hand;
			this.trackBar2.Maximum = 200;
			this.trackBar2.Minimum = 70;
			this.trackBar2.Name = "trackBar2";
			this.trackBar2.TickStyle = TickStyle.None;
			this.toolTip1.SetToolTip(this.trackBar2, componentResourceManager.GetString("trackBar2.ToolTip"));
			this.trackBar2.Value = 70;
			this.trackBar2.Scroll += new EventHandler(this.trackBar2_Scroll);
			componentResourceManager.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			this.toolTip1.SetToolTip(this.label5, componentResourceManager.GetString("label5.ToolTip"));
			componentResourceManager.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			this.toolTip1.SetToolTip(this.label4, componentResourceManager.GetString("label4.ToolTip"));
			componentResourceManager.ApplyResources(this.label3, "label3");
			this.label3.ForeColor = Color.ForestGreen;
			this.label3.Name = "label3";
			this.toolTip1.SetToolTip(this.label3, componentResourceManager.GetString("label3.ToolTip"));
			componentResourceManager.ApplyResources(this.button1, "button1");
			this.button1.Name = "button1";
			this.toolTip1.SetToolTip(this.button1, componentResourceManager.GetString("button1.ToolTip"));
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new EventHandler(this.button1_Click);
			componentResourceManager.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			this.toolTip1.SetToolTip(this.label2, componentResourceManager.GetString("label2.ToolTip"));
			componentResourceManager.ApplyResources(this.trackBar1, "trackBar1");
			this.trackBar1.Cursor = Cursors.Hand;
			this.trackBar1.Maximum = 200;
			this.trackBar1.Minimum = 70;
			this.trackBar1.Name = "trackBar1";
			this.trackBar1.TickStyle = TickStyle.None;
			this.toolTip1.SetToolTip(this.trackBar1, componentResourceManager.GetString("trackBar1.ToolTip"));
			this.trackBar1.Value = 70;
			this.trackBar1.Scroll += new EventHandler(this.trackBar1_Scroll);
			componentResourceManager.ApplyResources(this.label1, "label1");
			this.label1.ForeColor = SystemColors.ButtonHighlight;
			this.label1.Name = "label1";
			this.toolTip1.SetToolTip(this.label1, componentResourceManager.GetString("label1.ToolTip"));
			componentResourceManager.ApplyResources(this.panel2, "panel2");
			this.panel2.BackColor = Color.FromArgb(242, 240, 241);
			this.panel2.Controls.Add(this.panel27);
			this.panel2.Controls.Add(this.groupBox2);
			this.panel2.Controls.Add(this.groupBox1);
			this.panel2.Name = "panel2";
			this.toolTip1.SetToolTip(this.panel2, componentResourceManager.GetString("panel2.ToolTip"));
			componentResourceManager.ApplyResources(this.panel27, "panel27");
			this.panel27.BackColor = Color.FromArgb(140, 192, 53);
			this.panel27.Controls.Add(this.label42);
			this.panel27.Name = "panel27";
			this.toolTip1.SetToolTip(this.panel27, componentResourceManager.GetString("panel27.ToolTip"));
			componentResourceManager.ApplyResources(this.label42, "label42");
			this.label42.ForeColor = SystemColors.ButtonHighlight;
			this.label42.Name = "label42";
			this.toolTip1.SetToolTip(this.label42, componentResourceManager.GetString("label42.ToolTip"));
			componentResourceManager.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Controls.Add(this.closeRdiobtn);
			this.groupBox2.Controls.Add(this.minRdiobtn);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			this.toolTip1.SetToolTip(this.groupBox2, componentResourceManager.GetString("groupBox2.ToolTip"));
			componentResourceManager.ApplyResources(this.closeRdiobtn, "closeRdiobtn");
			this.closeRdiobtn.Checked = true;
			this.closeRdiobtn.Name = "closeRdiobtn";
			this.closeRdiobtn.TabStop = true;
			this.toolTip1.SetToolTip(this.closeRdiobtn, componentResourceManager.GetString("closeRdiobtn.ToolTip"));
			this.closeRdiobtn.UseVisualStyleBackColor = true;
			this.closeRdiobtn.MouseClick += new MouseEventHandler(this.closeRdiobtn_MouseClick);
			componentResourceManager.ApplyResources(this.minRdiobtn, "minRdiobtn");
			this.minRdiobtn.Name = "minRdiobtn";
			this.toolTip1.SetToolTip(this.minRdiobtn, componentResourceManager.GetString("minRdiobtn.ToolTip"));
			this.minRdiobtn.UseVisualStyleBackColor = true;
			this.minRdiobtn.MouseClick += new MouseEventHandler(this.minRdiobtn_MouseClick);
			componentResourceManager.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.huashiduRdiobtn);
			this.groupBox1.Controls.Add(this.sheshiduRdiobtn);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			this.toolTip1.SetToolTip(this.groupBox1, componentResourceManager.GetString("groupBox1.ToolTip"));
			componentResourceManager.ApplyResources(this.huashiduRdiobtn, "huashiduRdiobtn");
			this.huashiduRdiobtn.Name = "huashiduRdiobtn";
			this.toolTip1.SetToolTip(this.huashiduRdiobtn, componentResourceManager.GetString("huashiduRdiobtn.ToolTip"));
			this.huashiduRdiobtn.UseVisualStyleBackColor = true;
			this.huashiduRdiobtn.MouseClick += new MouseEventHandler(this.huashiduRdiobtn_Click);
			componentResourceManager.ApplyResources(this.sheshiduRdiobtn, "sheshiduRdiobtn");
			this.sheshiduRdiobtn.Checked = true;
			this.sheshiduRdiobtn.Name = "sheshiduRdiobtn";
			this.sheshiduRdiobtn.TabStop = true;
			this.toolTip1.SetToolTip(this.sheshiduRdiobtn, componentResourceManager.GetString("sheshiduRdiobtn.ToolTip"));
			this.sheshiduRdiobtn.UseVisualStyleBackColor = true;
			this.sheshiduRdiobtn.MouseClick += new MouseEventHandler(this.sheshiduRdiobtn_Click);
			componentResourceManager.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			this.toolTip1.SetToolTip(this.pictureBox1, componentResourceManager.GetString("pictureBox1.ToolTip"));
			this.pictureBox1.Click += new EventHandler(this.pictureBox1_Click);
			this.timer1.Interval = 1300;
			this.timer1.Tick += new EventHandler(this.timer1_Tick);
			componentResourceManager.ApplyResources(this, "$this");
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.FromArgb(57, 63, 79);
			base.Controls.Add(this.panel2);
			base.Controls.Add(this.pictureBox1);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.panel1);
			this.FormBorderStyle = FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			base.Name = "settingForm";
			base.ShowInTaskbar = false;
			this.SizeGripStyle = SizeGripStyle.Hide;
			this.toolTip1.SetToolTip(this, componentResourceManager.GetString("$this.ToolTip"));
			base.Load += new EventHandler(this.settingForm_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)this.trackBar3).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.trackBar2).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.trackBar1).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel27.ResumeLayout(false);
			this.panel27.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
