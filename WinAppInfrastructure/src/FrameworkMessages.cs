namespace WinAppInfrastructure {
    // Widget messages (mnemonics to be exposed)
    public class WidgetClickedMsg:LogicalMessage {
        public WidgetClickedMsg(BusNode enmSource) {
            SourceNode = enmSource;
        }
    }
    /// <summary>
    /// Adds no data of its own; the type alone distinguishes a button click from other widget
    /// clicks.
    /// </summary>
    public class ButtonClickedMsg:WidgetClickedMsg {
        public ButtonClickedMsg(BusNode enmSource):base(enmSource) {
            // All work done in base class
        }
    }

    // Messages for testing and simulation
    public class SimulateTextRecvMsg:LogicalMessage {
        /// <summary>
        /// Built like ReceivedTextMsg, but as a separate type it reaches only handlers registered
        /// for simulated input.
        /// </summary>
        public SimulateTextRecvMsg(BusNode enmSource,string strText)
        {
            SourceNode = enmSource;Payload = strText;
        }
    }

    public class ReceivedTextMsg:LogicalMessage {
        public ReceivedTextMsg(BusNode enmSource,string strText)
        {
            SourceNode = enmSource;Payload = strText;
        }
        /// <summary>
        /// The cast relies on the constructor having stored a string in Payload.
        /// </summary>
        public string Text {get {return (string)Payload;}}
    }

    // For managing progress bars

    public class ProgressBarSetMaxMsg:LogicalMessage {
        public ProgressBarSetMaxMsg(BusNode enmTargetBusNode,int intMaxValue) {
            TargetNode = enmTargetBusNode;
            // Payload holds the maximum as a boxed int.
            Payload = intMaxValue;
        }
    }

    // Engines can be queried for status as of now

    public class GetEngineStatusMsg:LogicalMessage {
        /// <summary>
        /// Only the target is set; Engine answers by resending its last non-empty engine and job
        /// statuses.
        /// </summary>
        public GetEngineStatusMsg(BusNode enmTargetBusNode) {
            TargetNode = enmTargetBusNode;
        }
    }
}
