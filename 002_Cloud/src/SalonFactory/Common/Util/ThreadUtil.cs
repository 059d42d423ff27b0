/*
 * Waits about n seconds as 10 × n rounds of DoEvents followed by a 100 ms sleep, so window events
 * keep running in the meantime. A zero or negative n returns at once.
 */
using System.Windows.Forms;
using System.Threading;

namespace Cloud.SalonFactory.Common.Util
{
    public static class ThreadUtil
    {

        public static void Wait(int second)
        {
            // 秒数分だけ待つ。
            int waitingCount = 10 * second;
            for (int i = 0; i < waitingCount; i++)
            {
                Application.DoEvents();
                // 0.1秒間待つ。
                Thread.Sleep(100);
            }
        }
        public static void Wait()
        {
            Wait(1);
        }
    }
}
