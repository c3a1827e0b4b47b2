using System;

namespace WinAppInfrastructure
{
    // base class for objects that handle messages from the logical bus

    public class MsgHandlingClass : IDisposable
    {

        /// <summary>
        /// Tracks the handlers that AddMsgHandler registers, for RemoveHandlers and Dispose; the
        /// static AddMsgHandler registers straight with LogicalBus and does not add to this list.
        /// </summary>
        private RegisteredMessageHandlers mobjRegisteredHandlers = new RegisteredMessageHandlers();

        public MsgHandlingClass() { }

        // register a handler for a message type sent to or from a bus node
        protected void AddMsgHandler(Type typMessage, LogicalMessage.MsgEventHandler objHandler, BusNode enmBusNode)
        {
            // Registered on the shared LogicalBus and tracked here, so RemoveHandlers can remove it.
            mobjRegisteredHandlers.RegisterHandler(typMessage, objHandler, enmBusNode);
        }

        // register a handler for a message type
        protected static void AddMsgHandler(Type typMessage, LogicalMessage.MsgEventHandler objHandler)
        {
            // Static overload with no bus node, for handlers that do not filter on a node.
            LogicalBus.RegisterMessageHandler(typMessage, objHandler);
        }

        protected void RemoveHandlers()
        {
            mobjRegisteredHandlers.RemoveHandlers();
        }

        /// <summary>
        /// Explicit implementation, so Dispose is reachable only through an IDisposable reference
        /// or a using block.
        /// </summary>
        void IDisposable.Dispose()
        {
            mobjRegisteredHandlers.RemoveHandlers();
        }
    }
}
