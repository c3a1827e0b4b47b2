using System.Windows.Forms;

using WinAppInfrastructure;

namespace RobotController
{
    #region Additional messages used in this program
    /// <summary>
    /// Message that indicates no infrared guide field is present
    /// </summary>
    class NoIRMsg : LogicalMessage
    {
    }
    #endregion
}
