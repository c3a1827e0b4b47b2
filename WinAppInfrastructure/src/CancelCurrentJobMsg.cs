/*
 * Payload-free bus message addressed to a single target node.
 */
namespace WinAppInfrastructure{
	public class CancelCurrentJobMsg :LogicalMessage {

		public CancelCurrentJobMsg(BusNode enmTargetNode) {
			this.TargetNode = enmTargetNode;
		}
	}
}
