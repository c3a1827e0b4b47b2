/*
 * Carries an engine's status text as payload, tagged with its source node.
 */
namespace WinAppInfrastructure {
    internal class EngineStatusMsg : LogicalMessage {
        public EngineStatusMsg(string strStatus, BusNode enmSource) {
            Payload = strStatus;
            SourceNode = enmSource;
        }
    }
}
