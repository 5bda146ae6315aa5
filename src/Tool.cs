/*
 * Inspects WinForms controls at run time by printing their properties to the console. OpenTruthEye
 * attaches key and mouse handlers to a form's named controls, optionally re-attaching them every
 * 5000 ms; F12, a right click or a middle click then asks for a report. Look and those handlers
 * all go through ShowDetail, which arms one timer whose Time_Tick prints the control, its children
 * or a property change notice. All state is static, so each request replaces the one before.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace USBHandleKeyBoard_14
{
	internal class Tool
	{
		private static Timer timeLooker = new Timer();

		private static Control control;

		private static Form form;

		/// <summary>
		/// Interval the key and mouse handlers pass to ShowDetail.
		/// </summary>
		private static int lookTime = 0;

		private static bool isLookChild;

		private static bool isLoop = false;

		private static string property = string.Empty;

		/// <summary>
		/// Null until the first reading, which is stored without printing a change.
		/// </summary>
		private static object lastHashCode = null;

		private static Timer refreshTime = new Timer();

		private static bool isLineBreak = false;

		public static void Look(Control control)
		{
			Tool.isLoop = false;
			Tool.ShowDetail(control, 1);
		}

		public static void Look(Control control, int delay)
		{
			Tool.isLoop = false;
			Tool.ShowDetail(control, delay);
		}

		public static void Look(Control control, int loopTime, bool isLoop)
		{
			Tool.isLoop = isLoop;
			Tool.ShowDetail(control, loopTime);
		}

		public static void Detail(Control ctrl)
		{
			Console.WriteLine("     " + ctrl.Name);
			Console.WriteLine("       文本：" + ctrl.Text);
			Console.WriteLine("       位置：" + ctrl.Location);
			Console.WriteLine("       尺寸：" + ctrl.Size);
			Console.WriteLine("       可见：" + ctrl.Visible.ToString());
			Console.WriteLine("       字体：" + ctrl.Font);
			Console.WriteLine("       标签：" + ctrl.Tag);
			Console.WriteLine("       父控件：" + ctrl.Parent.Name);
		}

		/// <summary>
		/// property is set after Start, which still works because a Forms timer ticks on the UI
		/// thread, after this method returns.
		/// </summary>
		public static void Look(Control control, int time, bool isLoop, string property)
		{
			Tool.isLoop = isLoop;
			Tool.ShowDetail(control, time);
			Tool.property = property;
		}

		public static void OpenTruthEye(Form form)
		{
			Tool.lookTime = 1;
			Tool.SetAllControl(form);
			Tool.form = form;
			Tool.OpenRefresh();
		}

		public static void OpenTruthEye(Form form, int delay)
		{
			Tool.lookTime = delay;
			Tool.SetAllControl(form);
			Tool.form = form;
			Tool.OpenRefresh();
		}

		public static void OpenTruthEye(Form form, int delay, bool isRefresh)
		{
			Tool.lookTime = delay;
			Tool.SetAllControl(form);
			Tool.form = form;
			if (isRefresh)
			{
				Tool.OpenRefresh();
			}
		}

		/// <summary>
		/// Removing Time_Tick before adding it keeps a single subscription; time must be positive,
		/// as a Forms timer rejects zero or less.
		/// </summary>
		private static void ShowDetail(Control control, int time)
		{
			Tool.timeLooker.Interval = time;
			Tool.control = control;
			Tool.timeLooker.Tick -= Tool.Time_Tick;
			Tool.timeLooker.Tick += Tool.Time_Tick;
			Tool.timeLooker.Start();
		}

		/// <summary>
		/// Disposes the previous refresh timer first, so repeated calls leave one 5000 ms rescan.
		/// </summary>
		private static void OpenRefresh()
		{
			Tool.refreshTime.Stop();
			Tool.refreshTime.Dispose();
			Tool.refreshTime = new Timer();
			Tool.refreshTime.Interval = 5000;
			Tool.refreshTime.Tick += Tool.Time_Refresh;
			Tool.refreshTime.Start();
		}

		/// <summary>
		/// With no property, it reports the control, or each direct child once after a middle
		/// click. With one, it reads that property by reflection and prints a notice when its hash
		/// differs from the last; e.g. Text going from "a" to "b" normally prints once.
		/// </summary>
		private static void Time_Tick(object sender, EventArgs e)
		{
			if (Tool.property.Trim().Equals(""))
			{
				if (!Tool.isLookChild)
				{
					Console.WriteLine("----------------开始汇报----------");
					Tool.Detail(Tool.control);
					Console.WriteLine("----------------汇报结束----------");
				}
				else
				{
					Tool.isLookChild = false;
					int num = 0;
					foreach (Control control in Tool.control.Controls)
					{
						num++;
						Console.WriteLine("     ----------------子控件" + num + "开始汇报----------");
						Tool.Detail(control);
						Console.WriteLine("     ----------------子控件" + num + "汇报结束----------");
					}
				}
			}
			else
			{
				object hashCode = Tool.control.GetType().GetProperty(Tool.property).GetValue(Tool.control, null).GetHashCode();
				if (!hashCode.Equals(Tool.lastHashCode))
				{
					if (Tool.lastHashCode != null)
					{
						Console.WriteLine(Tool.control.Name + "的" + Tool.property + "发生改变:");
					}
					Tool.lastHashCode = hashCode;
				}
			}
			// Without looping, the handler detaches after one tick and the watch is cleared; the
			// timer keeps running with no handler.
			if (!Tool.isLoop)
			{
				Tool.timeLooker.Tick -= Tool.Time_Tick;
				Tool.property = string.Empty;
			}
		}

		private static void Time_Refresh(object sender, EventArgs e)
		{
			Tool.SetAllControl(Tool.form);
		}

		private static void SetAllControl(Control CrlContainer)
		{
			foreach (Control control in CrlContainer.Controls)
			{
				if (control.Name.Trim() != "")
				{
					// Removed first, so the re-scan every 5000 ms leaves one of each handler.
					control.KeyDown -= Tool.SignKeyDown;
					control.KeyDown += Tool.SignKeyDown;
					control.MouseDown -= Tool.MouseSign;
					control.MouseDown += Tool.MouseSign;
				}
				// Children of a UserControl are not visited, so they get no handlers.
				if (!(control is UserControl) && control.Controls.Count > 0)
				{
					Tool.SetAllControl(control);
				}
			}
		}

		private static void Sign(object sender, EventArgs e)
		{
			Tool.ShowDetail(sender as Control, Tool.lookTime);
		}

		/// <summary>
		/// isLookChild is set after ShowDetail, but the first tick comes later, so that tick
		/// reports children.
		/// </summary>
		private static void MouseSign(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				Tool.ShowDetail(sender as Control, Tool.lookTime);
			}
			if (e.Button == MouseButtons.Middle)
			{
				Tool.ShowDetail(sender as Control, Tool.lookTime);
				Tool.isLookChild = true;
			}
		}

		private static void SignKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F12)
			{
				Tool.ShowDetail(sender as Control, Tool.lookTime);
			}
		}

		public static void Write(string str)
		{
			Tool.isLineBreak = false;
			Tool.WriteFile(str, string.Empty, string.Empty);
		}

		public static void WriteLine()
		{
			Tool.isLineBreak = true;
			Tool.WriteFile(string.Empty, string.Empty, string.Empty);
		}

		public static void WriteLine(string str)
		{
			Tool.isLineBreak = true;
			Tool.WriteFile(str, string.Empty, string.Empty);
		}

		private static bool WriteFile(string FileContent, string TxtFileName, string ErrMsg)
		{
			ErrMsg = string.Empty;
			StreamWriter streamWriter = null;
			string path = DateTime.Now.ToString("yyyy-MM-dd") + TxtFileName + ".txt";
			string startupPath = Application.StartupPath;
			string path2 = startupPath + "/Logs/";
			path = path2 + "Log.txt";
			return true;
		}
	}
}
