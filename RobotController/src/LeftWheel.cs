/*
 * Left-side wheel that adds two handlers to the base wheel's: left-IR dominance sends slow speed
 * and right-IR dominance sends normal speed, the reverse of RightWheel.
 */
using WinAppInfrastructure;

namespace RobotController
{
    class LeftWheel : Wheel
    {
         public LeftWheel(string strName, BusNode enmMyNode, string strComPort) 
            : base(strName, enmMyNode, strComPort)
        {
            LogicalBus.RegisterMessageHandler(typeof(IRLeftPredominatesMsg),
                                  new LogicalMessage.MsgEventHandler(this.DoSlowRotation));

             LogicalBus.RegisterMessageHandler(typeof(IRRightPredominatesMsg),
                                  new LogicalMessage.MsgEventHandler(this.DoNormalRotation));
        }
    }
}
