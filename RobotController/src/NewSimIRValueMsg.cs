/*
 * Message that carries one simulated IR reading: the value travels in the base Payload and the
 * channel number in its own field.
 */
using WinAppInfrastructure;

namespace RobotController
{
    class NewSimIRValueMsg : LogicalMessage
    {
        int     mintChannelNumber = 0;

        public NewSimIRValueMsg(int intChannel, int intIRValue)
        {
            Payload = intIRValue;
            mintChannelNumber = intChannel;
        }

        internal int ChannelNumber { get { return mintChannelNumber;} }
        internal int IRValue       { get { return (int)Payload; } }

        public override string Description
        {
            get
            {
                // Appends the channel; for example, channel 3 adds " Ch: 3" to the base text.
                return base.Description + " Ch: " + mintChannelNumber.ToString();
            }
        }
    }
} // end namespace RobotController
