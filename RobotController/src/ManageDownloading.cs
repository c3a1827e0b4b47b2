/*
 * Downloads one setup file to the four wheels one after another, LF, LR, RF then RR, where each
 * job's success handler starts the next job. Each step creates a DownloadWheelSetupJob, links its
 * success and failure signals, runs it on that wheel's bus node and sends a progress label. The
 * file name is kept in a field so that every later step reuses it. A failure at any step ends the
 * chain and fires FailureEvent; success on RR fires SuccessEvent. Both fire with this object as
 * the argument.
 */
using WinAppInfrastructure;

namespace RobotController
{
    class ManageDownloading
    {
        /// <summary>
        /// Fired with this instance as the argument after the RR job succeeds; callers cast the
        /// argument back to unlink their handlers.
        /// </summary>
        Signal      mobjSuccessEvent = new Signal();
        /// <summary>
        /// Fired with this instance when any wheel's job reports not succeeded; wheels after that
        /// one are not attempted.
        /// </summary>
        Signal      mobjFailureEvent = new Signal();
        /// <summary>
        /// Set by DoDownload and read by each later step when it creates its job.
        /// </summary>
        string      mstrSetupFilename;

        public Signal SuccessEvent
        { 
            get
            {
                return mobjSuccessEvent;
            }
        }

        public Signal FailureEvent
        {
            get
            {
                return mobjFailureEvent;
            }
        }


        /// <summary>
        /// Link SuccessEvent and FailureEvent before calling, because this only starts the LF job
        /// and the rest of the chain runs from job signals.
        /// </summary>
        public void DoDownload(string strSetupFilename)
        {
            mstrSetupFilename = strSetupFilename;

            DownloadWheelSetupJob objJob1 = new DownloadWheelSetupJob(mstrSetupFilename, AppBusNodes.ProgressBarBusNode);
            objJob1.JobSucceeded.LinkHandler(new Signal.SignalEventHandler(HandleLFSetupDownloadDone));
            objJob1.JobNotSucceeded.LinkHandler(new Signal.SignalEventHandler(HandleSetupDownloadFailed));
            objJob1.Run(AppBusNodes.LeftFrontWheelBusNode);

            new LabelProgressMsg(AppBusNodes.ProgressBarBusNode, 
                                 "Downloading to LF wheel").Send();
        }

        private void HandleLFSetupDownloadDone(object objArg)
        {
            Job               objCompletedJob = (Job)objArg;

            // The argument is the finished job; both handlers are unlinked from it before the next
            // job is created.
            objCompletedJob.JobSucceeded.UnlinkHandler(new Signal.SignalEventHandler(HandleLFSetupDownloadDone));
            objCompletedJob.JobNotSucceeded.UnlinkHandler(new Signal.SignalEventHandler(HandleSetupDownloadFailed));

            DownloadWheelSetupJob     objJob2 = new DownloadWheelSetupJob(mstrSetupFilename, AppBusNodes.ProgressBarBusNode);
            objJob2.JobSucceeded.LinkHandler(new Signal.SignalEventHandler(this.HandleLRSetupDownloadDone));
            objJob2.JobNotSucceeded.LinkHandler(new Signal.SignalEventHandler(HandleSetupDownloadFailed));
            // The order is fixed by the chain of handlers: LF, then LR here, then RF, then RR.
            objJob2.Run(AppBusNodes.LeftRearWheelBusNode);

            new LabelProgressMsg(AppBusNodes.ProgressBarBusNode, 
                                 "Downloading to LR wheel").Send();
        }

        private void HandleLRSetupDownloadDone(object objArg)
        {
            Job               objCompletedJob = (Job)objArg;

            objCompletedJob.JobSucceeded.UnlinkHandler(new Signal.SignalEventHandler(HandleLRSetupDownloadDone));
            objCompletedJob.JobNotSucceeded.UnlinkHandler(new Signal.SignalEventHandler(HandleSetupDownloadFailed));

            DownloadWheelSetupJob     objJob3 = new DownloadWheelSetupJob(mstrSetupFilename, AppBusNodes.ProgressBarBusNode);
            objJob3.JobSucceeded.LinkHandler(new Signal.SignalEventHandler(HandleRFSetupDownloadDone));
            objJob3.JobNotSucceeded.LinkHandler(new Signal.SignalEventHandler(this.HandleSetupDownloadFailed));
            objJob3.Run(AppBusNodes.RightFrontWheelBusNode);

            new LabelProgressMsg(AppBusNodes.ProgressBarBusNode, 
                                 "Downloading to RF wheel").Send();
        }

        private void HandleRFSetupDownloadDone(object objArg)
        {
            Job               objCompletedJob = (Job)objArg;

            objCompletedJob.JobSucceeded.UnlinkHandler(new Signal.SignalEventHandler(HandleRFSetupDownloadDone));
            objCompletedJob.JobNotSucceeded.UnlinkHandler(new Signal.SignalEventHandler(HandleSetupDownloadFailed));

            DownloadWheelSetupJob objJob4 = new DownloadWheelSetupJob(mstrSetupFilename, AppBusNodes.ProgressBarBusNode);
            objJob4.JobSucceeded.LinkHandler(new Signal.SignalEventHandler(HandleRRSetupDownloadDone));
            objJob4.JobNotSucceeded.LinkHandler(new Signal.SignalEventHandler(HandleSetupDownloadFailed));
            objJob4.Run(AppBusNodes.RightRearWheelBusNode);

            new LabelProgressMsg(AppBusNodes.ProgressBarBusNode, 
                                 "Downloading to RR wheel").Send();
        }


        private void HandleRRSetupDownloadDone(object objArg)
        {
            Job               objCompletedJob = (Job)objArg;

            objCompletedJob.JobSucceeded.UnlinkHandler(new Signal.SignalEventHandler(HandleRRSetupDownloadDone));
            objCompletedJob.JobNotSucceeded.UnlinkHandler(new Signal.SignalEventHandler(HandleSetupDownloadFailed));


            // Reached only after the LF, LR, RF and RR jobs have each succeeded in turn.
            SuccessEvent.Fire(this);
        }

        private void HandleSetupDownloadFailed(object objArg)
        {
            Job               objCompletedJob = (Job)objArg;

            // The failing job may belong to any of the four steps, so all four success handlers
            // are unlinked rather than tracking which one was linked.
            objCompletedJob.JobSucceeded.UnlinkHandler(new Signal.SignalEventHandler(HandleLFSetupDownloadDone));
            objCompletedJob.JobSucceeded.UnlinkHandler(new Signal.SignalEventHandler(HandleLRSetupDownloadDone));
            objCompletedJob.JobSucceeded.UnlinkHandler(new Signal.SignalEventHandler(HandleRFSetupDownloadDone));
            objCompletedJob.JobSucceeded.UnlinkHandler(new Signal.SignalEventHandler(HandleRRSetupDownloadDone));
            objCompletedJob.JobNotSucceeded.UnlinkHandler(new Signal.SignalEventHandler(HandleSetupDownloadFailed));


            // No further wheel job is started after a failure.
            FailureEvent.Fire(this);
        }
    }
}
