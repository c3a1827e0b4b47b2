using System.Threading;

namespace WinAppInfrastructure {
    public abstract class ChildThread {
        public const int MIN_DELAY = 20;
        public const int MAX_SHUTDOWN_DELAY = 1000;
        private Thread mobjThread;
        private ProtectedFlag mbDie = new ProtectedFlag();
        private Delay mobjDelay = new Delay();

        // Create thread to be run at main form load
        protected abstract ThreadStart GetThreadProc();

        // Should be called from constructor, which is only place
        // where derived class type is fully known.  (And would
        // require a lot of re-engineering to move to that
        // derived type's constructor to work.)
        protected void Start() {
            // GetThreadProc resolves to the derived override, so every field that the thread proc
            // uses must be set before Start is called.
            mobjThread = new Thread(GetThreadProc());
            mobjThread.Start();
        }

        // Request orderly shutdown
        public void Die() {
            // The flag is set before the wait is aborted, so a thread woken from Delay already
            // sees ShouldDie as true.
            mbDie.Value = true;
            mobjDelay.AbortWait();
        }

        protected virtual string ThreadName {
            get {return "Not specified";}
        }

        protected bool Delay(int intMilliseconds) {
            // Returning a bool is convenient for loops
            mobjDelay.Wait(intMilliseconds);
            // Returns false once shutdown is requested, so `while (Delay(n))` loops end without a
            // separate check.
            return !ShouldDie;
        }

        protected bool ShouldDie {
            // Also true during application shutdown, so no thread needs its own Die call then.
            get {return mbDie.Value || WinAppProgramControl.ShuttingDown;}
        }
    }
}
