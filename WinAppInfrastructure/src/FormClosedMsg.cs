/*
 * Bus message from a source node carrying the Form that was closed.
 */
using System.Windows.Forms;
namespace WinAppInfrastructure{
	public class FormClosedMsg : LogicalMessage {
			public FormClosedMsg(BusNode enmSourceBusNode, Form closedForm) {
				this.SourceNode = enmSourceBusNode;
				this.Payload = closedForm;
			}
	}
}
