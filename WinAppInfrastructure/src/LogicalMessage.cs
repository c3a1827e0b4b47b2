namespace WinAppInfrastructure
{
    // abstract base class for all messages passed on a logical message bus

    public abstract class LogicalMessage
    {

        // represent a declaration of the logical method invoked when
        // delivering an instance of this message
        public delegate void MsgEventHandler(LogicalMessage objMessage);

        // set in a derived constructor to declare the
        // message target bus node on the logical bus
        protected BusNode TargetNode
        {
            set
            {
                // Setting the target also sets the shared bus node that routes delivery.
                menmTarget = value;
                menmBusNode = value;
                // Whichever of TargetNode or SourceNode is set last decides the node used for
                // routing and the from/to text.
                mstrFromTo = " to " + LogicalBus.GetBusNodeDescription(value);
            }
            get { return menmTarget; }
        }

        // set in a derived constructor to declare the
        // optional message source bus node on the logical bus
        // leave unset if the sender of the message is unimportant
        protected BusNode SourceNode
        {
            set
            {
                menmSource = value;
                // Shares the routing node with TargetNode, so a message routes by one node only.
                menmBusNode = value;
                mstrFromTo = " from " + LogicalBus.GetBusNodeDescription(value);
            }
            get { return menmSource; }
        }

        /// <summary>
        /// Only one node reaches LogicalBus, whether it was set as the source or as the target.
        /// </summary>
        internal BusNode SourceOrTarget { get { return menmBusNode; } }

        // return the derived object's type as a string

        public string MessageName { get { return GetType().Name; } }

        // send this message

        public virtual void Send()
        {
            LogicalBus.SendMessage(this);
        }

        // abort this message

        public virtual void Abort()
        {
        }

        // optional message-specific argument passed to a message

        private ProtectedObject mobjPayload = new ProtectedObject();
        public object Payload
        {
            get { return mobjPayload.Object; }
            set
            {
                mobjPayload.Object = value;
                // The description text is built when the payload is set; later changes inside the
                // payload object do not show in Description.
                mstrPayloadDesc = (value == null) ? "" : " " + value.ToString();
            }
        }

        // description of this object accounting for the to conditions

        public virtual string Description
        {
            // Example: WidgetEnableMsg to a node with payload true reads "WidgetEnableMsg to <node
            // description> True".
            get { return MessageName + mstrFromTo + mstrPayloadDesc; }
        }

        // private members

        private BusNode menmTarget = BusNode.BN_ANYNODE;
        private BusNode menmSource = BusNode.BN_ANYNODE;
        /// <summary>
        /// BN_ANYNODE is the default, so a message with neither node set goes only to any-node
        /// handlers.
        /// </summary>
        private BusNode menmBusNode = BusNode.BN_ANYNODE;

        private string mstrPayloadDesc = "";
        private string mstrFromTo = "";

        protected LogicalMessage() { }
    }

    // messages specific to Widget objects

    public class WidgetEnableMsg : LogicalMessage
    {

        public WidgetEnableMsg(BusNode enmTargetBusNode, bool enable)
        {
            TargetNode = enmTargetBusNode;
            Payload = enable;
        }

        /// <summary>
        /// Unboxes the payload, so replacing it with a non-bool makes this throw.
        /// </summary>
        public bool Enabled { get { return (bool)Payload; } }
    }

    public class ButtonEnableMsg : WidgetEnableMsg
    {

        public ButtonEnableMsg(BusNode enmTargetBusNode, bool enable)
            : base(enmTargetBusNode, enable)
        {
        }
    }
}
