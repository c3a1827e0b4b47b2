/*
 * Simulation window that places the simulated robot to the left of the IR-position control and
 * prepares the four simulated wheel serial devices. A change in the IR control's scroll position,
 * or a click on an IR button, becomes a position relative to the robot and is passed to
 * uctlSimRobot.SetIRPosn. The No-IR button restores the robot's starting location and clears the
 * IR on both controls. The last highlighted IR button is tracked so that its colour can be reset.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WinAppInfrastructure;

namespace RobotController
{

    public partial class frmSimulate : Form
    {
        /// <summary>
        /// Pixels kept between the robot's right edge and the IR control's left edge.
        /// </summary>
        private const int PREFERRED_GAP_BETWEEN_IRV_AND_ROBOT = 20;
    
        private Color       mclrDfltBtnColor;
        private int         mintInitialXofRobot;
        private int         mintInitialYofRobot;
        private Button      mbtnPrevIrv;

        public frmSimulate()
        {
            InitializeComponent();
        }

        private void frmSimulateIR_Load(object sender, EventArgs e)
        {
            // For example, with the IR control's Left at 791 and the robot 435 wide, 791 - 20 -
            // 435 = 336 is the furthest Left the robot may reach.
            int intMaxLeftForRobot = uctlIRV.Left - PREFERRED_GAP_BETWEEN_IRV_AND_ROBOT - uctlSimRobot.Width;

            uctlSimRobot.Prepare(intMaxLeftForRobot);

            // Each wheel's simulated serial device sends its text as that wheel's reply.
            uctlSimulateLFWheel.Prepare("Left Front Wheel", AppBusNodes.LeftFrontWheelBusNode);
            uctlSimulateLRWheel.Prepare("Left Rear Wheel", AppBusNodes.LeftRearWheelBusNode);
            uctlSimulateRFWheel.Prepare("Right Front Wheel", AppBusNodes.RightFrontWheelBusNode);
            uctlSimulateRRWheel.Prepare("Right Rear Wheel", AppBusNodes.RightRearWheelBusNode);

            // The starting values captured here are what btnNoIRV_Click restores.
            mbtnPrevIrv = btnNoIRV;
            mclrDfltBtnColor = btnNoIRV.BackColor;
            mintInitialXofRobot = uctlSimRobot.Left;
            mintInitialYofRobot = uctlSimRobot.Top;

            uctlIRV.NewScrollPosnEvent.LinkHandler(new Signal.SignalEventHandler(OnNewScrollPosn));
        }

        private void btnNoIRV_Click(object sender, System.EventArgs e)
        {
            mbtnPrevIrv.BackColor = mclrDfltBtnColor;
            mbtnPrevIrv = btnNoIRV;
            
            uctlSimRobot.Left   = mintInitialXofRobot;
            uctlSimRobot.Top    = mintInitialYofRobot;
            uctlSimRobot.NoIR();
            uctlIRV.SetNoIR();
        }

        private void OnNewScrollPosn(object objArg)
        {
            int intTopIRV = (int)objArg;
            // Converts the scroll position from IR-control coordinates to robot coordinates
            // through the form; scroll 50 with IR top 117 and robot top 187 gives 50 + 117 - 187 =
            // -20.
            uctlSimRobot.SetIRPosn(intTopIRV + uctlIRV.Top - uctlSimRobot.Top);
        }

        private void OnIrvBtnClick(object sender, System.EventArgs e)
        {
            Button btnClicked = (Button)sender;

            mbtnPrevIrv.BackColor = mclrDfltBtnColor;
            mbtnPrevIrv = btnClicked;
            btnClicked.BackColor = Color.Red;

            // The button's vertical centre, which the next line makes relative to the robot's top.
            int intIRPosn = btnClicked.Top + (btnClicked.Height / 2);
            uctlSimRobot.SetIRPosn(intIRPosn - uctlSimRobot.Top);
        }

        private void vsbIRV_Scroll(object sender, ScrollEventArgs e)
        {
            new DebugMsg(e.NewValue.ToString()).Send();
        }

       
    }  


} //end namespace RobotController
