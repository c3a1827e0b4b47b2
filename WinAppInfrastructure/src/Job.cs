namespace WinAppInfrastructure
{
    /// <summary>
    /// Base class for all engines.  Has the guts of making engines work, but engines contain all aspects of business
    /// logic that differs module to module.
    /// </summary>
    public abstract class Job
    {
        /// <summary>
        /// Derivations must implement this method (abstract) or inherit.  The exception is Abort, which does not get
        /// Execute.
        /// </summary>
        /// <param name="objCallingEngine">Engine which is instructed to execute this job.</param>
        protected abstract void ExecuteJob(Engine objCallingEngine);

        /// <summary>
        /// Signal that a job has succeeded.
        /// </summary>
        public ClockedSignal JobSucceeded
        {
            // All job signals are clocked, so listeners hear them on the next clock tick, not on
            // the executing thread.
            get { return mobjJobSucceeded; }
        }

        /// <summary>
        /// Signal that a job has failed.
        /// </summary>
        public ClockedSignal JobFailed
        {
            get { return mobjJobFailed; }
        }

        /// <summary>
        /// Signal that a job did not run to completion.
        /// </summary>
        public ClockedSignal JobAborted
        {
            get { return mobjJobAborted; }
        }

        /// <summary>
        /// Signal that a job was canceled.
        /// </summary>
        public ClockedSignal JobCanceled
        {
            get { return mobjJobCanceled; }
        }

        /// <summary>
        /// Signal that a job was not successful because it was canceled, aborted, or failed.
        /// </summary>
        public ClockedSignal JobNotSucceeded
        {
            get { return mobjJobNotSucceeded; }
        }

        /// <summary>
        /// Signal thatjob has is either complete (success or failure).
        /// </summary>
        public ClockedSignal JobDone
        {
            get { return mobjJobDone; }
        }

        /// <summary>
        /// Use this if you need to wait for a job to complete (synchronous operation).
        /// </summary>
        public void WaitForDone()
        {
            // Blocks for up to int.MaxValue milliseconds, about 24.8 days, until Execute or
            // MarkJobAborted notifies.
            mobjWaitCompletion.AwaitNotification(int.MaxValue);
        }

        /// <summary>
        /// Invoke to cause a job to execute (asynchronous operation).
        /// </summary>
        /// <param name="enmTarget">Engine which is instructed to execute this job.</param>
        public void Run(BusNode enmTarget)
        {
            // Run only posts the job; the target engine picks it up when the bus dispatches the
            // EnqueueJobMsg.
            new EnqueueJobMsg(enmTarget, this).Send();
        }

        /// <summary>
        /// Use Run(MyEngine), but don't leave method until job completes execution.
        /// </summary>
        /// <param name="enmTarget">Engine running this job.</param>
        public void RunAndWaitForDone(BusNode enmTarget)
        {
            Run(enmTarget);
            // Must not be called from the thread that drives the bus or the target engine, or the
            // job can never run to release the wait.
            WaitForDone();
        }

        internal void MarkJobAborted()
        {
            // Used when a job will never execute; waiters are released first so nobody stays
            // blocked on a job that never runs.
            mobjAborted.Value = true;

            // Release blocked threads.
            mobjWaitCompletion.Notify();
            JobAborted.Signal(this);
            JobNotSucceeded.Signal(this);
            JobDone.Signal(this);
        }

        /// <summary>
        /// This is how the caller of a job cancels the job.  If it is not running, it will not be run when called.
        /// If it is running (presumably from another thread) the job should synchronously exit when called.
        /// </summary>
        public void Cancel()
        {
            // Only sets the flag; the running job sees it through ShouldDie or Delay, and a queued
            // job is expected to be skipped by its engine.
            mobjCanceled.Value = true;

            // If we were delaying, release the thread.
            mobjDelay.Notify();
        }

        /// <summary>
        /// Should only be called by the engine that was requested to execute the job.
        /// </summary>
        /// <param name="objCallingEngine">An engine that should be calling this job.</param>
        internal void Execute(Engine objCallingEngine)
        {
            // Jobs start aborted (see mobjAborted), so a job that never reaches here reports
            // WasAborted and not Succeeded.
            mobjAborted.Value = false;   // the job is now running, so it is no longer aborted.
            try
            {
                ExecuteJob(objCallingEngine);
            }
            catch
            {
                // A job that throws has failed; the signals below still fire and WaitForDone
                // callers are released before the exception goes on.
                mobjFailed.Value = true;
                throw;
            }
            finally
            {
                // Signal completion to listeners.  Order is not arbitrary here.  Waiting threads are primed and released 
                // last in case processing the signals is necessary before the waiters go about their processing.  We'll
                // start with the specific signals and work our way down to more general signals.
                JobCanceled.SignalIfTrue(WasCanceled, this);
                JobFailed.SignalIfTrue(Failed, this);
                // With the flag cleared above, this only fires if ExecuteJob itself set the job back
                // to aborted.
                JobAborted.SignalIfTrue(WasAborted, this);
                JobSucceeded.SignalIfTrue(Succeeded, this);
                JobNotSucceeded.SignalIfTrue(!Succeeded, this);
                JobDone.Signal(this);
                // Waiters are released last so that the clocked signals above have all been armed
                // first.
                mobjWaitCompletion.Notify();
            }
        }

        /// <summary>
        /// A name that describes the currently executing job.
        /// </summary>
        public virtual string Description
        {
            get { return ToString(); }
        }

        /// <summary>
        /// Cancelation was requested (we may of may not have succeeded).
        /// </summary>
        public bool WasCanceled
        {
            get { return mobjCanceled.Value; }
        }

        /// <summary>
        /// Aborted is the state from construction to the end of Operate() and in a few special cases that test it.
        /// </summary>
        public bool WasAborted
        {
            get { return mobjAborted.Value; }
        }

        /// <summary>
        /// Use this flag to convey the job or operation failed.  Generally, the caller will perform actions on
        /// failure.  Although the flag is called "Failed", it is useful to make it a positive logic flag.
        /// </summary>
        public bool Failed
        {
            get { return mobjFailed.Value; }
        }

        /// <summary>
        /// Job has succeeded if nobody canceled it, the job itself didn't fail and it ran to completion.
        /// </summary>
        public bool Succeeded
        {
            // Example: a job canceled after finishing its work still reports Succeeded false.
            get { return !WasCanceled && !Failed && !WasAborted; }
        }

        /// <summary>
        /// Properly coded callers of jobs should check this in their main processing loops and exit.  If we are
        /// canceled or the program is shutting down, it would be appropriate for the caller to exit.
        /// </summary>
        protected bool ShouldDie
        {
            // Lets long jobs stop both on their own cancel and on program shutdown.
            get { return WasCanceled || WinAppProgramControl.ShuttingDown; }
        }

        /// <summary>
        /// Delay a job for this amount of time or until cancelation occurs.
        /// </summary>
        /// <param name="intMilliseconds">The desired duration.</param>
        /// <returns>Return false if cancelation interrupted the delay.  Otherwise, will return true.</returns>
        protected bool Delay(int intMilliseconds)
        {
            // Wakes early when Cancel notifies; the return value checks ShouldDie, not whether the
            // full time passed.
            mobjDelay.AwaitNotification(intMilliseconds);
            return !ShouldDie;
        }

        // Related to adding events to notify users when jobs complete.
        private ClockedSignal mobjJobSucceeded = new ClockedSignal();
        private ClockedSignal mobjJobFailed = new ClockedSignal();
        private ClockedSignal mobjJobAborted = new ClockedSignal();
        private ClockedSignal mobjJobCanceled = new ClockedSignal();
        private ClockedSignal mobjJobNotSucceeded = new ClockedSignal();
        private ClockedSignal mobjJobDone = new ClockedSignal();

        // Related to the allowance of a Job to be canceled.
        private ProtectedFlag mobjAborted = new ProtectedFlag(true);
        private ProtectedFlag mobjCanceled = new ProtectedFlag(false);
        protected ProtectedFlag mobjFailed = new ProtectedFlag(false);
        private BlockingObject mobjWaitCompletion = new BlockingObject();
        private BlockingObject mobjDelay = new BlockingObject();
    }
}
