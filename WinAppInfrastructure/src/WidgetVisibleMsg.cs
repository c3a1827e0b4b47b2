using System.Windows.Forms;

namespace WinAppInfrastructure
{
    // messages describing properties of Winforms widgets

    // message declaring that a widget should be visible or invisible

    class WidgetVisibleMsg : LogicalMessage
    {
        public WidgetVisibleMsg( BusNode enmTargetBusNode, bool visible)
        {
            TargetNode = enmTargetBusNode;
            // Visible unboxes this payload as a bool.
            Payload = visible;
        }
        public bool Visible { get { return (bool)Payload; } }
    }
}
