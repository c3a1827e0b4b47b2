namespace WinAppInfrastructure {
    partial class uctlSimulateSerialDevice {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.gbxDeviceName = new System.Windows.Forms.GroupBox();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.gbxDeviceName.SuspendLayout();
            this.SuspendLayout();
            //
            // gbxDeviceName
            //
            this.gbxDeviceName.Controls.Add(this.txtMessage);
            this.gbxDeviceName.Controls.Add(this.btnSend);
            this.gbxDeviceName.Location = new System.Drawing.Point(8,5);
            this.gbxDeviceName.Name = "gbxDeviceName";
            this.gbxDeviceName.Size = new System.Drawing.Size(268,69);
            this.gbxDeviceName.TabIndex = 0;
            this.gbxDeviceName.TabStop = false;
            this.gbxDeviceName.Text = "Device";
            //
            // txtMessage
            //
            this.txtMessage.Location = new System.Drawing.Point(76,30);
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Size = new System.Drawing.Size(183,20);
            this.txtMessage.TabIndex = 1;
            this.txtMessage.TextChanged += new System.EventHandler(this.txtMessage_TextChanged);
            //
            // btnSend
            //
            this.btnSend.Enabled = false;
            this.btnSend.Location = new System.Drawing.Point(12,28);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(55,23);
            this.btnSend.TabIndex = 0;
            this.btnSend.Text = "Send";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            //
            // uctlSimulateSerialDevice
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F,13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbxDeviceName);
            this.Name = "uctlSimulateSerialDevice";
            this.Size = new System.Drawing.Size(283,80);
            this.gbxDeviceName.ResumeLayout(false);
            this.gbxDeviceName.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gbxDeviceName;
        private System.Windows.Forms.TextBox txtMessage;
        private System.Windows.Forms.Button btnSend;
    }
}
