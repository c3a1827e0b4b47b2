using System.Windows.Forms;

namespace WinAppInfrastructure
{
    // message declaring that the contents of a progress label
    // should be back to empty

    public class ClearProgressLabelMsg : LogicalMessage
    {
        public ClearProgressLabelMsg(BusNode enmTargetBusNode)
        {
            // No payload is set, so Description shows only the name and target.
            TargetNode = enmTargetBusNode;
        }
    }
}
