namespace WinAppInfrastructure
{
    /// <summary>
    /// The message for updating the progress bar from some current value to a new value..
    /// </summary>
    public class ProgressBarUpdateProgressMsg : LogicalMessage
    {
        /// <summary>
        /// intAugment is added to the bar's current value and may be negative.
        /// </summary>
        public ProgressBarUpdateProgressMsg(BusNode enmTargetBusNode, int intAugment)
        {
            TargetNode = enmTargetBusNode;
            Payload = intAugment;
        }
    }
}
