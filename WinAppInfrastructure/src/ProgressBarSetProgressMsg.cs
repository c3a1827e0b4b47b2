/*
 * Bus message to a target node carrying an int progress value.
 */
namespace WinAppInfrastructure{
	public class ProgressBarSetProgressMsg:LogicalMessage {
		public ProgressBarSetProgressMsg(BusNode enmTargetBusNode, int intProgress) {
			TargetNode = enmTargetBusNode;
			Payload = intProgress;
		}
	}
}
