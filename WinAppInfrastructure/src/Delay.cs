namespace WinAppInfrastructure
{
    /// <summary>
    /// Simple service for blocking a method (that is not a delay from the GUI handler thread).  Used with
    /// Job.Delay.
    /// </summary>
    internal class Delay : BlockingObject
    {
        /// <summary>
        /// Blocks running thread for intTimeout milliseconds or until a Notify (abort) occurs.
        /// </summary>
        /// <param name="intTimeout">Duration of delay.</param>
        internal void Wait(int intTimeout)
        {
            // Returns after the timeout or on an earlier AbortWait, and gives no sign of which
            // happened.
            AwaitNotification(intTimeout);
        }

        /// <summary>
        /// Used to release a blocked thread before it would normally resume (synchronous abort).
        /// </summary>
        internal void AbortWait()
        {
            Notify();
        }
    }
}
