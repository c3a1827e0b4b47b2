namespace WinAppInfrastructure {
    // Base class for Engine running as a thread in a Win App (such as
    // ProjectManagement)

    public class Engine:MsgProcessingThread {
        // Useful in multiple contexts
        private string mstrEngineName;
        // Q: This is used by simulated engines;
        // what determines the assembly's list of BusNodes is available?
        protected BusNode menmMyBusNode;

        // Maintanance of message handlers for added msgs
        private RegisteredMessageHandlers mobjMessageHandlers;

        // The currently executing job
        private ProtectedObject mobjCurrentJob = new ProtectedObject();

        // Do this in constructors so it's automatically reigstered
        // and unregistered using Composition (efficient and safer for threading)
        public Engine(string strEngineName,BusNode enmBusNode)
                    :base(typeof(EnqueueJobMsg),enmBusNode)
        {
            // Every field is set before Start, because the thread and the handlers read them.
            mstrEngineName = strEngineName;
            menmMyBusNode = enmBusNode;
            mobjMessageHandlers = new RegisteredMessageHandlers(enmBusNode);
            // These two messages bypass the job queue, which takes only EnqueueJobMsg, so they are
            // not held behind a running job.
            mobjMessageHandlers.RegisterHandler(typeof(GetEngineStatusMsg),new LogicalMessage.MsgEventHandler(HandleGetEngineStatusMsg));
            mobjMessageHandlers.RegisterHandler(typeof(CancelCurrentJobMsg),new LogicalMessage.MsgEventHandler(HandleCancelCurrentJobMsg));
            // Start comes last so the thread runs only after registration. Derived constructors
            // run after it, so they must not set state that the thread needs.
            Start();
        }

        // For public access
        public BusNode MyBusNode {get {return menmMyBusNode;}}
        public string EngineName {get {return mstrEngineName;}}

        // A routine for threads in engines to use
        protected override void ProcessMessage(LogicalMessage objMsg) {
            // The queue receives only EnqueueJobMsg, and its payload must be a Job or this cast
            // throws InvalidCastException.
            Job objJob = (Job)objMsg.Payload;
            // Published before Execute so a CancelCurrentJobMsg arriving mid-job reaches it, and
            // cleared afterwards so a late cancel does nothing.
            mobjCurrentJob.Object = objJob;
            UpdateEngineStatus("Execute: "+objJob.Description);
            objJob.Execute(this);
            mobjCurrentJob.Object = null;
            UpdateEngineStatus("Engine Idle");
        }

        protected override void Cleanup() {
            // Called just prior to Thread exit
            base.Cleanup();
            // Handlers are removed only at thread exit, so status and cancel requests are handled
            // until then.
            mobjMessageHandlers.RemoveHandlers();
        }

        // Engine job status up to date
        private ProtectedString mstrJobStatus = new ProtectedString("");
        private ProtectedString mstrEngineStatus = new ProtectedString("");

        protected void UpdateEngineStatus(string strStatus) {
            mstrEngineStatus.Value = strStatus;
            new EngineStatusMsg(strStatus,menmMyBusNode).Send();
        }
        public void UpdateJobStatus(string strJobDesc,string strStatus) {
            // Stored so GetEngineStatusMsg can resend it; e.g. "Copy" and "50%" give "Job Copy:
            // 50%".
            mstrJobStatus.Value = "Job "+strJobDesc+": "+strStatus;
            new JobStatusMsg(mstrJobStatus.Value,menmMyBusNode).Send();
        }

        // CancelCurrentJobMsg accommodation
        private void HandleCancelCurrentJobMsg(LogicalMessage objMsg) {
            Job objJob = (Job)mobjCurrentJob.Object;
            if (objJob != null) objJob.Cancel();
        }

        private void HandleGetEngineStatusMsg(LogicalMessage objMsg) {
            // When engine mon first loads, it queries using this message,
            // and we don't yet know the statuses.  Therefore we ignore if
            // empty
            string strStatus = mstrEngineStatus.Value;
            // An empty value means nothing has been sent yet, so a first query gets no reply
            // rather than a blank status.
            if (strStatus != "") new EngineStatusMsg(strStatus,menmMyBusNode).Send();
            strStatus = mstrJobStatus.Value;
            if (strStatus != "") new JobStatusMsg(strStatus,menmMyBusNode).Send();
        }
    }
}
