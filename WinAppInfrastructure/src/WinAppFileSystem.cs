namespace WinAppInfrastructure {
    // The migration of all direct file system accesses to this
    // engine is in progress.

    // Q:Public methods of this class are candidates to
    // enqueue a job or direct invocation.

    public class WinAppFileSystem:Engine {
        /// <summary>
        /// Only names the engine "File System"; it receives jobs through its bus node like any
        /// Engine.
        /// </summary>
        public WinAppFileSystem(BusNode enmMyNode)
                        :base("File System",enmMyNode) {
            // All work done in Engine base class
        }
    }
}
