namespace WinAppInfrastructure {
    // Messages from each of WinAppThreads; the main GUI can send one
    // with a null, returns status, 
    // mnemonics to be advertised
    internal class JobStatusMsg:LogicalMessage {
        /// <summary>
        /// Payload is the whole status line built by Engine.UpdateJobStatus, e.g. "Job Copy: done".
        /// </summary>
        public JobStatusMsg(string strStatus,BusNode enmSource) {
            Payload = strStatus;
            SourceNode = enmSource;
        }
    }
}
