/*
 * Self-test state. On entry it starts a ten-second automatic progress bar labelled "Self-testing"
 * and uses one RunMultipleJobs runner to queue a self-test job on each of the four wheel nodes. If
 * the runner signals failure, the state moves back to untested; if it signals success, it moves on
 * to unconfigured. Both handlers stop the progress bar and unlink themselves from the runner
 * before changing state.
 */
using WinAppInfrastructure;

namespace RobotController
{
  class MothStateSelftesting : MothBusyState
  {
    public MothStateSelftesting() : base( AppBusNodes.SelfTestButtonNode ) {}

    protected override void EnterMothState()
    {
      base.EnterMothState();

      int intProgressDurationSeconds = 10;

      ProgressBarManager.StartAutoProgress( AppBusNodes.ProgressBarBusNode, intProgressDurationSeconds );
      new LabelProgressMsg( AppBusNodes.ProgressBarBusNode, "Self-testing" ).Send();

      RunMultipleJobs objRun = new RunMultipleJobs();
      objRun.FailureEvent.LinkHandler( new Signal.SignalEventHandler( this.HandleSelfTestFailure ) );
      objRun.SuccessEvent.LinkHandler( new Signal.SignalEventHandler( this.HandleSelfTestSuccess ) );

      // The jobs run as long as the progress bar does: 10 seconds becomes 10000 milliseconds.
      int intJobDurationMilliseconds = intProgressDurationSeconds * 1000;

      objRun.AddJob( new SelfTestWheelJob( intJobDurationMilliseconds ), AppBusNodes.LeftFrontWheelBusNode );
      objRun.AddJob( new SelfTestWheelJob( intJobDurationMilliseconds ), AppBusNodes.LeftRearWheelBusNode );
      objRun.AddJob( new SelfTestWheelJob( intJobDurationMilliseconds ), AppBusNodes.RightFrontWheelBusNode );
      objRun.AddJob( new SelfTestWheelJob( intJobDurationMilliseconds ), AppBusNodes.RightRearWheelBusNode );
    }

    private void HandleSelfTestFailure( object objArg )
    {
      ProgressBarManager.StopAutoProgress( AppBusNodes.ProgressBarBusNode );
      // The handler relies on the signal argument being the runner itself.
      RunMultipleJobs objRun = (RunMultipleJobs)objArg;
      // Both handlers are unlinked, not only the one that fired, so a later signal from the same
      // runner cannot cause a second state change.
      objRun.FailureEvent.UnlinkHandler( new Signal.SignalEventHandler( this.HandleSelfTestFailure ) );
      objRun.SuccessEvent.UnlinkHandler( new Signal.SignalEventHandler( this.HandleSelfTestSuccess ) );

      MothStates.EnterUntestedState();
    }

    private void HandleSelfTestSuccess( object objArg )
    {
      ProgressBarManager.StopAutoProgress( AppBusNodes.ProgressBarBusNode );
      RunMultipleJobs objRun = (RunMultipleJobs)objArg;
      objRun.FailureEvent.UnlinkHandler( new Signal.SignalEventHandler( this.HandleSelfTestFailure ) );
      objRun.SuccessEvent.UnlinkHandler( new Signal.SignalEventHandler( this.HandleSelfTestSuccess ) );

      MothStates.EnterUnconfiguredState();
    }

  }
}
