using WinAppInfrastructure;

namespace RobotController
{
    /// <summary>
    /// This job executes in the context of a Wheel engine.
    /// It waits for wheel speed messages and passes each one on to the wheel as a speed command.
    /// </summary>
    class ControlWheelSpeedJob : Job
    {
        const string WHEEL_SPEED_PREFIX = "Speed=";

        public override string Description
        {
            get { return "Control Wheel Speed"; }
        }

        protected override void ExecuteJob(Engine objCallingEngine)
        {
            // Get pointer to the calling wheel engine.
            Wheel objWheelEngine = (Wheel)objCallingEngine;
            BusNode enmMyNode = objWheelEngine.MyBusNode;
            // The queue holds only WheelSpeedMsg messages for this wheel's node.
            MsgQueue objSpeedQueue = new MsgQueue(typeof(WheelSpeedMsg), enmMyNode);

            objWheelEngine.UpdateJobStatus(Description, "Processing Speed messages");

            while (!ShouldDie)
            {
                // A null message ends the loop just as ShouldDie does.
                WheelSpeedMsg objMsg = (WheelSpeedMsg)objSpeedQueue.AwaitMsg();
                if (objMsg == null)
                    break;

                string strSpeed = (string)objMsg.Payload;
                objWheelEngine.SendCommand(FormSpeedCommand(strSpeed));
            }

            // Make sure the wheel is stopped when the job ends
            objWheelEngine.SendCommand(FormSpeedCommand(Wheel.WHEEL_CMD_STOP));
            objWheelEngine.UpdateJobStatus(Description, "Ending");
            return;
        }

        private string FormSpeedCommand(string strSpeed)
        {
            // Example: "Stop" becomes "Speed=Stop" followed by a newline.
            return WHEEL_SPEED_PREFIX + strSpeed + "\n";
        }
    }
}
