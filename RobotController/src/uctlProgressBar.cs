/*
 * Shows a job's progress as a bar, a percent label and a line of text. IdentifyProgressBar wires
 * it up once the control sits on a form: a ProgressBarManager takes the bar and the percent label
 * for the given bus node, and two bus handlers on that node set or reset the text line. Closing
 * the parent form releases the manager and removes the handlers.
 */
using System.ComponentModel;
using System.Windows.Forms;
using WinAppInfrastructure;

namespace RobotController
{
  /// <summary>
  /// Progress bar with its percentage and a progress label, driven by the messages addressed to the
  /// bus node passed to IdentifyProgressBar.
  /// </summary>
  public class uctlProgressBar : UserControl
  {
    private ProgressBar pbrProgress;
    private Label lblPercent;
    private Label lblProgress;
    private IContainer components = null;

    private ProgressBarManager mobjProgressBarManager;
    private RegisteredMessageHandlers mobjMessageHandlers;
    private string mstrIdleText;

    public uctlProgressBar()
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
    /// Must run after the control is placed on a form: it hooks ParentForm.FormClosing.
    /// </summary>
    public void IdentifyProgressBar( BusNode enmBarNode, string strIdleText )
    {
      mstrIdleText = strIdleText;
      // Jobs elsewhere call ProgressBarManager statically with the same node to set the maximum
      // and advance the bar, as DownloadWheelSetupJob does.
      mobjProgressBarManager = new ProgressBarManager( enmBarNode, pbrProgress, lblPercent );
      lblProgress.Text = mstrIdleText;

      mobjMessageHandlers = new RegisteredMessageHandlers( enmBarNode );
      mobjMessageHandlers.RegisterHandler( typeof( LabelProgressMsg ), new LogicalMessage.MsgEventHandler( HandleLabelProgressMsg ) );
      mobjMessageHandlers.RegisterHandler( typeof( ClearProgressLabelMsg ), new LogicalMessage.MsgEventHandler( HandleClearProgressLabelMsg ) );
      ParentForm.FormClosing += new FormClosingEventHandler( ParentForm_FormClosing );
    }

    /// <summary>
    /// Runs at FormClosing, so label messages for this node stop reaching the control before the
    /// form's controls go away.
    /// </summary>
    private void ParentForm_FormClosing( object sender, FormClosingEventArgs e )
    {
      mobjProgressBarManager.ParentFormClosing();
      mobjMessageHandlers.RemoveHandlers();
    }

#endregion

#region Component Message Handling

    private void HandleLabelProgressMsg( LogicalMessage objMsg )
    {
      // The payload must be a string, or the cast throws.
      lblProgress.Text = (string)objMsg.Payload;
    }

    private void HandleClearProgressLabelMsg( LogicalMessage objMsg )
    {
      // Restores the idle text given to IdentifyProgressBar rather than blanking the label.
      lblProgress.Text = mstrIdleText;
    }

#endregion

#region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.lblProgress = new System.Windows.Forms.Label();
      this.pbrProgress = new System.Windows.Forms.ProgressBar();
      this.lblPercent = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // lblProgress
      // 
      this.lblProgress.Location = new System.Drawing.Point(3, 3);
      this.lblProgress.Name = "lblProgress";
      this.lblProgress.Size = new System.Drawing.Size(220, 13);
      this.lblProgress.TabIndex = 0;
      // 
      // pbrProgress
      // 
      this.pbrProgress.Location = new System.Drawing.Point(3, 21);
      this.pbrProgress.Name = "pbrProgress";
      this.pbrProgress.Size = new System.Drawing.Size(220, 23);
      this.pbrProgress.TabIndex = 1;
      // 
      // lblPercent
      // 
      this.lblPercent.AutoSize = true;
      this.lblPercent.Location = new System.Drawing.Point(229, 26);
      this.lblPercent.Name = "lblPercent";
      this.lblPercent.Size = new System.Drawing.Size(40, 13);
      this.lblPercent.TabIndex = 2;
      this.lblPercent.Text = "0%";
      // 
      // uctlProgressBar
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.lblProgress);
      this.Controls.Add(this.pbrProgress);
      this.Controls.Add(this.lblPercent);
      this.Name = "uctlProgressBar";
      this.Size = new System.Drawing.Size(304, 49);
      this.ResumeLayout(false);
    }

#endregion
  }
}
