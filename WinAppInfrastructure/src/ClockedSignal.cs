namespace WinAppInfrastructure
{
    /// <summary>
    /// Allows you to associate a signal with a link handler and a clock tick event.  On the next clock tick,
    /// any clients of the signal will get notified.
    /// </summary>
    public class ClockedSignal : ClockedObject
    {
        /// <summary>
        /// Get one-shot notification of the next clock tick event.
        /// </summary>
        /// <param name="objHandler">What to call when the event
        ///                        occurs.</param>
        public void LinkHandler(Signal.SignalEventHandler objHandler)
        {
            mobjSignal.LinkHandler(objHandler);
        }

        /// <summary>
        /// Relinquish interest in clock tick events.
        /// </summary>
        /// <param name="objHandler">The callback to remove from the
        ///                        interest list.</param>
        public void UnlinkHandler(Signal.SignalEventHandler objHandler)
        {
            mobjSignal.UnlinkHandler(objHandler);
        }

        /// <summary>
        /// Raise the event on the next clock tick.
        /// </summary>
        public void Signal()
        {
            SignalIfTrue(true);
        }

        /// <summary>
        /// Raise the event on the next clock tick.
        /// </summary>
        public void Signal(object objArg)
        {
            SignalIfTrue(true, objArg);
        }

        /// <summary>
        /// Conditionally raise the event on the next clock tick.
        /// </summary>
        /// <param name="bTF">Condition controlling firing the signal.</param>
        public void SignalIfTrue(bool bTF)
        {
            SignalIfTrue(bTF, null);
        }

        /// <summary>
        /// Conditionally raise the event on the next clock tick.
        /// </summary>
        /// <param name="bTF">Condition controlling firing the signal.</param>
        public void SignalIfTrue(bool bTF, object objArg)
        {
            // A second signal before the tick overwrites the argument, so only the last argument
            // is delivered.
            mobjArg.Object = objArg;
            // Enabling asks the clock for one call to HandleClockTick; several signals in one tick
            // fire once.
            Enabled = bTF;
        }

        protected override void HandleClockTick()
        {
            // Disarmed before firing so a handler may signal again for the following tick.
            Enabled = false;
            mobjSignal.Fire(mobjArg.Object);
        }

        private Signal mobjSignal = new Signal();
        private ProtectedObject mobjArg = new ProtectedObject();
    }
}
