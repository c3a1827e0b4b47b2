namespace WinAppInfrastructure
{
    // message declaring that the monitor control progress indicator should
    // start incrementing

    public class StartAutoProgressMsg : LogicalMessage
    {

        public StartAutoProgressMsg(BusNode enmTargetBusNode, int intMaxSeconds)
        {
            TargetNode = enmTargetBusNode;
            // The payload is the maximum number of seconds.
            Payload = intMaxSeconds;
        }
    }
}
