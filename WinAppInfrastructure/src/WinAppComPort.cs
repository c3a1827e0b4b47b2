using System;
using System.Collections.Generic;
using System.IO.Ports;

namespace WinAppInfrastructure {
    public class WinAppComPort:SerialPort {
        public WinAppComPort() {
        }

        /// <summary>
        /// Only copies the settings. SerialPort rejects some of them, such as the buffer sizes,
        /// once the port is open, so call this before OpenPort.
        /// </summary>
        public void Configure(ComPortConfig objConfig) {
            // Note the port won't actually get opened here
            PortName = objConfig.PortName;
            BaudRate = objConfig.BaudRate;
            Parity = objConfig.Parity;
            DataBits = objConfig.DataBits;
            StopBits = objConfig.StopBits;
            ReadTimeout = objConfig.ReadTimeout;
            WriteTimeout = objConfig.WriteTimeout;
            Handshake = objConfig.Handshake;
            ReadBufferSize = objConfig.ReadBufferSize;
            WriteBufferSize = objConfig.WriteBufferSize;
        }

        // For convenience
        public string ComPortName {get {return PortName;}}

        // Virtual methods allow subclassing to stubs, etc.

        public virtual bool OpenPort() {
            // Note SerialPort.Open throws a variety of exceptions (see doc)
            try {
                // Open throws when the port is missing, already in use or misconfigured; every
                // such failure ends up as a ComPortError message and false.
                Open();
                return IsOpen;
            } catch(Exception e) {
                new ComPortError("Failed to open port",e).Send();
                return false;
            }
        }

        public virtual void ClosePort() {
            if (IsOpen) Close();
        }

        public virtual bool WriteString(string strString) {
            // Note these wrappers return true for convenience only.  Write
            // doesn't return anything to indicate success, just throws an
            // exception of errors occur (then a CrashReport can indicate
            // details
            try {
                // Any write failure, a WriteTimeout included, yields false without sending an
                // error message, unlike the open and read paths.
                Write(strString);
                return true;
            } catch {
                return false;
            }
        }

        public virtual bool WriteBytes(byte[] byBytes) {
            try {
                // A null array also ends in false, because the Length access is inside the try.
                Write(byBytes,0,byBytes.Length);
                return true;
            } catch {
                return false;
            }
        }

        public virtual bool WriteBytes(List<byte> lstBytes) {
            // Wrapper to simplify data passing
            return WriteBytes(lstBytes.ToArray());
        }

        public virtual bool WriteChars(char[] chrChars) {
            try {
                Write(chrChars,0,chrChars.Length);
                return true;
            } catch {
                return false;
            }
        }

        public virtual bool WriteChars(List<char> lstChars) {
            // Wrapper to simplify data passing
            return WriteChars(lstChars.ToArray());
        }

        public virtual string ReadString(int intMaxLength) {
            // Wrapper around chars-based method returns string (or empty string)
            List<char> lstChars = ReadChars(intMaxLength);
            // ReadChars returns an empty list on failure, so "" means either no data or a failed
            // read.
            if (lstChars.Count == 0) return "";
            else return new string(lstChars.ToArray());
        }

        public virtual List<byte> ReadBytes(int intMaxBytes) {
            try {
                // Q: How to handle overruns not by device ignoring data
                // but when buffer overflows?
                byte[] byBytes = new byte[intMaxBytes];
                // Read returns as soon as some data is available and may fill fewer than
                // intMaxBytes, so only the first intReadLen bytes are valid; with nothing arriving
                // it throws at ReadTimeout and the catch sends a ComPortError.
                int intReadLen = Read(byBytes,0,intMaxBytes);
                return new ObjectList(byBytes,intReadLen).AsListOfBytes;
            } catch(Exception e) {
                new ComPortError("Failed to read bytes",e).Send();
                return new List<byte>();
            }
        }

        public virtual List<char> ReadChars(int intMaxChars) {
            try {
                char[] chrChars = new char[intMaxChars];
                // Same pattern as ReadBytes, counted in decoded chars rather than bytes.
                int intReadLen = Read(chrChars,0,intMaxChars);
                return new ObjectList(chrChars,intReadLen).AsListOfChars;
            } catch(Exception e) {
                new ComPortError("Failed to read chars",e).Send();
                return new List<char>();
            }
        }

        // Q: In what contexts is this method useful?
        public virtual void PurgeInput() {
            // Discards what the driver holds received, without waiting for more.
            try {
                DiscardInBuffer();
            } catch(Exception e) {
                new ComPortError("Failed to purge input",e).Send();
            }
        }
    }
}
