/*
 * Right-side wheel that adds two handlers to the base wheel's: right-IR dominance sends slow speed
 * and left-IR dominance sends normal speed, the reverse of LeftWheel.
 */
using WinAppInfrastructure;


namespace RobotController
{
    class RightWheel : Wheel
    {

        public RightWheel(string strName, BusNode enmMyNode, string strComPort) 
            : base(strName, enmMyNode, strComPort)
        {

            LogicalBus.RegisterMessageHandler(typeof(IRRightPredominatesMsg),
                                  new LogicalMessage.MsgEventHandler(this.DoSlowRotation));

            LogicalBus.RegisterMessageHandler(typeof(IRLeftPredominatesMsg),
                                  new LogicalMessage.MsgEventHandler(this.DoNormalRotation));
        }
    }
}
