using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace WinAppInfrastructure {
    public partial class frmDebug:Form {
        public frmDebug() {
            InitializeComponent();
        }

        private void frmDebug_Load(object sender,EventArgs e) {
            // Linked here and unlinked in FormClosing, so a closed form stops receiving bus
            // traffic.
            LogicalBus.AnyMessage.LinkHandler(new Signal.SignalEventHandler(ProcessMessages));
            cbxEngineNames.Items.AddRange(Engines.EngineNames.ToArray());
            // Engines.Initialize must have run and registered at least one engine; an empty list
            // makes index 0 throw ArgumentOutOfRangeException.
            cbxEngineNames.SelectedIndex = 0;
            clbxMessageToDisplay.Items.AddRange(LogicalBus.DefinedMessageNames.ToArray());
        }

        private void btnClear_Click(object sender,EventArgs e) {
            lbxShowMessages.Items.Clear();
        }

        // Process messages for 'AnyMessage'
        private void ProcessMessages(object objArg) {
            ArrayList arlNewItems = new ArrayList();

            // The signal argument is taken to be an ArrayList batch of messages.
            foreach(LogicalMessage msg in (ArrayList)objArg) {
                // Only messages checked for display are listed
                if (!clbxMessageToDisplay.CheckedItems.Contains(msg.MessageName)) continue;
                arlNewItems.Add(msg.Description);
            }

            // If no new items pass that filter, just return
            if (arlNewItems.Count == 0) return;
            // Copy new item strings
            lbxShowMessages.Items.AddRange(arlNewItems.ToArray());
            // Selecting the last item scrolls the list to the newest message.
            lbxShowMessages.SelectedIndex = lbxShowMessages.Items.Count-1;
            btnSave.Enabled = true; // Since there must be content to save
        }

        private void btnShowEngineMonitor_Click(object sender,EventArgs e) {
            // Q: Will this fail due to lack of cast when sorted?
            string strEngineName = (string)cbxEngineNames.SelectedItem;
            BusNode enmNode = Engines.NodeFromName(strEngineName);
            new frmEngineMonitor(enmNode,strEngineName).Show();
        }

        private void frmDebug_FormClosing(object sender,FormClosingEventArgs e) {
            // Q: Does this have to be manually removed, or can this step be folded into class somewhere?
            LogicalBus.AnyMessage.UnlinkHandler(new Signal.SignalEventHandler(ProcessMessages));
            new FormClosedMsg(BusNode.BN_DEBUG_FORM,this).Send();
        }

        private void btnAdditionalDebug_Click(object sender,EventArgs e) {
            new ShowAdditionalDebugMsg().Send();
        }

        private void btnSave_Click(object sender,EventArgs e) {
            SaveFileDialog dlg = new SaveFileDialog();

            dlg.DefaultExt = "txt";
            dlg.Filter = "Text | *.txt";

            // Writing happens in FileOk, which fires only when the user confirms a file name, so
            // Cancel writes nothing.
            dlg.FileOk += new CancelEventHandler(Dialog_FileOk);
            dlg.ShowDialog();
        }

        private void Dialog_FileOk(object sender,CancelEventArgs e) {
            // Copies the items so the job is unaffected by a later Clear or new traffic.
            ArrayList arlLogContents = new ArrayList(lbxShowMessages.Items);
            new AppendToTextFileJob(((SaveFileDialog)sender).FileName,arlLogContents).Run();
        }
    }
}
