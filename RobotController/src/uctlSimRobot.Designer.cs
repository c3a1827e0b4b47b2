namespace RobotController
{
    partial class uctlSimRobot
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupBox1;
        private uctlSimIRSensor uctlSimIRSensor5;
        private uctlSimIRSensor uctlSimIRSensor4;
        private uctlSimIRSensor uctlSimIRSensor3;
        private uctlSimIRSensor uctlSimIRSensor2;
        private uctlSimIRSensor uctlSimIRSensor1;
        private uctlSimIRSensor uctlSimIRSensor8;
        private uctlSimIRSensor uctlSimIRSensor7;
        private uctlSimIRSensor uctlSimIRSensor6;
        private uctlSimWheel uctlSimLRWheel;
        private uctlSimWheel uctlSimLFWheel;
        private uctlSimWheel uctlSimRFWheel;
        private uctlSimWheel uctlSimRRWheel;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.uctlSimIRSensor8 = new RobotController.uctlSimIRSensor();
            this.uctlSimIRSensor7 = new RobotController.uctlSimIRSensor();
            this.uctlSimIRSensor6 = new RobotController.uctlSimIRSensor();
            this.uctlSimIRSensor5 = new RobotController.uctlSimIRSensor();
            this.uctlSimIRSensor4 = new RobotController.uctlSimIRSensor();
            this.uctlSimIRSensor3 = new RobotController.uctlSimIRSensor();
            this.uctlSimIRSensor2 = new RobotController.uctlSimIRSensor();
            this.uctlSimIRSensor1 = new RobotController.uctlSimIRSensor();
            this.uctlSimLFWheel = new RobotController.uctlSimWheel();
            this.uctlSimLRWheel = new RobotController.uctlSimWheel();
            this.uctlSimRFWheel = new RobotController.uctlSimWheel();
            this.uctlSimRRWheel = new RobotController.uctlSimWheel();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.groupBox1.Controls.Add(this.uctlSimRFWheel);
            this.groupBox1.Controls.Add(this.uctlSimRRWheel);
            this.groupBox1.Controls.Add(this.uctlSimLFWheel);
            this.groupBox1.Controls.Add(this.uctlSimLRWheel);
            this.groupBox1.Controls.Add(this.uctlSimIRSensor8);
            this.groupBox1.Controls.Add(this.uctlSimIRSensor7);
            this.groupBox1.Controls.Add(this.uctlSimIRSensor6);
            this.groupBox1.Controls.Add(this.uctlSimIRSensor5);
            this.groupBox1.Controls.Add(this.uctlSimIRSensor4);
            this.groupBox1.Controls.Add(this.uctlSimIRSensor3);
            this.groupBox1.Controls.Add(this.uctlSimIRSensor2);
            this.groupBox1.Controls.Add(this.uctlSimIRSensor1);
            this.groupBox1.Location = new System.Drawing.Point(5, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(423, 239);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Simulated MOTH";
            // 
            // uctlSimRFWheel
            // 
            this.uctlSimRFWheel.Location = new System.Drawing.Point(147, 199);
            this.uctlSimRFWheel.Name = "uctlSimRFWheel";
            this.uctlSimRFWheel.Size = new System.Drawing.Size(141, 31);
            this.uctlSimRFWheel.TabIndex = 47;
            // 
            // uctlSimRRWheel
            // 
            this.uctlSimRRWheel.Location = new System.Drawing.Point(6, 199);
            this.uctlSimRRWheel.Name = "uctlSimRRWheel";
            this.uctlSimRRWheel.Size = new System.Drawing.Size(141, 31);
            this.uctlSimRRWheel.TabIndex = 46;
            // 
            // uctlSimLFWheel
            // 
            this.uctlSimLFWheel.Location = new System.Drawing.Point(147, 19);
            this.uctlSimLFWheel.Name = "uctlSimLFWheel";
            this.uctlSimLFWheel.Size = new System.Drawing.Size(141, 31);
            this.uctlSimLFWheel.TabIndex = 45;
            // 
            // uctlSimLRWheel
            // 
            this.uctlSimLRWheel.Location = new System.Drawing.Point(6, 19);
            this.uctlSimLRWheel.Name = "uctlSimLRWheel";
            this.uctlSimLRWheel.Size = new System.Drawing.Size(141, 31);
            this.uctlSimLRWheel.TabIndex = 44;
            // 
            // uctlSimIRSensor8
            // 
            this.uctlSimIRSensor8.Location = new System.Drawing.Point(277, 204);
            this.uctlSimIRSensor8.Name = "uctlSimIRSensor8";
            this.uctlSimIRSensor8.Size = new System.Drawing.Size(97, 31);
            this.uctlSimIRSensor8.TabIndex = 43;
            // 
            // uctlSimIRSensor7
            // 
            this.uctlSimIRSensor7.Location = new System.Drawing.Point(289, 178);
            this.uctlSimIRSensor7.Name = "uctlSimIRSensor7";
            this.uctlSimIRSensor7.Size = new System.Drawing.Size(97, 31);
            this.uctlSimIRSensor7.TabIndex = 42;
            // 
            // uctlSimIRSensor6
            // 
            this.uctlSimIRSensor6.Location = new System.Drawing.Point(304, 152);
            this.uctlSimIRSensor6.Name = "uctlSimIRSensor6";
            this.uctlSimIRSensor6.Size = new System.Drawing.Size(97, 31);
            this.uctlSimIRSensor6.TabIndex = 41;
            // 
            // uctlSimIRSensor5
            // 
            this.uctlSimIRSensor5.Location = new System.Drawing.Point(320, 126);
            this.uctlSimIRSensor5.Name = "uctlSimIRSensor5";
            this.uctlSimIRSensor5.Size = new System.Drawing.Size(97, 31);
            this.uctlSimIRSensor5.TabIndex = 40;
            // 
            // uctlSimIRSensor4
            // 
            this.uctlSimIRSensor4.Location = new System.Drawing.Point(320, 96);
            this.uctlSimIRSensor4.Name = "uctlSimIRSensor4";
            this.uctlSimIRSensor4.Size = new System.Drawing.Size(97, 31);
            this.uctlSimIRSensor4.TabIndex = 39;
            // 
            // uctlSimIRSensor3
            // 
            this.uctlSimIRSensor3.Location = new System.Drawing.Point(304, 71);
            this.uctlSimIRSensor3.Name = "uctlSimIRSensor3";
            this.uctlSimIRSensor3.Size = new System.Drawing.Size(97, 31);
            this.uctlSimIRSensor3.TabIndex = 38;
            // 
            // uctlSimIRSensor2
            // 
            this.uctlSimIRSensor2.Location = new System.Drawing.Point(289, 46);
            this.uctlSimIRSensor2.Name = "uctlSimIRSensor2";
            this.uctlSimIRSensor2.Size = new System.Drawing.Size(97, 31);
            this.uctlSimIRSensor2.TabIndex = 37;
            // 
            // uctlSimIRSensor1
            // 
            this.uctlSimIRSensor1.Location = new System.Drawing.Point(277, 19);
            this.uctlSimIRSensor1.Name = "uctlSimIRSensor1";
            this.uctlSimIRSensor1.Size = new System.Drawing.Size(97, 31);
            this.uctlSimIRSensor1.TabIndex = 36;
            // 
            // uctlSimRobot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.Controls.Add(this.groupBox1);
            this.Name = "uctlSimRobot";
            this.Size = new System.Drawing.Size(436, 243);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
