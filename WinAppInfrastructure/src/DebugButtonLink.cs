/*
 * Wires a form button to a debug window: a click message for the debug-button node opens a new
 * frmDebug, and a closed message from the debug-form node re-enables the button.
 */
using System.Windows.Forms;

namespace WinAppInfrastructure
{
    /// <summary>
    /// Implements a debug button for programs that need one.
    /// </summary>
    public class DebugButtonLink : MsgHandlingClass
    {
        public DebugButtonLink(Button btnDebugLaunch, bool initialState)
        {
            new TELMEREXButton(btnDebugLaunch, BusNode.BN_DEBUG_BUTTON);
            AddMsgHandler(typeof (ButtonClickedMsg), OnDebugBtnClick, BusNode.BN_DEBUG_BUTTON);
            AddMsgHandler(typeof (FormClosedMsg), OnDebugFormClosed, BusNode.BN_DEBUG_FORM);
            // Sent through the bus, so the starting enabled state applies when the queued message
            // is dispatched.
            new WidgetEnableMsg(BusNode.BN_DEBUG_BUTTON, initialState).Send();
        }

        private void OnDebugBtnClick(LogicalMessage msg)
        {
            new frmDebug().Show();
        }

        private void OnDebugFormClosed(LogicalMessage msg)
        {
            new WidgetEnableMsg(BusNode.BN_DEBUG_BUTTON, true).Send();
        }
    }
}
