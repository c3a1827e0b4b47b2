namespace WinAppInfrastructure
{
    /// <summary>
    /// The message about the progress bar changing to Zero progress.
    /// </summary>
    public class ProgressBarClearMsg : LogicalMessage
    {
        public ProgressBarClearMsg(BusNode enmTargetBusNode)
        {
            // Handled by the ProgressBarManager linked to this node, which also stops auto
            // progress.
            TargetNode = enmTargetBusNode;
        }
    }
}
