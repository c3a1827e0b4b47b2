namespace WinAppInfrastructure {
    partial class frmDebug {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.lbxShowMessages = new System.Windows.Forms.ListBox();
            this.gbxEngines = new System.Windows.Forms.GroupBox();
            this.btnShowEngineMonitor = new System.Windows.Forms.Button();
            this.cbxEngineNames = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.clbxMessageToDisplay = new System.Windows.Forms.CheckedListBox();
            this.btnAdditionalDebug = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.gbxEngines.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.btnSave);
            this.groupBox1.Controls.Add(this.btnClear);
            this.groupBox1.Controls.Add(this.lbxShowMessages);
            this.groupBox1.Location = new System.Drawing.Point(20,15);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(488,405);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Logical Messages Sent";
            //
            // btnClear
            //
            this.btnClear.Location = new System.Drawing.Point(15,359);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(53,29);
            this.btnClear.TabIndex = 5;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            //
            // lbxShowMessages
            //
            this.lbxShowMessages.FormattingEnabled = true;
            this.lbxShowMessages.HorizontalScrollbar = true;
            this.lbxShowMessages.Location = new System.Drawing.Point(18,26);
            this.lbxShowMessages.Name = "lbxShowMessages";
            this.lbxShowMessages.Size = new System.Drawing.Size(448,316);
            this.lbxShowMessages.TabIndex = 4;
            //
            // gbxEngines
            //
            this.gbxEngines.Controls.Add(this.btnShowEngineMonitor);
            this.gbxEngines.Controls.Add(this.cbxEngineNames);
            this.gbxEngines.Location = new System.Drawing.Point(526,14);
            this.gbxEngines.Name = "gbxEngines";
            this.gbxEngines.Size = new System.Drawing.Size(185,106);
            this.gbxEngines.TabIndex = 14;
            this.gbxEngines.TabStop = false;
            this.gbxEngines.Text = "Engines";
            //
            // btnShowEngineMonitor
            //
            this.btnShowEngineMonitor.Location = new System.Drawing.Point(17,67);
            this.btnShowEngineMonitor.Name = "btnShowEngineMonitor";
            this.btnShowEngineMonitor.Size = new System.Drawing.Size(119,26);
            this.btnShowEngineMonitor.TabIndex = 1;
            this.btnShowEngineMonitor.Text = "Show Engine Monitor";
            this.btnShowEngineMonitor.UseVisualStyleBackColor = true;
            this.btnShowEngineMonitor.Click += new System.EventHandler(this.btnShowEngineMonitor_Click);
            //
            // cbxEngineNames
            //
            this.cbxEngineNames.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxEngineNames.FormattingEnabled = true;
            this.cbxEngineNames.Location = new System.Drawing.Point(13,29);
            this.cbxEngineNames.Name = "cbxEngineNames";
            this.cbxEngineNames.Size = new System.Drawing.Size(126,21);
            this.cbxEngineNames.TabIndex = 0;
            //
            // groupBox2
            //
            this.groupBox2.Controls.Add(this.clbxMessageToDisplay);
            this.groupBox2.Location = new System.Drawing.Point(529,130);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(182,290);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Messages";
            //
            // clbxMessageToDisplay
            //
            this.clbxMessageToDisplay.CheckOnClick = true;
            this.clbxMessageToDisplay.FormattingEnabled = true;
            this.clbxMessageToDisplay.Location = new System.Drawing.Point(15,24);
            this.clbxMessageToDisplay.Name = "clbxMessageToDisplay";
            this.clbxMessageToDisplay.Size = new System.Drawing.Size(150,214);
            this.clbxMessageToDisplay.TabIndex = 0;
            //
            // btnAdditionalDebug
            //
            this.btnAdditionalDebug.Location = new System.Drawing.Point(35,445);
            this.btnAdditionalDebug.Name = "btnAdditionalDebug";
            this.btnAdditionalDebug.Size = new System.Drawing.Size(135,29);
            this.btnAdditionalDebug.TabIndex = 6;
            this.btnAdditionalDebug.Text = "Show Additional Debug";
            this.btnAdditionalDebug.UseVisualStyleBackColor = true;
            this.btnAdditionalDebug.Click += new System.EventHandler(this.btnAdditionalDebug_Click);
            //
            // btnSave
            //
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(400,359);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(53,29);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            //
            // frmDebug
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F,13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(744,495);
            this.Controls.Add(this.btnAdditionalDebug);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.gbxEngines);
            this.Controls.Add(this.groupBox1);
            this.Name = "frmDebug";
            this.Text = "Debug Support";
            this.Load += new System.EventHandler(this.frmDebug_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDebug_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.gbxEngines.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.ListBox lbxShowMessages;
        private System.Windows.Forms.GroupBox gbxEngines;
        private System.Windows.Forms.ComboBox cbxEngineNames;
        private System.Windows.Forms.Button btnShowEngineMonitor;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckedListBox clbxMessageToDisplay;
        private System.Windows.Forms.Button btnAdditionalDebug;
        private System.Windows.Forms.Button btnSave;
    }
}
