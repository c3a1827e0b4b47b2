namespace RobotController
{
    partial class uctShowIR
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tblIR = new System.Windows.Forms.TableLayoutPanel();
            this.uctlSimIRSensor1 = new RobotController.uctlSimIRSensor();
            this.uctlSimIRSensor2 = new RobotController.uctlSimIRSensor();
            this.uctlSimIRSensor3 = new RobotController.uctlSimIRSensor();
            this.uctlSimIRSensor4 = new RobotController.uctlSimIRSensor();
            this.uctlSimIRSensor5 = new RobotController.uctlSimIRSensor();
            this.uctlSimIRSensor6 = new RobotController.uctlSimIRSensor();
            this.uctlSimIRSensor7 = new RobotController.uctlSimIRSensor();
            this.uctlSimIRSensor8 = new RobotController.uctlSimIRSensor();
            this.tblIR.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblIR
            // 
            this.tblIR.ColumnCount = 4;
            this.tblIR.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblIR.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblIR.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblIR.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblIR.Controls.Add(this.uctlSimIRSensor1, 0, 0);
            this.tblIR.Controls.Add(this.uctlSimIRSensor2, 1, 0);
            this.tblIR.Controls.Add(this.uctlSimIRSensor3, 2, 0);
            this.tblIR.Controls.Add(this.uctlSimIRSensor4, 3, 0);
            this.tblIR.Controls.Add(this.uctlSimIRSensor5, 0, 1);
            this.tblIR.Controls.Add(this.uctlSimIRSensor6, 1, 1);
            this.tblIR.Controls.Add(this.uctlSimIRSensor7, 2, 1);
            this.tblIR.Controls.Add(this.uctlSimIRSensor8, 3, 1);
            this.tblIR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblIR.Location = new System.Drawing.Point(0, 0);
            this.tblIR.Name = "tblIR";
            this.tblIR.RowCount = 2;
            this.tblIR.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblIR.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblIR.Size = new System.Drawing.Size(485, 129);
            this.tblIR.TabIndex = 0;
            // 
            // uctlSimIRSensor1
            // 
            this.uctlSimIRSensor1.Name = "uctlSimIRSensor1";
            this.uctlSimIRSensor1.Size = new System.Drawing.Size(97, 31);
            this.uctlSimIRSensor1.TabIndex = 0;
            // 
            // uctlSimIRSensor2
            // 
            this.uctlSimIRSensor2.Name = "uctlSimIRSensor2";
            this.uctlSimIRSensor2.Size = new System.Drawing.Size(97, 31);
            this.uctlSimIRSensor2.TabIndex = 1;
            // 
            // uctlSimIRSensor3
            // 
            this.uctlSimIRSensor3.Name = "uctlSimIRSensor3";
            this.uctlSimIRSensor3.Size = new System.Drawing.Size(97, 31);
            this.uctlSimIRSensor3.TabIndex = 2;
            // 
            // uctlSimIRSensor4
            // 
            this.uctlSimIRSensor4.Name = "uctlSimIRSensor4";
            this.uctlSimIRSensor4.Size = new System.Drawing.Size(97, 31);
            this.uctlSimIRSensor4.TabIndex = 3;
            // 
            // uctlSimIRSensor5
            // 
            this.uctlSimIRSensor5.Name = "uctlSimIRSensor5";
            this.uctlSimIRSensor5.Size = new System.Drawing.Size(97, 31);
            this.uctlSimIRSensor5.TabIndex = 4;
            // 
            // uctlSimIRSensor6
            // 
            this.uctlSimIRSensor6.Name = "uctlSimIRSensor6";
            this.uctlSimIRSensor6.Size = new System.Drawing.Size(97, 31);
            this.uctlSimIRSensor6.TabIndex = 5;
            // 
            // uctlSimIRSensor7
            // 
            this.uctlSimIRSensor7.Name = "uctlSimIRSensor7";
            this.uctlSimIRSensor7.Size = new System.Drawing.Size(97, 31);
            this.uctlSimIRSensor7.TabIndex = 6;
            // 
            // uctlSimIRSensor8
            // 
            this.uctlSimIRSensor8.Name = "uctlSimIRSensor8";
            this.uctlSimIRSensor8.Size = new System.Drawing.Size(97, 31);
            this.uctlSimIRSensor8.TabIndex = 7;
            // 
            // uctShowIR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblIR);
            this.Name = "uctShowIR";
            this.Size = new System.Drawing.Size(485, 129);
            this.tblIR.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblIR;
        private uctlSimIRSensor uctlSimIRSensor1;
        private uctlSimIRSensor uctlSimIRSensor2;
        private uctlSimIRSensor uctlSimIRSensor3;
        private uctlSimIRSensor uctlSimIRSensor4;
        private uctlSimIRSensor uctlSimIRSensor5;
        private uctlSimIRSensor uctlSimIRSensor6;
        private uctlSimIRSensor uctlSimIRSensor7;
        private uctlSimIRSensor uctlSimIRSensor8;
    }
}
