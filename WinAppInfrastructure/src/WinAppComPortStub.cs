using System.Collections.Generic;
using System.IO.Ports;

namespace WinAppInfrastructure {
    // These stub methods do nothing, which works nicely as a stand in for
    // a com port when there is none.

    public class WinAppComPortStub:WinAppComPort {
        public WinAppComPortStub() {
        }

        /// <summary>
        /// Reports success so startup can continue on a PC with no port.
        /// </summary>
        public override bool OpenPort() {
            // This is to allow StartupSequence to proceed properly on
            // PC when the com port doesn't exist.
            return true;
        }

        public override void ClosePort() {
            // Do nothing
        }

        /// <summary>
        /// WriteBytes and WriteChars are not overridden here, so they still go through the base
        /// class and SerialPort.Write.
        /// </summary>
        public override bool WriteString(string strString) {
            // Do nothing
            return true;
        }

        /// <summary>
        /// All reads return empty, the same result a real port gives when a read fails.
        /// </summary>
        public override string ReadString(int intMaxLength) {
            return "";
        }

        public override List<byte> ReadBytes(int intMaxBytes) {
            return new List<byte>();
        }

        public override List<char> ReadChars(int intMaxChars) {
            return new List<char>();
        }

        public override void PurgeInput() {
            // Do nothing
        }
    }
}
