/*
 * Widget bus messages: text box input from a source node, a request for a target node's input, and
 * a button visibility message built on WidgetVisibleMsg.
 */
namespace WinAppInfrastructure{
	public class InputFromTextboxMsg :LogicalMessage {
		public InputFromTextboxMsg(BusNode enmSource, TextBoxInput input) {
			SourceNode = enmSource;
			Payload = input;
		}
	}

	public class GetInputMsg:LogicalMessage {
		public GetInputMsg(BusNode enmTargetBusNode):base() {
			TargetNode = enmTargetBusNode;
		}
	}

	internal class ButtonVisibleMsg :WidgetVisibleMsg {
		public ButtonVisibleMsg(BusNode enmTargetBusNode, bool visible)
			: base(enmTargetBusNode, visible) {}
	}
}
