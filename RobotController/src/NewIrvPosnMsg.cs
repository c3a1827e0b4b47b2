using WinAppInfrastructure;

namespace RobotController
{
    #region Additional messages used in this program
    /// <summary>
    /// Message that carries the simulated IR source's new position, relative to the robot's top.
    /// </summary>
    class NewIrvPosnMsg : LogicalMessage
    {
        public NewIrvPosnMsg(int intIRPosn)
        {
            Payload = intIRPosn;
        }
    }
    #endregion
}
