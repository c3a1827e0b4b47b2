using WinAppInfrastructure;

namespace RobotController
{
    /// <summary>
    /// This job executes in the context of an IRSensor engine.
    /// It causes the sensors to be read at a 200msec interval while the system is monitoring
    /// the running state of the robot.
    /// </summary>
    class MonitorIRJob : Job
    {
        public override string Description
        {
            get { return "Monitor IR"; }
        }

        protected override void ExecuteJob(Engine objCallingEngine)
        {
            // Get pointer to the calling IR sensor engine.
            InfraredSensors objInfraredSensorEngine = (InfraredSensors)objCallingEngine;

            objCallingEngine.UpdateJobStatus(Description, "Monitoring IR sensors");

            // Read the sensors at a 200msec interval
            while (Delay(200))
            {
                objInfraredSensorEngine.ReadSensors();
            }

            new NoIRMsg().Send();
            objCallingEngine.UpdateJobStatus(Description, "Ending");
            return;
        }
    }
}
