/*
 * Stopped state. On entry it sends a cancel-current-job message to the IR sensor node and to each
 * of the four wheel nodes, then runs the base entry logic.
 */
using WinAppInfrastructure;


namespace RobotController
{
  partial class MothStateStopped : MothState
  {
    public MothStateStopped() : base( AppBusNodes.StartStopButtonStopNode ) {}

    /// <summary>
    /// While stopped, the start/stop button maps to the start node, even though the constructor
    /// passes the stop node to the base.
    /// </summary>
    protected override BusNode StartStopButtonNode
    {
      get
      {
        return AppBusNodes.StartStopButtonStartNode;
      }
    }

    protected override void EnterMothState()
    {
      new CancelCurrentJobMsg( AppBusNodes.IRSensorsBusNode ).Send();
      new CancelCurrentJobMsg( AppBusNodes.LeftFrontWheelBusNode ).Send();
      new CancelCurrentJobMsg( AppBusNodes.LeftRearWheelBusNode ).Send();
      new CancelCurrentJobMsg( AppBusNodes.RightFrontWheelBusNode ).Send();
      new CancelCurrentJobMsg( AppBusNodes.RightRearWheelBusNode ).Send();

      base.EnterMothState();
    }
  }
}
