/*
 * Defines IRReadingsMsg, whose payload is the table of channel readings, and a monitor control for
 * one wheel. Prepare binds the control to a wheel's bus node and sets its group-box title. It also
 * registers handlers that copy the string payloads of speed and self-test-result messages into two
 * read-only text boxes. Those registrations are removed when the parent form closes.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WinAppInfrastructure;

namespace RobotController
{
  internal class IRReadingsMsg : LogicalMessage
  {
    public IRReadingsMsg( System.Collections.Hashtable htReadings )
    {
      this.Payload = htReadings;
    }
  }


  public class uctlWheelMonitor : UserControl
  {
    public Signal SelfTestDoneEvent = new Signal();

    private GroupBox gbxWheel;
    private Label label1;
    private Label label2;
    private TextBox txtSpeed;
    private TextBox txtSelfTestResult;
    private IContainer components = null;

    private BusNode menmWheelNode;
    private RegisteredMessageHandlers mobjMessageHandlers;


    public uctlWheelMonitor()
    {
      InitializeComponent();
    }

    protected override void Dispose( bool disposing )
    {
      if( disposing && components != null ) components.Dispose();
      base.Dispose( disposing );
    }

#region Setup and Cleanup

    /// <summary>
    /// Call this only after the control has been placed on a form: it uses ParentForm, which is
    /// null until then.
    /// </summary>
    public void Prepare( string strWheelPosition, BusNode enmWheelNode )
    {
      this.menmWheelNode = enmWheelNode;

      this.gbxWheel.Text = strWheelPosition + " Wheel";

      mobjMessageHandlers = new RegisteredMessageHandlers( this.menmWheelNode );

      this.mobjMessageHandlers.RegisterHandler( typeof( WheelSpeedMsg ), new LogicalMessage.MsgEventHandler( HandleNewSpeedMsg ) );
      this.mobjMessageHandlers.RegisterHandler( typeof( WheelSelfTestResultsMsg ), new LogicalMessage.MsgEventHandler( HandleSelfTestResultsMsg ) );
      this.ParentForm.FormClosed += new FormClosedEventHandler( ParentForm_FormClosed );
    }

    private void ParentForm_FormClosed( object sender, FormClosedEventArgs e )
    {
      this.mobjMessageHandlers.RemoveHandlers();
    }

#endregion
    
#region Component Message Handling

    private void HandleNewSpeedMsg( LogicalMessage objMsg )
    {
      // The payload is cast to string, so a speed message must carry text, not a number.
      this.txtSpeed.Text = (string)objMsg.Payload;
    }

    private void HandleSelfTestResultsMsg( LogicalMessage objMsg )
    {
      // Same string-payload rule as for speed, matching the text that WheelSelfTestResultsMsg
      // stores.
      this.txtSelfTestResult.Text = (string)objMsg.Payload;
    }

#endregion
    
#region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.gbxWheel = new System.Windows.Forms.GroupBox();
      this.txtSpeed = new System.Windows.Forms.TextBox();
      this.txtSelfTestResult = new System.Windows.Forms.TextBox();
      this.label2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.gbxWheel.SuspendLayout();
      this.SuspendLayout();
      // 
      // gbxWheel
      // 
      this.gbxWheel.Controls.Add(this.txtSpeed);
      this.gbxWheel.Controls.Add(this.txtSelfTestResult);
      this.gbxWheel.Controls.Add(this.label2);
      this.gbxWheel.Controls.Add(this.label1);
      this.gbxWheel.Location = new System.Drawing.Point(5, 2);
      this.gbxWheel.Name = "gbxWheel";
      this.gbxWheel.Size = new System.Drawing.Size(193, 115);
      this.gbxWheel.TabIndex = 0;
      this.gbxWheel.TabStop = false;
      this.gbxWheel.Text = "Wheel";
      // 
      // txtSpeed
      // 
      this.txtSpeed.Location = new System.Drawing.Point(70, 63);
      this.txtSpeed.Name = "txtSpeed";
      this.txtSpeed.ReadOnly = true;
      this.txtSpeed.Size = new System.Drawing.Size(93, 20);
      this.txtSpeed.TabIndex = 6;
      // 
      // txtSelfTestResult
      // 
      this.txtSelfTestResult.Location = new System.Drawing.Point(70, 32);
      this.txtSelfTestResult.Name = "txtSelfTestResult";
      this.txtSelfTestResult.ReadOnly = true;
      this.txtSelfTestResult.Size = new System.Drawing.Size(93, 20);
      this.txtSelfTestResult.TabIndex = 5;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(12, 63);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(41, 13);
      this.label2.TabIndex = 4;
      this.label2.Text = "Speed:";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(11, 32);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(48, 13);
      this.label1.TabIndex = 3;
      this.label1.Text = "Self-test:";
      // 
      // uctlWheelMonitor
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.gbxWheel);
      this.Name = "uctlWheelMonitor";
      this.Size = new System.Drawing.Size(202, 126);
      this.gbxWheel.ResumeLayout(false);
      this.gbxWheel.PerformLayout();
      this.ResumeLayout(false);
    }

#endregion
  }
}
