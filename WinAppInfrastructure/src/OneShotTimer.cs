/*
 * Measures one timeout on the 20 ms clock from ClockedObject. StartTimer arms a WinAppTimer and
 * subscribes to ticks, and each tick checks for expiry. On expiry it unsubscribes and fires
 * TimerExpiredEvent with itself as the argument, so expiry is noticed up to one tick late.
 */
using System.Windows.Forms;

namespace WinAppInfrastructure
{
    // implements a stopwatch for easy usage

    public class OneShotTimer : ClockedObject
    {
        private WinAppTimer mobjTimer = new WinAppTimer();
        private Signal mobjTimerExpired = new Signal();

        public Signal TimerExpiredEvent { get { return mobjTimerExpired; } }

        private ClockedSignal mobjTimerCanceled = new ClockedSignal();

        public ClockedSignal TimerCanceledEvent { get { return mobjTimerCanceled; } }

        public void StartTimer(int intMillisecs)
        {
            mobjTimer.StartTiming(intMillisecs);
            Enabled = true;
        }

        public void StopTimer()
        {
            Enabled = false;
            mobjTimer.StopTiming();
            // Cancellation is signalled even if the timer was not running.
            mobjTimerCanceled.Signal();
        }

        protected override void HandleClockTick()
        {
            if (mobjTimer.IsExpired)
            {
                Enabled = false;
                mobjTimerExpired.Fire(this);
            }
        }
    }
}
