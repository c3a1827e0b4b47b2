namespace RobotController
{
    using System.Drawing;
    using System;

    partial class frmSimulate
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btnNoIRV;
        private uctlSimRobot uctlSimRobot;
        private RobotController.Simulation.uctlIRV uctlIRV;
        private WinAppInfrastructure.uctlSimulateSerialDevice uctlSimulateLFWheel;
        private WinAppInfrastructure.uctlSimulateSerialDevice uctlSimulateRFWheel;
        private WinAppInfrastructure.uctlSimulateSerialDevice uctlSimulateLRWheel;
        private WinAppInfrastructure.uctlSimulateSerialDevice uctlSimulateRRWheel;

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
            this.btnNoIRV = new System.Windows.Forms.Button();
            this.uctlIRV = new RobotController.Simulation.uctlIRV();
            this.uctlSimRobot = new RobotController.uctlSimRobot();
            this.uctlSimulateLFWheel = new WinAppInfrastructure.uctlSimulateSerialDevice();
            this.uctlSimulateRFWheel = new WinAppInfrastructure.uctlSimulateSerialDevice();
            this.uctlSimulateLRWheel = new WinAppInfrastructure.uctlSimulateSerialDevice();
            this.uctlSimulateRRWheel = new WinAppInfrastructure.uctlSimulateSerialDevice();
            this.SuspendLayout();
            // 
            // btnNoIRV
            // 
            this.btnNoIRV.Location = new System.Drawing.Point(801, 24);
            this.btnNoIRV.Name = "btnNoIRV";
            this.btnNoIRV.Size = new System.Drawing.Size(63, 42);
            this.btnNoIRV.TabIndex = 14;
            this.btnNoIRV.Text = " No Irv";
            this.btnNoIRV.UseVisualStyleBackColor = true;
            this.btnNoIRV.Click += new System.EventHandler(this.btnNoIRV_Click);
            // 
            // uctlIRV
            // 
            this.uctlIRV.Location = new System.Drawing.Point(791, 117);
            this.uctlIRV.Name = "uctlIRV";
            this.uctlIRV.Size = new System.Drawing.Size(90, 408);
            this.uctlIRV.TabIndex = 17;
            // 
            // uctlSimRobot
            // 
            this.uctlSimRobot.BackColor = System.Drawing.SystemColors.ControlDark;
            this.uctlSimRobot.Location = new System.Drawing.Point(12, 187);
            this.uctlSimRobot.Name = "uctlSimRobot";
            this.uctlSimRobot.Size = new System.Drawing.Size(435, 249);
            this.uctlSimRobot.TabIndex = 16;
            // 
            // uctlSimulateLFWheel
            // 
            this.uctlSimulateLFWheel.Location = new System.Drawing.Point(12, 5);
            this.uctlSimulateLFWheel.Name = "uctlSimulateLFWheel";
            this.uctlSimulateLFWheel.TabIndex = 18;
            // 
            // uctlSimulateRFWheel
            // 
            this.uctlSimulateRFWheel.Location = new System.Drawing.Point(310, 5);
            this.uctlSimulateRFWheel.Name = "uctlSimulateRFWheel";
            this.uctlSimulateRFWheel.TabIndex = 19;
            // 
            // uctlSimulateLRWheel
            // 
            this.uctlSimulateLRWheel.Location = new System.Drawing.Point(12, 90);
            this.uctlSimulateLRWheel.Name = "uctlSimulateLRWheel";
            this.uctlSimulateLRWheel.TabIndex = 20;
            // 
            // uctlSimulateRRWheel
            // 
            this.uctlSimulateRRWheel.Location = new System.Drawing.Point(310, 90);
            this.uctlSimulateRRWheel.Name = "uctlSimulateRRWheel";
            this.uctlSimulateRRWheel.TabIndex = 21;
            // 
            // frmSimulate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(900, 633);
            this.Controls.Add(this.uctlIRV);
            this.Controls.Add(this.uctlSimRobot);
            this.Controls.Add(this.btnNoIRV);
            this.Controls.Add(this.uctlSimulateLFWheel);
            this.Controls.Add(this.uctlSimulateRFWheel);
            this.Controls.Add(this.uctlSimulateLRWheel);
            this.Controls.Add(this.uctlSimulateRRWheel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmSimulate";
            this.Text = "Simulate MOTH";
            this.Load += new System.EventHandler(this.frmSimulateIR_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
