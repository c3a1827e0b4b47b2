/*
 * Drives a WinForms button shared by two bus nodes. A ButtonEnableMsg for either node switches the
 * button's text and selected node to that use and sets its enabled state. A click disables the
 * button and sends ButtonClickedMsg for the selected node. Subclasses supply both texts and nodes.
 */
using System;
using System.Windows.Forms;

namespace WinAppInfrastructure{
	public abstract class DualUseTELMEREXButton : MsgHandlingClass {
		private Button mobjButton;
		private BusNode menmSelectedNode;
		public DualUseTELMEREXButton(Button objButton) {
			mobjButton = objButton;
			// These abstract properties are read inside the base constructor, before any subclass
			// constructor body runs, so overrides must not rely on fields set there.
			mobjButton.Text = InitialUseText;
			menmSelectedNode = InitialUseNode;
			mobjButton.Click += new EventHandler(mobjButton_Click);
			AddMsgHandler(typeof(ButtonEnableMsg),
				new LogicalMessage.MsgEventHandler(OnInitialButtonEnable),
				InitialUseNode);
			AddMsgHandler(typeof(ButtonEnableMsg),
				new LogicalMessage.MsgEventHandler(OnAlternateButtonEnable),
				AlternateUseNode);
		}

		abstract protected string InitialUseText {get;}
		abstract protected string AlternateUseText {get;}
		abstract protected BusNode InitialUseNode{get;}
		abstract protected BusNode AlternateUseNode {get;}

		private void OnInitialButtonEnable(LogicalMessage msg) {
			menmSelectedNode = InitialUseNode;
			mobjButton.Text = InitialUseText;
			mobjButton.Enabled = ((ButtonEnableMsg)msg).Enabled;
		}

		private void OnAlternateButtonEnable(LogicalMessage msg) {
			menmSelectedNode = AlternateUseNode;
			mobjButton.Text = AlternateUseText;
			mobjButton.Enabled = ((ButtonEnableMsg)msg).Enabled;
		}

		private void mobjButton_Click(object sender, EventArgs e) {
			mobjButton.Enabled = false;
			new ButtonClickedMsg(menmSelectedNode).Send();
		}

	}
}
