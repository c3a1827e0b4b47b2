/*
 * Busy state entered from the setup button. It asks the user for a .txt setup file, starting in
 * the program's bin folder, then downloads it to every wheel through ManageDownloading. Cancelling
 * the dialog, or a failed download, returns to the unconfigured state; a completed download moves
 * to the stopped state.
 */
using WinAppInfrastructure;

namespace RobotController
{
    class MothStateDownloading : MothBusyState
    {

        public MothStateDownloading()
            : base(AppBusNodes.SetupButtonNode)
        {
        }

        protected override void EnterMothState()
        {
            base.EnterMothState();

            System.Windows.Forms.OpenFileDialog objDialog = new System.Windows.Forms.OpenFileDialog();

            objDialog.Title              = "Choose Setup File to Download";
            objDialog.InitialDirectory = WinAppProgramControl.GetPathToBinFolder();
            objDialog.Filter             = "Text|*.txt";

            // ShowDialog is modal, so this method waits here until the user closes the dialog.
            System.Windows.Forms.DialogResult eBtnClicked = objDialog.ShowDialog();

            if (eBtnClicked == System.Windows.Forms.DialogResult.OK)
            {
                ManageDownloading objDownload = new ManageDownloading();

                objDownload.SuccessEvent.LinkHandler(new Signal.SignalEventHandler(HandleDownloadSuccess));
                objDownload.FailureEvent.LinkHandler(new Signal.SignalEventHandler(HandleDownloadFailure));
                // The download is started only after both handlers are linked, so its outcome
                // always reaches this state.
                objDownload.DoDownload(objDialog.FileName);
            }
            else
            {
                MothStates.EnterUnconfiguredState();
            }
            // The dialog is disposed only after FileName has been passed to DoDownload.
            objDialog.Dispose();
        }

        private void HandleDownloadFailure(object objArg)
        {
            ManageDownloading objDownload = (ManageDownloading)objArg;

            // Both handlers are unlinked whichever one fired, because only one of the two signals
            // fires for a download.
            objDownload.SuccessEvent.UnlinkHandler(new Signal.SignalEventHandler(HandleDownloadSuccess));
            objDownload.FailureEvent.UnlinkHandler(new Signal.SignalEventHandler(HandleDownloadFailure));

            MothStates.EnterUnconfiguredState();
        }

        private void HandleDownloadSuccess(object objArg)
        {
            ManageDownloading objDownload = (ManageDownloading)objArg;

            objDownload.SuccessEvent.UnlinkHandler(new Signal.SignalEventHandler(HandleDownloadSuccess));
            objDownload.FailureEvent.UnlinkHandler(new Signal.SignalEventHandler(HandleDownloadFailure));

            MothStates.EnterStoppedState();
        }
    }
}
