/*
 * Simulated IR source that the user moves up and down with a scroll bar. The scroll value, read as
 * a percentage of the control's height, sets the picture's top edge. The picture's vertical centre
 * is then sent through NewScrollPosnEvent. Clicking the picture repeats the same placement from
 * the current scroll value. Both paths show the red image, and SetNoIR restores the plain one.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using WinAppInfrastructure;

namespace RobotController.Simulation
{
  public class uctlIRV : UserControl
  {
    private PictureBox pbxIRV;
    private VScrollBar vsbIRV;

    private Signal mobjNewScrollPosnEvent = new Signal();
    private IContainer components = null;


    public uctlIRV()
    {
      this.InitializeComponent();
    }

    public Signal NewScrollPosnEvent
    {
      get 
      { 
        return this.mobjNewScrollPosnEvent; 
      }
    }

    public void SetNoIR()
    {
      this.pbxIRV.Image = RobotController.Properties.Resources.IRV;
    }

#region Event Handling

    private void vsbIRV_Scroll( object sender, ScrollEventArgs e )
    {
      double dblNewTop = e.NewValue;
      // Example: value 50 with height 405 gives 202.5, which truncates to a top of 202; the event
      // then carries 202 + 42/2 = 223.
      dblNewTop = (dblNewTop / 100) * this.Height;
      this.pbxIRV.Top = (int)dblNewTop;
      this.pbxIRV.Image = RobotController.Properties.Resources.IRVRed;
      this.mobjNewScrollPosnEvent.Fire( this.pbxIRV.Top + this.pbxIRV.Height / 2 );
    }

    private void pbxIRV_Click( object sender, System.EventArgs e )
    {
      double dblNewTop = vsbIRV.Value;
      dblNewTop = (dblNewTop / 100) * this.Height;
      this.pbxIRV.Top = (int)dblNewTop;
      this.pbxIRV.Image = RobotController.Properties.Resources.IRVRed;
      this.mobjNewScrollPosnEvent.Fire( this.pbxIRV.Top + this.pbxIRV.Height / 2 );
    }

#endregion

    protected override void Dispose( bool disposing )
    {
      if( disposing && components != null ) components.Dispose();
      base.Dispose( disposing );
    }
    
#region Windows Forms Designer Support

    private void InitializeComponent()
    {
      this.pbxIRV = new System.Windows.Forms.PictureBox();
      this.vsbIRV = new System.Windows.Forms.VScrollBar();
      ((System.ComponentModel.ISupportInitialize)(this.pbxIRV)).BeginInit();
      this.SuspendLayout();
      // 
      // pbxIRV
      // 
      this.pbxIRV.BackColor = System.Drawing.Color.Red;
      this.pbxIRV.Image = global::RobotController.Properties.Resources.IRV;
      this.pbxIRV.ImageLocation = "";
      this.pbxIRV.Location = new System.Drawing.Point(15, 23);
      this.pbxIRV.Name = "pbxIRV";
      this.pbxIRV.Size = new System.Drawing.Size(24, 42);
      this.pbxIRV.TabIndex = 20;
      this.pbxIRV.TabStop = false;
      this.pbxIRV.Click += new System.EventHandler(this.pbxIRV_Click);
      // 
      // vsbIRV
      // 
      this.vsbIRV.Location = new System.Drawing.Point(53, 8);
      this.vsbIRV.Name = "vsbIRV";
      this.vsbIRV.Size = new System.Drawing.Size(20, 386);
      this.vsbIRV.TabIndex = 19;
      this.vsbIRV.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vsbIRV_Scroll);
      // 
      // uctlIRV
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.pbxIRV);
      this.Controls.Add(this.vsbIRV);
      this.Name = "uctlIRV";
      this.Size = new System.Drawing.Size(81, 405);
      ((System.ComponentModel.ISupportInitialize)(this.pbxIRV)).EndInit();
      this.ResumeLayout(false);

    }

#endregion
  }
}
