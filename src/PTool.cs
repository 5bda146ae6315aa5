/*
 * Prints debug lines to the console. The static PL overloads always print, with a call count and
 * the clock time. Instance Pri and PriL print only while isShow is set, and append the calling
 * method, its caller and a counted timestamp when the matching flags are on. The count is static,
 * so all instances and PL share one sequence.
 */
using System;
using System.Diagnostics;

namespace USBHandleKeyBoard_14
{
	internal class PTool
	{
		private bool isShow;

		private bool isShowTime;

		private bool isShowMethod;

		/// <summary>
		/// No property sets this; only the three- and four-argument constructors do.
		/// </summary>
		private bool isShowSup;

		/// <summary>
		/// Replaced by each ShowMethod or ShowSup call, so it holds the latest capture.
		/// </summary>
		private StackTrace stack = new StackTrace();

		private static int count;

		private static string divide = "  ";

		public bool IsShow
		{
			get
			{
				return this.isShow;
			}
			set
			{
				this.isShow = value;
			}
		}

		public bool IsShowTime
		{
			get
			{
				return this.isShowTime;
			}
			set
			{
				this.isShowTime = value;
			}
		}

		public bool IsShowMethod
		{
			get
			{
				return this.isShowMethod;
			}
			set
			{
				this.isShowMethod = value;
			}
		}

		public PTool()
		{
		}

		public PTool(bool isShow)
		{
			this.isShow = isShow;
		}

		public PTool(bool isShow, bool isShowMethod)
		{
			this.isShow = isShow;
			this.isShowMethod = isShowMethod;
		}

		public PTool(bool isShow, bool isShowMethod, bool isShowSup)
		{
			this.isShow = isShow;
			this.isShowMethod = isShowMethod;
			this.isShowSup = isShowSup;
		}

		public PTool(bool isShow, bool isShowMethod, bool isShowSup, bool isShowTime)
		{
			this.isShow = isShow;
			this.isShowMethod = isShowMethod;
			this.isShowSup = isShowSup;
			this.isShowTime = isShowTime;
		}

		/// <summary>
		/// Increments count before printing, so the first call prints 1; a third call at
		/// 14:05:09.042 prints 3 with 14, 5, 9 and 42, unpadded.
		/// </summary>
		[DebuggerStepThrough]
		public static void PL()
		{
			PTool.count++;
			Console.WriteLine(string.Concat(new object[]
			{
				"第",
				PTool.count,
				"次         ",
				DateTime.Now.Hour.ToString(),
				"时",
				DateTime.Now.Minute.ToString(),
				"分",
				DateTime.Now.Second.ToString(),
				"秒",
				DateTime.Now.Millisecond.ToString(),
				"毫秒"
			}));
		}

		[DebuggerStepThrough]
		public static void PL(object obj)
		{
			PTool.count++;
			Console.WriteLine(string.Concat(new string[]
			{
				obj.ToString(),
				"  第",
				PTool.count.ToString(),
				"次  ",
				DateTime.Now.Hour.ToString(),
				":",
				DateTime.Now.Minute.ToString(),
				":",
				DateTime.Now.Second.ToString(),
				":",
				DateTime.Now.Millisecond.ToString()
			}));
		}

		public void OpenShow()
		{
			this.isShow = true;
		}

		public void CloseShow()
		{
			this.isShow = false;
		}

		[DebuggerStepThrough]
		public void Pri()
		{
			if (this.isShow)
			{
				Console.Write(this.ShowMethod() + this.ShowSup() + this.ShowTime());
			}
		}

		[DebuggerStepThrough]
		public void Pri(object obj)
		{
			if (this.isShow)
			{
				Console.Write(obj.ToString() + this.ShowMethod() + this.ShowSup() + this.ShowTime());
			}
		}

		/// <summary>
		/// The colour applies only to this write; ResetColor restores the console default
		/// afterwards.
		/// </summary>
		[DebuggerStepThrough]
		public void Pri(object obj, ConsoleColor consoleColor)
		{
			if (this.isShow)
			{
				Console.ForegroundColor = consoleColor;
				Console.Write(obj.ToString() + this.ShowMethod() + this.ShowSup() + this.ShowTime());
				Console.ResetColor();
			}
		}

		/// <summary>
		/// With isShow on and every other flag off, this prints only a line break.
		/// </summary>
		[DebuggerStepThrough]
		public void PriL()
		{
			if (this.isShow)
			{
				Console.Write(this.ShowMethod() + this.ShowSup() + this.ShowTime());
				Console.WriteLine();
			}
		}

		[DebuggerStepThrough]
		public void PriL(object obj)
		{
			if (this.isShow)
			{
				Console.Write(obj.ToString() + this.ShowMethod() + this.ShowSup() + this.ShowTime());
				Console.WriteLine();
			}
		}

		[DebuggerStepThrough]
		public void PriL(object obj, ConsoleColor consoleColor)
		{
			if (this.isShow)
			{
				Console.ForegroundColor = consoleColor;
				Console.Write(obj.ToString() + this.ShowMethod() + this.ShowSup() + this.ShowTime());
				Console.WriteLine();
				Console.ResetColor();
			}
		}

		/// <summary>
		/// Ignores the instance flags and always prints, without a line break; frame 0 is
		/// PriLineSup itself, so frame 3 is three calls above it.
		/// </summary>
		public static void PriLineSup(object obj)
		{
			StackTrace stackTrace = new StackTrace();
			Console.Write(obj.ToString() + PTool.divide + "调用:" + stackTrace.GetFrame(3).GetMethod().ToString());
		}

		/// <summary>
		/// Advances the shared count only when isShowTime is on.
		/// </summary>
		private string ShowTime()
		{
			string result;
			if (this.isShowTime)
			{
				PTool.count++;
				result = string.Concat(new object[]
				{
					PTool.divide,
					"第",
					PTool.count,
					"次",
					PTool.divide,
					DateTime.Now.Hour.ToString(),
					"时",
					DateTime.Now.Minute.ToString(),
					"分",
					DateTime.Now.Second.ToString(),
					"秒",
					DateTime.Now.Millisecond.ToString(),
					"毫秒"
				});
			}
			else
			{
				result = string.Empty;
			}
			return result;
		}

		/// <summary>
		/// Frame 0 is ShowMethod and frame 1 the Pri or PriL overload, so frame 2 is their caller;
		/// this holds only when called straight from those overloads.
		/// </summary>
		private string ShowMethod()
		{
			string result;
			if (this.isShowMethod)
			{
				this.stack = new StackTrace();
				result = PTool.divide + "位置:" + this.stack.GetFrame(2).GetMethod().ToString();
			}
			else
			{
				result = string.Empty;
			}
			return result;
		}

		/// <summary>
		/// One frame deeper than ShowMethod: the caller of whoever called Pri or PriL.
		/// </summary>
		private string ShowSup()
		{
			string result;
			if (this.isShowSup)
			{
				this.stack = new StackTrace();
				result = PTool.divide + "调用:" + this.stack.GetFrame(3).GetMethod().ToString();
			}
			else
			{
				result = string.Empty;
			}
			return result;
		}
	}
}
