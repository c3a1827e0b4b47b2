using WinAppInfrastructure;

namespace RobotController
{
    #region Additional messages used in this program
    /// <summary>
    /// Message that indicates the simulated IR source is switched off
    /// </summary>
    class NoSimIRMsg : LogicalMessage
    {
    }
    #endregion
}
