using System.Windows.Forms;

using WinAppInfrastructure;

namespace RobotController
{
    #region Additional messages used in this program
    /// <summary>
    /// Message used to set the wheel speed directly.
    /// </summary>
    class WheelSpeedMsg : LogicalMessage
    {
        /// <summary>
        /// The speed text goes into the wheel command as written. The target node decides which
        /// wheel's queue receives the message.
        /// </summary>
        public WheelSpeedMsg(string strSpeed, BusNode enmTarget)
        {
            Payload = strSpeed;
            TargetNode = enmTarget;
        }
    }
    #endregion
}
