using System;
using System.Collections;

namespace WinAppInfrastructure {
    public class MsgQueue:BlockingObjectQueue {
        // Class regeisters to listen for messages of single type

        // Useful to centralize these two pieces of data in case
        // we ever unregister a handler; we would have to know
        // what the message type and node were when we started
        private Type mtypMessage;
        private BusNode menmBusNode;

        /// <summary>
        /// Registration in the constructor means the queue collects messages from creation until
        /// UnhookFromMessages.
        /// </summary>
        public MsgQueue(Type typMessage,BusNode enmBusNode) {
            // Note type is checked by queue when message is dequeued,
            // which is where casting happens
            mtypMessage = typMessage;
            menmBusNode = enmBusNode;

            // List queue's method as handler for message type
            LogicalBus.RegisterMessageHandler(typMessage,
                new LogicalMessage.MsgEventHandler(EnqueueMsg),enmBusNode);
        }

        // Wrappers returning properly typed message

        // Perform dequeue with a timeout in miliseconds (relies on an Int32)
        public LogicalMessage DequeueMsg(int intTimeout) {
            // MsgProcessingThread treats a null result as a timeout.
            return (LogicalMessage)Dequeue(intTimeout);
        }

        public LogicalMessage DequeueMsg() {
            return (LogicalMessage)Dequeue();
        }

        public LogicalMessage AwaitMsg() {
            // Int32.MaxValue ms is about 24.8 days, the same value as INFINITE_WAIT.
            return (LogicalMessage)Dequeue(Int32.MaxValue);
        }

        public void EnqueueMsg(LogicalMessage objMsg) {
            // Q: Would allowing null timeout allow for a "forever" timeout?
            Enqueue(objMsg);
        }

        // Called when child thread is terminating and quue is to be
        // destroyed
        public override void Purge() {
            // Each message still queued is aborted rather than delivered, so none is left pending
            // when the thread exits.
            ArrayList arlMessages = DequeueAll();
            foreach(LogicalMessage msg in arlMessages) {
                // Q:Should this be different from Expired?
                msg.Abort();
            }
        }

        public void UnhookFromMessages() {
            // A fresh delegate matches the registered one because delegate equality is by target
            // and method; the stored type and node must match those used at registration.
            LogicalBus.RemoveMessageHandler(mtypMessage,
                new LogicalMessage.MsgEventHandler(EnqueueMsg),menmBusNode);
        }
    }
}
