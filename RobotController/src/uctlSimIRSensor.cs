using System;
using System.Drawing;
using System.Windows.Forms;

using WinAppInfrastructure;

namespace RobotController
{
    /// <summary>
    /// This is a user control to view a simulated IR sensor reading. Initializing the IR
    /// to a middle value, this control responds to a vertical position of the robot/user
    /// represented by the nearby frmSimulate form, and diminishes the IR value based on the difference
    /// between that and the middle value of this sensor.
    /// </summary>
    internal partial class uctlSimIRSensor : UserControl
    {
        /// <summary>
        /// Example: with a center of 60 and a position of 100, the difference is 40 and the value
        /// is 260, which shows Orange (at least 249 and below 270).
        /// </summary>
        const int MAX_IR = 300;
        int mintYellowThreshold;
        int mintOrangeThreshold;
        int mintRedThreshold;
        int mintChannelNumber;

        internal uctlSimIRSensor()
        {
            InitializeComponent();
        }

        internal void Prepare(int intChannelNumber, string strChannel)
        {
            mintChannelNumber = intChannelNumber;
            lblSensor.Text = strChannel;
            // The thresholds rise from yellow to orange to red. Each later test below overrides
            // the colour chosen by the one before it.
            mintYellowThreshold = 225;
            mintOrangeThreshold = 249;
            mintRedThreshold = 270;

            LogicalBus.RegisterMessageHandler(typeof(NewIrvPosnMsg), OnNewIrvPosnMsg);
            LogicalBus.RegisterMessageHandler(typeof(NoSimIRMsg), OnNoIrvMsg);
            // ParentForm is non-null only after the control sits on a form, so Prepare must be
            // called after that.
            ParentForm.FormClosing += new FormClosingEventHandler(ParentForm_FormClosing);
        }

        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removing the handlers keeps a closed simulation form from receiving bus messages.
            LogicalBus.RemoveMessageHandler(typeof(NewIrvPosnMsg), OnNewIrvPosnMsg);
            LogicalBus.RemoveMessageHandler(typeof(NoSimIRMsg), OnNoIrvMsg);
        }

        private void OnNewIrvPosnMsg(LogicalMessage objMsg)
        {
            // The center and the position are compared in the parent's client coordinates.
            int intCenter = Top + Height / 2;
            int intPosition = (int)objMsg.Payload;

            // How far off center are we? - that diminishes the value of the IR light,
            // because we are less aligned with the IR guide track.
            int intDiff = Math.Abs(intPosition - intCenter);
            // The value is clamped at 0 once the difference exceeds 300.
            int intValue = Math.Max(MAX_IR - intDiff, 0);

            txtIR.Text =  intValue.ToString();

            // Color based on thresholds
            Color objColor = (intValue < mintYellowThreshold)
                ? Color.White : Color.Yellow;
            objColor = (intValue < mintOrangeThreshold)
                ? objColor : Color.Orange;
            objColor = (intValue < mintRedThreshold)
                ? objColor : Color.Red;

            txtIR.BackColor = objColor;

            // Show this value in the new engine
            new NewSimIRValueMsg(mintChannelNumber, intValue).Send();
        }

        private void OnNoIrvMsg(LogicalMessage objMsg)
        {
            txtIR.Text = 0.ToString();
            txtIR.BackColor = Color.White;

            // Show this value in the new engine
            new NewSimIRValueMsg(mintChannelNumber, 0).Send();
        }


    }
}
