/*
 * Start/stop button on the dual-use button base. Its initial use is labelled Start and bound to
 * the start-button node; its alternate use is labelled Stop and bound to the stop-button node.
 */
using System.Windows.Forms;
using WinAppInfrastructure;

namespace RobotController
{
  public class TELMEREXButtonStartStop : DualUseTELMEREXButton
  {
    protected override string InitialUseText
    {
      get { return "Start"; }
    }
    
    protected override string AlternateUseText
    {
      get { return "Stop"; }
    }

    protected override BusNode InitialUseNode
    {
      get { return AppBusNodes.StartStopButtonStartNode; }
    }

    protected override BusNode AlternateUseNode
    {
      get { return AppBusNodes.StartStopButtonStopNode; }
    }

    public TELMEREXButtonStartStop( Button objButton ) : base( objButton ) {}
  }
}
