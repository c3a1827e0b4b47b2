using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WinAppInfrastructure
{
    /// <summary>
    /// Lots of modules in a WinApp.  Bus provides:
    /// - Message queues
    /// - Writing to and reading from queues
    /// - A way to associate messages with event-firing
    /// - A way to associate callbacks with event-firing
    /// - A way for a module to get a unique bus node assigned
    /// Messages can be addressed directly to specific bus nodes, or can be "broadcast" to all nodes
    /// </summary>
    public class LogicalBus
    {
        /// <summary>
        /// Initializes the bus; sets up the message queue and event-and-callback links.
        /// </summary>
        public static void Initialize()
        {
            // Messages sent before this line have no queue to land in, so Initialize must run
            // before any module calls SendMessage.
            sobjMessages = new ClockedObjectQueue();
            sobjMessages.LinkHandler(new Signal.SignalEventHandler(DispatchMessages));

            // Every message type must be registered here or by its module before a handler is
            // linked or a message of that type is dispatched; otherwise GetLinks reports a
            // software error.
            RegisterMessage(typeof(DebugMsg));
            RegisterMessage(typeof(CancelCurrentJobMsg));
            RegisterMessage(typeof(ClearProgressLabelMsg));
            RegisterMessage(typeof(GetEngineStatusMsg));
            RegisterMessage(typeof(EnqueueJobMsg));
            RegisterMessage(typeof(LabelProgressMsg));
            RegisterMessage(typeof(StartAutoProgressMsg));
            RegisterMessage(typeof(ProgressBarClearMsg));
            RegisterMessage(typeof(ProgressBarSetMaxMsg));
            RegisterMessage(typeof(ProgressBarSetProgressMsg));
            RegisterMessage(typeof(ProgressBarUpdateProgressMsg));
            RegisterMessage(typeof(EngineStatusMsg));
            RegisterMessage(typeof(JobStatusMsg));
            RegisterMessage(typeof(ShowAdditionalDebugMsg));
            RegisterMessage(typeof(SimulateTextRecvMsg));
            RegisterMessage(typeof(ReceivedTextMsg));
            RegisterMessage(typeof(TextSentMsg));

            RegisterMessage(typeof(ButtonClickedMsg));
            RegisterMessage(typeof(ButtonEnableMsg));
            RegisterMessage(typeof(ButtonTextMsg));
            RegisterMessage(typeof(ButtonVisibleMsg));
            RegisterMessage(typeof(SetCursorMsg)); 
            RegisterMessage(typeof(ProgramCloseEnableMsg));
            RegisterMessage(typeof(CloseProgramMsg));
            RegisterMessage(typeof(FormClosedMsg));
            RegisterMessage(typeof(WidgetEnableMsg));
            RegisterMessage(typeof(WidgetTextMsg));
            RegisterMessage(typeof(WidgetVisibleMsg));
            RegisterMessage(typeof(WidgetClickedMsg));
            RegisterMessage(typeof(InputFromTextboxMsg));
            RegisterMessage(typeof(GetInputMsg));

            // The pool holds 20 nodes, handed out front to back by GetNextBusNode; a node is never
            // returned to the pool.
            slstAvailableBusNodes = new List<BusNode>();
            slstAvailableBusNodes.Add(BusNode.BN_APPL_1);
            slstAvailableBusNodes.Add(BusNode.BN_APPL_2);
            slstAvailableBusNodes.Add(BusNode.BN_APPL_3);
            slstAvailableBusNodes.Add(BusNode.BN_APPL_4);
            slstAvailableBusNodes.Add(BusNode.BN_APPL_5);
            slstAvailableBusNodes.Add(BusNode.BN_APPL_6);
            slstAvailableBusNodes.Add(BusNode.BN_APPL_7);
            slstAvailableBusNodes.Add(BusNode.BN_APPL_8);
            slstAvailableBusNodes.Add(BusNode.BN_APPL_9);
            slstAvailableBusNodes.Add(BusNode.BN_APPL_10);
            slstAvailableBusNodes.Add(BusNode.BN_APPL_11);
            slstAvailableBusNodes.Add(BusNode.BN_APPL_12);
            slstAvailableBusNodes.Add(BusNode.BN_APPL_13);
            slstAvailableBusNodes.Add(BusNode.BN_APPL_14);
            slstAvailableBusNodes.Add(BusNode.BN_APPL_15);
            slstAvailableBusNodes.Add(BusNode.BN_APPL_16);
            slstAvailableBusNodes.Add(BusNode.BN_APPL_17);
            slstAvailableBusNodes.Add(BusNode.BN_APPL_18);
            slstAvailableBusNodes.Add(BusNode.BN_APPL_19);
            slstAvailableBusNodes.Add(BusNode.BN_APPL_20);

            // These mapping table entries are for the Error Engine logging facility.  It has no knowledge of anything 
            // outside the infrastructure.
            shtNodeDescriptions.Add(BusNode.BN_NONE, "None");
            // These fixed nodes are described here because they are never allocated through
            // GetNextBusNode.
            shtNodeDescriptions.Add(BusNode.BN_ANYNODE, "Any Node");
            shtNodeDescriptions.Add(BusNode.BN_FILE_SYSTEM, "File System");
            shtNodeDescriptions.Add(BusNode.BN_ERROR_ENGINE, "Error Engine");
            shtNodeDescriptions.Add(BusNode.BN_DEBUG_BUTTON, "Debug Button");
            shtNodeDescriptions.Add(BusNode.BN_DEBUG_FORM, "Debug Form");
        }

        /// <summary>
        /// Defines a message that a module may wish to send or respond to later.
        /// </summary>
        /// <param name="typMessage">Data type associated with message (i.e., typeof(CancelCurrentJobMsg)).</param>
        public static void RegisterMessage(Type typMessage)
        {
            // Links are keyed by the short type name, so two message types with the same name in
            // different namespaces share one entry.
            string strMessageName = typMessage.Name;
            lock (shtMessageLinks)
            {
                // Registering the same type twice is a no-op, so modules may register defensively.
                if (shtMessageLinks.ContainsKey(strMessageName))
                    return;

                // GetLinks() below assumes that we've entered item in the LogicalMessageLinks hash table already...
                shtMessageLinks.Add(strMessageName, new MsgLinks());
                sarlMessageNames.Add(strMessageName);
                // The name list is re-sorted after every addition so DefinedMessageNames always
                // reads in alphabetical order.
                sarlMessageNames.AlphabetizeStrings();
            }
        }

        /// <summary>
        /// Registers a handler for a message that will be received by all bus node recipients.
        /// </summary>
        /// <param name="typMessage">Data type of message.</param>
        /// <param name="objHandler">Signal event handler for handling the message.</param>
        public static void RegisterMessageHandler(Type typMessage, LogicalMessage.MsgEventHandler objHandler)
        {
            // BN_ANYNODE makes the handler receive the message whatever its source or target node.
            RegisterMessageHandler(typMessage, objHandler, BusNode.BN_ANYNODE);
        }

        /// <summary>
        /// Registers a handler for a message that will recieved by the given bus node recipient.
        /// </summary>
        /// <param name="typMessage">Data type of message.</param>
        /// <param name="objHandler">Signal event handler for handling the message.</param>
        /// <param name="enmBusNode">Whose message we want to handle.</param>
        public static void RegisterMessageHandler(Type typMessage, LogicalMessage.MsgEventHandler objHandler,
                                                  BusNode enmBusNode)
        {
            lock (shtMessageLinks)
            {
                // An unregistered type yields a throwaway MsgLinks after the error is sent, so the
                // handler is linked to nothing.
                GetLinks(typMessage).LinkHandler(objHandler, enmBusNode);
            }
        }

        /// <summary>
        /// Removes a handler for a message that is recieved for all bus node recipients.
        /// </summary>
        /// <param name="typMessage">Data type of message.</param>
        /// <param name="objHandler">Signal event handler that we no longer want associated with the message.</param>
        public static void RemoveMessageHandler(Type typMessage, LogicalMessage.MsgEventHandler objHandler)
        {
            RemoveMessageHandler(typMessage, objHandler, BusNode.BN_ANYNODE);
        }

        /// <summary>
        /// Removes a handler for a message that is recieved by the given bus node recipient.
        /// </summary>
        /// <param name="typMessage">Data type of message.</param>
        /// <param name="objHandler">Signal event handler that we no longer want associated with the message.</param>
        /// <param name="enmBusNode">Whose message we are relinquishing responsibility for.</param>
        public static void RemoveMessageHandler(Type typMessage, LogicalMessage.MsgEventHandler objHandler, BusNode enmBusNode)
        {
            lock (shtMessageLinks)
            {
                // As with linking, removing from an unregistered type only touches a throwaway
                // MsgLinks.
                GetLinks(typMessage).UnlinkHandler(objHandler, enmBusNode);
            }
        }

        /// <summary>
        /// Writes a message to the message queue.  The message will be dispatched when the clock "ticks".
        /// </summary>
        /// <param name="objMsg">A message that has already been constructed (presumably with constructor payload)
        ///                     that the user would like to write to the bus.</param>
        public static void SendMessage(LogicalMessage objMsg)
        {
            // Delivery is deferred to the next queue tick, so the sender never runs handlers on
            // its own thread.
            sobjMessages.Enqueue(objMsg);
        }

        /// <summary>
        /// Get a list of message names.
        /// </summary>
        public static StringsList DefinedMessageNames
        {
            get { return sarlMessageNames; }
        }

        /// <summary>
        /// Associate a signal with the event that messages are being dispatched.
        /// </summary>
        public static Signal AnyMessage
        {
            get { return sobjAnyMessage; }
        }

        /// <summary>
        /// Allocate a bus node for general use.
        /// </summary>
        /// <param name="strDescription">String to describe client first seen in logging.</param>
        /// <returns>Allocated bus node.</returns>
        public static BusNode GetNextBusNode(string strDescription)
        {
            // With 20 pool nodes, the 21st caller gets BN_NONE and a software error instead of a
            // node.
            if (slstAvailableBusNodes.Count > 0)
            {
                BusNode enmNode = slstAvailableBusNodes[0];
                slstAvailableBusNodes.RemoveAt(0);

                // Dictionary.Add throws if the node already has a description, so a pool node must
                // not also be described in Initialize.
                shtNodeDescriptions.Add(enmNode, strDescription);

                return enmNode;
            }

            new SoftwareError("Out of bus nodes to allocate").Send();
            return BusNode.BN_NONE;
        }

        /// <summary>
        /// Get the description of a node (registered only as a debug assist).
        /// </summary>
        /// <param name="enmNode">Node to look up.</param>
        /// <returns>The description if available, otherwise the enumerated value.</returns>
        internal static string GetBusNodeDescription(BusNode enmNode)
        {
            // Lookup misses fall back to the enum name, so logging never shows an empty
            // description.
            string strDescription;
            shtNodeDescriptions.TryGetValue(enmNode, out strDescription);
            return (strDescription != null) ? strDescription : enmNode.ToString();
        }

        /// <summary>
        /// Called internally by message bus service tick.
        /// </summary>
        /// <param name="objArg"></param>
        private static void DispatchMessages(object objArg)
        {
            // Dequeue all messages from the message queue and... 
            System.Collections.ArrayList arlMessages = ((ClockedObjectQueue) objArg).DequeueAll();
            // Messages are raised in the order they were enqueued.
            foreach (LogicalMessage objMsg in arlMessages)
            {
                // ...retrieve the links appropriate for the message 
                // type and raise the events associated with the 
                // destination.
                MsgLinks objLinks = GetLinks(objMsg.GetType());
                // SourceOrTarget chooses which node's handlers run, alongside any BN_ANYNODE
                // handlers the links hold.
                objLinks.RaiseEvent(objMsg.SourceOrTarget, objMsg);
            }

            // Finally, conditionally raise the "any message" link.
            sobjAnyMessage.FireIfTrue(arlMessages.Count > 0, arlMessages);
        }

        /// <summary>
        /// Retrieve the post office handle for the given message.
        /// </summary>
        /// <param name="typMessage">The message type to retrieve the message links for retrieval.</param>
        /// <returns>The message links for the given message.</returns>
        private static MsgLinks GetLinks(Type typMessage)
        {
            string strMessageName = typMessage.Name;
            MsgLinks objLinks;
            // Locked, since the clock thread looks links up while other threads register.
            lock (shtMessageLinks) shtMessageLinks.TryGetValue(strMessageName, out objLinks);
            if (objLinks == null)
            {
                new SoftwareError("Attempt to link to unknown message type: " + strMessageName).Send();
                // Returning a fresh empty MsgLinks keeps callers free of null checks at the cost
                // of silently dropping the link or message.
                return new MsgLinks(); // error case
            }

            return objLinks;
        }

        private static Signal sobjAnyMessage = new Signal();
        private static StringsList sarlMessageNames = new StringsList();
        private static Dictionary<string, MsgLinks> shtMessageLinks = new Dictionary<string, MsgLinks>();
        private static Dictionary<BusNode, string> shtNodeDescriptions = new Dictionary<BusNode, string>();

        private static List<BusNode> slstAvailableBusNodes;
        private static ClockedObjectQueue sobjMessages;
    }
}
