using System;
using System.Threading;

namespace WinAppInfrastructure {
    // This class is for event-driven programing.  A program may
    // register to take actions when an important event occurs.
    // Registration is done by the listening party, and only a
    // single argument object is passed when the event is fired.

    // The object firing the event does not need to know who has
    // registered to receive those events; all that is required
    // is to call the 'Fire' method.

    // In the intended implementation, there is a local Signal
    // per message type, and a single global Signal for the bus
    // itself to support an info system.

    public class Signal {
        // Necessary boiler plate code

        // An observer must link an event handler to an object
        public delegate void SignalEventHandler(object objArg);

        // Use non-standard invocation to allow passing
        // of obsever's bookkeeping object without
        // shadow variables; Notes:
        // 1) exception only caught at lowest level of stack, throwing
        // for handlers at middle of stack hard to debug.
        // 2) The additional allocation of a composite object to
        // pass to the event handler is a low-level performance
        // concern; could use message to pass details instead
        // of objArg by tailoring to each class that uses
        // Signal.
        private event SignalEventHandler SignalEvent;

        // Microsoft defaults to use of lock members (Lock types?).
        // Having local lock object makes for greater flexibility.
        private object mobjLock = new object();

        // A null handler would throw anyway, so prime to avoid check
        private void Dummy(object objArg) {}

        /// <summary>
        /// Dummy keeps SignalEvent non-null, so Fire needs no null check; being private, Dummy
        /// cannot be unlinked from outside.
        /// </summary>
        public Signal() {
            // Add dummy event so the delegate is never null
            LinkHandler(new SignalEventHandler(Dummy));
        }

        // Armed/fire semantics
        private ProtectedFlag mobjArmed = new ProtectedFlag(false);

        public void Arm() {
            mobjArmed.Value = true;
        }

        // Fire event ignoring armed status
        public void Fire() {
            Fire(null);
        }
        public void Fire(object objArg) {
            // Handlers run synchronously on the caller's thread in link order; an exception in one
            // skips the rest and propagates to the caller.
            SignalEvent(objArg);
        }

        // Fire event if test expression is true (avoiding if-then-fire in each client)
        public void FireIfTrue(bool bSignal) {
            // Like Fire, this ignores the armed state.
            if(bSignal) Fire(null);
        }
        public void FireIfTrue(bool bSignal,object objArg) {
            if(bSignal) Fire(objArg);
        }

        public void FireIfArmed() {
            if (!mobjArmed.Value) return;
            // Fires at most once per Arm; the flag is cleared before firing so a handler can Arm
            // again.
            mobjArmed.Value = false;
            Fire();
        }

        public void LinkHandler(SignalEventHandler objHandler) {
            lock(mobjLock) {
                // Avoid duplicate hook events
                SignalEvent -= objHandler;SignalEvent += objHandler;
            }
        }

        public void UnlinkHandler(SignalEventHandler objHandler) {
            lock(mobjLock) {
                // Avoid "Remove" exception
                SignalEvent -= objHandler;
            }
        }
    }
}
