/*
 * Message that carries a wheel's self-test result text, tagged with the node that sent it.
 */
using WinAppInfrastructure;

namespace RobotController
{
  class WheelSelfTestResultsMsg : LogicalMessage
  {
    public WheelSelfTestResultsMsg( string strResults, BusNode enmSource )
    {
      this.Payload = strResults;
      this.SourceNode = enmSource;
    }
  }
}
