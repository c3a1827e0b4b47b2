using System;
using System.Threading;

namespace WinAppInfrastructure {
    // Child Threads of main Win App class wait for messages to process
    public abstract class MsgProcessingThread:ChildThread {
        /// <summary>
        /// Int32.MaxValue ms, about 24.8 days, is treated as waiting for messages only.
        /// </summary>
        public const int INFINITE_WAIT = Int32.MaxValue;
        private MsgQueue mobjMsgQueue;

        public MsgProcessingThread(Type typMessageType,BusNode enmBusNode) {
            // The queue registers on construction, so messages for this node are queued even
            // before the thread starts.
            mobjMsgQueue = new MsgQueue(typMessageType,enmBusNode);
        }

        protected override ThreadStart GetThreadProc() {
            return new ThreadStart(ProcessMessages);
        }
 
        // Derived classes must implement these
        protected abstract void ProcessMessage(LogicalMessage objMsg);

        private void ProcessMessages() {
            // Set on the new thread itself, so a ThreadName override must not depend on state
            // assigned after Start.
            Thread.CurrentThread.Name = ThreadName;
            while(!ShouldDie) {
                // Await messages up to the wait time
                LogicalMessage objMsg = mobjMsgQueue.DequeueMsg(MessageWaitTime);
                // A null result means the wait timed out; idle work is skipped if shutdown was
                // requested during the wait.
                if (objMsg != null) ProcessMessage(objMsg);
                else if (!ShouldDie) TakeProcessingOpportunity();
            }
            // The queue stops receiving messages first, then those still queued at exit are
            // aborted, not processed. Cleanup runs last.
            mobjMsgQueue.UnhookFromMessages();
            mobjMsgQueue.Purge();
            Cleanup();
        }

        // Derived classes can override this method to do something
        // in idle time
        protected virtual void TakeProcessingOpportunity() {
            // Default is to do nothing
        }

        protected virtual void Cleanup() {
            // Called just prior to Thread exit
        }

        // Derived classes can override this to wake up periodically
        // for idle time processing
        protected virtual int MessageWaitTime {
            // With this default, the loop rechecks ShouldDie only when DequeueMsg returns.
            get {return INFINITE_WAIT;}
        }
    }
}
