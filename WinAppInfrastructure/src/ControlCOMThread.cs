using System;
using System.Threading;

namespace WinAppInfrastructure
{
    /// <summary>
    /// Consumer of the configuration, opening and closing the port if indicated.  Gets input when 
    /// port is open and gets output when put on our write queue.
    /// </summary>
    public abstract class ControlCOMThread : ChildThread
    {
        /// <summary>
        /// The thread shares the engine's bus node, so its messages appear to come from the engine.
        /// </summary>
        public ControlCOMThread(SerialDevice objCallingEngine)
        {
            mobjCallingEngine = objCallingEngine;

            // We use the BusNode assigned to the Engine for our own thread there.
            menmBusNode = objCallingEngine.MyBusNode;

            // The purge handler runs from this thread's loop via FireIfArmed, never on the caller
            // of PurgeInput.
            mobjPurge.LinkHandler(HandlePurgeInputRequest);

            // Starts the thread from the constructor, so Process may run before a derived
            // constructor finishes.
            Start(); // start the configuration thread.
        }

        protected abstract void ProcessInput();

        protected abstract void ProcessOutput();

        protected override ThreadStart GetThreadProc()
        {
            return Process;
        }

        public void Configure(ComPortConfig objCfg)
        {
            mobjConfig.Object = objCfg;
        }

        public void Run()
        {
            mobjRun.Value = true;
        }

        public void Stop()
        {
            mobjRun.Value = false;
        }

        public void PurgeInput()
        {
            mobjPurge.Arm();
        }

        public void Send(object objOutput)
        {
            mobjOutput.Enqueue(objOutput);
        }

        protected virtual void Process()
        {
            // Each pass configures, waits for Run, opens, polls, then closes; after Stop the loop
            // waits again for config and Run.
            while (!ShouldDie)
            {
                // Wait until our configuration is available and get it.
                var objCfg = WaitConfig();
                if (objCfg == null)
                    return; // we will be here only if we should die.

                // Set our port object to that of our calling engine.
                mobjPort = mobjCallingEngine.ComPort;

                // Configure it before we even open.  Don't bother checking result of config.  This is an app-specific port
                // with a known number and known settings.
                mobjPort.Configure(objCfg);

                // Wait for the app to signal that it is time to open the port.
                if (!WaitRun())
                    return;

                // Try to open the port and handle failure.  If successful, continue on to process I/O. The
                // ProcessInput() and ProcessOutput() call are app-specific implementations of child logic.  ProcessInput
                // will execute API calls for reads and raise read events if it has characters.  It will exit when
                // it would block (no characters available)
                if (mobjPort.OpenPort())
                {
                    // I/O is polled every 100 ms, and the loop ends on Stop, cancel or shutdown.
                    while (this.Delay(100) && mobjRun.Value)
                    {
                        // Purging before input handling discards stale input before this pass
                        // reads it.
                        mobjPurge.FireIfArmed();
                        ProcessOutput();
                        ProcessInput();
                    }

                    // The port is closed before waiting again, so a later Run reopens it with the
                    // latest configuration.
                    mobjPort.ClosePort();
                }

                // We have been asked to shutdown the respective port, but we are still up and running.  We will
                // exit the inner loop which will wait for a run condition.  Once there is a run condition, we
                // will do the whole process over again.
            }
        }

        protected virtual void HandlePurgeInputRequest(object objArg)
        {
            // mobjPort is still null if a purge fires before the first configuration pass.
            mobjPort.PurgeInput();
        }

        private ComPortConfig WaitConfig()
        {
            ComPortConfig objCfg = null;
            // Config is polled every 200 ms; a null result means Delay reported the thread should
            // die.
            while (this.Delay(200) && (objCfg == null))
            {
                objCfg = (ComPortConfig) mobjConfig.Object;
            }

            return objCfg;
        }

        private bool WaitRun()
        {
            bool bRun;
            do
            {
                // Loops while Run is off and the thread should live, checking every 200 ms.
                bRun = this.Delay(200) && !mobjRun.Value;
            } while (bRun);

            // If we are here, check whether we have finished due to run or we are shutting down.
            return mobjRun.Value;
        }

        protected WinAppComPort mobjPort;
        protected BusNode menmBusNode;
        private SerialDevice mobjCallingEngine;

        // Used to deliver characters to the transmit queue.
        protected ObjectQueue mobjOutput = new ObjectQueue();

        // Used to configure the port.
        private readonly ProtectedObject mobjConfig = new ProtectedObject(null);

        // If true, port should be open.
        private readonly ProtectedFlag mobjRun = new ProtectedFlag();

        // If true, purge the input buffer of the port.
        private readonly Signal mobjPurge = new Signal();
    }
}
