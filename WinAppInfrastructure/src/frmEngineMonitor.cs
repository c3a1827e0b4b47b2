/*
 * Shows a scrolling log of status text for one engine node. On load it subscribes one handler to
 * both EngineStatusMsg and JobStatusMsg for that node and then asks the engine for its status.
 * Each delivered payload is appended and selected. Closing the form removes the same
 * subscriptions.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WinAppInfrastructure
{
    /// <summary>
    /// Simple form for monitoring status of one or more engines.  Subscrtibes to Engine status messages.
    /// </summary>
    public class frmEngineMonitor : Form
    {
        public frmEngineMonitor(BusNode enmEngineNode, string strNameOfEngine)
        {
            menmEngineNode = enmEngineNode;
            mstrNameOfEngine = strNameOfEngine;

            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///   Required method for Designer support - do not modify
        ///   the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            gbxEngineName = new GroupBox();
            lbxDisplay = new ListBox();
            btnClose = new Button();
            btnClear = new Button();
            gbxEngineName.SuspendLayout();
            SuspendLayout();
            // 
            // gbxEngineName
            // 
            gbxEngineName.Controls.Add(lbxDisplay);
            gbxEngineName.Location = new Point(13, 11);
            gbxEngineName.Name = "gbxEngineName";
            gbxEngineName.Size = new Size(411, 277);
            gbxEngineName.TabIndex = 0;
            gbxEngineName.TabStop = false;
            gbxEngineName.Text = "Engine Name";
            // 
            // lbxDisplay
            // 
            lbxDisplay.FormattingEnabled = true;
            lbxDisplay.HorizontalScrollbar = true;
            lbxDisplay.Location = new Point(16, 23);
            lbxDisplay.Name = "lbxDisplay";
            lbxDisplay.Size = new Size(376, 238);
            lbxDisplay.TabIndex = 0;
            // 
            // btnClose
            // 
            btnClose.Location = new Point(26, 300);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(75, 23);
            btnClose.TabIndex = 1;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += btnClose_Click;
            // 
            // btnClear
            // 
            btnClear.Location = new Point(330, 300);
            btnClear.Name = "btnClear";
            btnClear.Size = new Size(75, 23);
            btnClear.TabIndex = 2;
            btnClear.Text = "Clear";
            btnClear.UseVisualStyleBackColor = true;
            btnClear.Click += btnClear_Click;
            // 
            // frmEngineMonitor
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(451, 337);
            Controls.Add(btnClear);
            Controls.Add(btnClose);
            Controls.Add(gbxEngineName);
            Name = "EngineMonitor";
            Text = "Engine Monitor";
            FormClosing += EngineMonitor_FormClosing;
            Load += EngineMonitor_Load;
            gbxEngineName.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// "At load time" as necessary.
        /// </summary>
        private void EngineMonitor_Load(object sender, EventArgs e)
        {
            // Subscriptions come before the status request below, so the reply finds a handler
            // when the bus dispatches it.
            LogicalBus.RegisterMessageHandler(typeof (EngineStatusMsg), HandleEngineStatusMsg, menmEngineNode);
            LogicalBus.RegisterMessageHandler(typeof(JobStatusMsg), HandleEngineStatusMsg, menmEngineNode);

            gbxEngineName.Text = mstrNameOfEngine;

            new GetEngineStatusMsg(menmEngineNode).Send();
        }

        /// <summary>
        /// The last chance to shutdown anything we started up.
        /// </summary>
        private void EngineMonitor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removes the same handler and node pair registered at load, so the bus stops
            // delivering to this form after it closes.
            LogicalBus.RemoveMessageHandler(typeof (EngineStatusMsg), HandleEngineStatusMsg, menmEngineNode);
            LogicalBus.RemoveMessageHandler(typeof(JobStatusMsg), HandleEngineStatusMsg, menmEngineNode);
        }

        private void HandleEngineStatusMsg(LogicalMessage objMsg)
        {
            // Both message types must carry a string payload, since this cast is shared.
            lbxDisplay.Items.Add((string) objMsg.Payload);
            // Selecting the newest item keeps the list scrolled to the latest status.
            lbxDisplay.SelectedIndex = lbxDisplay.Items.Count - 1;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Empties the display only; the subscriptions stay active.
            lbxDisplay.Items.Clear();
        }

        private IContainer components = null;
        private readonly BusNode menmEngineNode;
        private readonly string mstrNameOfEngine;
        private GroupBox gbxEngineName;
        private ListBox lbxDisplay;
        private Button btnClose;
        private Button btnClear;
    }
}
