using System;
namespace USBHandleKeyBoard_14
{
    // SKELETON: signatures only.
    public class BackWork
    {
        public static void Run(Action work, Action done, Action<Exception> error) { throw new System.NotImplementedException(); }
    }
}
