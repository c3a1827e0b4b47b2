using System.Collections;

namespace WinAppInfrastructure {
    // Class managing set of available Engines
    public class Engines {
        // Table of engine names (as key) to bus nodes
        static Hashtable shtEngineNodes;
        // List of engine names (for easy GUI integration
        static StringsList sarlEngineNames;

        /// <summary>
        /// Must run before AddEngine, EngineNames or NodeFromName, since the table is created only
        /// here; calling it again discards engines added earlier.
        /// </summary>
        public static void Initialize() {
            shtEngineNodes = new Hashtable();

            // Hardwire engines known at build time
            AddEngine(new ErrorEngine(BusNode.BN_ERROR_ENGINE));
            AddEngine(new WinAppFileSystem(BusNode.BN_FILE_SYSTEM));
        }

        // Maintenance methods
        public static void AddEngine(Engine objEngine) {
            // New engines get hooked in as discovered
            shtEngineNodes.Add(objEngine.EngineName,objEngine.MyBusNode);
            // Regen list on each addition; not efficient, but simple (and seldom happens)
            sarlEngineNames = new StringsList(shtEngineNodes.Keys);
            // Reached only for a new name, because Hashtable.Add throws ArgumentException on a
            // duplicate engine name.
            sarlEngineNames.AlphabetizeStrings();
        }

        public static StringsList EngineNames {
            get {return sarlEngineNames;}
        }

        public static BusNode NodeFromName(string strEngineName) {
            // An unregistered name makes the Hashtable lookup return null before the cast.
            return (BusNode)shtEngineNodes[strEngineName];
        }
    }
}
