using System.Windows.Forms;

using WinAppInfrastructure;

namespace RobotController
{
    #region Base Class
    /// <summary>
    /// Base class for the Moth States
    /// </summary>
    abstract class MothState : TELMEREXState
    {
        #region configuration handlers
        /// <summary>
        /// What cursor to show for this state
        /// </summary>
        protected virtual Cursor MainFormCursor
        {
            // Defaults are the arrow cursor with every button enabled; each state overrides only
            // what differs.
            get { return Cursors.Arrow; }
        }

        /// <summary>
        /// Is the self test button enabled for this state?
        /// </summary>
        protected virtual bool SelfTestButtonEnabled
        {
            get { return true; }
        }

        /// <summary>
        /// Is the setup button enabled for this state?
        /// </summary>
        protected virtual bool SetupButtonEnabled
        {
            get { return true; }
        }

        /// <summary>
        /// Is the start/stop button enabled for this state?
        /// </summary>
        protected virtual bool StartStopButtonEnabled
        {
            get { return true; }
        }

        /// <summary>
        /// Is the close form button enabled for this state?
        /// </summary>
        protected virtual bool CloseButtonEnabled
        {
            get { return true; }
        }

        /// <summary>
        /// Which node is the start/stop button on for this state?
        /// </summary>
        protected virtual BusNode StartStopButtonNode
        {
            // States that pass no button node use the Start node for the start/stop button.
            get { return AppBusNodes.StartStopButtonStartNode; }
        }
        #endregion

        #region constructors
        public MothState() : base()
        {
        }

        /// <summary>
        /// Constructor for state that configures the start/stop button
        /// </summary>
        /// <param name="buttonNode"></param>
        public MothState(BusNode buttonNode) : base(buttonNode)
        {
        }
       #endregion

        /// <summary>
        /// Set up the main form for the current state.
        /// </summary>
        public override void EnterState()
        {
            // Subclasses change entry behaviour by overriding EnterMothState rather than
            // EnterState.
            EnterMothState();
        }

        /// <summary>
        /// Set up the main form for the current state.
        /// </summary>
        protected virtual void EnterMothState()
        {
            // Update the mouse picture
            (new SetCursorMsg(AppBusNodes.MainFormNode, MainFormCursor)).Send();

            // Configure the overall dialog box
            (new ButtonEnableMsg(AppBusNodes.CloseButtonNode, CloseButtonEnabled)).Send();

            // Set the other buttons on the form
            (new ButtonEnableMsg(AppBusNodes.SelfTestButtonNode, SelfTestButtonEnabled)).Send();
            (new ButtonEnableMsg(AppBusNodes.SetupButtonNode, SetupButtonEnabled)).Send();
            (new ButtonEnableMsg(StartStopButtonNode, StartStopButtonEnabled)).Send();

            // Make sure that the progress label is cleared.
            (new ClearProgressLabelMsg(AppBusNodes.ProgressBarBusNode)).Send();
        }
    }
    #endregion

    #region Derived classes
    /// <summary>
    /// The untested state, which is the initial condition, and which the system also
    /// enters when new setup information is loaded.
    /// </summary>
    class MothStateUntested : MothState
    {
        /// <summary>
        /// In the untested state only self-test and close are available, so the program cannot be
        /// set up or run before testing.
        /// </summary>
        protected override bool SetupButtonEnabled
        {
            get { return false; }
        }

        protected override bool StartStopButtonEnabled
        {
            get { return false; }
        }
    }

    /// <summary>
    /// The stopped state, which is entered when the program is not running.
    /// </summary>
    partial class MothStateStopped : MothState
    {
    }

    /// <summary>
    /// The unconfigured state, which is entered when there is neither a 
    /// currently downloaded setup in effect, nor a setup file configured.
    /// </summary>
    class MothStateUnconfigured : MothState
    {
        /// <summary>
        /// The program cannot run until a setup is downloaded; self-test and setup stay available.
        /// </summary>
        protected override bool StartStopButtonEnabled
        {
            get { return false; }
        }
    }
    #endregion

    #region Common base for busy states
    /// <summary>
    /// This is the typical configuration for busy states in the MOTH program.
    /// </summary>
    abstract class MothBusyState : MothState
    {
        #region constructors
        public MothBusyState() : base()
        {
        }

        /// <summary>
        /// Constructor for state that configures the start/stop button
        /// </summary>
        /// <param name="buttonNode"></param>
        public MothBusyState(BusNode buttonNode) : base(buttonNode)
        {
        }
        #endregion

        /// <summary>
        /// While the program is busy it shows a wait cursor and disables every button, including
        /// Close, so nothing can interrupt the job.
        /// </summary>
        protected override Cursor MainFormCursor
        {
            get { return Cursors.WaitCursor; }
        }

        protected override bool SelfTestButtonEnabled
        {
            get { return false; }
        }

        protected override bool SetupButtonEnabled
        {
            get { return false; }
        }

        protected override bool StartStopButtonEnabled
        {
            get { return false; }
        }

        protected override bool CloseButtonEnabled
        {
            get { return false; }
        }
    }
    #endregion

    #region State Manager
    /// <summary>
    /// This class contains the states of the MOTH system
    /// </summary>
    class MothStates
    {
        /// <summary>
        /// There is one shared instance of each state, created in Initialize. Calling an Enter
        /// method before Initialize throws NullReferenceException.
        /// </summary>
        static MothStateUntested MStateUntested;
        static MothStateSelftesting MStateSelftesting;
        static MothStateUnconfigured MStateUnconfigured;
        static MothStateDownloading MStateDownloading;
        static MothStateStopped MStateStopped;
        static MothStateRunning MStateRunning;
        static MothStateDebilitated MStateDebilitated;
        static MothStateClosing MStateClosing;

        #region public methods
        public static void EnterUntestedState()
        {
            MStateUntested.EnterState();
        }

        public static void EnterUnconfiguredState()
        {
            MStateUnconfigured.EnterState();
        }

        public static void EnterStoppedState()
        {
            MStateStopped.EnterState();
        }

        public static void EnterClosingState()
        {
            MStateClosing.EnterState();
        }
        #endregion

        #region initialization
        static public void Initialize()
        {
            // Construction order does not matter here; no state is entered until
            // EnterUntestedState is called.
            MStateUntested = new MothStateUntested();
            MStateDebilitated = new MothStateDebilitated();
            MStateUnconfigured = new MothStateUnconfigured();
            MStateSelftesting = new MothStateSelftesting();
            MStateDownloading = new MothStateDownloading();
            MStateStopped = new MothStateStopped();
            MStateRunning = new MothStateRunning();
            MStateClosing = new MothStateClosing();
            return;
        }
        #endregion
    }
    #endregion
}
