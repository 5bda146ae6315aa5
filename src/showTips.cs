/*
 * A fixed-size dialog centred on screen that shows one preset message; label1 is public so callers
 * can change its text.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace USBHandleKeyBoard_14
{
	public class showTips : Form
	{
		private IContainer components;

		public Label label1;

		public showTips()
		{
			this.InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.label1 = new Label();
			base.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Location = new Point(54, 65);
			this.label1.Name = "label1";
			this.label1.Size = new Size(725, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "设备已经进入配对模式，无设备连接约一分钟后退出配对模式，请于该时间内在电脑或手机的蓝牙设置页面中添加或查找这个蓝牙设备。";
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(853, 151);
			base.Controls.Add(this.label1);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			base.Name = "showTips";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "提示";
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
