/*
 * Keeps track of the message handlers it registers on LogicalBus, so they can all be removed
 * together later. Each RegisterHandler call registers at once and remembers the type, handler and
 * node. RemoveHandlers unregisters each remembered entry and empties the list. When a call omits
 * the node, it uses the one given to the constructor, or BN_ANYNODE by default.
 */
using System;
using System.Collections.Generic;

namespace WinAppInfrastructure{
	public class RegisteredMessageHandlers {
		private class RegisteredMsgHandler {
			private LogicalMessage.MsgEventHandler mobjHandler;
			private Type mtypMessage;
			private BusNode menmSourceOrTarget = BusNode.BN_ANYNODE;

			internal RegisteredMsgHandler(
				Type typMessage,
				LogicalMessage.MsgEventHandler objHandler,
				BusNode enmBusNode) {
					mtypMessage = typMessage;
					mobjHandler = objHandler;
					menmSourceOrTarget = enmBusNode;
			}

			internal void Register() {
				LogicalBus.RegisterMessageHandler(mtypMessage,
					mobjHandler,
					menmSourceOrTarget);
			}

			internal void Remove() {
				LogicalBus.RemoveMessageHandler(mtypMessage,
					mobjHandler,
					menmSourceOrTarget);
			}
		}

		private BusNode menmSourceOrTarget = BusNode.BN_ANYNODE;
		private List<RegisteredMsgHandler> mlstRegisteredHandlers =
			new List<RegisteredMsgHandler>();

		public RegisteredMessageHandlers() {}

		public RegisteredMessageHandlers(BusNode enmSourceOrTarget) {
			menmSourceOrTarget = enmSourceOrTarget;
		}

		public void RegisterHandler(Type typMessage,
			LogicalMessage.MsgEventHandler objHandler) {
			RegisterHandler(typMessage, objHandler, menmSourceOrTarget);
		}

		public void RegisterHandler(Type typMessage,
			LogicalMessage.MsgEventHandler objHandler,
			BusNode enmBusNode) {
			RegisteredMsgHandler handler =
				new RegisteredMsgHandler(typMessage, objHandler, enmBusNode);
			handler.Register();
			// The handler is added only after Register returns, so a registration that throws is
			// never later removed.
			mlstRegisteredHandlers.Add(handler);
		}

		public void RemoveHandlers() {
			foreach(RegisteredMsgHandler handler in mlstRegisteredHandlers)
				handler.Remove();
			// Clearing makes a second RemoveHandlers call do nothing and lets the object register
			// anew.
			mlstRegisteredHandlers.Clear();
		}
	}
}
