using System;
using System.Windows.Forms;

namespace WinAppInfrastructure
{
    // base class for objects that need periodic clock ticks

    public abstract class ClockedObject
    {

        private static Object sobjLock = new Object();
        private static Timer tmrSync;
        private static event ClockEventHandler sClockEvent;

        // define the delegate that links an instance of this class
        // that handles control points
        private delegate void ClockEventHandler();

        // declare messaging service handler for clock ticks
        protected abstract void HandleClockTick();

        // static initializer for all derived classes

        public static void Initialize()
        {
            // A Windows Forms timer ticks on the UI thread, so Initialize must be called there and
            // handlers run on that thread.
            tmrSync = new Timer();
            tmrSync.Tick += Clock;
            // The period is 20 ms, about 50 ticks a second, though actual resolution is coarser.
            tmrSync.Interval = 20; // 20 ms control point period
            tmrSync.Enabled = true;

            // The dummy handler keeps the delegate from being null, so Clock can call it without a
            // check.
            Link(new ClockEventHandler(DummyHandleClockTick), true);
        }

        // 20 ms callback from timer startup in Initialize()

        public static void Clock(Object sender, EventArgs e)
        {
            // Calling Initialize twice adds a second timer and handlers run twice per period.
            sClockEvent();
        }

        private static void DummyHandleClockTick()
        {
        }

        private static void Link(ClockEventHandler objHandler, bool bLink)
        {
            lock (sobjLock)
            {
                if (bLink)
                {
                    // Unlinking first prevents duplicate links; delegates on the same instance
                    // method compare equal.
                    sClockEvent -= objHandler;
                    sClockEvent += objHandler;
                }
                else
                {
                    sClockEvent -= objHandler;
                }
            }
        }

        // set this to true to start receiving clock events
        public bool Enabled
        {
            // Setting false unlinks, so ticks stop without stopping the shared timer.
            set { Link(new ClockEventHandler(HandleClockTick), value); }
        }
    }
}
