using WinAppInfrastructure;

namespace RobotController
{
    /// <summary>
    /// This job executes in the context of a Wheel engine.
    /// It reads the setup file and sends each of its setup lines to the wheel, advancing the
    /// progress bar by one a line.
    /// </summary>
    class DownloadWheelSetupJob : Job
    {
        string      mstrSetupFilename;
        BusNode     menmProgressBarNode;

        public DownloadWheelSetupJob(string strSetupFilename, BusNode enmProgressBarNode)
        {
            mstrSetupFilename = strSetupFilename;
            menmProgressBarNode = enmProgressBarNode;
        }

        public override string Description
        {
            get { return "Download Wheel Setup"; }
        }

        protected override void ExecuteJob(Engine objCallingEngine)
        {
            // Get pointer to the calling wheel engine.
            Wheel objWheelEngine = (Wheel)objCallingEngine;

            objWheelEngine.UpdateJobStatus(Description, "Reading " + mstrSetupFilename);

            MothSetupFile objSetupFile = new MothSetupFile(mstrSetupFilename);
            if (!objSetupFile.ReadFile())
            {
                mobjFailed.Value = true;
                objWheelEngine.UpdateJobStatus(Description, "Ending: Invalid setup file");
                return;
            }

            ProgressBarManager.SetMaxForProgressBar(menmProgressBarNode, objSetupFile.SetupInfo.Count);
            objWheelEngine.UpdateJobStatus(Description, "Sending setup lines");

            foreach (string strLine in objSetupFile.SetupInfo)
            {
                if (ShouldDie)
                    break;

                objWheelEngine.SendCommand(strLine + "\n");
                ProgressBarManager.UpdateProgressBarProgress(menmProgressBarNode, 1);
            }

            objWheelEngine.UpdateJobStatus(Description, "Ending");
            return;
        }
    }
}
