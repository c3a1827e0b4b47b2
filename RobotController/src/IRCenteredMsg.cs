using System.Windows.Forms;

using WinAppInfrastructure;

namespace RobotController
{
    #region Additional messages used in this program
    /// <summary>
    /// Message that indicates that infrared guide field is centered.
    /// </summary>
    class IRCenteredMsg : LogicalMessage
    {
    }
    #endregion
}
