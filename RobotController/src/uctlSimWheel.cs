/*
 * Shows the speed text of one simulated wheel. Prepare labels the control and registers for
 * WheelSpeedMsg on the wheel's bus node. Each message's string payload goes straight into the
 * read-only speed box. The handlers are removed once the parent form has closed.
 */
using System.ComponentModel;
using System.Windows.Forms;
using WinAppInfrastructure;

namespace RobotController
{
  /// <summary>
  /// Shows the speed last given to one wheel of the simulated robot, from the WheelSpeedMsg
  /// messages addressed to the bus node passed to Prepare.
  /// </summary>
  internal class uctlSimWheel : UserControl
  {
    private Label lblWheel;
    private TextBox txtSpeed;
    private IContainer components = null;

    private RegisteredMessageHandlers mobjMessageHandlers;

    public uctlSimWheel()
    {
      InitializeComponent();
    }

    protected override void Dispose( bool disposing )
    {
      if( disposing && components != null ) components.Dispose();
      base.Dispose( disposing );
    }

    /// <summary>
    /// IsSlow and IsNormal compare the shown text with Wheel's command strings exactly, so both are
    /// false before the first WheelSpeedMsg and for any other speed.
    /// </summary>
    internal bool IsSlow
    {
      get { return txtSpeed.Text == Wheel.WHEEL_CMD_SLOW_SPEED; }
    }

    internal bool IsNormal
    {
      get { return txtSpeed.Text == Wheel.WHEEL_CMD_NORMAL_SPEED; }
    }

    /// <summary>
    /// Must run after the control is placed on a form: it hooks ParentForm.FormClosed.
    /// </summary>
    internal void Prepare( string strWheel, BusNode enmWheelNode )
    {
      lblWheel.Text = strWheel;

      mobjMessageHandlers = new RegisteredMessageHandlers( enmWheelNode );
      mobjMessageHandlers.RegisterHandler( typeof( WheelSpeedMsg ), new LogicalMessage.MsgEventHandler( HandleNewSpeedMsg ) );
      ParentForm.FormClosed += new FormClosedEventHandler( ParentForm_FormClosed );
    }

    private void ParentForm_FormClosed( object sender, FormClosedEventArgs e )
    {
      mobjMessageHandlers.RemoveHandlers();
    }

    private void HandleNewSpeedMsg( LogicalMessage objMsg )
    {
      // Only the latest speed is kept; the payload must be a string or the cast throws.
      txtSpeed.Text = (string)objMsg.Payload;
    }

#region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.lblWheel = new System.Windows.Forms.Label();
      this.txtSpeed = new System.Windows.Forms.TextBox();
      this.SuspendLayout();
      // 
      // lblWheel
      // 
      this.lblWheel.Location = new System.Drawing.Point(3, 9);
      this.lblWheel.Name = "lblWheel";
      this.lblWheel.Size = new System.Drawing.Size(30, 13);
      this.lblWheel.TabIndex = 0;
      this.lblWheel.Text = "Wheel";
      // 
      // txtSpeed
      // 
      this.txtSpeed.Location = new System.Drawing.Point(39, 6);
      this.txtSpeed.Name = "txtSpeed";
      this.txtSpeed.ReadOnly = true;
      this.txtSpeed.Size = new System.Drawing.Size(93, 20);
      this.txtSpeed.TabIndex = 1;
      // 
      // uctlSimWheel
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.lblWheel);
      this.Controls.Add(this.txtSpeed);
      this.Name = "uctlSimWheel";
      this.Size = new System.Drawing.Size(141, 31);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

#endregion
  }
}
