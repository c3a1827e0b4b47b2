using System.Windows.Forms;

using WinAppInfrastructure;

namespace RobotController
{
    #region Additional messages used in this program
    /// <summary>
    /// Message that indicates that left infrared sensors predominate.
    /// </summary>
    class IRLeftPredominatesMsg : LogicalMessage
    {
    }
    #endregion
}
