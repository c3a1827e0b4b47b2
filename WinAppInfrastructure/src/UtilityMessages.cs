namespace WinAppInfrastructure
{
    // message declaring that text has been sent from a terminal

    public class TextSentMsg : LogicalMessage
    {

        public TextSentMsg(BusNode enmSource, string strText)
        {
            SourceNode = enmSource;
            // The text travels as the payload and is shown in Description.
            Payload = strText;
        }

        /// <summary>
        /// Returns BN_ANYNODE if no source was given.
        /// </summary>
        public BusNode Sender { get { return SourceNode; } }
    }

    // message declaring the contents of a progress label (test script line display)

    public class LabelProgressMsg : LogicalMessage
    {

        public LabelProgressMsg(BusNode enmTargetBusNode, string strLabel)
        {
            // The label text is the payload, so Description carries it.
            TargetNode = enmTargetBusNode;
            Payload = strLabel;
        }
    }
}
