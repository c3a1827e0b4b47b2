/*
 * Bus message to a target node carrying a bool, read back through Enabled.
 */
namespace WinAppInfrastructure{
	public class ProgramCloseEnableMsg : LogicalMessage {
		public ProgramCloseEnableMsg(BusNode enmTargetBusNode, bool enable) {
			TargetNode = enmTargetBusNode;
			Payload = enable;
		}

		public bool Enabled { get { return (bool) Payload; }}
	}
}
