namespace WinAppInfrastructure
{
    /// <summary>
    /// Abstract class that models serial port devices in general.  A derivation will be necessary to configure
    /// the module to suit a given serial port device model.
    /// </summary>
    public abstract class SerialDevice : Engine
    {
        public SerialDevice(string strEngineName, BusNode enmBusNode) : base(strEngineName, enmBusNode)
        {
            // The abstract getter runs from the base constructor, before the derived constructor
            // body, so it may only use state already set.
            mobjCOMThread = COMControl;
        }

        /// <summary>
        /// Must be overridden to be functional.  This is where you must create the thread that works the serial port.
        /// </summary>
        protected abstract ControlCOMThread COMControl { get; }

        public abstract WinAppComPort ComPort { get; }

        /// <summary>
        /// Calling engine must configure and open port to start capture.
        /// </summary>
        /// <param name="objCfg">Serial port configuration.</param>
        public void StartComm(ComPortConfig objCfg)
        {
            // Configuration is set before Run so the thread has a config when it leaves WaitRun.
            mobjCOMThread.Configure(objCfg);
            mobjCOMThread.Run();
        }

        /// <summary>
        /// At configure time, when initializing engines, call this to stop capture.
        /// </summary>
        public void StopComm()
        {
            mobjCOMThread.Stop();
        }

        /// <summary>
        /// Sends text to the output queue which will be sent at the next opportunity.
        /// </summary>
        /// <param name="strText">The string to send.</param>
        public void WriteString(string strText)
        {
            // String, byte and char outputs share one queue and are told apart by ProcessOutput in
            // the derived thread.
            mobjCOMThread.Send(strText);
        }

        /// <summary>
        /// Sends an array of bytes and NOT ASCII characters to the output queue.  Will be sent at the next 
        /// opportunity.
        /// </summary>
        /// <param name="byOutput">Array of bytes to write to the I/O.</param>
        public void WriteBytes(byte[] byOutput)
        {
            mobjCOMThread.Send(byOutput);
        }

        /// <summary>
        /// Sends an array of characters (converted to bytes of ASCII characters) to the output queue.  
        /// Will be sent at the next opportunity.
        /// </summary>
        /// <param name="chrOutput">Array of characters to write to the I/O as ASCII characters.</param>
        public void WriteChars(char[] chrOutput)
        {
            mobjCOMThread.Send(chrOutput);
        }

        /// <summary>
        /// Call if the I/O port has any buffered input and you would like it to be discarded.
        /// </summary>
        public void PurgeInput()
        {
            mobjCOMThread.PurgeInput();
        }

        // Called through Cleanup() call in FormClosing handler.  Can be overridden to add derivation specific
        // behaviors, but remember to invoke the base class version.
        protected override void Cleanup()
        {
            // Stopping the thread lets its loop close the port before base cleanup continues.
            mobjCOMThread.Stop();

            base.Cleanup();
        }

        protected ControlCOMThread mobjCOMThread;
    }
}
