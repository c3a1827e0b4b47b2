/*
 * Job that sends the self-test command to the wheel engine running it and waits up to the given
 * timeout for a reply. The reply is published as a WheelSelfTestResultsMsg, and only the exact
 * text "OK" counts as a pass. Results are kept in ProtectedFlag and ProtectedString fields, which
 * Response and PassedSelfTest read once the job has run.
 */
using WinAppInfrastructure;

namespace RobotController
{
    class SelfTestWheelJob : Job
    {
        int                         mintTimeout;
        ProtectedFlag               mbPassedSelfTest = new ProtectedFlag(false);
        /// <summary>
        /// Keeps "No response" when the wheel never answers, because the null branch does not
        /// overwrite it.
        /// </summary>
        ProtectedString             mstrResponse     = new ProtectedString("No response");

        public SelfTestWheelJob(int intTimeoutMilliseconds)
        {
            mintTimeout = intTimeoutMilliseconds;
        }

        public override string Description
        {
            get
            {
                return "Self-test Wheel";
            }
        }

        public string Response
        {
            get
            {
                return mstrResponse.Value;
            }
        }

        public bool PassedSelfTest
        {
            get
            {
                return mbPassedSelfTest.Value;
            }
        }

        protected override void ExecuteJob(Engine objCallingEngine)
        {
            // The engine running this job must be a Wheel, or the cast throws.
            Wheel           objWheel = (Wheel)objCallingEngine;

            objWheel.UpdateJobStatus(Description, "Send self-test command");

            string      strResponse = objWheel.CmdResponse(Wheel.WHEEL_CMD_SELF_TEST , mintTimeout);


            //----
            // check response
            if (strResponse == null)
            {
                // A null reply is treated as no response: the job fails, PassedSelfTest stays
                // false, and a ComPortError is sent as well as the results message.
                mobjFailed.Value = true;
                objWheel.UpdateJobStatus(Description, "Ending: No response");

                new WheelSelfTestResultsMsg("No repsonse", objWheel.MyBusNode).Send();
                new ComPortError("No response from " + objWheel.EngineName).Send();
            }
            else
            {
                mstrResponse.Value = strResponse;
                new WheelSelfTestResultsMsg(strResponse, objWheel.MyBusNode).Send();

                // The comparison is exact, so "ok" or "OK " with a trailing space counts as a
                // failure.
                mobjFailed.Value = (mstrResponse.Value != "OK");
                mbPassedSelfTest.Value = !mobjFailed.Value;

                string strPassed = mobjFailed.Value ? "Not success" : " Success";

                objWheel.UpdateJobStatus(Description, "Ending: " + strPassed);
            }
        }
    }
}
