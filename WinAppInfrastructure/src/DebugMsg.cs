namespace WinAppInfrastructure
{
    // message carrying a debug message intended for the debug window

    public class DebugMsg : LogicalMessage
    {
        public DebugMsg(string strMessage) { Payload = strMessage; }

        public override void Send()
        {
            // Adds nothing to the base send.
            base.Send();
        }
    }
}
