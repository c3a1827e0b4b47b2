/*
 * Builds the MOTH main window and, when it loads, wires the whole program together over the
 * logical bus. The load sequence initialises the infrastructure, allocates the shared bus nodes in
 * AppBusNodes, registers message types, prepares the user controls, creates the IR and wheel
 * engines, links the buttons to their nodes, and subscribes the form to cursor, debug and close
 * messages. Only then are the states built and the untested state entered. Because AppBusNodes and
 * MothStates keep static fields that stay unset until their Initialize calls run, those calls must
 * precede any use of their nodes or states.
 */
using System;
using System.Windows.Forms;

using WinAppInfrastructure;

namespace RobotController
{
    public partial class frmMothMain : Form
    {
        // Track messages registered from the logical bus
        RegisteredMessageHandlers mobjMessageHandlers;

        /// <summary>
        /// Only the designer controls are created here; bus and engine setup waits for the Load
        /// event.
        /// </summary>
        public frmMothMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initialize members of the form
        /// </summary>
        private void frmMothMain_Load(object sender, EventArgs e)
        {
            // Load runs once the form's controls exist, so the whole initialization sequence is
            // started from here.
            EnterInitializingState();
        }
        #region State management
        /// <summary>
        /// Form initialization state
        /// </summary>
        private void EnterInitializingState()
        {
            // Make sure we show the proper cursor
            Cursor = Cursors.Arrow;

            // Make sure we start on the proper button configuration
            btnSelfTest.Enabled = false;
            // These buttons begin disabled; MothState.EnterMothState later sends ButtonEnableMsg
            // for the self-test, setup, start/stop and close nodes, but not for the debug button.
            btnStartStop.Enabled = false;
            btnDownloadSetup.Enabled = false;
            btnDebug.Enabled = false;

            // Standardize all the components on the form
            WinAppProgramControl.InitializeWinAppInfrastructure();

            // Create the nodes that this form and its main engines will use to communicate
            AppBusNodes.Initialize();

            // Register this form's messages on the logical bus
            LogicalBus.RegisterMessage(typeof(NoIRMsg));
            // These types are registered before uctShowIR.Prepare runs, because that call makes
            // each sensor control register handlers for NewIrvPosnMsg and NoSimIRMsg.
            LogicalBus.RegisterMessage(typeof(IRCenteredMsg));
            LogicalBus.RegisterMessage(typeof(IRLeftPredominatesMsg));
            LogicalBus.RegisterMessage(typeof(IRRightPredominatesMsg));
            LogicalBus.RegisterMessage(typeof(WheelSelfTestResultsMsg));
            LogicalBus.RegisterMessage(typeof(IRReadingsMsg));
            LogicalBus.RegisterMessage(typeof(WheelSpeedMsg));
            LogicalBus.RegisterMessage(typeof(NewIrvPosnMsg));
            LogicalBus.RegisterMessage(typeof(NewSimIRValueMsg));
            LogicalBus.RegisterMessage(typeof(NoSimIRMsg));

            // Bind the interface to the bus
            uctlProgressBar.IdentifyProgressBar(AppBusNodes.ProgressBarBusNode, "Idle");

            // Set up the user controls
            uctShowIR.Prepare();
            // Each monitor is bound to the same node that the matching wheel engine receives
            // below, so AppBusNodes.Initialize must already have run.
            uctlWheelMonitorLF.Prepare("Left Front", AppBusNodes.LeftFrontWheelBusNode);
            uctlWheelMonitorLR.Prepare("Left Rear", AppBusNodes.LeftRearWheelBusNode);
            uctlWheelMonitorRF.Prepare("Right Front", AppBusNodes.RightFrontWheelBusNode);
            uctlWheelMonitorRR.Prepare("Right Rear", AppBusNodes.RightRearWheelBusNode);

            // Create the engines
            Engines.AddEngine(new InfraredSensors("IR Monitor", AppBusNodes.IRSensorsBusNode));

            ComPortConfig stcCPConfig = new ComPortConfig();
            stcCPConfig.BaudRate = 19200;
            stcCPConfig.DataBits = 8;
            stcCPConfig.Parity = System.IO.Ports.Parity.None;

            // Each wheel engine gets its own bus node and serial port name: left wheels on COM1
            // and COM2, right wheels on COM3 and COM4.
            Engines.AddEngine(new LeftWheel("Left Front Wheel", AppBusNodes.LeftFrontWheelBusNode, "COM1"));
            Engines.AddEngine(new LeftWheel("Left Rear Wheel", AppBusNodes.LeftRearWheelBusNode, "COM2"));
            Engines.AddEngine(new RightWheel("Right Front Wheel",  AppBusNodes.RightFrontWheelBusNode,"COM3"));
            Engines.AddEngine(new RightWheel("Right Rear Wheel",   AppBusNodes.RightRearWheelBusNode,"COM4"));

            // Create the controls
            new TELMEREXButtonStartStop(btnStartStop);
            // These links use the nodes that MothState targets with ButtonEnableMsg; the
            // start/stop link takes no node here, while MothState addresses it through
            // StartStopButtonNode, which defaults to StartStopButtonStartNode.
            new TELMEREXButton(btnSelfTest, AppBusNodes.SelfTestButtonNode);
            new TELMEREXButton(btnDownloadSetup, AppBusNodes.SetupButtonNode);
            new TELMEREXButton(btnClose, AppBusNodes.CloseButtonNode);
            new DebugButtonLink(btnDebug, true);

            // Register message handler for ShowAdditionalDebug
            mobjMessageHandlers = new RegisteredMessageHandlers();
            // The handler objects are kept in a field so the registrations stay reachable for the
            // life of the form.
            mobjMessageHandlers.RegisterHandler(typeof(ShowAdditionalDebugMsg), OnShowAdditionalDebugMsg);
            mobjMessageHandlers.RegisterHandler(typeof(SetCursorMsg), OnShowCursorMsg);
            mobjMessageHandlers.RegisterHandler(typeof(CloseProgramMsg), OnCloseProgramMsg);

            // Done configuring this program
            MothStates.Initialize();

            // Set the program running
            MothStates.EnterUntestedState();
            // MothStates.Initialize must come first, because EnterUntestedState calls through a
            // static field that is null until then.
            return;
        }

        private void OnShowAdditionalDebugMsg(LogicalMessage msg)
        {
            // A new simulation window is opened for every such message, so repeated messages open
            // several windows.
            new frmSimulate().Show();
        }

        private void OnShowCursorMsg(LogicalMessage msg)
        {
            // The cast assumes the message is a SetCursorMsg, which MothState sends to
            // MainFormNode on each state entry.
            Cursor = ((SetCursorMsg)msg).Cursor;
        }

        private void OnCloseProgramMsg(LogicalMessage msg)
        {
            // Closing raises FormClosing, which is where each uctlSimIRSensor removes its bus
            // handlers.
            Close();
        }
        #endregion
    }
    #region Bus Addresses
    /// <summary>
    /// Track all the addresses for APP band buffer access
    /// </summary>
    class AppBusNodes
    {
        // Addresses for this program:
        static private BusNode senmProgressBarBusNode;
        /// <summary>
        /// All these nodes keep their default value until Initialize assigns them, and the getters
        /// below return whatever is stored.
        /// </summary>
        static private BusNode senmIRSensorsBusNode;
        static private BusNode senmLeftFrontWheelBusNode;
        static private BusNode senmLeftRearWheelBusNode;
        static private BusNode senmRightFrontWheelBusNode;
        static private BusNode senmRightRearWheelBusNode;
        static private BusNode senmSelfTestButtonNode;
        static private BusNode senmSetupButtonNode;
        static private BusNode senmStartStopButtonStartNode;
        static private BusNode senmStartStopButtonStopNode;
        static private BusNode senmMainFormNode;
        static private BusNode senmCloseButtonNode;

        /// <summary>
        /// Start of program initialization that must execute on the main UI thread
        /// </summary>
        static internal void Initialize()
        {
            // Each call takes a further node from the bus, so calling Initialize a second time
            // would replace every stored node with a new one.
            senmProgressBarBusNode = LogicalBus.GetNextBusNode("Prog Bar");
            senmIRSensorsBusNode = LogicalBus.GetNextBusNode("IR Sensors");
            senmLeftFrontWheelBusNode = LogicalBus.GetNextBusNode("LF Wheel");
            senmLeftRearWheelBusNode = LogicalBus.GetNextBusNode("LR Wheel");
            senmRightFrontWheelBusNode = LogicalBus.GetNextBusNode("RF Wheel");
            senmRightRearWheelBusNode = LogicalBus.GetNextBusNode("RR Wheel");
            senmSelfTestButtonNode = LogicalBus.GetNextBusNode("Selftest Button");
            senmSetupButtonNode = LogicalBus.GetNextBusNode("Setup Button");
            senmStartStopButtonStartNode = LogicalBus.GetNextBusNode("Start Button");
            senmStartStopButtonStopNode = LogicalBus.GetNextBusNode("Stop Button");
            senmCloseButtonNode = LogicalBus.GetNextBusNode("Close Button");
            senmMainFormNode = LogicalBus.GetNextBusNode("Main form");
            return;
        }

        /// <summary>
        /// Read by the progress bar binding and by MothState when it clears the progress label.
        /// </summary>
        static public BusNode ProgressBarBusNode
        {
            get { return senmProgressBarBusNode; }
        }
        static public BusNode IRSensorsBusNode
        {
            get { return senmIRSensorsBusNode; }
        }
        static public BusNode LeftFrontWheelBusNode
        {
            get { return senmLeftFrontWheelBusNode; }
        }
        static public BusNode LeftRearWheelBusNode
        {
            get { return senmLeftRearWheelBusNode; }
        }
        static public BusNode RightFrontWheelBusNode
        {
            get { return senmRightFrontWheelBusNode; }
        }
        static public BusNode RightRearWheelBusNode
        {
            get { return senmRightRearWheelBusNode; }
        }
        static public BusNode SelfTestButtonNode
        {
            get { return senmSelfTestButtonNode; }
        }
        static public BusNode SetupButtonNode
        {
            get { return senmSetupButtonNode; }
        }
        /// <summary>
        /// MothState uses this node for the start/stop button unless a state overrides
        /// StartStopButtonNode.
        /// </summary>
        static public BusNode StartStopButtonStartNode
        {
            get { return senmStartStopButtonStartNode; }
        }
        static public BusNode StartStopButtonStopNode
        {
            get { return senmStartStopButtonStopNode; }
        }
        static public BusNode MainFormNode
        {
            get { return senmMainFormNode; }
        }
        static public BusNode CloseButtonNode
        {
            get { return senmCloseButtonNode; }
        }
    }
    #endregion
}
