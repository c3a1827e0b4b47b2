/*
 * Closing state bound to the close button node; entering it calls WinAppProgramControl.Shutdown
 * and then sends a CloseProgramMsg.
 */
using WinAppInfrastructure;

namespace RobotController
{
    class MothStateClosing : MothState
    {
        public MothStateClosing()
            : base(AppBusNodes.CloseButtonNode)
        {
        }

        protected override void EnterMothState()
        {
            WinAppProgramControl.Shutdown();

            // tell the program to close.
            new CloseProgramMsg().Send();
        }
    }
} // end namespace RobotController
