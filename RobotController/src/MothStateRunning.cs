/*
 * Running state: the start/stop button acts as stop, the cursor is the app-starting cursor, and
 * only the start/stop button stays enabled. On entry it runs a ControlWheelSpeedJob on each of the
 * four wheel nodes and a MonitorIRJob on the IR sensor node.
 */
using System.Windows.Forms;

using WinAppInfrastructure;

namespace RobotController
{
    class MothStateRunning : MothState
    {
        protected override Cursor MainFormCursor { get { return Cursors.AppStarting; } }
        protected override bool   SelfTestButtonEnabled { get { return false; } }
        protected override bool   SetupButtonEnabled { get { return false; } }
        protected override bool   StartStopButtonEnabled { get { return true; } }
        protected override bool   CloseButtonEnabled { get { return false; } }
        /// <summary>
        /// The state is entered from the start node, but while running the button is bound to the
        /// stop node.
        /// </summary>
        protected override BusNode StartStopButtonNode { get { return AppBusNodes.StartStopButtonStopNode; } }

        public MothStateRunning()
            : base(AppBusNodes.StartStopButtonStartNode)
        {
        }

        protected override void EnterMothState()
        {

            base.EnterMothState();

            // send a wheel speed job to all the wheels
            new ControlWheelSpeedJob().Run(AppBusNodes.LeftFrontWheelBusNode);
            new ControlWheelSpeedJob().Run(AppBusNodes.LeftRearWheelBusNode);
            new ControlWheelSpeedJob().Run(AppBusNodes.RightFrontWheelBusNode);
            new ControlWheelSpeedJob().Run(AppBusNodes.RightRearWheelBusNode);
        

            // send the monitor job to the IR's
            new MonitorIRJob().Run(AppBusNodes.IRSensorsBusNode);
        }
    }
}
