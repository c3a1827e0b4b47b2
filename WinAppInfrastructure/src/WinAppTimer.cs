using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace WinAppInfrastructure
{
    // timer object measuring elapsed time periods

    public class WinAppTimer
    {
        /// <summary>
        /// GetTickCount counts milliseconds since system start in 32 bits and wraps after about
        /// 49.7 days.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetTickCount", SetLastError = true)]
        private static extern int GetTickCount();

        public static long TimeNow
        {
            // The int is sign-extended, so after about 24.8 days of uptime the value is negative;
            // ElapsedTime takes differences in 32 bits, so they stay right across a wrap.
            get { return GetTickCount(); }
        }

        private ProtectedLong mlngTimeStarted = new ProtectedLong(0);
        private ProtectedLong mlngTimePeriod = new ProtectedLong(0);

        // start/stop timing interval (in milliseconds)
        public void StartTiming(long lngTimeInMilliseconds)
        {
            mlngTimePeriod.Value = lngTimeInMilliseconds;
            // The period is stored before the start time, so IsStarted turns true only after the
            // period is set.
            mlngTimeStarted.Value = TimeNow;
        }

        public void StopTiming()
        {
            mlngTimeStarted.Value = 0;
            mlngTimePeriod.Value = 0;
        }

        /// <summary>
        /// A start tick of exactly 0 reads as not started.
        /// </summary>
        public bool IsStarted { get { return mlngTimeStarted.Value != 0; } }

        // return the time elapsed since the timer was started
        public long ElapsedTime
        {
            get { return (IsStarted) ? (uint)(TimeNow - mlngTimeStarted.Value) : 0; }
        }

        // predicate returning true if the time period started in StartTiming has expired
        public bool IsExpired
        {
            // False while stopped, so a stopped timer never counts as expired.
            get { return IsStarted && ElapsedTime >= mlngTimePeriod.Value; }
        }
    }
}
