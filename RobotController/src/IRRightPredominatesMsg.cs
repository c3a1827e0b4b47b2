/*
 * Carries no data of its own; RightWheel answers with slow speed, LeftWheel with normal.
 */
using WinAppInfrastructure;

namespace RobotController
{
    class IRRightPredominatesMsg : LogicalMessage
    {
        public IRRightPredominatesMsg()
        {
        }
    }

} // end namespace RobotController
