namespace RobotController
{
    partial class frmMothMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnStartStop = new System.Windows.Forms.Button();
            this.btnDebug = new System.Windows.Forms.Button();
            this.btnSelfTest = new System.Windows.Forms.Button();
            this.btnDownloadSetup = new System.Windows.Forms.Button();
            this.uctShowIR = new uctShowIR();
            this.uctlProgressBar = new uctlProgressBar();
            this.uctlWheelMonitorRR = new uctlWheelMonitor();
            this.uctlWheelMonitorRF = new uctlWheelMonitor();
            this.uctlWheelMonitorLR = new uctlWheelMonitor();
            this.uctlWheelMonitorLF = new uctlWheelMonitor();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnStartStop
            // 
            this.btnStartStop.Location = new System.Drawing.Point(220, 292);
            this.btnStartStop.Name = "btnStartStop";
            this.btnStartStop.Size = new System.Drawing.Size(65, 23);
            this.btnStartStop.TabIndex = 0;
            this.btnStartStop.Text = "Start";
            this.btnStartStop.UseVisualStyleBackColor = true;
            // 
            // btnDebug
            // 
            this.btnDebug.Location = new System.Drawing.Point(409, 412);
            this.btnDebug.Name = "btnDebug";
            this.btnDebug.Size = new System.Drawing.Size(65, 23);
            this.btnDebug.TabIndex = 5;
            this.btnDebug.Text = "Debug";
            this.btnDebug.UseVisualStyleBackColor = true;
            // 
            // btnSelfTest
            // 
            this.btnSelfTest.Location = new System.Drawing.Point(220, 169);
            this.btnSelfTest.Name = "btnSelfTest";
            this.btnSelfTest.Size = new System.Drawing.Size(65, 23);
            this.btnSelfTest.TabIndex = 7;
            this.btnSelfTest.Text = "Seft-test";
            this.btnSelfTest.UseVisualStyleBackColor = true;
            // 
            // btnDownloadSetup
            // 
            this.btnDownloadSetup.Location = new System.Drawing.Point(220, 219);
            this.btnDownloadSetup.Name = "btnDownloadSetup";
            this.btnDownloadSetup.Size = new System.Drawing.Size(65, 23);
            this.btnDownloadSetup.TabIndex = 8;
            this.btnDownloadSetup.Text = "Setup";
            this.btnDownloadSetup.UseVisualStyleBackColor = true;
            // 
            // uctShowIR
            // 
            this.uctShowIR.Location = new System.Drawing.Point(12, 6);
            this.uctShowIR.Name = "uctShowIR";
            this.uctShowIR.Size = new System.Drawing.Size(485, 129);
            this.uctShowIR.TabIndex = 9;
            // 
            // uctlProgressBar
            // 
            this.uctlProgressBar.Location = new System.Drawing.Point(99, 400);
            this.uctlProgressBar.Name = "uctlProgressBar";
            this.uctlProgressBar.Size = new System.Drawing.Size(304, 49);
            this.uctlProgressBar.TabIndex = 6;
            // 
            // uctlWheelMonitorRR
            // 
            this.uctlWheelMonitorRR.Location = new System.Drawing.Point(291, 276);
            this.uctlWheelMonitorRR.Name = "uctlWheelMonitorRR";
            this.uctlWheelMonitorRR.Size = new System.Drawing.Size(209, 117);
            this.uctlWheelMonitorRR.TabIndex = 4;
            // 
            // uctlWheelMonitorRF
            // 
            this.uctlWheelMonitorRF.Location = new System.Drawing.Point(291, 140);
            this.uctlWheelMonitorRF.Name = "uctlWheelMonitorRF";
            this.uctlWheelMonitorRF.Size = new System.Drawing.Size(209, 130);
            this.uctlWheelMonitorRF.TabIndex = 3;
            // 
            // uctlWheelMonitorLR
            // 
            this.uctlWheelMonitorLR.Location = new System.Drawing.Point(12, 269);
            this.uctlWheelMonitorLR.Name = "uctlWheelMonitorLR";
            this.uctlWheelMonitorLR.Size = new System.Drawing.Size(200, 118);
            this.uctlWheelMonitorLR.TabIndex = 2;
            // 
            // uctlWheelMonitorLF
            // 
            this.uctlWheelMonitorLF.Location = new System.Drawing.Point(12, 140);
            this.uctlWheelMonitorLF.Name = "uctlWheelMonitorLF";
            this.uctlWheelMonitorLF.Size = new System.Drawing.Size(200, 130);
            this.uctlWheelMonitorLF.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(28, 412);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(65, 23);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // frmMothMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(501, 461);
            this.ControlBox = false;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.uctShowIR);
            this.Controls.Add(this.btnDownloadSetup);
            this.Controls.Add(this.btnSelfTest);
            this.Controls.Add(this.uctlProgressBar);
            this.Controls.Add(this.btnDebug);
            this.Controls.Add(this.uctlWheelMonitorRR);
            this.Controls.Add(this.uctlWheelMonitorRF);
            this.Controls.Add(this.uctlWheelMonitorLR);
            this.Controls.Add(this.uctlWheelMonitorLF);
            this.Controls.Add(this.btnStartStop);
            this.Name = "frmMothMain";
            this.Text = "MOTH Control";
            this.Load += new System.EventHandler(this.frmMothMain_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnStartStop;
        private uctlWheelMonitor uctlWheelMonitorLF;
        private uctlWheelMonitor uctlWheelMonitorLR;
        private uctlWheelMonitor uctlWheelMonitorRF;
        private uctlWheelMonitor uctlWheelMonitorRR;
        private System.Windows.Forms.Button btnDebug;
        private uctlProgressBar uctlProgressBar;
        private System.Windows.Forms.Button btnSelfTest;
        private System.Windows.Forms.Button btnDownloadSetup;
        private uctShowIR uctShowIR;
        private System.Windows.Forms.Button btnClose;
    }
}
