using System.Collections.Generic;

using WinAppInfrastructure;

namespace RobotController
{
    /// <summary>
    /// Stand-in for the robot's IR sensor hardware: each channel reads the latest value that the
    /// simulation sent for it in a NewSimIRValueMsg.
    /// </summary>
    internal class SensorBankStub
    {
        private Dictionary<int, int> mdctLatestValues = new Dictionary<int, int>();
        private Dictionary<int, int> mdctLatchedValues = new Dictionary<int, int>();

        public SensorBankStub()
        {
            LogicalBus.RegisterMessageHandler(typeof(NewSimIRValueMsg),
                                              new LogicalMessage.MsgEventHandler(OnNewSimIRValueMsg));
        }

        private void OnNewSimIRValueMsg(LogicalMessage objMsg)
        {
            NewSimIRValueMsg objValueMsg = (NewSimIRValueMsg)objMsg;
            lock (mdctLatestValues)
            {
                mdctLatestValues[objValueMsg.ChannelNumber] = objValueMsg.IRValue;
            }
        }

        /// <summary>
        /// Takes a snapshot of every channel, so the readings that follow agree with each other.
        /// </summary>
        protected void LatchReadings()
        {
            lock (mdctLatestValues)
            {
                mdctLatchedValues = new Dictionary<int, int>(mdctLatestValues);
            }
        }

        /// <summary>
        /// A channel's value in the last snapshot; 0 for a channel never reported.
        /// </summary>
        protected int GetReading(int intChannel)
        {
            int intValue;
            mdctLatchedValues.TryGetValue(intChannel, out intValue);
            return intValue;
        }
    }
}
