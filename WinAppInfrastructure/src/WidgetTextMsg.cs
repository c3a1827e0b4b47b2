/*
 * Bus message carrying text to a target node, read back through Text, plus a button subclass that
 * adds nothing.
 */
namespace WinAppInfrastructure{
	internal class WidgetTextMsg:LogicalMessage {
		public WidgetTextMsg(BusNode enmTargetBusNode, string text) {
			TargetNode = enmTargetBusNode;
			Payload = text;
		}

		public string Text {
			get {return (string)Payload;}
		}
	}

	internal class ButtonTextMsg:WidgetTextMsg {
		public ButtonTextMsg(BusNode enmTargetBusNode, string text)
			: base(enmTargetBusNode, text) {}
	}
}
