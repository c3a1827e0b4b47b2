/*
 * Links a WinForms TextBox to the bus. Each text change, and each GetInputMsg for its node, sends
 * an InputFromTextboxMsg with the current text wrapped by EncapsulateInput, which subclasses
 * override to parse the text. Disposing removes the GetInputMsg handler and then calls the base
 * RemoveHandlers.
 */
using System;
using System.Windows.Forms;

namespace WinAppInfrastructure{
	public class FBWtextBox : FBWwidget, IDisposable {
		private RegisteredMessageHandlers mHandlers;

		public FBWtextBox(TextBox textBox, BusNode node) : base(textBox, node) {
			textBox.TextChanged	+= new EventHandler(OnTextChanged);
			mHandlers = new RegisteredMessageHandlers();
			mHandlers.RegisterHandler(typeof(GetInputMsg),
				new LogicalMessage.MsgEventHandler(OnGetInputMsg),
				node);
		}

		protected virtual void OnTextChanged(Object sender, EventArgs e) {
			new InputFromTextboxMsg(mNode, EncapsulateInput(TextBox.Text)).Send();
		}

		protected virtual void OnGetInputMsg(LogicalMessage msg) {
			new InputFromTextboxMsg(mNode, EncapsulateInput(TextBox.Text)).Send();
		}

		protected TextBox TextBox { get { return ((TextBox)mControl); } }

		#region IDisposable Members

		void IDisposable.Dispose() {
			mHandlers.RemoveHandlers();
			RemoveHandlers();
		}

		#endregion

		virtual protected TextBoxInput EncapsulateInput(string input) {
			return new TextBoxInput(input);
		}
	}
}
