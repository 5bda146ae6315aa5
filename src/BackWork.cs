/*
 * Runs work on a new background thread, then runs done only if work returns normally, or error
 * only if it throws. Both callbacks run on that worker thread, not the caller's.
 */
using System;
using System.Threading;
namespace USBHandleKeyBoard_14
{
    /// <summary>
    /// 后台执行
    /// </summary>
    public class BackWork
    {
        /// <summary>在后台线程执行 work；完成后执行 done（可为 null），出错时把异常交给 error（可为 null）</summary>
        public static void Run(Action work, Action done, Action<Exception> error)
        {
            Thread thread = new Thread(() =>
            {
                try
                {
                    work();
                }
                catch (Exception ex)
                {
                    error?.Invoke(ex);
                    // Returning here skips done, so only one of the two callbacks ever runs.
                    return;
                }
                done?.Invoke();
            });
            thread.IsBackground = true;
            thread.Start();
        }
    }
}
