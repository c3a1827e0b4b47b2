/*
 * Bus message carrying a Job to a target node; aborting it also marks the job aborted.
 */
namespace WinAppInfrastructure{
	public class EnqueueJobMsg:LogicalMessage {
		public EnqueueJobMsg(BusNode enmTargetBusNode, Job objJob) {
			TargetNode = enmTargetBusNode;
			Payload = objJob;
		}

		public override void Abort() {
			((Job) Payload).MarkJobAborted();
			base.Abort();
		}
	}
}
