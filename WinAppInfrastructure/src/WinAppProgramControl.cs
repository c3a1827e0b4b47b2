namespace WinAppInfrastructure
{
    /// <summary>
    /// Simple class to allow initialization and controlled shutdown of infrastructure software.
    /// </summary>
    public class WinAppProgramControl
    {
        /// <summary>
        /// Initializes system service classes (Messaging system, clock system, and class engines).  Called at
        /// immediatly at app launch.
        /// </summary>
        public static void InitializeWinAppInfrastructure()
        {
            // LogicalBus first, because engines and clocked objects register messages and handlers
            // on it.
            LogicalBus.Initialize();
            Engines.Initialize();
            ClockedObject.Initialize();
        }

        /// <summary>
        /// Allows the app to know that we are in "shutdown" state.  Already committed to close.
        /// </summary>
        public static bool ShuttingDown
        {
            get { return sobjShuttingDown.Value; }
        }

        /// <summary>
        /// Initiate a shutdown.  Sets the global flag.
        /// </summary>
        public static void Shutdown()
        {
            // One way only; nothing here clears the flag.
            sobjShuttingDown.Value = true;
        }
        
        /// <summary>
        /// Utility function could be used anywhere.
        /// </summary>
        /// <returns>String with path.</returns>
        public static string GetPathToBinFolder()
        {
            // CodeBase is a file URI; its local path works for the .Net framework and mono.
            return System.IO.Path.GetDirectoryName(new System.Uri(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);
        }

        private static ProtectedFlag sobjShuttingDown = new ProtectedFlag();
    }
}
