/*
 * Simulated robot that drifts across the form toward a simulated IR source. SetIRPosn records the
 * IR position relative to the robot, sends it as a NewIrvPosnMsg and starts a 100 ms timer that
 * restarts itself on each expiry. On each tick it reads the simulated left-front and right-front
 * wheel speeds and fires the signal whose condition holds. Those handlers step the control right
 * by 3 pixels, capped at the given maximum, move it up or down by 3 pixels and resend the adjusted
 * IR position. NoIR stops the timer and sends NoSimIRMsg.
 */
using System.Windows.Forms;
using WinAppInfrastructure;


namespace RobotController
{
    internal partial class uctlSimRobot : UserControl
    {
        OneShotTimer                mobjMovementTimer        = new OneShotTimer();
        Signal                      mobjIROnRight            = new Signal();
        Signal                      mobjIROnLeft             = new Signal();
        Signal                      mobjIRCentered           = new Signal();
        /// <summary>
        /// The IR position relative to this control's top. It shifts opposite to each vertical
        /// move, so Top plus this value stays fixed on the form.
        /// </summary>
        int                         mintIRPosn               = 0;
        /// <summary>
        /// The largest Left allowed; it stays zero until Prepare runs.
        /// </summary>
        int                         mintMaxLeftForRobot      = 0;

        private const int MOVEMENT_INCREMENT = 3;
        private const int MOVEMENT_INTERVAL  = 100;

        internal uctlSimRobot()
        {
            InitializeComponent();
        }

        internal void Prepare(int intMaxLeftForRobot)
        {
            mintMaxLeftForRobot = intMaxLeftForRobot;

            this.uctlSimLFWheel.Prepare("LF", AppBusNodes.LeftFrontWheelBusNode);
            this.uctlSimLRWheel.Prepare("LR", AppBusNodes.LeftRearWheelBusNode);
            this.uctlSimRFWheel.Prepare("RF", AppBusNodes.RightFrontWheelBusNode);
            this.uctlSimRRWheel.Prepare("RR", AppBusNodes.RightRearWheelBusNode);


            // Channels 0 to 7 map to IRL4, IRL3, IRL2, IRL1, then IRR1 to IRR4, in that order.
            this.uctlSimIRSensor1.Prepare(0, "IRL4");
            this.uctlSimIRSensor2.Prepare(1, "IRL3");
            this.uctlSimIRSensor3.Prepare(2, "IRL2");
            this.uctlSimIRSensor4.Prepare(3, "IRL1");
            this.uctlSimIRSensor5.Prepare(4, "IRR1");
            this.uctlSimIRSensor6.Prepare(5, "IRR2");
            this.uctlSimIRSensor7.Prepare(6, "IRR3");
            this.uctlSimIRSensor8.Prepare(7, "IRR4");

            // Prepare must run before SetIRPosn, because the timer and movement handlers are
            // linked only here.
            mobjMovementTimer.TimerExpiredEvent.LinkHandler(new Signal.SignalEventHandler(OnMovementTimerExpired));
            mobjIRCentered.LinkHandler(new Signal.SignalEventHandler(OnIRCentered));
            mobjIROnRight.LinkHandler(new Signal.SignalEventHandler(OnIROnRight));
            mobjIROnLeft.LinkHandler(new Signal.SignalEventHandler(OnIROnLeft));
        }

        internal void NoIR()
        {
            mobjMovementTimer.StopTimer();
            new NoSimIRMsg().Send();
        }

        internal void SetIRPosn(int intIRPosn)
        {
            mintIRPosn = intIRPosn;
            new NewIrvPosnMsg(intIRPosn).Send();

            // Starting the timer here begins the movement loop that OnMovementTimerExpired keeps
            // going.
            mobjMovementTimer.StartTimer(MOVEMENT_INTERVAL);
        }

        private void OnMovementTimerExpired(object objArg)
        {
            // The timer restarts before any signal fires, so the loop continues whatever the
            // wheels report; only NoIR stops it.
            mobjMovementTimer.StartTimer(MOVEMENT_INTERVAL);

            mobjIROnLeft.FireIfTrue(uctlSimLFWheel.IsSlow && uctlSimRFWheel.IsNormal);
            mobjIROnRight.FireIfTrue(uctlSimLFWheel.IsNormal && uctlSimRFWheel.IsSlow);
            mobjIRCentered.FireIfTrue(uctlSimLFWheel.IsNormal && uctlSimRFWheel.IsNormal);
        }

        private void OnIROnRight(object objArg)
        {
            // Top grows downward, so the control moves down 3 and the IR position shifts up 3 to
            // keep the source still on the form; for example, 60 becomes 57.
            Top   += MOVEMENT_INCREMENT;
            Left  =  System.Math.Min(mintMaxLeftForRobot, Left + MOVEMENT_INCREMENT);

            SetIRPosn(mintIRPosn - MOVEMENT_INCREMENT);
        }

        private void OnIROnLeft(object objArg)
        {
            Top   -= MOVEMENT_INCREMENT;
            // Left advances by 3 but never past mintMaxLeftForRobot; for example, Left 335 with a
            // maximum of 336 becomes 336.
            Left  =  System.Math.Min(mintMaxLeftForRobot, Left + MOVEMENT_INCREMENT);

            SetIRPosn(mintIRPosn + MOVEMENT_INCREMENT);
        }
        private void OnIRCentered(object objArg)
        {
            // When centred the control only moves right; the IR position is not resent because Top
            // is unchanged.
            Left = System.Math.Min(mintMaxLeftForRobot, Left + MOVEMENT_INCREMENT);
        }
     }

} // end namespace RobotController
