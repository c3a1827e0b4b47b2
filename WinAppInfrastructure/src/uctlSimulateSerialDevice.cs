/*
 * Sends typed text onto the logical bus as a SimulateTextRecvMsg whose source node is the one
 * given to Prepare.
 */
using System;
using System.Windows.Forms;

namespace WinAppInfrastructure {
    public partial class uctlSimulateSerialDevice : UserControl {
        private BusNode menmDevBusNode;

        public uctlSimulateSerialDevice() {
            InitializeComponent();
        }

        /// <summary>
        /// Call before any send; until then menmDevBusNode holds the enum's default value.
        /// </summary>
        public void Prepare(string strDevName, BusNode enmDevBusNode) {
            gbxDeviceName.Text = "Simulate " + strDevName;
            menmDevBusNode = enmDevBusNode;
        }

        private void txtMessage_TextChanged(object sender, EventArgs e) {
            // Keeps empty text from being sent.
            btnSend.Enabled = txtMessage.Text != "";
        }

        private void btnSend_Click(object sender, EventArgs e) {
            new SimulateTextRecvMsg(menmDevBusNode,txtMessage.Text).Send();
        }
    }
}
