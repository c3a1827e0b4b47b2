/*
 * Abstract state. When built with a node, its EnterState runs each time a ButtonClickedMsg arrives
 * for that node; the parameterless constructor registers nothing.
 */
namespace WinAppInfrastructure{
	public abstract class TELMEREXState {
		public abstract void EnterState();
		public TELMEREXState() {}
		public TELMEREXState(BusNode buttonNode) {
			RegisterForButtonClick(buttonNode);
		}

		private void EnterStateFromClick(LogicalMessage msg) {
			EnterState();
		}

		private void RegisterForButtonClick(BusNode buttonNode) {
			LogicalBus.RegisterMessageHandler(typeof(ButtonClickedMsg),
				new LogicalMessage.MsgEventHandler(EnterStateFromClick),
				buttonNode);
		}
	}
}
